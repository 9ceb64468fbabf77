using System;
using System.Windows.Forms;

namespace WinHeist.Forms
{
    /// <summary>
    /// Shows the program's name and the assembly version that MainForm puts in its title.
    /// </summary>
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
            Version ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            lblVersion.Text = "Version " + ver.ToString();
        }
    }
}
