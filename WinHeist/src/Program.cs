/*
 * Shows the splash before constructing MainForm, then runs MainForm as the main window.
 */
using System;
using System.Windows.Forms;
using WinHeist.Forms;

namespace WinHeist
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SplashForm.Show();
            Application.Run(new MainForm());
        }
    }
}
