using System.Windows.Forms;

namespace WinHeist.Forms
{
    /// <summary>
    /// The window a plug-in is shown in. MainForm sets its size, border and caption and adds the
    /// plug-in's control.
    /// </summary>
    public class PluginForm : Form
    {
        public PluginForm()
        {
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
        }
    }
}
