using System;
using System.Windows.Forms;

namespace WinHeist.Forms
{
    public class NoteForm : Form
    {
        public long ComponentId { get; set; }
    }
}
