namespace WinHeist.Forms
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Asks for an attachment's title and the path of its file, typed or chosen with a file
    /// dialog. AttachmentForm reads Title and Url after OK.
    /// </summary>
    public partial class AttachmentEditorForm : Form
    {
        public AttachmentEditorForm()
        {
            InitializeComponent();
        }

        public string Title
        {
            get { return titleTextBox.Text; }
            set { titleTextBox.Text = value; }
        }

        public string Url
        {
            get { return pathTextBox.Text; }
            set { pathTextBox.Text = value; }
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    pathTextBox.Text = dlg.FileName;
                }
            }
        }
    }
}
