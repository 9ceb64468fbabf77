using System;
using System.Windows.Forms;

namespace WinHeist.Forms
{
    public class PriceCompareForm : Form
    {
        public PriceCompareForm(Guid orderId) { }
    }
}
