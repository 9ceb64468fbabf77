/*
 * Builds in code a dialog asking where to create a new database. The folder starts as the user's
 * documents folder and the name as WinHeist.db. Each edit re-checks both boxes, and the caller
 * reads FullPath after OK.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace WinHeist.Forms
{
    /// <summary>
    /// Asks for the folder and the file name of a new database. OK is enabled only while the folder
    /// exists and a name is given; FullPath is the two joined.
    /// </summary>
    public class NewDBInputForm : Form
    {
        private Label lblFolder;
        private TextBox tbFolder;
        private Button btnBrowse;
        private Label lblFileName;
        private TextBox tbFileName;
        private Button btnOK;
        private Button btnCancel;
        private FolderBrowserDialog folderBrowserDialog1;

        public NewDBInputForm()
        {
            InitializeComponent();
            tbFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            tbFileName.Text = "WinHeist.db";
        }

        public string FullPath
        {
            // Both parts are trimmed. If the name is itself an absolute path, Path.Combine returns
            // the name alone.
            get { return Path.Combine(tbFolder.Text.Trim(), tbFileName.Text.Trim()); }
        }

        #region Layout

        private void InitializeComponent()
        {
            lblFolder = new Label();
            tbFolder = new TextBox();
            btnBrowse = new Button();
            lblFileName = new Label();
            tbFileName = new TextBox();
            btnOK = new Button();
            btnCancel = new Button();
            folderBrowserDialog1 = new FolderBrowserDialog();

            lblFolder.Text = "Folder:";
            lblFolder.Location = new System.Drawing.Point(12, 15);
            lblFolder.Size = new System.Drawing.Size(70, 20);

            tbFolder.Location = new System.Drawing.Point(85, 12);
            tbFolder.Size = new System.Drawing.Size(280, 20);
            tbFolder.TextChanged += new EventHandler(input_TextChanged);

            btnBrowse.Text = "Browse...";
            btnBrowse.Location = new System.Drawing.Point(372, 10);
            btnBrowse.Size = new System.Drawing.Size(80, 24);
            btnBrowse.Click += new EventHandler(btnBrowse_Click);

            lblFileName.Text = "File name:";
            lblFileName.Location = new System.Drawing.Point(12, 47);
            lblFileName.Size = new System.Drawing.Size(70, 20);

            tbFileName.Location = new System.Drawing.Point(85, 44);
            tbFileName.Size = new System.Drawing.Size(280, 20);
            tbFileName.TextChanged += new EventHandler(input_TextChanged);

            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new System.Drawing.Point(291, 82);
            btnOK.Size = new System.Drawing.Size(75, 24);

            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(377, 82);
            btnCancel.Size = new System.Drawing.Size(75, 24);

            folderBrowserDialog1.Description = "Folder of the new database";

            Text = "New database";
            ClientSize = new System.Drawing.Size(464, 118);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lblFolder, tbFolder, btnBrowse, lblFileName, tbFileName, btnOK, btnCancel });
        }

        #endregion

        private void input_TextChanged(object sender, EventArgs e)
        {
            // InitializeComponent attaches this handler before the constructor fills both boxes,
            // so the starting values are checked too. A name of only spaces disables OK.
            btnOK.Enabled = Directory.Exists(tbFolder.Text.Trim()) && tbFileName.Text.Trim().Length > 0;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The browser opens at whatever folder has been typed so far.
            folderBrowserDialog1.SelectedPath = tbFolder.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                tbFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The folder dialog is not held in a components container, so it is disposed here
                // by hand.
                folderBrowserDialog1.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
