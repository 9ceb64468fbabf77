using System;
using System.Windows.Forms;

namespace WinHeist.Forms
{
    public class AttachmentSelectForm : Form
    {
        public long ComponentID { get; set; }
        public string ResultFilename { get; set; }
    }
}
