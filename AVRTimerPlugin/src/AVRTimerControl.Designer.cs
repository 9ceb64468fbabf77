namespace AVRTimerPlugin
{
    partial class AVRTimerControl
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
            this.lblTimer = new System.Windows.Forms.Label();
            this.cbTimer = new System.Windows.Forms.ComboBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.lblPrescaler = new System.Windows.Forms.Label();
            this.cbPrescaler = new System.Windows.Forms.ComboBox();
            this.lblClock = new System.Windows.Forms.Label();
            this.tbClock = new AVRTimerPlugin.Controls.TextBox_UC();
            this.gbFrequency = new System.Windows.Forms.GroupBox();
            this.lblTop = new System.Windows.Forms.Label();
            this.tbTop = new AVRTimerPlugin.Controls.TextBox_UC();
            this.lblFrequencyCaption = new System.Windows.Forms.Label();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.gbCompare = new System.Windows.Forms.GroupBox();
            this.lblWanted = new System.Windows.Forms.Label();
            this.tbWanted = new AVRTimerPlugin.Controls.TextBox_UC();
            this.lblCompareCaption = new System.Windows.Forms.Label();
            this.lblCompare = new System.Windows.Forms.Label();
            this.gbFrequency.SuspendLayout();
            this.gbCompare.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTimer
            // 
            this.lblTimer.Location = new System.Drawing.Point(6, 9);
            this.lblTimer.Name = "lblTimer";
            this.lblTimer.Size = new System.Drawing.Size(74, 16);
            this.lblTimer.TabIndex = 0;
            this.lblTimer.Text = "Timer:";
            // 
            // cbTimer
            // 
            this.cbTimer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTimer.FormattingEnabled = true;
            this.cbTimer.Items.AddRange(new object[] {
            "8-bit",
            "16-bit",
            "8-bit Timer2"});
            this.cbTimer.Location = new System.Drawing.Point(80, 6);
            this.cbTimer.Name = "cbTimer";
            this.cbTimer.Size = new System.Drawing.Size(180, 21);
            this.cbTimer.TabIndex = 1;
            this.cbTimer.SelectedIndexChanged += new System.EventHandler(this.cbTimer_SelectedIndexChanged);
            // 
            // lblMode
            // 
            this.lblMode.Location = new System.Drawing.Point(6, 34);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(74, 16);
            this.lblMode.TabIndex = 2;
            this.lblMode.Text = "Mode:";
            // 
            // cbMode
            // 
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode.FormattingEnabled = true;
            this.cbMode.Location = new System.Drawing.Point(6, 52);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(254, 21);
            this.cbMode.TabIndex = 3;
            this.cbMode.SelectedIndexChanged += new System.EventHandler(this.cbMode_SelectedIndexChanged);
            // 
            // lblPrescaler
            // 
            this.lblPrescaler.Location = new System.Drawing.Point(6, 83);
            this.lblPrescaler.Name = "lblPrescaler";
            this.lblPrescaler.Size = new System.Drawing.Size(74, 16);
            this.lblPrescaler.TabIndex = 4;
            this.lblPrescaler.Text = "Prescaler:";
            // 
            // cbPrescaler
            // 
            this.cbPrescaler.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrescaler.FormattingEnabled = true;
            this.cbPrescaler.Location = new System.Drawing.Point(80, 80);
            this.cbPrescaler.Name = "cbPrescaler";
            this.cbPrescaler.Size = new System.Drawing.Size(180, 21);
            this.cbPrescaler.TabIndex = 5;
            this.cbPrescaler.SelectedIndexChanged += new System.EventHandler(this.cbPrescaler_SelectedIndexChanged);
            // 
            // lblClock
            // 
            this.lblClock.Location = new System.Drawing.Point(6, 111);
            this.lblClock.Name = "lblClock";
            this.lblClock.Size = new System.Drawing.Size(74, 16);
            this.lblClock.TabIndex = 6;
            this.lblClock.Text = "Clock MHz:";
            // 
            // tbClock
            // 
            this.tbClock.AllowDecimalPoint = false;
            this.tbClock.Location = new System.Drawing.Point(80, 108);
            this.tbClock.MaxValue = 0;
            this.tbClock.Name = "tbClock";
            this.tbClock.ReadOnly = false;
            this.tbClock.Size = new System.Drawing.Size(80, 22);
            this.tbClock.Text = "";
            this.tbClock.TabIndex = 7;
            this.tbClock.OnTextChangedEvent += new AVRTimerPlugin.Controls.TextBox_UC.OnTextChangedEventHandler(this.tb_OnTextChangedEvent);
            // 
            // gbFrequency
            // 
            this.gbFrequency.Controls.Add(this.lblTop);
            this.gbFrequency.Controls.Add(this.tbTop);
            this.gbFrequency.Controls.Add(this.lblFrequencyCaption);
            this.gbFrequency.Controls.Add(this.lblFrequency);
            this.gbFrequency.Location = new System.Drawing.Point(3, 136);
            this.gbFrequency.Name = "gbFrequency";
            this.gbFrequency.Size = new System.Drawing.Size(257, 70);
            this.gbFrequency.TabIndex = 8;
            this.gbFrequency.TabStop = false;
            this.gbFrequency.Text = "Frequency from TOP";
            // 
            // lblTop
            // 
            this.lblTop.Location = new System.Drawing.Point(6, 21);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(70, 16);
            this.lblTop.TabIndex = 0;
            this.lblTop.Text = "TOP:";
            // 
            // tbTop
            // 
            this.tbTop.AllowDecimalPoint = false;
            this.tbTop.Location = new System.Drawing.Point(77, 18);
            this.tbTop.MaxValue = 65535;
            this.tbTop.Name = "tbTop";
            this.tbTop.ReadOnly = false;
            this.tbTop.Size = new System.Drawing.Size(80, 22);
            this.tbTop.Text = "";
            this.tbTop.TabIndex = 1;
            this.tbTop.OnTextChangedEvent += new AVRTimerPlugin.Controls.TextBox_UC.OnTextChangedEventHandler(this.tb_OnTextChangedEvent);
            // 
            // lblFrequencyCaption
            // 
            this.lblFrequencyCaption.Location = new System.Drawing.Point(6, 47);
            this.lblFrequencyCaption.Name = "lblFrequencyCaption";
            this.lblFrequencyCaption.Size = new System.Drawing.Size(70, 16);
            this.lblFrequencyCaption.TabIndex = 2;
            this.lblFrequencyCaption.Text = "Hz:";
            // 
            // lblFrequency
            // 
            this.lblFrequency.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFrequency.Location = new System.Drawing.Point(77, 44);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(120, 20);
            this.lblFrequency.TabIndex = 3;
            this.lblFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbCompare
            // 
            this.gbCompare.Controls.Add(this.lblWanted);
            this.gbCompare.Controls.Add(this.tbWanted);
            this.gbCompare.Controls.Add(this.lblCompareCaption);
            this.gbCompare.Controls.Add(this.lblCompare);
            this.gbCompare.Location = new System.Drawing.Point(3, 210);
            this.gbCompare.Name = "gbCompare";
            this.gbCompare.Size = new System.Drawing.Size(257, 70);
            this.gbCompare.TabIndex = 9;
            this.gbCompare.TabStop = false;
            this.gbCompare.Text = "Compare value for a frequency";
            // 
            // lblWanted
            // 
            this.lblWanted.Location = new System.Drawing.Point(6, 21);
            this.lblWanted.Name = "lblWanted";
            this.lblWanted.Size = new System.Drawing.Size(70, 16);
            this.lblWanted.TabIndex = 0;
            this.lblWanted.Text = "Wanted Hz:";
            // 
            // tbWanted
            // 
            this.tbWanted.AllowDecimalPoint = true;
            this.tbWanted.Location = new System.Drawing.Point(77, 18);
            this.tbWanted.MaxValue = 0;
            this.tbWanted.Name = "tbWanted";
            this.tbWanted.ReadOnly = false;
            this.tbWanted.Size = new System.Drawing.Size(80, 22);
            this.tbWanted.Text = "";
            this.tbWanted.TabIndex = 1;
            this.tbWanted.OnTextChangedEvent += new AVRTimerPlugin.Controls.TextBox_UC.OnTextChangedEventHandler(this.tb_OnTextChangedEvent);
            // 
            // lblCompareCaption
            // 
            this.lblCompareCaption.Location = new System.Drawing.Point(6, 47);
            this.lblCompareCaption.Name = "lblCompareCaption";
            this.lblCompareCaption.Size = new System.Drawing.Size(70, 16);
            this.lblCompareCaption.TabIndex = 2;
            this.lblCompareCaption.Text = "OCR:";
            // 
            // lblCompare
            // 
            this.lblCompare.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCompare.Location = new System.Drawing.Point(77, 44);
            this.lblCompare.Name = "lblCompare";
            this.lblCompare.Size = new System.Drawing.Size(120, 20);
            this.lblCompare.TabIndex = 3;
            this.lblCompare.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AVRTimerControl
            // 
            this.Controls.Add(this.lblTimer);
            this.Controls.Add(this.cbTimer);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.cbMode);
            this.Controls.Add(this.lblPrescaler);
            this.Controls.Add(this.cbPrescaler);
            this.Controls.Add(this.lblClock);
            this.Controls.Add(this.tbClock);
            this.Controls.Add(this.gbFrequency);
            this.Controls.Add(this.gbCompare);
            this.Name = "AVRTimerControl";
            this.Size = new System.Drawing.Size(264, 285);
            this.gbFrequency.ResumeLayout(false);
            this.gbCompare.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTimer;
        private System.Windows.Forms.ComboBox cbTimer;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.ComboBox cbMode;
        private System.Windows.Forms.Label lblPrescaler;
        private System.Windows.Forms.ComboBox cbPrescaler;
        private System.Windows.Forms.Label lblClock;
        private AVRTimerPlugin.Controls.TextBox_UC tbClock;
        private System.Windows.Forms.GroupBox gbFrequency;
        private System.Windows.Forms.Label lblTop;
        private AVRTimerPlugin.Controls.TextBox_UC tbTop;
        private System.Windows.Forms.Label lblFrequencyCaption;
        private System.Windows.Forms.Label lblFrequency;
        private System.Windows.Forms.GroupBox gbCompare;
        private System.Windows.Forms.Label lblWanted;
        private AVRTimerPlugin.Controls.TextBox_UC tbWanted;
        private System.Windows.Forms.Label lblCompareCaption;
        private System.Windows.Forms.Label lblCompare;
    }
}
