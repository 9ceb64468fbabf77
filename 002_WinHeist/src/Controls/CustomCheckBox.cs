using System;
using System.Windows.Forms;

namespace WinHeist.Controls
{
    public class CustomCheckBox : UserControl
    {
        public delegate void OnCheckButtonClickEventHandler(object sender, EventArgs e);
        public event OnCheckButtonClickEventHandler OnCheckButtonClickEvent;
        public bool Checked { get; set; }
        public string CustomText { get; set; }
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
    }
}
