using WinHeist.Utils;
namespace WinHeist.Forms
{
    partial class ComponentInputForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComponentInputForm));
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.countAlertNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.countNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.doneButton = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.resetButton = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblAttachments = new System.Windows.Forms.Label();
            this.attachmentButton = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiSaveAndContinue = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSaveAndNew = new System.Windows.Forms.ToolStripMenuItem();
            this.noteButton = new System.Windows.Forms.Button();
            this.lblNotes = new System.Windows.Forms.Label();
            this.lblDirty = new System.Windows.Forms.Label();
            this.lblPreferredStatus = new System.Windows.Forms.Label();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.lblPartNumber = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.btnPriceEdit = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbCompValue = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnPartNumberLink = new System.Windows.Forms.Button();
            this.splitButton1 = new WinHeist.Controls.SplitButton();
            this.customComboBox1 = new WinHeist.Controls.CustomComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.subCategoryComboBox = new WinHeist.Controls.DropDownControl();
            this.categoryComboBox = new WinHeist.Controls.DropDownControl();
            this.locationComboBox = new WinHeist.Controls.DropDownControl();
            ((System.ComponentModel.ISupportInitialize)(this.countAlertNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.countNumericUpDown)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // nameTextBox
            // 
            this.nameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Name = "nameTextBox";
            this.toolTip1.SetToolTip(this.nameTextBox, resources.GetString("nameTextBox.ToolTip"));
            // 
            // descriptionTextBox
            // 
            resources.ApplyResources(this.descriptionTextBox, "descriptionTextBox");
            this.descriptionTextBox.BackColor = System.Drawing.Color.White;
            this.descriptionTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.toolTip1.SetToolTip(this.descriptionTextBox, resources.GetString("descriptionTextBox.ToolTip"));
            this.descriptionTextBox.TextChanged += new System.EventHandler(this.generic_ControlChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // countAlertNumericUpDown
            // 
            resources.ApplyResources(this.countAlertNumericUpDown, "countAlertNumericUpDown");
            this.countAlertNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.countAlertNumericUpDown.Name = "countAlertNumericUpDown";
            this.toolTip1.SetToolTip(this.countAlertNumericUpDown, resources.GetString("countAlertNumericUpDown.ToolTip"));
            this.countAlertNumericUpDown.ValueChanged += new System.EventHandler(this.generic_ControlChanged);
            // 
            // countNumericUpDown
            // 
            resources.ApplyResources(this.countNumericUpDown, "countNumericUpDown");
            this.countNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.countNumericUpDown.Name = "countNumericUpDown";
            this.toolTip1.SetToolTip(this.countNumericUpDown, resources.GetString("countNumericUpDown.ToolTip"));
            this.countNumericUpDown.ValueChanged += new System.EventHandler(this.generic_ControlChanged);
            // 
            // doneButton
            // 
            resources.ApplyResources(this.doneButton, "doneButton");
            this.doneButton.Image = global::WinHeist.Properties.Resources.DocDelete;
            this.doneButton.Name = "doneButton";
            this.toolTip1.SetToolTip(this.doneButton, resources.GetString("doneButton.ToolTip"));
            this.doneButton.UseVisualStyleBackColor = true;
            this.doneButton.Click += new System.EventHandler(this.genericFormActionButtonClick);
            // 
            // openFileDialog1
            // 
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // resetButton
            // 
            resources.ApplyResources(this.resetButton, "resetButton");
            this.resetButton.Image = global::WinHeist.Properties.Resources.ClearSmall;
            this.resetButton.Name = "resetButton";
            this.toolTip1.SetToolTip(this.resetButton, resources.GetString("resetButton.ToolTip"));
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.Click += new System.EventHandler(this.genericFormActionButtonClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Note.ico");
            this.imageList1.Images.SetKeyName(1, "NoteAlert.ico");
            // 
            // lblAttachments
            // 
            resources.ApplyResources(this.lblAttachments, "lblAttachments");
            this.lblAttachments.Name = "lblAttachments";
            this.toolTip1.SetToolTip(this.lblAttachments, resources.GetString("lblAttachments.ToolTip"));
            // 
            // attachmentButton
            // 
            resources.ApplyResources(this.attachmentButton, "attachmentButton");
            this.attachmentButton.Image = global::WinHeist.Properties.Resources.AddFeature1;
            this.attachmentButton.Name = "attachmentButton";
            this.toolTip1.SetToolTip(this.attachmentButton, resources.GetString("attachmentButton.ToolTip"));
            this.attachmentButton.UseVisualStyleBackColor = true;
            this.attachmentButton.Click += new System.EventHandler(this.genericButtonClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSaveAndContinue,
            this.tsmiSaveAndNew});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // tsmiSaveAndContinue
            // 
            this.tsmiSaveAndContinue.Name = "tsmiSaveAndContinue";
            resources.ApplyResources(this.tsmiSaveAndContinue, "tsmiSaveAndContinue");
            this.tsmiSaveAndContinue.Click += new System.EventHandler(this.genericFormActionMenuItemClick);
            // 
            // tsmiSaveAndNew
            // 
            this.tsmiSaveAndNew.Name = "tsmiSaveAndNew";
            resources.ApplyResources(this.tsmiSaveAndNew, "tsmiSaveAndNew");
            this.tsmiSaveAndNew.Click += new System.EventHandler(this.genericFormActionMenuItemClick);
            // 
            // noteButton
            // 
            resources.ApplyResources(this.noteButton, "noteButton");
            this.noteButton.Image = global::WinHeist.Properties.Resources.Pencil;
            this.noteButton.Name = "noteButton";
            this.toolTip1.SetToolTip(this.noteButton, resources.GetString("noteButton.ToolTip"));
            this.noteButton.UseVisualStyleBackColor = true;
            this.noteButton.Click += new System.EventHandler(this.genericButtonClick);
            // 
            // lblNotes
            // 
            resources.ApplyResources(this.lblNotes, "lblNotes");
            this.lblNotes.Name = "lblNotes";
            this.toolTip1.SetToolTip(this.lblNotes, resources.GetString("lblNotes.ToolTip"));
            // 
            // lblDirty
            // 
            this.lblDirty.Image = global::WinHeist.Properties.Resources.Pencil;
            resources.ApplyResources(this.lblDirty, "lblDirty");
            this.lblDirty.Name = "lblDirty";
            this.toolTip1.SetToolTip(this.lblDirty, resources.GetString("lblDirty.ToolTip"));
            // 
            // lblPreferredStatus
            // 
            resources.ApplyResources(this.lblPreferredStatus, "lblPreferredStatus");
            this.lblPreferredStatus.ImageList = this.imageList2;
            this.lblPreferredStatus.Name = "lblPreferredStatus";
            this.toolTip1.SetToolTip(this.lblPreferredStatus, resources.GetString("lblPreferredStatus.ToolTip"));
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "Blank16.ico");
            this.imageList2.Images.SetKeyName(1, "Check.ico");
            this.imageList2.Images.SetKeyName(2, "Favorite.ico");
            // 
            // lblPartNumber
            // 
            this.lblPartNumber.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lblPartNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPartNumber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.lblPartNumber, "lblPartNumber");
            this.lblPartNumber.Name = "lblPartNumber";
            this.toolTip1.SetToolTip(this.lblPartNumber, resources.GetString("lblPartNumber.ToolTip"));
            // 
            // lblPrice
            // 
            this.lblPrice.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lblPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.lblPrice, "lblPrice");
            this.lblPrice.Name = "lblPrice";
            this.toolTip1.SetToolTip(this.lblPrice, resources.GetString("lblPrice.ToolTip"));
            // 
            // btnPriceEdit
            // 
            this.btnPriceEdit.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnPriceEdit, "btnPriceEdit");
            this.btnPriceEdit.Image = global::WinHeist.Properties.Resources.EditDoc;
            this.btnPriceEdit.Name = "btnPriceEdit";
            this.toolTip1.SetToolTip(this.btnPriceEdit, resources.GetString("btnPriceEdit.ToolTip"));
            this.btnPriceEdit.UseVisualStyleBackColor = true;
            this.btnPriceEdit.Click += new System.EventHandler(this.btnPriceEdit_Click);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // tbCompValue
            // 
            resources.ApplyResources(this.tbCompValue, "tbCompValue");
            this.tbCompValue.Name = "tbCompValue";
            this.toolTip1.SetToolTip(this.tbCompValue, resources.GetString("tbCompValue.ToolTip"));
            this.tbCompValue.TextChanged += new System.EventHandler(this.tbCompValue_TextChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "WinHeist help ";
            // 
            // btnPartNumberLink
            // 
            this.btnPartNumberLink.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnPartNumberLink, "btnPartNumberLink");
            this.btnPartNumberLink.FlatAppearance.BorderSize = 0;
            this.btnPartNumberLink.Image = global::WinHeist.Properties.Resources.Home;
            this.btnPartNumberLink.Name = "btnPartNumberLink";
            this.toolTip1.SetToolTip(this.btnPartNumberLink, resources.GetString("btnPartNumberLink.ToolTip"));
            this.btnPartNumberLink.UseVisualStyleBackColor = true;
            this.btnPartNumberLink.Click += new System.EventHandler(this.btnPartNumberLink_Click);
            // 
            // splitButton1
            // 
            resources.ApplyResources(this.splitButton1, "splitButton1");
            this.splitButton1.ContextMenuStrip = this.contextMenuStrip1;
            this.splitButton1.Name = "splitButton1";
            this.toolTip1.SetToolTip(this.splitButton1, resources.GetString("splitButton1.ToolTip"));
            this.splitButton1.UseVisualStyleBackColor = true;
            this.splitButton1.OnSplitButtonClick += new WinHeist.Controls.SplitButton.OnSplitButtonClickHandler(this.splitButton1_OnSplitButtonClick);
            // 
            // customComboBox1
            // 
            this.customComboBox1.ButtonText = resources.GetString("customComboBox1.ButtonText");
            this.customComboBox1.ButtonWidth = 165;
            this.customComboBox1.ComponentId = ((long)(0));
            this.customComboBox1.ControlToRight = this.lblPrice;
            this.customComboBox1.DataSource = null;
            this.customComboBox1.DropDownHeight = 165;
            this.customComboBox1.IsExtended = false;
            resources.ApplyResources(this.customComboBox1, "customComboBox1");
            this.customComboBox1.Name = "customComboBox1";
            this.customComboBox1.SelectedIndex = -1;
            this.customComboBox1.SelectedItem = null;
            this.toolTip1.SetToolTip(this.customComboBox1, resources.GetString("customComboBox1.ToolTip"));
            this.customComboBox1.OnSelectedIndexChangedEvent += new WinHeist.Controls.CustomComboBox.OnSelectedIndexChangedEventHandler(this.supplierComboBox_SelectedIndexChanged);
            // 
            // button1
            // 
            this.button1.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Image = global::WinHeist.Properties.Resources.Home;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.descriptionTextBox);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lblAttachments);
            this.panel1.Controls.Add(this.attachmentButton);
            this.panel1.Controls.Add(this.noteButton);
            this.panel1.Controls.Add(this.resetButton);
            this.panel1.Controls.Add(this.lblNotes);
            this.panel1.Controls.Add(this.doneButton);
            this.panel1.Controls.Add(this.splitButton1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // subCategoryComboBox
            // 
            this.subCategoryComboBox.ButtonText = resources.GetString("subCategoryComboBox.ButtonText");
            this.subCategoryComboBox.DataSource = null;
            this.subCategoryComboBox.DisplayMember = "";
            this.subCategoryComboBox.DropDownHeight = 180;
            resources.ApplyResources(this.subCategoryComboBox, "subCategoryComboBox");
            this.subCategoryComboBox.Name = "subCategoryComboBox";
            this.subCategoryComboBox.RowHeight = 15;
            this.subCategoryComboBox.SelectedIndex = -1;
            this.subCategoryComboBox.OnSelectedIndexChangedEvent += new WinHeist.Controls.DropDownControl.OnSelectedIndexChangedEventHandler(this.subCategoryComboBox_OnSelectedIndexChangedEvent);
            // 
            // categoryComboBox
            // 
            this.categoryComboBox.ButtonText = resources.GetString("categoryComboBox.ButtonText");
            this.categoryComboBox.DataSource = null;
            this.categoryComboBox.DisplayMember = "";
            this.categoryComboBox.DropDownHeight = 180;
            resources.ApplyResources(this.categoryComboBox, "categoryComboBox");
            this.categoryComboBox.Name = "categoryComboBox";
            this.categoryComboBox.RowHeight = 15;
            this.categoryComboBox.SelectedIndex = -1;
            this.categoryComboBox.OnSelectedIndexChangedEvent += new WinHeist.Controls.DropDownControl.OnSelectedIndexChangedEventHandler(this.categoryComboBox_OnSelectedIndexChangedEvent);
            // 
            // locationComboBox
            // 
            this.locationComboBox.ButtonText = resources.GetString("locationComboBox.ButtonText");
            this.locationComboBox.DataSource = null;
            this.locationComboBox.DisplayMember = "";
            this.locationComboBox.DropDownHeight = 160;
            resources.ApplyResources(this.locationComboBox, "locationComboBox");
            this.locationComboBox.Name = "locationComboBox";
            this.locationComboBox.RowHeight = 15;
            this.locationComboBox.SelectedIndex = -1;
            this.locationComboBox.OnSelectedIndexChangedEvent += new WinHeist.Controls.DropDownControl.OnSelectedIndexChangedEventHandler(this.locationComboBox_OnSelectedIndexChangedEvent);
            // 
            // ComponentInputForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.subCategoryComboBox);
            this.Controls.Add(this.categoryComboBox);
            this.Controls.Add(this.locationComboBox);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.customComboBox1);
            this.Controls.Add(this.lblPreferredStatus);
            this.Controls.Add(this.lblPartNumber);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnPriceEdit);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tbCompValue);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblDirty);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.countNumericUpDown);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.countAlertNumericUpDown);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnPartNumberLink);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ComponentInputForm";
            this.ShowIcon = false;
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ComponentInputForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.countAlertNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.countNumericUpDown)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.TextBox descriptionTextBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown countAlertNumericUpDown;
        private System.Windows.Forms.NumericUpDown countNumericUpDown;
        private System.Windows.Forms.Button doneButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button resetButton;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lblAttachments;
        private System.Windows.Forms.Button attachmentButton;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiSaveAndContinue;
        private System.Windows.Forms.ToolStripMenuItem tsmiSaveAndNew;
        private System.Windows.Forms.Button noteButton;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.Label lblDirty;
        private System.Windows.Forms.Button btnPriceEdit;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbCompValue;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblPartNumber;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblPreferredStatus;
        private Controls.SplitButton splitButton1;
        private System.Windows.Forms.Button button1;
        private Controls.CustomComboBox customComboBox1;
        private System.Windows.Forms.Panel panel1;
        private Controls.DropDownControl locationComboBox;
        private Controls.DropDownControl categoryComboBox;
        private Controls.DropDownControl subCategoryComboBox;
        private System.Windows.Forms.Button btnPartNumberLink;
        private System.Windows.Forms.ImageList imageList2;        
    }
}
