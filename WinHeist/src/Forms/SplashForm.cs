namespace WinHeist.Forms
{
    /// <summary>
    /// The start-up splash: Program shows the ProgressForm before MainForm loads, and MainForm
    /// closes it once it is shown.
    /// </summary>
    public static class SplashForm
    {
        private static ProgressForm _form;

        public static void Show()
        {
            _form = new ProgressForm();
            _form.Show();
            _form.Refresh();
        }

        public static void Close()
        {
            if (_form != null)
            {
                _form.Close();
                _form.Dispose();
                _form = null;
            }
        }
    }
}
