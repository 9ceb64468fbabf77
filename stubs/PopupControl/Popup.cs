// Stand-in for the third-party PopupControl library (no registry serves it): a drop-down that shows one control.
using System.Windows.Forms;

namespace PopupControl
{
    public class Popup : ToolStripDropDown
    {
        public Popup(Control content)
        {
        }

        public void Show(Control control)
        {
        }
    }
}
