using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WinHeist.Utils;

namespace WinHeist.Controls
{
    public partial class ResistorControl : UserControl
    {
        /// <summary>
        /// Band colours by ColorPickerControl's index: 0–9 black to white, 10 gold, 11 silver. Index
        /// 12 (no band) shows the body colour.
        /// </summary>
        private Color[] _bandColors = new Color[] {
            Color.Black, Color.SaddleBrown, Color.Red, Color.Orange, Color.Yellow,
            Color.Green, Color.Blue, Color.DarkViolet, Color.Gray, Color.White,
            Color.FromArgb(0xb3, 0x9f, 0x58), Color.Silver, Color.Tan };

        /// <summary>
        /// Two digit bands, the multiplier and the tolerance, as in ResistorBand.BandIndexes.
        /// </summary>
        private List<int> _bandIndexes = new List<int>() { 0, 0, 0, 12 };

        private Label[] _bandLabels;
        private ColorPickerControl _picker;
        private int _pickerBand;

        private Rectangle bounds = Rectangle.Empty;

        public ResistorControl()
        {
            InitializeComponent();
            _bandLabels = new Label[] { lblBand0, lblBand1, lblBand2, lblBand3 };
            ShowBands();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Same gradient as CapacitorControl, then the leads and the body behind the band labels.
            // The body is measured from the band labels, so it follows them when the form scales.
            Brush bkgColor = new LinearGradientBrush(this.bounds, Color.Silver, Color.Gainsboro, 90f);
            Pen borderColor = new Pen(Color.Black);
            e.Graphics.FillRectangle(bkgColor, this.bounds);
            e.Graphics.DrawRectangle(borderColor, this.bounds);
            Rectangle bodyRect = Rectangle.FromLTRB(lblBand0.Left - 14, lblBand0.Top - 1, lblBand3.Right + 14, lblBand3.Bottom);
            int middle = bodyRect.Top + bodyRect.Height / 2;
            Pen lead = new Pen(Color.DimGray, 3);
            e.Graphics.DrawLine(lead, bodyRect.Left - 30, middle, bodyRect.Right + 30, middle);
            Brush body = new SolidBrush(Color.Tan);
            e.Graphics.FillRectangle(body, bodyRect);
            e.Graphics.DrawRectangle(borderColor, bodyRect);
            body.Dispose();
            lead.Dispose();
            borderColor.Dispose();
            bkgColor.Dispose();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.bounds = new Rectangle(bounds.X, bounds.Y, this.Width, 52);
            this.Invalidate();
        }

        /// <summary>
        /// Both boxes share this handler: the value and tolerance are converted together and the
        /// bands follow, with the converter's error shown beside the boxes.
        /// </summary>
        private void generic_TextChanged(object sender, EventArgs e)
        {
            ResistorBand rb = ResistorConvert.ConvertResistorValueToBand(tbValue.Text, tbTolerance.Text);
            _bandIndexes = new List<int>(rb.BandIndexes);
            lblError.Text = rb.Error;
            ShowBands();
        }

        /// <summary>
        /// Opens a picker for the clicked band. DisplayBand is read when the picker loads, so a new
        /// picker is made for each click.
        /// </summary>
        private void lblBand_Click(object sender, EventArgs e)
        {
            ClosePicker();
            _pickerBand = Array.IndexOf(_bandLabels, sender as Label);
            _picker = new ColorPickerControl();
            _picker.DisplayBand = _pickerBand;
            // Over the boxes while picking, so the whole strip fits in the control.
            _picker.Location = new Point(label2.Left, (this.ClientSize.Height - _picker.Height) / 2);
            _picker.OnColorLabelClick += new ColorPickerControl.OnColorLabelClickHandler(picker_OnColorLabelClick);
            this.Controls.Add(_picker);
            _picker.BringToFront();
        }

        /// <summary>
        /// Index 100 is cancel and leaves the band as it was. Otherwise the band takes the colour
        /// and the boxes show the value the bands now read.
        /// </summary>
        private void picker_OnColorLabelClick(object sender, ResistorColorPickerEventArgs e)
        {
            ClosePicker();
            if (e.ColorIndex == 100)
            {
                return;
            }
            _bandIndexes[_pickerBand] = e.ColorIndex;
            ShowBands();
            ShowBandValue();
        }

        private void ClosePicker()
        {
            if (_picker != null)
            {
                this.Controls.Remove(_picker);
                _picker.Dispose();
                _picker = null;
            }
        }

        private void ShowBands()
        {
            for (int i = 0; i < _bandLabels.Length; i++)
            {
                _bandLabels[i].BackColor = _bandColors[_bandIndexes[i]];
            }
        }

        /// <summary>
        /// Reads the bands back into the boxes: the two digits times the multiplier (gold divides
        /// by 10, silver by 100), written with K or M as the value box takes it, e.g. 4.7K.
        /// </summary>
        private void ShowBandValue()
        {
            double value = _bandIndexes[0] * 10 + _bandIndexes[1];
            if (_bandIndexes[2] == 10) value = value / 10.0;
            else if (_bandIndexes[2] == 11) value = value / 100.0;
            else value = value * Math.Pow(10, _bandIndexes[2]);

            string tol = string.Empty;
            if (_bandIndexes[3] == 10) tol = "5";
            else if (_bandIndexes[3] == 11) tol = "10";
            else if (_bandIndexes[3] == 12) tol = "20";

            if (value >= 1000000) tbValue.Text = (value / 1000000).ToString() + "M";
            else if (value >= 1000) tbValue.Text = (value / 1000).ToString() + "K";
            else tbValue.Text = value.ToString();
            tbTolerance.Text = tol;
        }
    }
}
