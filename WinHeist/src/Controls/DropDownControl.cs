/*
 * Shows the rows of a bound table by their Title column in a button-and-list drop-down, and
 * reports the row the user picks. Clicking the button grows the control to uncover the list below
 * it. A 200 ms timer then polls the pointer and collapses the control once the pointer leaves both
 * the button and the list. A pick goes through the SelectedIndex property, which records the
 * index, item and caption, then collapses the list and raises OnSelectedIndexChangedEvent. The
 * _isInitializing flag is set during construction and data binding, and keeps that event from
 * firing for selections the code itself causes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using WinHeist.CustomEventArgs;
using WinHeist.Utils;

namespace WinHeist.Controls
{
    [DefaultEvent("OnSelectedIndexChangedEvent")]

    public class DropDownControl : UserControl
    {
        #region Private Members

        /// <summary>
        /// True while construction or a DataSource or DisplayMember change is running;
        /// listBox1_SelectedIndexChanged checks it so that selections caused by that work never
        /// reach subscribers.
        /// </summary>
        private bool _isInitializing = true;
        private Bitmap bitmapDownArrow;
        private bool _isExtended;
        /// <summary>
        /// The row under the pointer as given by IndexFromPoint, or -1 when there is none; this row
        /// is drawn highlighted.
        /// </summary>
        private int _mouseIndex = -1;
        private string _displayMember = string.Empty;
        private object _dataSource;
        /// <summary>
        /// The index last assigned through SelectedIndex; -1 means there is no selection and the
        /// caption is blank.
        /// </summary>
        private int _selectedIndex = -1;
        private object _selectedItem;
        private int _dropDownHeight = 100;
        private string _text = string.Empty;
        private int _rowHeight = 18;
        [Browsable(false)]
        ListBox.ObjectCollection _items;
        #endregion

        #region Public Constructors

        public DropDownControl()
        {
            _isInitializing = true;
            InitializeComponent();
            bitmapDownArrow = WinHeist.Properties.Resources.SplitButtonDropArrow;
            // Tooltips show only when the help setting read through RegisterAccess is on; it is
            // read once, at construction.
            toolTip1.Active = RegisterAccess.TooltipHelpActive;
            _isInitializing = false;
        }

        #endregion Public Constructors

        #region Public Delegates

        public delegate void OnSelectedIndexChangedEventHandler(object sender, OnSelectedIndexChangedEventArgs e);

        #endregion Public Delegates

        #region Public Events

        public event OnSelectedIndexChangedEventHandler OnSelectedIndexChangedEvent;

        #endregion Public Events


        #region Protected Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Starts collapsed to the button height, whatever size the designer gave the control.
            SetExtendState(false);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The list fills the space below the button when open. It keeps that height while
            // closed (the control clips it): Mono scrolls a list that is only a few pixels high
            // past its selected row, which would hide the first rows once it opens.
            listBox1.Height = _dropDownHeight;
            listBox1.Width = Width;
            btnDropDown.Width = Width;
        }

        #endregion Protected Methods

        #region Private Methods

        private void btnDropDown_Click(object sender, EventArgs e)
        {
            // The button toggles open and closed, and the timer starts either way; its tick closes
            // the list once the pointer has left it.
            SetExtendState(!_isExtended);
            timer1.Start();
        }

        public virtual void SetExtendState(bool extend)
        {
            if (extend)
            {
                _isExtended = true;
                // The open height is the list plus the button, e.g. 100 + 23 = 123 with the
                // defaults.
                Height = _dropDownHeight + btnDropDown.Height;
                listBox1.BringToFront();
            }
            else
            {
                // The closed height is the button alone, so the list below it falls outside the
                // control and is hidden.
                Height = btnDropDown.Height;
                _isExtended = false;
            }
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex >= 0)
            {
                // SelectedIndex keeps the clicked row's index and item, and its Title as the
                // caption, so a row whose title repeats an earlier one stays selected.
                SelectedIndex = listBox1.SelectedIndex;
                SetExtendState(false); // slide up the list

                // Skipped while _isInitializing is set, so binding and construction never report a
                // selection; the collapse above still happens.
                if (!_isInitializing)
                {
                    if (OnSelectedIndexChangedEvent != null)
                    {
                        OnSelectedIndexChangedEvent(this, new OnSelectedIndexChangedEventArgs(_selectedIndex, _selectedItem));
                    }
                }
            }
        }
       
        private void btnDropDown_Paint(object sender, PaintEventArgs e)
        {
            Pen p = new Pen(Color.LightSlateGray);
            e.Graphics.DrawImage(bitmapDownArrow, new Point(btnDropDown.ClientRectangle.Right - 20, 5));
            e.Graphics.DrawLine(p, btnDropDown.ClientRectangle.Right - 22, btnDropDown.ClientRectangle.Top + 5, btnDropDown.ClientRectangle.Right - 22, btnDropDown.ClientRectangle.Bottom - 5);
            p.Dispose();
            base.OnPaint(e);
        }

        private void listBox1_MouseMove(object sender, MouseEventArgs e)
        {
            int idx = listBox1.IndexFromPoint(e.Location);
            // Repaints only when the hovered row changes, not on every pixel the mouse moves.
            if (idx != _mouseIndex)
            {
                _mouseIndex = idx;
                listBox1.Invalidate();
            }
        }

        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            SolidBrush white = new SolidBrush(Color.White);
            SolidBrush whiteSmoke = new SolidBrush(Color.WhiteSmoke);
            SolidBrush black = new SolidBrush(Color.Black);
            SolidBrush skyBlue = new SolidBrush(Color.SkyBlue);
            
            // The hovered row is sky blue. Other rows alternate white (even index) and WhiteSmoke
            // (odd), and a selected row not under the pointer is painted sky blue over that.
            if (e.Index == _mouseIndex)
            {
                e.Graphics.FillRectangle(skyBlue, e.Bounds);
            }
            else
            {
                if (e.Index % 2 == 0)
                {
                    e.Graphics.FillRectangle(white, e.Bounds);
                }
                else
                {
                    e.Graphics.FillRectangle(whiteSmoke, e.Bounds);
                }
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    e.Graphics.FillRectangle(skyBlue, e.Bounds);
                }
            }
            // Every item must be a DataRowView with a Title column, as when DataSource is a
            // DataTable or DataView; the drawn text does not use DisplayMember.
            DataRowView drv = listBox1.Items[e.Index] as DataRowView;
            string s = drv["Title"].ToString();
            SizeF m = e.Graphics.MeasureString(s, Font);
            // Centres the text vertically, 5 pixels in from the left; e.g. an 18-pixel row with
            // 13-pixel text starts 2.5 pixels below the row top.
            e.Graphics.DrawString(s, Font, black, new PointF(e.Bounds.X + 5, e.Bounds.Y + ((e.Bounds.Height - m.Height) / 2)));
            skyBlue.Dispose(); black.Dispose(); white.Dispose(); whiteSmoke.Dispose();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The list sits directly under the button, so adding the button height to the
            // list-relative point turns it into control coordinates, the frame of listBox1.Bounds.
            // For example, a pointer 10 pixels into the list gives y = 33, inside Bounds starting
            // at 23.
            Point pt = listBox1.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y + btnDropDown.Height));
            if (!listBox1.Bounds.Contains(pt) && !btnDropDown.ClientRectangle.Contains(btnDropDown.PointToClient(Control.MousePosition)))
            {
                timer1.Stop();
                SetExtendState(false);
            }
            else
            {
                timer1.Start();
            }
        }

        #endregion Private Methods

        #region Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button btnDropDown;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timer1;


        /// <summary>
        /// Lays out a 200x23 button at the top and the owner-drawn list at y = 23, with the control
        /// itself sized to the button, i.e. collapsed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnDropDown = new System.Windows.Forms.Button();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // btnDropDown
            // 
            this.btnDropDown.Location = new System.Drawing.Point(0, 0);
            this.btnDropDown.Name = "btnDropDown";
            this.btnDropDown.Size = new System.Drawing.Size(200, 23);
            this.btnDropDown.TabIndex = 0;
            this.btnDropDown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.btnDropDown, "Displays information in a drop down\r\nlist whose items may be actively selexted.");
            this.btnDropDown.UseVisualStyleBackColor = true;
            this.btnDropDown.Click += new System.EventHandler(this.btnDropDown_Click);
            this.btnDropDown.Paint += new System.Windows.Forms.PaintEventHandler(this.btnDropDown_Paint);
            // 
            // listBox1
            // 
            this.listBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBox1.Location = new System.Drawing.Point(0, 23);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(200, 173);
            this.listBox1.TabIndex = 1;
            this.listBox1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox1_DrawItem);
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            this.listBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseMove);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "WinHeist Help";
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // DropDownControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.btnDropDown);
            this.Name = "DropDownControl";
            this.Size = new System.Drawing.Size(200, 23);
            this.ResumeLayout(false);

        }

        #endregion

        #region Public Properties


        #region Custom Properties From User

        [DefaultValue(100)]
        [Category("Custom")]
        public int DropDownHeight
        {
            get { return _dropDownHeight; }
            // Only stored here; the new height is applied by the next size change and the next
            // open.
            set { _dropDownHeight = value; }
        }

        [Category("Custom")]
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                // Binding may raise SelectedIndexChanged on the list. The flag keeps that from
                // reaching subscribers, but the handler still records the index, updates the
                // caption and collapses the list.
                _isInitializing = true;
                _dataSource = value;
                listBox1.DataSource = value;
                _isInitializing = false;
            }
        }

        [Category("Custom")]
        public string DisplayMember
        {
            get { return _displayMember; }
            set
            {
                _isInitializing = true;
                _displayMember = value;
                listBox1.DisplayMember = value;
                _isInitializing = false;
            }
        }

        [DefaultValue(18)]
        [Category("Custom")]
        public int RowHeight
        {
            get { return _rowHeight; }
            set
            {
                _rowHeight = value;
                listBox1.ItemHeight = value;
            }
        }

        #endregion Custom Properties From User

        #region InBuilt Properties

        public ListBox.ObjectCollection Items
        {
            get
            {
                return listBox1.Items;
            }
        }

        [Browsable(false)]
        public string ButtonText
        {
            set
            {
                // FindStringExact matches the text the list displays and gives -1 when nothing
                // matches; -1 clears the caption, yet _text still takes the given value.
                int idx = listBox1.FindStringExact(value);
                SelectedIndex = idx;
                _text = value;
            }

            get
            {
                return _text;
            }
        }

        [Browsable(false)]
        public int SelectedIndex
        {
            get { return _selectedIndex; } 
            set
            {
                _selectedIndex = value;
                // For a changed, non-negative index the list raises SelectedIndexChanged, and
                // listBox1_SelectedIndexChanged re-enters this setter with the same index. It then
                // collapses the list and, outside initialization, raises
                // OnSelectedIndexChangedEvent; that second assignment changes nothing, so the
                // recursion stops there.
                listBox1.SelectedIndex = value;
                if ((_selectedIndex >= 0) && (listBox1.Items.Count > 0))
                {
                    // An item that is not a DataRowView leaves _selectedItem null and the caption
                    // unchanged.
                    _selectedItem = listBox1.Items[_selectedIndex] as DataRowView;
                    if (_selectedItem != null)
                    {
                        DataRowView drv = _selectedItem as DataRowView;
                        btnDropDown.Text = drv.Row["Title"].ToString();                      
                        _text = btnDropDown.Text;
                    }
                }
                else
                {
                    // A negative index blanks the caption but leaves _selectedItem and _text as
                    // they were.
                    btnDropDown.Text = string.Empty;
                }
            }
        }

        [Browsable(false)]
        public object SelectedItem
        {
            // Reads the list's current selection, not the _selectedItem field.
            get { return listBox1.SelectedItem; }
        }
        #endregion InBuilt Properties

        #endregion Public Properties
    }
}
