using System;
using System.Windows.Forms;

namespace WinHeist.Controls
{
    public class CurrencyTextBox : TextBox
    {
        public bool IsValid { get; set; }
    }
}
