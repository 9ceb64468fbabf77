/*
 * A one-row strip of clickable swatches for picking a resistor band colour: twelve coloured
 * squares, a hatched "none" square and a cancel icon, plus a thin divider. InitializeComponent
 * builds the labels and wires every clickable one to the same three handlers. OnLoad then hides
 * the swatches that make no sense for the band chosen by DisplayBand and sets tooltips showing
 * each colour's meaning. A click maps the label's Name to an index, stores it in
 * SelectedColorIndex and raises OnColorLabelClick. DisplayBand must be set before the control
 * loads, because it is read only in OnLoad.
 */
namespace WinHeist.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using WinHeist.Properties;

    public class ColorPickerControl : UserControl
    {
        /// <summary>
        /// Owns toolTip1, so disposing this container in Dispose also releases the tooltip.
        /// </summary>
        private IContainer components;
        private Label lblBlack;
        private Label lblBrown;
        private Label lblRed;
        private Label lblOrange;
        private Label lblYellow;
        private Label lblGreen;
        private Label lblBlue;
        private Label lblViolet;
        private Label lblGray;
        private Label lblWhite;
        private Label lblGold;
        private Label lblSilver;
        private Label lblCancel;
        /// <summary>
        /// Unnamed 2-pixel silver bar at x=310, between lblNone (286–302) and lblCancel (from 321);
        /// it has no click handler and is never hidden by OnLoad.
        /// </summary>
        private Label label2;
        private Label lblNone;
        private ToolTip toolTip1;

        public ColorPickerControl()
        {
            this.InitializeComponent();
            // Starts at 0, the black index, so the property holds a valid colour before any click.
            this.SelectedColorIndex = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblBlack = new System.Windows.Forms.Label();
            this.lblBrown = new System.Windows.Forms.Label();
            this.lblRed = new System.Windows.Forms.Label();
            this.lblOrange = new System.Windows.Forms.Label();
            this.lblYellow = new System.Windows.Forms.Label();
            this.lblGreen = new System.Windows.Forms.Label();
            this.lblBlue = new System.Windows.Forms.Label();
            this.lblViolet = new System.Windows.Forms.Label();
            this.lblGray = new System.Windows.Forms.Label();
            this.lblWhite = new System.Windows.Forms.Label();
            this.lblGold = new System.Windows.Forms.Label();
            this.lblSilver = new System.Windows.Forms.Label();
            this.lblCancel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblNone = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            this.lblBlack.BackColor = System.Drawing.Color.Black;
            this.lblBlack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBlack.Location = new System.Drawing.Point(5, 5);
            this.lblBlack.Name = "lblBlack";
            this.lblBlack.Size = new System.Drawing.Size(0x10, 0x10);
            this.lblBlack.TabIndex = 0;
            this.lblBlack.Click += new System.EventHandler(this.genericLabel_Click);
            this.lblBlack.MouseEnter += new System.EventHandler(this.genericLabel_MouseEnter);
            this.lblBlack.MouseLeave += new System.EventHandler(this.genericLabel_MouseLeave);
            this.lblBrown.BackColor = System.Drawing.Color.SaddleBrown;
            this.lblBrown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBrown.Location = new System.Drawing.Point(0x1b, 5);
            this.lblBrown.Name = "lblBrown";
            this.lblBrown.Size = new System.Drawing.Size(0x10, 0x10);
            this.lblBrown.TabIndex = 1;
            this.lblBrown.Click += new System.EventHandler(this.genericLabel_Click);
            this.lblBrown.MouseEnter += new System.EventHandler(this.genericLabel_MouseEnter);
            this.lblBrown.MouseLeave += new System.EventHandler(this.genericLabel_MouseLeave);
            this.lblRed.BackColor = System.Drawing.Color.Red;
            this.lblRed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRed.Location = new System.Drawing.Point(0x31, 5);
            this.lblRed.Name = "lblRed";
            this.lblRed.Size = new System.Drawing.Size(0x10, 0x10);
            this.lblRed.TabIndex = 2;
            this.lblRed.Click += new System.EventHandler(this.genericLabel_Click);
            this.lblRed.MouseEnter += new System.EventHandler(this.genericLabel_MouseEnter);
            this.lblRed.MouseLeave += new System.EventHandler(this.genericLabel_MouseLeave);
            this.lblOrange.BackColor = System.Drawing.Color.Orange;
            this.lblOrange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOrange.Location = new System.Drawing.Point(0x47, 5);
            this.lblOrange.Name = "lblOrange";
            this.lblOrange.Size = new System.Drawing.Size(0x10, 0x10);
            this.lblOrange.TabIndex = 3;
            this.lblOrange.Click += new System.EventHandler(this.genericLabel_Click);
            this.lblOrange.MouseEnter += new System.EventHandler(this.genericLabel_MouseEnter);
            this.lblOrange.MouseLeave += new System.EventHandler(this.genericLabel_MouseLeave);
            this.lblYellow.BackColor = System.Drawing.Color.Yellow;
            this.lblYellow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblYellow.Location = new System.Drawing.Point(0x5d, 5);
            this.lblYellow.Name = "lblYellow";
            this.lblYellow.Size = new System.Drawing.Size(0x10, 0x10);
            this.lblYellow.TabIndex = 4;
            this.lblYellow.Click += new System.EventHandler(this.genericLabel_Click);
            this.lblYellow.MouseEnter += new System.EventHandler(this.genericLabel_MouseEnter);
            this.lblYellow.MouseLeave += new System.EventHandler(this.genericLabel_MouseLeave);
            this.lblGreen.BackColor = System.Drawing.Color.Green;
            this.lblGreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGreen.Location = new System.Drawing.Point(0x73, 5);
            this.lblGreen.Name = "lblGreen";
            this.lblGreen.Size = new System.Drawing.Size(0x10, 0x10);
            this.lblGreen.TabIndex = 5;
            this.lblGreen.Click += new System.EventHandler(this.genericLabel_Click);
            this.lblGreen.MouseEnter += new System.EventHandler(this.genericLabel_MouseEnter);
            this.lblGreen.MouseLeave += new System.EventHandler(this.genericLabel_MouseLeave);
            this.lblBlue.BackColor = System.Drawing.Color.Blue;
            this.lblBlue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBlue.Location = new System.Drawing.Point(0x89, 5);
            this.lblBlue.Name = "lblBlue";
            this.lblBlue.Size = new System.Drawing.Size(0x10, 0x10);
            this.lblBlue.TabIndex = 6;
            this.lblBlue.Click += new System.EventHandler(this.genericLabel_Click);
            this.lblBlue.MouseEnter += new System.EventHandler(this.genericLabel_MouseEnter);
            this.lblBlue.MouseLeave += new System.EventHandler(this.genericLabel_MouseLeave);
            this.lblViolet.BackColor = System.Drawing.Color.DarkViolet;
            this.lblViolet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblViolet.Location = new System.Drawing.Point(0x9f, 5);
            this.lblViolet.Name = "lblViolet";
            this.lblViolet.Size = new System.Drawing.Size(0x10, 0x10);
            this.lblViolet.TabIndex = 7;
            this.lblViolet.Click += new System.EventHandler(this.genericLabel_Click);
            this.lblViolet.MouseEnter += new System.EventHandler(this.genericLabel_MouseEnter);
            this.lblViolet.MouseLeave += new System.EventHandler(this.genericLabel_MouseLeave);
            this.lblGray.BackColor = System.Drawing.Color.Gray;
            this.lblGray.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGray.Location = new System.Drawing.Point(0xb5, 5);
            this.lblGray.Name = "lblGray";
            this.lblGray.Size = new System.Drawing.Size(0x10, 0x10);
            this.lblGray.TabIndex = 8;
            this.lblGray.Click += new System.EventHandler(this.genericLabel_Click);
            this.lblGray.MouseEnter += new System.EventHandler(this.genericLabel_MouseEnter);
            this.lblGray.MouseLeave += new System.EventHandler(this.genericLabel_MouseLeave);
            this.lblWhite.BackColor = System.Drawing.Color.White;
            this.lblWhite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblWhite.Location = new System.Drawing.Point(0xcb, 5);
            this.lblWhite.Name = "lblWhite";
            this.lblWhite.Size = new System.Drawing.Size(0x10, 0x10);
            this.lblWhite.TabIndex = 9;
            this.lblWhite.Click += new System.EventHandler(this.genericLabel_Click);
            this.lblWhite.MouseEnter += new System.EventHandler(this.genericLabel_MouseEnter);
            this.lblWhite.MouseLeave += new System.EventHandler(this.genericLabel_MouseLeave);
            this.lblGold.BackColor = System.Drawing.Color.FromArgb(0xb3, 0x9f, 0x58);
            this.lblGold.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGold.Location = new System.Drawing.Point(0xf2, 5);
            this.lblGold.Name = "lblGold";
            this.lblGold.Size = new System.Drawing.Size(0x10, 0x10);
            this.lblGold.TabIndex = 10;
            this.lblGold.Click += new System.EventHandler(this.genericLabel_Click);
            this.lblGold.MouseEnter += new System.EventHandler(this.genericLabel_MouseEnter);
            this.lblGold.MouseLeave += new System.EventHandler(this.genericLabel_MouseLeave);
            this.lblSilver.BackColor = System.Drawing.Color.Silver;
            this.lblSilver.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSilver.Location = new System.Drawing.Point(0x108, 5);
            this.lblSilver.Name = "lblSilver";
            this.lblSilver.Size = new System.Drawing.Size(0x10, 0x10);
            this.lblSilver.TabIndex = 11;
            this.lblSilver.Click += new System.EventHandler(this.genericLabel_Click);
            this.lblSilver.MouseEnter += new System.EventHandler(this.genericLabel_MouseEnter);
            this.lblSilver.MouseLeave += new System.EventHandler(this.genericLabel_MouseLeave);
            this.lblCancel.BackColor = System.Drawing.Color.Transparent;
            this.lblCancel.Image = Resources.RemoveItem;
            this.lblCancel.Location = new System.Drawing.Point(0x141, 5);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.Size = new System.Drawing.Size(0x10, 0x10);
            this.lblCancel.TabIndex = 12;
            this.lblCancel.Click += new System.EventHandler(this.genericLabel_Click);
            this.lblCancel.MouseEnter += new System.EventHandler(this.genericLabel_MouseEnter);
            this.lblCancel.MouseLeave += new System.EventHandler(this.genericLabel_MouseLeave);
            this.label2.BackColor = System.Drawing.Color.Silver;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Location = new System.Drawing.Point(310, 2);
            this.label2.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(2, 20);
            this.label2.TabIndex = 13;
            this.lblNone.BackColor = System.Drawing.Color.Transparent;
            this.lblNone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNone.Location = new System.Drawing.Point(0x11e, 5);
            this.lblNone.Name = "lblNone";
            this.lblNone.Size = new System.Drawing.Size(0x10, 0x10);
            this.lblNone.TabIndex = 14;
            this.lblNone.Click += new System.EventHandler(this.genericLabel_Click);
            this.lblNone.Paint += new System.Windows.Forms.PaintEventHandler(this.lblNone_Paint);
            this.lblNone.MouseEnter += new System.EventHandler(this.genericLabel_MouseEnter);
            this.lblNone.MouseLeave += new System.EventHandler(this.genericLabel_MouseLeave);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            base.Controls.Add(this.lblNone);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.lblCancel);
            base.Controls.Add(this.lblSilver);
            base.Controls.Add(this.lblGold);
            base.Controls.Add(this.lblWhite);
            base.Controls.Add(this.lblGray);
            base.Controls.Add(this.lblViolet);
            base.Controls.Add(this.lblBlue);
            base.Controls.Add(this.lblGreen);
            base.Controls.Add(this.lblYellow);
            base.Controls.Add(this.lblOrange);
            base.Controls.Add(this.lblRed);
            base.Controls.Add(this.lblBrown);
            base.Controls.Add(this.lblBlack);
            base.Margin = new System.Windows.Forms.Padding(0);
            base.Name = "ColorPickerControl";
            base.Size = new System.Drawing.Size(0x159, 0x1c);
            this.ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Makes every control whose Name starts with "lbl" visible, except lblCancel, before
            // the switch hides some. label2 does not match the prefix and is left as is.
            foreach (Control control in base.Controls)
            {
                if (control.Name.StartsWith("lbl") && (control.Name != "lblCancel"))
                {
                    control.Visible = true;
                }
            }
            this.toolTip1.SetToolTip(this.lblCancel, "Cancel operation");
            // Bands 0–3 are handled; any other value leaves every swatch visible and sets only the
            // cancel tooltip.
            switch (this.DisplayBand)
            {
                // First digit: black is hidden because no zero is offered, and gold, silver and
                // none are hidden too.
                case 0:
                    this.toolTip1.SetToolTip(this.lblBrown, "Value: 1");
                    this.toolTip1.SetToolTip(this.lblRed, "Value: 2");
                    this.toolTip1.SetToolTip(this.lblOrange, "Value: 3");
                    this.toolTip1.SetToolTip(this.lblYellow, "Value: 4");
                    this.toolTip1.SetToolTip(this.lblGreen, "Value: 5");
                    this.toolTip1.SetToolTip(this.lblBlue, "Value: 6");
                    this.toolTip1.SetToolTip(this.lblViolet, "Value: 7");
                    this.toolTip1.SetToolTip(this.lblGray, "Value: 8");
                    this.toolTip1.SetToolTip(this.lblWhite, "Value: 9");
                    this.lblBlack.Visible = false;
                    this.lblGold.Visible = false;
                    this.lblSilver.Visible = false;
                    this.lblNone.Visible = false;
                    break;

                // Second digit: black through white, 0–9.
                case 1:
                    this.toolTip1.SetToolTip(this.lblBlack, "Value: 0");
                    this.toolTip1.SetToolTip(this.lblBrown, "Value: 1");
                    this.toolTip1.SetToolTip(this.lblRed, "Value: 2");
                    this.toolTip1.SetToolTip(this.lblOrange, "Value: 3");
                    this.toolTip1.SetToolTip(this.lblYellow, "Value: 4");
                    this.toolTip1.SetToolTip(this.lblGreen, "Value: 5");
                    this.toolTip1.SetToolTip(this.lblBlue, "Value: 6");
                    this.toolTip1.SetToolTip(this.lblViolet, "Value: 7");
                    this.toolTip1.SetToolTip(this.lblGray, "Value: 8");
                    this.toolTip1.SetToolTip(this.lblWhite, "Value: 9");
                    this.lblGold.Visible = false;
                    this.lblSilver.Visible = false;
                    this.lblNone.Visible = false;
                    break;

                // Multiplier: black to blue give ×1 to ×1,000,000, and gold and silver give ×0.1
                // and ×0.01; violet, gray, white and none are hidden.
                case 2:
                    this.toolTip1.SetToolTip(this.lblBlack, "Value: X 1");
                    this.toolTip1.SetToolTip(this.lblBrown, "Value: X 10");
                    this.toolTip1.SetToolTip(this.lblRed, "Value: X 100");
                    this.toolTip1.SetToolTip(this.lblOrange, "Value: X 1,000");
                    this.toolTip1.SetToolTip(this.lblYellow, "Value: X 10,000");
                    this.toolTip1.SetToolTip(this.lblGreen, "Value: X 100,000");
                    this.toolTip1.SetToolTip(this.lblBlue, "Value: X 1,000,000");
                    this.toolTip1.SetToolTip(this.lblGold, "Value: X 0.1");
                    this.toolTip1.SetToolTip(this.lblSilver, "Value: X 0.01");
                    this.lblViolet.Visible = false;
                    this.lblGray.Visible = false;
                    this.lblWhite.Visible = false;
                    this.lblNone.Visible = false;
                    break;

                // Tolerance: only gold, silver and the hatched none swatch stay visible.
                case 3:
                    this.toolTip1.SetToolTip(this.lblGold, "Tolerance: +/-5%");
                    this.toolTip1.SetToolTip(this.lblSilver, "Tolerance: +/-10%");
                    this.toolTip1.SetToolTip(this.lblNone, "Tolerance: +/-20%");
                    this.lblBlack.Visible = false;
                    this.lblBrown.Visible = false;
                    this.lblRed.Visible = false;
                    this.lblOrange.Visible = false;
                    this.lblYellow.Visible = false;
                    this.lblGreen.Visible = false;
                    this.lblBlue.Visible = false;
                    this.lblViolet.Visible = false;
                    this.lblGray.Visible = false;
                    this.lblWhite.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// The index follows the colour-code order: black=0 … white=9, gold=10, silver=11, none=12,
        /// and cancel=100. A Name not listed leaves SelectedColorIndex unchanged, but the event is
        /// still raised with that old value.
        /// </summary>
        private void genericLabel_Click(object sender, EventArgs e)
        {
            Label label = sender as Label;
            switch (label.Name)
            {
                case "lblBlack":
                    this.SelectedColorIndex = 0;
                    break;

                case "lblBrown":
                    this.SelectedColorIndex = 1;
                    break;

                case "lblRed":
                    this.SelectedColorIndex = 2;
                    break;

                case "lblOrange":
                    this.SelectedColorIndex = 3;
                    break;

                case "lblYellow":
                    this.SelectedColorIndex = 4;
                    break;

                case "lblGreen":
                    this.SelectedColorIndex = 5;
                    break;

                case "lblBlue":
                    this.SelectedColorIndex = 6;
                    break;

                case "lblViolet":
                    this.SelectedColorIndex = 7;
                    break;

                case "lblGray":
                    this.SelectedColorIndex = 8;
                    break;

                case "lblWhite":
                    this.SelectedColorIndex = 9;
                    break;

                case "lblGold":
                    this.SelectedColorIndex = 10;
                    break;

                case "lblSilver":
                    this.SelectedColorIndex = 11;
                    break;

                case "lblNone":
                    this.SelectedColorIndex = 12;
                    break;

                case "lblCancel":
                    this.SelectedColorIndex = 100;
                    break;
            }
            // Raised only after SelectedColorIndex is updated, so a handler sees the same value in
            // the event args and in the property.
            if (this.OnColorLabelClick != null)
            {
                this.OnColorLabelClick(this, new ResistorColorPickerEventArgs(this.SelectedColorIndex));
            }
        }

        /// <summary>
        /// Sets the cursor on the whole control rather than on the label; the labels set no cursor
        /// of their own, so they show the hand through the parent.
        /// </summary>
        private void genericLabel_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void genericLabel_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Paints a gray-on-white forward-diagonal hatch over the clip rectangle on each paint.
        /// This is the only way the "none" swatch differs from an empty transparent square. The
        /// brush is created and disposed on every call.
        /// </summary>
        private void lblNone_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Brush brush = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.ForwardDiagonal, System.Drawing.Color.Gray, System.Drawing.Color.White);
            e.Graphics.FillRectangle(brush, e.ClipRectangle);
            brush.Dispose();
        }

        /// <summary>
        /// Expected to be 0–3, matching the cases in OnLoad; changing it after load does not
        /// re-filter the swatches.
        /// </summary>
        public int DisplayBand { get; set; }

        public event OnColorLabelClickHandler OnColorLabelClick;

        /// <summary>
        /// Publicly settable; setting it directly neither raises OnColorLabelClick nor changes what
        /// is shown.
        /// </summary>
        public int SelectedColorIndex { get; set; }
        /// <summary>
        /// Signature of OnColorLabelClick; the sender is this control, and the args carry the
        /// chosen index.
        /// </summary>
        public delegate void OnColorLabelClickHandler(object sender, ResistorColorPickerEventArgs e);
    }
}
