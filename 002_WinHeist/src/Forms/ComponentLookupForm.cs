using System;
using System.Windows.Forms;

namespace WinHeist.Forms
{
    public class ComponentLookupForm : Form
    {
        public long SelectedComponentID { get; set; }
    }
}
