using System;
using System.Windows.Forms;

namespace WinHeist.Controls
{
    public class NoteControl : UserControl
    {
        public string Context { get; set; }
        public Guid SelectedParentID { get; set; }
    }
}
