using System;
using System.Windows.Forms;

namespace WinHeist.Controls
{
    public class CustomComboBox : UserControl
    {
        public delegate void OnSelectedIndexChangedEventHandler(object sender, EventArgs e);
        public event OnSelectedIndexChangedEventHandler OnSelectedIndexChangedEvent;
        public string ButtonText { get; set; }
        public int ButtonWidth { get; set; }
        public long ComponentId { get; set; }
        public Control ControlToRight { get; set; }
        public object DataSource { get; set; }
        public int DropDownHeight { get; set; }
        public bool IsExtended { get; set; }
        public int SelectedIndex { get; set; }
        public object SelectedItem { get; set; }
        public int FindStringExact(string s) { return -1; }
    }
}
