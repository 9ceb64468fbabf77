using System.Windows.Forms;

namespace AVRTimerPlugin
{
    public class AVRTimerControl : UserControl
    {
    }
}
