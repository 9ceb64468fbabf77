using System;
using System.Windows.Forms;

namespace WinHeist.Forms
{
    public class OrderItemForm : Form
    {
        public OrderItemForm(Guid orderId) { }
    }
}
