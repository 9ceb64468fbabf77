using System;
using System.Windows.Forms;

namespace WinHeist.Forms
{
    public class NewOpenAbortForm : Form
    {
        public string FullPath { get; set; }
    }
}
