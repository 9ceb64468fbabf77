/*
 * Edits one supplier price entry for a component: a supplier combo box, part number, URL, cost and
 * a preferred-supplier check box. Public setters push values into the child controls, and the
 * child controls' change handlers copy edits back into backing fields and mark the control dirty.
 * Because setting PartNumber, PartURL or Cost changes a text box and fires its TextChanged
 * handler, callers set IsInitializing while loading values so the load does not count as an edit.
 * Button clicks are mapped to a ButtonWho value and raised as OnClickEvent, and combo selections
 * are mirrored and re-raised as OnSelectedIndexChangedEvent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WinHeist.CustomEventArgs;
using WinHeist.Properties;
using WinHeist.Utils;

namespace WinHeist.Controls
{
    /// <summary>
    /// The control handles the list of prices that exists for a component
    /// </summary>
    [DefaultEvent("OnSelectedIndexChangedEvent")]
    public partial class PriceDialogControl : UserControl
    {
        #region Public and Private Properties

        private string _title = string.Empty;
        private System.Data.DataView _dataSource = null;
        private string _displayMember = string.Empty;
        /// <summary>
        /// Cached copies of the combo box selection, refreshed through the SelectedIndex and
        /// SelectedItem setters and passed in the selection event args.
        /// </summary>
        private int _selectedIndex = -1;
        private object _selectedItem = null;
        private string _partNumber = string.Empty;
        private string _partURL = string.Empty;
        private bool _isDirty = false;
        /// <summary>
        /// Starts false, so the control reads as invalid until the cost box reports a valid entry.
        /// </summary>
        private bool _isValid = false;
        private bool _isInitializing = false;
        private long _componentId = 0;
        private decimal _cost = 0.0M;

        [Category("Custom")]
        private bool _checkBoxState = true;

        [Browsable(false)]
        public bool IsValid
        {
            get { return _isValid; }
            set { _isValid = value; }
        }

        [Browsable(false)]
        public bool IsDirty
        {
            get { return _isDirty; }
            set { _isDirty = value; }
        }

        [Category("Custom")]
        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                // The header label shows the title directly, so the two stay in step only while
                // changes go through this setter.
                lblHeader.Text = value;
            }
        }

        [Category("Custom")]
        public System.Data.DataView DataSource
        {
            get
            {
                return _dataSource;
            }
            set
            {
                _dataSource = value;
                // The view is forwarded to the combo box, which is what lists the suppliers.
                comboBox1.DataSource = _dataSource;
            }
        }

        public bool CheckBoxState
        {
            get { return _checkBoxState; }
            set
            {
                _checkBoxState = value;
                customCheckBox1.Checked = value;
            }
        }

        [Category("Custom")]
        private string _checkBoxText;
        public string CheckBoxText
        {
            get { return _checkBoxText; }
            set
            {
                _checkBoxText = value;
                customCheckBox1.Text = value;
            }
        } 

        [Browsable(false)]
        public bool IsInitializing
        {
            get { return _isInitializing; }
            set { _isInitializing = value; }
        }

        [Browsable(false)]
        public long ComponentId
        {
            // No copy is kept here; the id lives only in the combo box.
            get { return comboBox1.ComponentId; }
            set
            {
                comboBox1.ComponentId = value;
            }
        }

        [Browsable(false)]
        public int SelectedIndex
        {
            get { return comboBox1.SelectedIndex; }
            set
            {
                comboBox1.SelectedIndex = value;
                // Reads back from the combo box so the cache holds the index the combo actually
                // accepted, not the requested one.
                _selectedIndex = comboBox1.SelectedIndex;
            }
        }

        [Browsable(false)]
        public object SelectedItem {
            get { return comboBox1.SelectedItem; }
            set
            {
                comboBox1.SelectedItem = value;
                _selectedItem = comboBox1.SelectedItem;
            }
        }

        [Browsable(false)]
        public string SelectedText
        {
            get { return comboBox1.ButtonText; }
            set
            {
                comboBox1.ButtonText = value;
            }
        }

        [Browsable(false)]
        public string PartNumber
        {
            get { return _partNumber; }
            set
            {
                _partNumber = value;
                tbPartNumber.Text = value;
            }
        }

        [Browsable(false)]
        public string PartURL
        {
            get { return _partURL; }
            set
            {
                _partURL = value;
                tbPartURL.Text = value;
            }
        }

        [Browsable(false)]
        public decimal Cost
        {
            get { return _cost; }
            set
            {
                _cost = value;
                // Writes the cost with two decimals, for example 12.5 shows as "12.50"; this fires
                // currencyTextBox1_TextChanged, which parses the text back into _cost.
                currencyTextBox1.Text = _cost.ToString("N2");
            }
        }
        #endregion

        #region Constructors

        public PriceDialogControl()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates toolTip1; the tooltips show only when
            // the stored help setting is on.
            toolTip1.Active = RegisterAccess.TooltipHelpActive;
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Draw the control header
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblHeader_Paint(object sender, PaintEventArgs e)
        {
            // Shared paint handler for the header and every field label: it replaces the label's
            // normal drawing with a vertical gradient and centred black text.
            Size strSize = Size.Empty;
            Point pt = Point.Empty;
            Label lbl = sender as Label;
            System.Drawing.Drawing2D.LinearGradientBrush lgb = new System.Drawing.Drawing2D.LinearGradientBrush(lbl.ClientRectangle, Color.FromArgb(234, 250, 255), Color.FromArgb(203, 224, 255), 90.0F);
            SolidBrush bh = new SolidBrush(Color.Black);

            // Draw the background color gradient for the entire control
            e.Graphics.FillRectangle(lgb, lbl.ClientRectangle);

            // Write the label text
            strSize = TextRenderer.MeasureText(lbl.Text, this.Font);
            // Centres the text, e.g. a 54-pixel-wide label with 30-pixel-wide text gives x = (54 -
            // 30) / 2 = 12; the text is measured and drawn with this control's font, not the
            // label's.
            pt = new Point((lbl.Width - strSize.Width) / 2, (lbl.Height - strSize.Height) / 2);
            e.Graphics.DrawString(lbl.Text, this.Font, bh, pt);

            // Clean up 
            bh.Dispose();
            // Both brushes are created on every paint, so both are disposed here.
            lgb.Dispose();
        }

        /// <summary>
        /// Generic event handler for all button clicks on control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void generic_OnClick(object sender, EventArgs e)
        {
            Button bt = sender as Button;
            ButtonWho who = ButtonWho.none;

            // Buttons are told apart by their Name strings, so renaming a button in the designer
            // makes its clicks report ButtonWho.none.
            switch (bt.Name)
            {
                case "btnAccept":
                    who = ButtonWho.accept;
                    break;

                case "btnUpdate":
                    who = ButtonWho.update;
                    break;

                case "btnDelete":
                    who = ButtonWho.remove;
                    break;

                case "btnClear":
                    who = ButtonWho.clear;
                    break;
            }

            // Pass buck upstairs
            if (OnClickEvent != null)
                OnClickEvent(this, new OnClickEventArgs(who));
        }

        /// <summary>
        /// Set the component part number, set form dirty
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbPartNumber_TextChanged(object sender, EventArgs e)
        {
            // Typing or a PartNumber assignment both land here, keeping _partNumber equal to the
            // box text.
            _partNumber = tbPartNumber.Text;
            SetDirty(true);
        }

        /// <summary>
        /// Set the component cost, set form dirty, validate input
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void currencyTextBox1_TextChanged(object sender, EventArgs e)
        {
            // The cost box does its own validation; this control only copies its verdict.
            IsValid = currencyTextBox1.IsValid;
            // _cost changes only on valid text, so after an invalid entry it keeps the last valid
            // value while IsValid reports false.
            if (IsValid)
                _cost = decimal.Parse(currencyTextBox1.Text);
            
            SetDirty(true);
        }

        /// <summary>
        /// Set the component URL, set form dirty
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbPartURL_TextChanged(object sender, EventArgs e)
        {
            _partURL = tbPartURL.Text;
            SetDirty(true);
        }

        private void customCheckBox1_OnCheckButtonClickEvent(object sender, EventArgs e)
        {
            // The check box state is read after the click, so _checkBoxState holds the new value.
            _checkBoxState = customCheckBox1.Checked;
            SetDirty(true);
        }

        /// <summary>
        /// Signifies that an item in the dropdown has been selected and handles event delegation, set form dirty
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox1_OnSelectedIndexChangedEvent(object sender, EventArgs e)
        {
            // A cleared selection (index -1) is ignored and raises no event.
            if (comboBox1.SelectedIndex >= 0)
            {
                // Going through the public setters writes back to the combo box and refreshes the
                // cached _selectedIndex and _selectedItem used in the event args.
                SelectedIndex = comboBox1.SelectedIndex;
                SelectedItem = comboBox1.SelectedItem;
                SelectedText = comboBox1.Text;
     
                if (OnSelectedIndexChangedEvent != null)
                    OnSelectedIndexChangedEvent(this, new OnSelectedIndexChangedEventArgs(_selectedIndex, _selectedItem));
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Reset the controls input fields to blank
        /// </summary>
        public void Clear()
        {
            // Each assignment updates its child control and fires its change handler, so Clear
            // marks the control dirty unless IsInitializing is set.
            PartNumber = string.Empty;
            PartURL = string.Empty;
            Cost = 0.0M;
            // Unlike the designer default of checked, clearing leaves the preferred-supplier box
            // unchecked.
            CheckBoxState = false;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Set the form dirty bit
        /// </summary>
        /// <param name="state"></param>
        private void SetDirty(bool state)
        {
            // Avoid setting IsDirty when initializing the form
            if (_isInitializing)
                return;

            // While initializing, calls are dropped and IsDirty keeps its previous value.
            _isDirty = state;
        }
        #endregion

        #region Event Delegation

        /// <summary>
        /// Raised for every button click with the ButtonWho value chosen in generic_OnClick.
        /// </summary>
        public delegate void OnClickEventHandler(object sender, OnClickEventArgs e);
        [Category("Custom")]
        public event OnClickEventHandler OnClickEvent;

        /// <summary>
        /// Raised only for a selection of index 0 or above, after the control's own selection
        /// properties have been updated.
        /// </summary>
        public delegate void OnSelectedIndexChangedEventHandler(object sender, OnSelectedIndexChangedEventArgs e);
        [Category("Custom")]
        public event OnSelectedIndexChangedEventHandler OnSelectedIndexChangedEvent;
        #endregion
    }
}
