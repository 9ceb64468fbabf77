// Stand-in for the third-party PopupControl library (no registry serves it): a drop-down that shows one control.
using System.Drawing;
using System.Windows.Forms;

namespace PopupControl
{
    public class Popup : ToolStripDropDown
    {
        public Popup(Control content)
        {
            ToolStripControlHost host = new ToolStripControlHost(content);
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            Padding = Padding.Empty;
            Items.Add(host);
        }

        /// <summary>
        /// Shows the content just below control, left edges aligned.
        /// </summary>
        public void Show(Control control)
        {
            Show(control, new Point(0, control.Height));
        }
    }
}
