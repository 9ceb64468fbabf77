namespace WinHeist.Controls
{
    partial class ResistorControl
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
            this.lblBand0 = new System.Windows.Forms.Label();
            this.lblBand1 = new System.Windows.Forms.Label();
            this.lblBand2 = new System.Windows.Forms.Label();
            this.lblBand3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbValue = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbTolerance = new System.Windows.Forms.TextBox();
            this.lblError = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblBand0
            // 
            this.lblBand0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBand0.Location = new System.Drawing.Point(60, 12);
            this.lblBand0.Name = "lblBand0";
            this.lblBand0.Size = new System.Drawing.Size(9, 28);
            this.lblBand0.TabIndex = 0;
            this.lblBand0.Click += new System.EventHandler(this.lblBand_Click);
            // 
            // lblBand1
            // 
            this.lblBand1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBand1.Location = new System.Drawing.Point(78, 12);
            this.lblBand1.Name = "lblBand1";
            this.lblBand1.Size = new System.Drawing.Size(9, 28);
            this.lblBand1.TabIndex = 1;
            this.lblBand1.Click += new System.EventHandler(this.lblBand_Click);
            // 
            // lblBand2
            // 
            this.lblBand2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBand2.Location = new System.Drawing.Point(96, 12);
            this.lblBand2.Name = "lblBand2";
            this.lblBand2.Size = new System.Drawing.Size(9, 28);
            this.lblBand2.TabIndex = 2;
            this.lblBand2.Click += new System.EventHandler(this.lblBand_Click);
            // 
            // lblBand3
            // 
            this.lblBand3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBand3.Location = new System.Drawing.Point(124, 12);
            this.lblBand3.Name = "lblBand3";
            this.lblBand3.Size = new System.Drawing.Size(9, 28);
            this.lblBand3.TabIndex = 3;
            this.lblBand3.Click += new System.EventHandler(this.lblBand_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(190, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Resistor Value";
            // 
            // tbValue
            // 
            this.tbValue.Location = new System.Drawing.Point(193, 24);
            this.tbValue.Name = "tbValue";
            this.tbValue.Size = new System.Drawing.Size(64, 20);
            this.tbValue.TabIndex = 5;
            this.tbValue.TextChanged += new System.EventHandler(this.generic_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(266, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Tol. %";
            // 
            // tbTolerance
            // 
            this.tbTolerance.Location = new System.Drawing.Point(269, 24);
            this.tbTolerance.Name = "tbTolerance";
            this.tbTolerance.Size = new System.Drawing.Size(32, 20);
            this.tbTolerance.TabIndex = 7;
            this.tbTolerance.TextChanged += new System.EventHandler(this.generic_TextChanged);
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.BackColor = System.Drawing.Color.Transparent;
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(308, 27);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(0, 13);
            this.lblError.TabIndex = 8;
            // 
            // ResistorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.tbTolerance);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbValue);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblBand3);
            this.Controls.Add(this.lblBand2);
            this.Controls.Add(this.lblBand1);
            this.Controls.Add(this.lblBand0);
            this.Name = "ResistorControl";
            this.Size = new System.Drawing.Size(758, 52);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblBand0;
        private System.Windows.Forms.Label lblBand1;
        private System.Windows.Forms.Label lblBand2;
        private System.Windows.Forms.Label lblBand3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbValue;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbTolerance;
        private System.Windows.Forms.Label lblError;
    }
}
