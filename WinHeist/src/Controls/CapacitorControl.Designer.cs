namespace WinHeist.Controls
{
    partial class CapacitorControl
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblTolerance = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.cbMultiplier = new System.Windows.Forms.ComboBox();
            this.tbValue = new System.Windows.Forms.TextBox();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnValueToCode = new System.Windows.Forms.Button();
            this.btnCodeToValue = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider2 = new System.Windows.Forms.ErrorProvider(this.components);
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTolerance
            // 
            this.lblTolerance.BackColor = System.Drawing.Color.Bisque;
            this.lblTolerance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTolerance.Location = new System.Drawing.Point(524, 18);
            this.lblTolerance.Name = "lblTolerance";
            this.lblTolerance.Size = new System.Drawing.Size(68, 20);
            this.lblTolerance.TabIndex = 1;
            this.lblTolerance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "C",
            "D",
            "F",
            "G",
            "H",
            "J",
            "K",
            "M",
            "P",
            "Z"});
            this.comboBox1.Location = new System.Drawing.Point(472, 16);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(46, 21);
            this.comboBox1.TabIndex = 2;
            this.comboBox1.Text = "J";
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // cbMultiplier
            // 
            this.cbMultiplier.FormattingEnabled = true;
            this.cbMultiplier.Items.AddRange(new object[] {
            "uF",
            "nF",
            "pF"});
            this.cbMultiplier.Location = new System.Drawing.Point(377, 24);
            this.cbMultiplier.Name = "cbMultiplier";
            this.cbMultiplier.Size = new System.Drawing.Size(51, 21);
            this.cbMultiplier.TabIndex = 3;
            this.cbMultiplier.Text = "pF";
            this.cbMultiplier.SelectedIndexChanged += new System.EventHandler(this.cbMultiplier_SelectedIndexChanged);
            // 
            // tbValue
            // 
            this.tbValue.Location = new System.Drawing.Point(307, 24);
            this.tbValue.Name = "tbValue";
            this.tbValue.Size = new System.Drawing.Size(64, 20);
            this.tbValue.TabIndex = 4;
            this.tbValue.TextChanged += new System.EventHandler(this.generic_TextChanged);
            // 
            // tbCode
            // 
            this.tbCode.Location = new System.Drawing.Point(163, 24);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(49, 20);
            this.tbCode.TabIndex = 5;
            this.tbCode.TextChanged += new System.EventHandler(this.generic_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(160, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "3 Digit Code";
            // 
            // btnValueToCode
            // 
            this.btnValueToCode.Location = new System.Drawing.Point(262, 14);
            this.btnValueToCode.Name = "btnValueToCode";
            this.btnValueToCode.Size = new System.Drawing.Size(20, 23);
            this.btnValueToCode.TabIndex = 7;
            this.btnValueToCode.Text = "<";
            this.btnValueToCode.UseVisualStyleBackColor = true;
            this.btnValueToCode.Click += new System.EventHandler(this.btnValueToCode_Click);
            // 
            // btnCodeToValue
            // 
            this.btnCodeToValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCodeToValue.Location = new System.Drawing.Point(240, 14);
            this.btnCodeToValue.Name = "btnCodeToValue";
            this.btnCodeToValue.Size = new System.Drawing.Size(20, 23);
            this.btnCodeToValue.TabIndex = 8;
            this.btnCodeToValue.Text = ">";
            this.btnCodeToValue.UseVisualStyleBackColor = true;
            this.btnCodeToValue.Click += new System.EventHandler(this.btnCodeToValue_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(304, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Capacitor Value";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // errorProvider2
            // 
            this.errorProvider2.ContainerControl = this;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Image = global::WinHeist.Properties.Resources.Cap;
            this.label1.Location = new System.Drawing.Point(80, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 48);
            this.label1.TabIndex = 10;
            // 
            // CapacitorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnCodeToValue);
            this.Controls.Add(this.btnValueToCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbCode);
            this.Controls.Add(this.tbValue);
            this.Controls.Add(this.cbMultiplier);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.lblTolerance);
            this.Name = "CapacitorControl";
            this.Size = new System.Drawing.Size(758, 52);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTolerance;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox cbMultiplier;
        private System.Windows.Forms.TextBox tbValue;
        private System.Windows.Forms.TextBox tbCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnValueToCode;
        private System.Windows.Forms.Button btnCodeToValue;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ErrorProvider errorProvider2;
        private System.Windows.Forms.Label label1;
    }
}
