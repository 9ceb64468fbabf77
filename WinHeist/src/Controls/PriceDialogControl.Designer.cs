namespace WinHeist.Controls
{
    partial class PriceDialogControl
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblHeader = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAccept = new System.Windows.Forms.Button();
            this.lblName = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblCost = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbPartNumber = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.customCheckBox1 = new CustomCheckBox();
            this.currencyTextBox1 = new CurrencyTextBox();
            this.lblDirty = new System.Windows.Forms.Label();
            this.tbPartURL = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox1 = new CustomComboBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHeader.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblHeader.Location = new System.Drawing.Point(6, 3);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(313, 20);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblHeader, "Component name");
            this.lblHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.lblHeader_Paint);
            // 
            // btnDelete
            // 
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Image = global::WinHeist.Properties.Resources.Delete;
            this.btnDelete.Location = new System.Drawing.Point(32, 26);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(20, 20);
            this.btnDelete.TabIndex = 1;
            this.toolTip1.SetToolTip(this.btnDelete, "Delete the selected item.  \r\nRemember cannot delete Default itmes.");
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.generic_OnClick);
            // 
            // btnAccept
            // 
            this.btnAccept.FlatAppearance.BorderSize = 0;
            this.btnAccept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAccept.Image = global::WinHeist.Properties.Resources.Check;
            this.btnAccept.Location = new System.Drawing.Point(6, 26);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(20, 20);
            this.btnAccept.TabIndex = 2;
            this.toolTip1.SetToolTip(this.btnAccept, "Save or update item");
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.generic_OnClick);
            // 
            // lblName
            // 
            this.lblName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName.Location = new System.Drawing.Point(11, 9);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(54, 20);
            this.lblName.TabIndex = 7;
            this.lblName.Text = "Supplier";
            this.lblName.Paint += new System.Windows.Forms.PaintEventHandler(this.lblHeader_Paint);
            // 
            // btnClear
            // 
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Image = global::WinHeist.Properties.Resources.ClearSmall;
            this.btnClear.Location = new System.Drawing.Point(64, 26);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(20, 20);
            this.btnClear.TabIndex = 8;
            this.toolTip1.SetToolTip(this.btnClear, "Clear all fields");
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.generic_OnClick);
            // 
            // lblCost
            // 
            this.lblCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCost.Location = new System.Drawing.Point(9, 117);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new System.Drawing.Size(54, 20);
            this.lblCost.TabIndex = 13;
            this.lblCost.Text = "Cost";
            this.lblCost.Paint += new System.Windows.Forms.PaintEventHandler(this.lblHeader_Paint);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(9, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 20);
            this.label1.TabIndex = 9;
            this.label1.Text = "Part #";
            this.label1.Paint += new System.Windows.Forms.PaintEventHandler(this.lblHeader_Paint);
            // 
            // tbPartNumber
            // 
            this.tbPartNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPartNumber.Location = new System.Drawing.Point(71, 42);
            this.tbPartNumber.MaxLength = 80;
            this.tbPartNumber.Name = "tbPartNumber";
            this.tbPartNumber.Size = new System.Drawing.Size(230, 20);
            this.tbPartNumber.TabIndex = 8;
            this.toolTip1.SetToolTip(this.tbPartNumber, "Enter the part number that the supplier has \r\nassigned to this component.");
            this.tbPartNumber.TextChanged += new System.EventHandler(this.tbPartNumber_TextChanged);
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
            // customCheckBox1
            // 
            this.customCheckBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.customCheckBox1.Checked = true;
            this.customCheckBox1.CustomText = "Preferred Supplier";
            this.customCheckBox1.DataSource = null;
            this.customCheckBox1.DisplayMember = "";
            this.customCheckBox1.Location = new System.Drawing.Point(175, 154);
            this.customCheckBox1.Name = "customCheckBox1";
            this.customCheckBox1.Size = new System.Drawing.Size(127, 20);
            this.customCheckBox1.TabIndex = 17;
            this.toolTip1.SetToolTip(this.customCheckBox1, "This field is used to signify if this\r\nis the preferred provider for this\r\ncomponent.");
            this.customCheckBox1.OnCheckButtonClickEvent += new CustomCheckBox.OnCheckButtonClickEventHandler(this.customCheckBox1_OnCheckButtonClickEvent);
            // 
            // currencyTextBox1
            // 
            this.currencyTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.currencyTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.currencyTextBox1.ForeColor = System.Drawing.Color.Red;
            this.currencyTextBox1.IsValid = false;
            this.currencyTextBox1.Location = new System.Drawing.Point(71, 117);
            this.currencyTextBox1.MaxLength = 10;
            this.currencyTextBox1.Name = "currencyTextBox1";
            this.currencyTextBox1.Size = new System.Drawing.Size(76, 22);
            this.currencyTextBox1.TabIndex = 15;
            this.currencyTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.currencyTextBox1, "The cost that the supplier charges \r\nfor this component.");
            this.currencyTextBox1.TextChanged += new System.EventHandler(this.currencyTextBox1_TextChanged);
            // 
            // lblDirty
            // 
            this.lblDirty.Image = global::WinHeist.Properties.Resources.Pencil;
            this.lblDirty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDirty.Location = new System.Drawing.Point(295, 29);
            this.lblDirty.Name = "lblDirty";
            this.lblDirty.Size = new System.Drawing.Size(20, 20);
            this.lblDirty.TabIndex = 54;
            this.toolTip1.SetToolTip(this.lblDirty, "Signifies that changes have been made.");
            this.lblDirty.Visible = false;
            // 
            // tbPartURL
            // 
            this.tbPartURL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPartURL.Location = new System.Drawing.Point(71, 71);
            this.tbPartURL.MaxLength = 1024;
            this.tbPartURL.Multiline = true;
            this.tbPartURL.Name = "tbPartURL";
            this.tbPartURL.Size = new System.Drawing.Size(230, 40);
            this.tbPartURL.TabIndex = 19;
            this.toolTip1.SetToolTip(this.tbPartURL, "Enter the part number that the supplier has \r\nassigned to this component.");
            this.tbPartURL.TextChanged += new System.EventHandler(this.tbPartURL_TextChanged);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tbPartURL);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.customCheckBox1);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.tbPartNumber);
            this.panel1.Controls.Add(this.currencyTextBox1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblCost);
            this.panel1.Location = new System.Drawing.Point(6, 52);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(313, 185);
            this.panel1.TabIndex = 19;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Location = new System.Drawing.Point(9, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 20);
            this.label2.TabIndex = 20;
            this.label2.Text = "URL";
            this.label2.Paint += new System.Windows.Forms.PaintEventHandler(this.lblHeader_Paint);
            // 
            // comboBox1
            // 
            this.comboBox1.ButtonText = "";
            this.comboBox1.ButtonWidth = 231;
            this.comboBox1.ComponentId = ((long)(0));
            this.comboBox1.ControlToRight = null;
            this.comboBox1.DataSource = null;
            this.comboBox1.DropDownHeight = 124;
            this.comboBox1.IsExtended = false;
            this.comboBox1.Location = new System.Drawing.Point(71, 8);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.comboBox1.SelectedIndex = -1;
            this.comboBox1.SelectedItem = null;
            this.comboBox1.Size = new System.Drawing.Size(230, 23);
            this.comboBox1.TabIndex = 18;
            this.comboBox1.OnSelectedIndexChangedEvent += new CustomComboBox.OnSelectedIndexChangedEventHandler(this.comboBox1_OnSelectedIndexChangedEvent);
            // 
            // PriceDialogControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.lblDirty);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblHeader);
            this.Name = "PriceDialogControl";
            this.Size = new System.Drawing.Size(328, 250);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label lblCost;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbPartNumber;
        private CurrencyTextBox currencyTextBox1;
        private CustomCheckBox customCheckBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panel1;
        private CustomComboBox comboBox1;
        private System.Windows.Forms.Label lblDirty;
        private System.Windows.Forms.TextBox tbPartURL;
        private System.Windows.Forms.Label label2;
    }
}
