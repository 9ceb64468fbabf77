using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using AVRTimerPlugin.Controls;

namespace AVRTimerPlugin
{
    /// <summary>
    /// The calculator the plug-in shows. It works out the timer frequency from TOP, and the compare
    /// value for a wanted frequency, with Classes.AVRTimer. Every change recalculates both; a box
    /// that holds no valid number leaves its results blank.
    /// </summary>
    public partial class AVRTimerControl : UserControl
    {
        #region PRIVATE DATA
        /// <summary>
        /// Positions of the entries in cbTimer. Timer2 has its own prescaler list.
        /// </summary>
        private const int Timer8Bit = 0;
        private const int Timer16Bit = 1;
        private const int Timer2 = 2;

        /// <summary>
        /// Inside this namespace AVRTimer is the plug-in class, so the calculator is named in full.
        /// </summary>
        private Classes.AVRTimer _calculator = new Classes.AVRTimer();

        /// <summary>
        /// The lists the mode and prescaler boxes were filled from. A box's selected index is the
        /// position in its list.
        /// </summary>
        private List<Classes.AVRTimer.ModusOperandi> _modes;
        private List<Classes.AVRTimer.PrescalStruct> _prescalers;

        /// <summary>
        /// The TOP typed by the user, kept while a fixed-TOP mode shows its own.
        /// </summary>
        private string _typedTop = string.Empty;

        /// <summary>
        /// Set while the boxes are filled, so the fill does not recalculate halfway.
        /// </summary>
        private bool _filling;
        #endregion

        #region CONSTRUCTOR
        public AVRTimerControl()
        {
            InitializeComponent();

            tbClock.Text = _calculator.CPUFrequency.ToString(CultureInfo.InvariantCulture);
            cbTimer.SelectedIndex = Timer8Bit;
        }
        #endregion

        #region EVENTS
        private void cbTimer_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillModesAndPrescalers();
            ModeChanged();
        }

        private void cbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            ModeChanged();
        }

        private void cbPrescaler_SelectedIndexChanged(object sender, EventArgs e)
        {
            Calculate();
        }

        private void tb_OnTextChangedEvent(object sender, EventArgs e)
        {
            Calculate();
        }
        #endregion

        #region PRIVATE METHODS
        /// <summary>
        /// Fills the mode and prescaler boxes for the chosen timer. The mode stays when the list is
        /// the same; the prescaler stays when the new list has the same divisor.
        /// </summary>
        private void FillModesAndPrescalers()
        {
            List<Classes.AVRTimer.ModusOperandi> modes = (cbTimer.SelectedIndex == Timer16Bit)
                ? _calculator.ModeOfOperation_16Bit : _calculator.ModeOfOperation_8Bit;
            List<Classes.AVRTimer.PrescalStruct> prescalers = (cbTimer.SelectedIndex == Timer2)
                ? _calculator.Prescale_Timer2 : _calculator.Prescale_Normal;

            _filling = true;
            try
            {
                if (modes != _modes)
                {
                    _modes = modes;
                    cbMode.Items.Clear();
                    foreach (Classes.AVRTimer.ModusOperandi mo in _modes)
                    {
                        cbMode.Items.Add(mo.Text);
                    }
                    cbMode.SelectedIndex = 0;
                }

                if (prescalers != _prescalers)
                {
                    int divisor = (_prescalers != null && cbPrescaler.SelectedIndex >= 0)
                        ? _prescalers[cbPrescaler.SelectedIndex].Value : 1;
                    _prescalers = prescalers;
                    cbPrescaler.Items.Clear();
                    int index = 0;
                    for (int i = 0; i < _prescalers.Count; i++)
                    {
                        cbPrescaler.Items.Add(_prescalers[i].Text);
                        if (_prescalers[i].Value == divisor) index = i;
                    }
                    cbPrescaler.SelectedIndex = index;
                }
            }
            finally
            {
                _filling = false;
            }
        }

        /// <summary>
        /// A fixed-TOP mode shows its own TOP, read-only, because the calculator uses that one.
        /// The TOP typed before comes back when a mode with a settable TOP is chosen again.
        /// </summary>
        private void ModeChanged()
        {
            if (_filling || cbMode.SelectedIndex < 0) return;

            Classes.AVRTimer.ModusOperandi mo = _modes[cbMode.SelectedIndex];
            _filling = true;
            if (mo.FixedTop)
            {
                if (!tbTop.ReadOnly) _typedTop = tbTop.Text;
                tbTop.Text = mo.Value.ToString(CultureInfo.InvariantCulture);
            }
            else if (tbTop.ReadOnly)
            {
                tbTop.Text = _typedTop;
            }
            _filling = false;
            tbTop.ReadOnly = mo.FixedTop;
            Calculate();
        }

        /// <summary>
        /// Works out both results from the boxes. A result whose inputs are not all valid stays
        /// blank.
        /// </summary>
        private void Calculate()
        {
            if (_filling) return;

            lblFrequency.Text = string.Empty;
            lblCompare.Text = string.Empty;

            int clock;
            if (cbMode.SelectedIndex < 0 || cbPrescaler.SelectedIndex < 0) return;
            if (!TryGetInt(tbClock, out clock)) return;

            Classes.AVRTimer.ModusOperandi mo = _modes[cbMode.SelectedIndex];
            Classes.AVRTimer.PrescalStruct ps = _prescalers[cbPrescaler.SelectedIndex];
            _calculator.CPUFrequency = clock;

            int top;
            if (TryGetInt(tbTop, out top))
            {
                double frequency = _calculator.DoFrequencyCalculation(mo, ps, top);
                if (!double.IsInfinity(frequency) && !double.IsNaN(frequency))
                {
                    lblFrequency.Text = frequency.ToString("0.##", CultureInfo.InvariantCulture);
                }
            }

            double wanted;
            if (!tbWanted.HasError
                && double.TryParse(tbWanted.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out wanted)
                && wanted > 0)
            {
                int ocr = _calculator.DoOCRCalculation(mo, ps.Value, wanted);
                lblCompare.Text = ocr.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Reads a whole number from a box. A box whose HasError is set, or that is still empty,
        /// gives no value.
        /// </summary>
        private bool TryGetInt(TextBox_UC box, out int value)
        {
            value = 0;
            if (box.HasError) return false;
            return int.TryParse(box.Text, NumberStyles.None, CultureInfo.InvariantCulture, out value);
        }
        #endregion
    }
}
