/*
 * A UserControl wrapping a single CheckBox that fills it. The control's own properties read and
 * write that inner box directly, and its Click is forwarded as the control's event with the
 * control itself as sender. DataSource and DisplayMember are only stored and returned here, and
 * nothing shown applies them to the inner box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WinHeist.Controls
{
    /// <summary>
    /// A check box with its own caption. A click toggles Checked and raises OnCheckButtonClickEvent;
    /// setting Checked from code raises nothing.
    /// </summary>
    [DefaultEvent("OnCheckButtonClickEvent")]
    public class CustomCheckBox : UserControl
    {
        #region Private Members

        private object _dataSource;
        private string _displayMember = string.Empty;

        #endregion Private Members

        #region Public Constructors

        public CustomCheckBox()
        {
            InitializeComponent();
        }

        #endregion Public Constructors

        #region Public Delegates

        /// <summary>
        /// The signature matches EventHandler, so any plain (object, EventArgs) handler can
        /// subscribe.
        /// </summary>
        public delegate void OnCheckButtonClickEventHandler(object sender, EventArgs e);

        #endregion Public Delegates

        #region Public Events

        /// <summary>
        /// Raised only from the inner box's Click, so a handler that reads Checked already gets the
        /// toggled value.
        /// </summary>
        [Category("Custom")]
        public event OnCheckButtonClickEventHandler OnCheckButtonClickEvent;

        #endregion Public Events

        #region Private Methods

        /// <summary>
        /// The inner check box has already toggled itself when its Click arrives.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox1_Click(object sender, EventArgs e)
        {
            // Pass buck upstairs
            if (OnCheckButtonClickEvent != null)
                OnCheckButtonClickEvent(this, e);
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

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.CheckBox checkBox1;

        /// <summary>
        /// Because the inner box is docked to fill, its clickable area grows and shrinks with the
        /// control. Click is its only wired event, so a change of Checked made from code reaches no
        /// subscriber.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // checkBox1
            // 
            this.checkBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.TabIndex = 0;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Click += new System.EventHandler(this.checkBox1_Click);
            // 
            // CustomCheckBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBox1);
            this.Name = "CustomCheckBox";
            this.Size = new System.Drawing.Size(127, 20);
            this.ResumeLayout(false);

        }

        #endregion

        #region Public Properties

        [Category("Custom")]
        public bool Checked
        {
            get { return checkBox1.Checked; }
            set { checkBox1.Checked = value; }
        }

        /// <summary>
        /// The caption shown beside the box.
        /// </summary>
        [Category("Custom")]
        public string CustomText
        {
            get { return checkBox1.Text; }
            set { checkBox1.Text = value; }
        }

        /// <summary>
        /// Kept only for callers to read back; assigning it does not change what the box shows.
        /// </summary>
        [Category("Custom")]
        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; }
        }

        [Category("Custom")]
        public string DisplayMember
        {
            get { return _displayMember; }
            set { _displayMember = value; }
        }

        #endregion Public Properties
    }
}
