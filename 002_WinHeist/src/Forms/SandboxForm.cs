using System;
using System.Windows.Forms;

namespace WinHeist.Forms
{
    public class SandboxForm : Form
    {

    }
}
