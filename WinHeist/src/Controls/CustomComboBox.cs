using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace WinHeist.Controls
{
    /// <summary>
    /// The supplier chooser: a DropDownControl over supplier rows (DataRowView with a Title column).
    /// Closed, it is ButtonWidth wide; open, its list reaches over ControlToRight and lies in front
    /// of the controls below it. OnSelectedIndexChangedEvent, ButtonText, DataSource, DropDownHeight
    /// and SelectedIndex come from DropDownControl.
    /// </summary>
    public class CustomComboBox : DropDownControl
    {
        #region Private Members

        private int _buttonWidth = 200;
        private int _childIndex = -1;

        #endregion Private Members

        #region Public Methods

        /// <summary>
        /// The index of the first row whose Title equals s (ignoring case), or -1.
        /// </summary>
        public int FindStringExact(string s)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                DataRowView drv = Items[i] as DataRowView;
                if (drv != null && string.Compare(drv.Row["Title"].ToString(), s, true) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        public override void SetExtendState(bool extend)
        {
            if (extend)
            {
                if (ControlToRight != null)
                {
                    Width = ControlToRight.Right - Left;
                }
                // The open list lies over the controls below; the old place in the z-order is
                // restored when it closes.
                if (Parent != null && _childIndex < 0)
                {
                    _childIndex = Parent.Controls.GetChildIndex(this);
                    BringToFront();
                }
            }
            else
            {
                Width = _buttonWidth;
                if (Parent != null && _childIndex >= 0)
                {
                    Parent.Controls.SetChildIndex(this, _childIndex);
                }
                _childIndex = -1;
            }
            base.SetExtendState(extend);
            // The narrower button is painted again, so its arrow shows at its new right edge.
            Invalidate(true);
        }

        #endregion Public Methods

        #region Public Properties

        [Category("Custom")]
        public new object DataSource
        {
            get { return base.DataSource; }
            set
            {
                // ButtonText and a chosen row find the caption by the row's Title. The list drops
                // its DisplayMember whenever its source is set to null, so it is set before each
                // binding, when the list selects its first row.
                DisplayMember = "Title";
                base.DataSource = value;
            }
        }

        [Category("Custom")]
        public int ButtonWidth
        {
            get { return _buttonWidth; }
            set
            {
                _buttonWidth = value;
                Width = value;
            }
        }

        /// <summary>
        /// The control beside the button (the price label); the open list reaches to its right edge.
        /// </summary>
        [Category("Custom")]
        public Control ControlToRight { get; set; }

        /// <summary>
        /// The component whose suppliers are listed; held here for the forms that show the list.
        /// </summary>
        [Browsable(false)]
        public long ComponentId { get; set; }

        [Browsable(false)]
        public bool IsExtended
        {
            set { SetExtendState(value); }
        }

        [Browsable(false)]
        public new object SelectedItem
        {
            get { return base.SelectedItem; }
            set { SelectedIndex = (value == null) ? -1 : Items.IndexOf(value); }
        }

        /// <summary>
        /// The caption: reading gives the chosen row's Title, writing selects the row with that Title.
        /// </summary>
        public override string Text
        {
            get { return ButtonText; }
            set { ButtonText = value; }
        }

        #endregion Public Properties
    }
}
