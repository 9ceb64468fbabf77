using System;
using System.Windows.Forms;

namespace WinHeist.Forms
{
    public class NewDBInputForm : Form
    {
        public string FullPath { get; set; }
    }
}
