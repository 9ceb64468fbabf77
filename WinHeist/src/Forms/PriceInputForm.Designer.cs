namespace WinHeist.Forms
{
    partial class PriceInputForm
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
            this.lblName = new System.Windows.Forms.Label();
            this.btnDone = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.priceDialogControl1 = new WinHeist.Controls.PriceDialogControl();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.CausesValidation = false;
            this.lblName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(12, 9);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(0, 15);
            this.lblName.TabIndex = 0;
            this.lblName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblName.UseMnemonic = false;
            this.lblName.Visible = false;
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(135, 267);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(75, 23);
            this.btnDone.TabIndex = 9;
            this.btnDone.Text = "Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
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
            // priceDialogControl1
            // 
            this.priceDialogControl1.BackColor = System.Drawing.SystemColors.Control;
            this.priceDialogControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.priceDialogControl1.CheckBoxState = true;
            this.priceDialogControl1.CheckBoxText = null;
            this.priceDialogControl1.ComponentId = ((long)(0));
            this.priceDialogControl1.Cost = new decimal(new int[] {0,0,0,131072});
            this.priceDialogControl1.DataSource = null;
            this.priceDialogControl1.IsDirty = true;
            this.priceDialogControl1.IsInitializing = false;
            this.priceDialogControl1.IsValid = true;
            this.priceDialogControl1.Location = new System.Drawing.Point(7, 9);
            this.priceDialogControl1.Name = "priceDialogControl1";
            this.priceDialogControl1.PartNumber = "";
            this.priceDialogControl1.SelectedIndex = -1;
            this.priceDialogControl1.SelectedItem = null;
            this.priceDialogControl1.SelectedText = "";
            this.priceDialogControl1.Size = new System.Drawing.Size(327, 249);
            this.priceDialogControl1.TabIndex = 10;
            this.priceDialogControl1.Title = "";
            this.priceDialogControl1.OnSelectedIndexChangedEvent += new WinHeist.Controls.PriceDialogControl.OnSelectedIndexChangedEventHandler(this.priceDialogControl1_OnSelectedIndexChangedEvent);
            this.priceDialogControl1.OnClickEvent += new WinHeist.Controls.PriceDialogControl.OnClickEventHandler(this.priceDialogControl1_OnClickEvent);
            // 
            // PriceInputForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(345, 299);
            this.Controls.Add(this.priceDialogControl1);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "PriceInputForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Price Input Form";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.ToolTip toolTip1;
        private WinHeist.Controls.PriceDialogControl priceDialogControl1;
    }
}
