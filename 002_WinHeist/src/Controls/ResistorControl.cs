using System;
using System.Windows.Forms;

namespace WinHeist.Controls
{
    public class ResistorControl : UserControl
    {

    }
}
