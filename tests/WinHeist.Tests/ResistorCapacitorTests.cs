/*
 * Tests the resistor colour-code converter and the resistor and capacitor controls. Converter
 * cases map value and tolerance text either to four band indexes or to an error message. The
 * control tests set private text boxes, click labels through the protected OnClick, and read back
 * colours, text and ErrorProvider marks. In the resistor control, each pick opens a picker child
 * control; choosing a swatch removes it and rewrites the value and tolerance boxes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WinHeist.Controls;
using WinHeist.Utils;
using Xunit;

namespace WinHeist.Tests
{
    public class ResistorCapacitorTests
    {
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static void Click(Control c)
        {
            // Labels have no PerformClick, so Control's protected OnClick is invoked through
            // reflection, which works for any control type.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        [Theory]
        [InlineData("4.7K", "5", new[] { 4, 7, 2, 10 })]
        [InlineData("0.47", "", new[] { 4, 7, 11, 12 })]
        [InlineData("8.2M", "20", new[] { 8, 2, 5, 12 })]
        [InlineData("0.29", "10", new[] { 2, 9, 11, 11 })]
        [InlineData("4750", "5", new[] { 4, 7, 2, 10 })]
        public void ValueAndToleranceGiveBands(string value, string tol, int[] bands)
        {
            ResistorBand rb = ResistorConvert.ConvertResistorValueToBand(value, tol);
            Assert.Equal(bands, rb.BandIndexes.ToArray());
            Assert.Equal(string.Empty, rb.Error);
        }

        [Theory]
        [InlineData("12A", "5", "Invalid Character")]
        [InlineData("100.0K", "5", "Invalid Character")]
        [InlineData("0.05", "5", "Value to small")]
        [InlineData("999M", "5", "Value to large")]
        [InlineData("4.7K", "7", "Invalid Tolerance")]
        [InlineData("4..7", "5", "Invalid Value")]
        public void BadValueOrToleranceGivesError(string value, string tol, string error)
        {
            // A valid conversion runs first, so each bad input is checked right after a success,
            // whatever order the cases run in.
            ResistorConvert.ConvertResistorValueToBand("4.7K", "5");
            Assert.Equal(error, ResistorConvert.ConvertResistorValueToBand(value, tol).Error);
        }

        [Fact]
        public void ResistorControlShowsBandsAndReadsPickedBandsBack()
        {
            using (ResistorControl rc = new ResistorControl())
            {
                Field<TextBox>(rc, "tbValue").Text = "4.7K";
                Field<TextBox>(rc, "tbTolerance").Text = "5";
                // The band colours for 4.7K at 5% are yellow for 4, violet for 7, red for ×100,
                // then the tolerance band.
                Color[] expected = { Color.Yellow, Color.DarkViolet, Color.Red, Color.FromArgb(0xb3, 0x9f, 0x58) };
                for (int i = 0; i < 4; i++)
                {
                    Assert.Equal(expected[i].ToArgb(), Field<Label>(rc, "lblBand" + i).BackColor.ToArgb());
                }

                // Band, swatch, value and tolerance the boxes then read.
                string[,] picks = { { "0", "lblOrange", "3.7K", "5" }, { "2", "lblSilver", "0.37", "5" },
                                    { "3", "lblNone", "0.37", "20" }, { "1", "lblCancel", "0.37", "20" } };
                // Each pick opens a picker for the clicked band, and a swatch closes it. Orange
                // makes the first digit 3, and silver sets ×0.01 so 37 becomes 0.37. None sets
                // 20%, and cancel changes nothing.
                for (int i = 0; i < picks.GetLength(0); i++)
                {
                    Click(Field<Label>(rc, "lblBand" + picks[i, 0]));
                    ColorPickerControl picker = rc.Controls.OfType<ColorPickerControl>().Single();
                    Assert.Equal(int.Parse(picks[i, 0]), picker.DisplayBand);
                    Click(Field<Label>(picker, picks[i, 1]));
                    Assert.Empty(rc.Controls.OfType<ColorPickerControl>());
                    Assert.Equal(picks[i, 2], Field<TextBox>(rc, "tbValue").Text);
                    Assert.Equal(picks[i, 3], Field<TextBox>(rc, "tbTolerance").Text);
                }

                // Typing invalid text puts the converter's error in lblError without any button
                // press.
                Field<TextBox>(rc, "tbValue").Text = "12A";
                Assert.Equal("Invalid Character", Field<Label>(rc, "lblError").Text);
            }
        }

        [Fact]
        public void CapacitorCodeGivesValueAndBack()
        {
            using (Form form = new Form())
            using (CapacitorControl cc = new CapacitorControl())
            {
                form.Controls.Add(cc);
                // PerformClick raises Click only on a button that can be selected, which needs it
                // visible, hence the shown form.
                form.Show();
                TextBox code = Field<TextBox>(cc, "tbCode");
                TextBox value = Field<TextBox>(cc, "tbValue");
                code.Text = "104";
                Field<Button>(cc, "btnCodeToValue").PerformClick();
                // Code 104 is 10 × 10⁴ pF = 100 nF.
                Assert.Equal("100", value.Text);
                Assert.Equal("nF", Field<ComboBox>(cc, "cbMultiplier").Text);

                code.Text = "";
                value.Text = "4.7";
                Field<Button>(cc, "btnValueToCode").PerformClick();
                // 4.7 with the multiplier still on nF is 4700 pF = 47 × 10², so the code is 472.
                Assert.Equal("472", code.Text);

                Field<ComboBox>(cc, "cbMultiplier").Text = "uF";
                value.Text = "0.47";
                Field<Button>(cc, "btnValueToCode").PerformClick();
                // 0.47 µF = 470 000 pF = 47 × 10⁴, so the code is 474.
                Assert.Equal("474", code.Text);
                form.Close();
            }
        }

        [Theory]
        [InlineData("tbCode", "12", "btnCodeToValue", "errorProvider1")]
        [InlineData("tbCode", "1A4", null, "errorProvider1")]
        [InlineData("tbCode", "4.7", "btnCodeToValue", "errorProvider1")]
        [InlineData("tbValue", "5", "btnValueToCode", "errorProvider2")]
        [InlineData("tbValue", "4.7", "btnValueToCode", "errorProvider2")]
        [InlineData("tbValue", "1000", null, "errorProvider2")]
        public void CapacitorBadInputIsMarked(string box, string text, string button, string provider)
        {
            using (Form form = new Form())
            using (CapacitorControl cc = new CapacitorControl())
            {
                form.Controls.Add(cc);
                form.Show();
                TextBox tb = Field<TextBox>(cc, box);
                tb.Text = text;
                // A null button means the error must appear on typing alone, before any
                // conversion.
                if (button != null)
                {
                    Field<Button>(cc, button).PerformClick();
                }
                // Code-box errors go to errorProvider1 and value-box errors to errorProvider2,
                // each marked with '*'.
                Assert.Equal("*", Field<ErrorProvider>(cc, provider).GetError(tb));
                form.Close();
            }
        }
    }
}
