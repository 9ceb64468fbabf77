using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace WinHeist.Controls
{
    /// <summary>
    /// A text box for a money amount. IsValid says whether the text is one.
    /// </summary>
    public class CurrencyTextBox : TextBox
    {
        #region Private Members

        private bool _isValid = false;

        #endregion Private Members

        #region Public Properties

        /// <summary>
        /// True when the text is an amount of zero or more in the current culture, as
        /// decimal.Parse reads it ("12.50", "1,234.50").
        /// </summary>
        [Category("Custom")]
        public bool IsValid
        {
            get { return _isValid; }
            set { _isValid = value; }
        }

        #endregion Public Properties

        #region Protected Methods

        /// <summary>
        /// IsValid is computed before the TextChanged handlers run, so they can read it.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTextChanged(EventArgs e)
        {
            decimal amount;
            _isValid = decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out amount) && amount >= 0;

            base.OnTextChanged(e);
        }

        #endregion Protected Methods
    }
}
