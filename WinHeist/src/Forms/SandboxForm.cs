using System;
using System.Windows.Forms;

namespace WinHeist.Forms
{
    /// <summary>
    /// A plain form behind MainForm's sandbox button, which MainForm keeps hidden.
    /// </summary>
    public class SandboxForm : Form
    {
        public SandboxForm()
        {
            this.Text = "Sandbox";
        }
    }
}
