using System;
using System.Windows.Forms;

namespace WinHeist.Controls
{
    public class SplitButton : Button
    {
        public delegate void OnSplitButtonClickHandler(object sender, EventArgs e);
        public event OnSplitButtonClickHandler OnSplitButtonClick;
    }
}
