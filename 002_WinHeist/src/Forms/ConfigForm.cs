using System;
using System.Windows.Forms;

namespace WinHeist.Forms
{
    public class ConfigForm : Form
    {

    }
}
