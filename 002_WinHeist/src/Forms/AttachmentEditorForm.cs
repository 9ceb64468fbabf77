using System;
using System.Windows.Forms;

namespace WinHeist.Forms
{
    public class AttachmentEditorForm : Form
    {
        public string Title { get; set; }
        public string Url { get; set; }
    }
}
