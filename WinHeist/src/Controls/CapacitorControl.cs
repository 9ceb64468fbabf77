/*
 * Converts between a capacitor value and its three-digit code, and shows the tolerance for a
 * chosen letter. The "<" button scales the value box and unit box to picofarads and writes the
 * code. The ">" button turns a code into picofarads and writes the value with the largest unit
 * that keeps it at 1 or more. errorProvider1 marks the code box and errorProvider2 marks the value
 * box. An edit to either box, or a change of unit, clears both marks before any new check.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace WinHeist.Controls
{
    public partial class CapacitorControl : UserControl
    {
        /// <summary>
        /// Listed in the same order as comboBox1's ten letters, so its selected index picks the
        /// text directly; entry 5 belongs to J, the letter the combo starts on.
        /// </summary>
        private string[] _capacitorToleranceArray = new string[] {
            "+/- .25pF", "+/- .5pf", "+/- 1%", "+/- 2%", "+/- 3%", 
            "+/- 5%", "+/- 10%", "+/- 20%", "+100,-0%", "+80%,-20%" };

        /// <summary>
        /// Multipliers from 10^0 to 10^9 picofarads, indexed by the code's third digit.
        /// </summary>
        private double[] _multArray = new double[] { 1.0, 10.0, 100.0, 1000.0, 10000.0, 
                                                100000.0, 1000000.0, 10000000.0, 100000000.0, 1000000000.0 };

        /// <summary>
        /// Painted area, sized by OnSizeChanged to the control's width and a fixed height of 52;
        /// its position stays at 0,0.
        /// </summary>
        private Rectangle bounds = Rectangle.Empty;

        public CapacitorControl()
        {
            InitializeComponent();

            // Set after InitializeComponent: under Mono, its font scaling moves error marks made
            // before it a second time, which puts them under their boxes.
            errorProvider2.SetIconAlignment(tbValue, ErrorIconAlignment.TopLeft);
            errorProvider1.SetIconAlignment(tbValue, ErrorIconAlignment.TopLeft);
            errorProvider2.SetIconAlignment(tbCode, ErrorIconAlignment.TopLeft);
            errorProvider1.SetIconAlignment(tbCode, ErrorIconAlignment.TopLeft);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            lblTolerance.Text = _capacitorToleranceArray[5];
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A vertical silver-to-gainsboro gradient with a black border; both GDI objects are
            // disposed after drawing.
            Brush bkgColor = new LinearGradientBrush(this.bounds, Color.Silver, Color.Gainsboro, 90f);
            Pen borderColor = new Pen(Color.Black);
            e.Graphics.FillRectangle(bkgColor, this.bounds);
            e.Graphics.DrawRectangle(borderColor, this.bounds);
            borderColor.Dispose();
            bkgColor.Dispose();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.bounds = new Rectangle(bounds.X, bounds.Y, this.Width, 52);
            this.Invalidate();
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            int index = cb.SelectedIndex;
            lblTolerance.Text = _capacitorToleranceArray[index];
        }

        private void cbMultiplier_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new unit makes earlier marks stale. This also runs when btnCodeToValue changes the
            // selected unit.
            errorProvider1.SetError(this.tbCode, "");
            errorProvider2.SetError(this.tbValue, "");
        }

        private void btnValueToCode_Click(object sender, EventArgs e)
        {
            double n = 0;
            double n_source = 0.0, n_denom = 1;
            int l = 0;

            Regex r = new Regex(@"\.");

            // The text "mF", which btnCodeToValue writes for 10^9 pF or more, has no code
            // conversion here and is marked invalid.
            if (cbMultiplier.Text != "mF")
            {
                string val = tbValue.Text;
            
                // The divisor is 10 to the count of digits after the point, which is then removed.
                if (val.Contains("."))
                {
                    n_denom = Math.Pow(10.0, val.Length - val.IndexOf('.') - 1);
                    val = r.Replace(val, "");
                }

                if (double.TryParse(val, out n))
                {
                    // The divisor gains the unit's size so that the multiply by 10^9 below leaves
                    // picofarads: pF adds 10^9, nF adds 10^6, and any other index, uF included,
                    // adds 1000. For "4.7" nF: 47 × 10^9 / (10 × 10^6) = 4700 pF.
                    if (cbMultiplier.SelectedIndex == 2) n_denom *= 1000000000.0;
                    else if (cbMultiplier.SelectedIndex == 1) n_denom *= 1000000.0;
                    else n_denom *= 1000;

                    n_source = double.Parse(val) * 1000000000.0;

                    n_source = n_source / n_denom;

                    string s = n_source.ToString();

                    // l counts the digits past the first two and becomes the exponent: 4700 gives
                    // "472", while 475 keeps only "47" and gives "471".
                    l = s.Length - 2;

                    // If l < 0 then we only got < 3 digits and + 0 the multi of 10 
                    if (l < 0)
                    {
                        errorProvider2.SetError(tbValue, "*");
                        return;
                    }
                    else
                    {
                        string converted = s.Substring(0, 2) + l.ToString();

                        // A fractional result fails here and gets the mark below, such as 4.7 pF
                        // giving "4.1". So does one that needs an exponent of 10 or more.
                        if (converted.Length == 3 && !converted.Contains('.'))
                        {
                            this.tbCode.Text = converted;
                            errorProvider2.SetError(tbValue, "");

                            return;
                        }
                    }
                
                    errorProvider2.SetError(tbValue, "*");
                }
            }
            else
            {
                errorProvider2.SetError(tbValue, "*");
            }
        }

        private void btnCodeToValue_Click(object sender, EventArgs e)
        {
            double n = 0;
            double result = 0;
            
            string codeTxt = tbCode.Text.Trim();
            // The unit box is reset to pF first, so a rejected code leaves it at pF.
            cbMultiplier.ResetText();
            cbMultiplier.Text = "pF";

            // Needs exactly three characters, all digits. For "473", 47 × 10^3 = 47000 pF,
            // which is shown as 47 nF.
            if (codeTxt.Length == 3 && codeTxt.All(c => c >= '0' && c <= '9'))
            {
                char[] cd = codeTxt.ToCharArray();
                string s = codeTxt.Substring(0, 2);

                if (double.TryParse(s, out n))
                {
                    // Subtracting 48, the code of '0', gives the digit 0 to 9.
                    result = n * _multArray[(int)cd[2] - 48];

                    // Units are tried from largest down, and 10^9 pF or more becomes the text
                    // "mF". For "105", 10 × 10^5 = 10^6 pF becomes 1 uF.
                    if ((result / 1000000000.0) >= 1)
                    {
                        cbMultiplier.Text = "mF";
                        result = result / 1000000000.0;
                    }
                    else if ((result / 1000000.0) >= 1)
                    {
                        cbMultiplier.SelectedIndex = 0;
                        result = result / 1000000.0;
                    }
                    else if ((result / 1000.0) >= 1)
                    {
                        cbMultiplier.SelectedIndex = 1;
                        result = result / 1000.0;
                    }
                    else
                    {
                        cbMultiplier.SelectedIndex = 2;
                    }
                }

                tbValue.Text = result.ToString();
            }
            else
            {
                errorProvider1.SetError(this.tbCode, "*");
            }
        }

        private void generic_TextChanged(object sender, EventArgs e)
        {
            bool valid = true;
            TextBox tb = sender as TextBox;
            
            // Both marks are cleared first, so editing one box also drops the other box's mark.
            errorProvider1.SetError(this.tbCode, "");
            errorProvider2.SetError(this.tbValue, "");

            // Valid means at most three characters, each a digit or a point: an empty box and
            // "4.7" pass, while "4700" fails.
            if (tb.Text.Length <= 3)
            {
                foreach (char c in tb.Text)
                {
                    if (c >= '0' && c <= '9') continue;
                    if (c == '.') continue;

                    valid = false;
                }
            }
            else
            {
                valid = false;
            }

            // Routed by Name: the code box goes to errorProvider1 and any other sender to
            // errorProvider2.
            if (tb.Name == "tbCode")
            {
                if (!valid)
                {
                    errorProvider1.SetError(tb, "*");
                }
                else
                {
                    errorProvider1.SetError(tb, "");
                }
            }
            else
            {
                if (!valid)
                {
                    errorProvider2.SetError(tb, "*");
                }
                else
                {
                    errorProvider2.SetError(tb, "");
                }
            }
        }
    }
}
