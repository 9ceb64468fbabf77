/*
 * Builds in code a fixed dialog that says the database could not be opened, shows its path and
 * offers three buttons.
 */
using System.Windows.Forms;

namespace WinHeist.Forms
{
    /// <summary>
    /// Shown when the stored database cannot be opened. New returns OK, Open returns Cancel (also
    /// when the window is closed) and Abort returns Abort, as MainForm.InitializeDB reads them.
    /// </summary>
    public class NewOpenAbortForm : Form
    {
        private Label lblMessage;
        private TextBox tbPath;
        private Label lblChoice;
        private Button btnNew;
        private Button btnOpen;
        private Button btnAbort;

        public NewOpenAbortForm()
        {
            InitializeComponent();
        }

        public string FullPath
        {
            // The caller sets FullPath before showing the dialog. The box is read-only and skipped
            // by Tab, so it only displays the path.
            set { tbPath.Text = value; }
        }

        #region Layout

        private void InitializeComponent()
        {
            lblMessage = new Label();
            tbPath = new TextBox();
            lblChoice = new Label();
            btnNew = new Button();
            btnOpen = new Button();
            btnAbort = new Button();

            lblMessage.Text = "WinHeist cannot open its database:";
            lblMessage.Location = new System.Drawing.Point(12, 12);
            lblMessage.Size = new System.Drawing.Size(420, 20);

            tbPath.ReadOnly = true;
            tbPath.TabStop = false;
            tbPath.Location = new System.Drawing.Point(12, 35);
            tbPath.Size = new System.Drawing.Size(420, 20);

            lblChoice.Text = "Create a new database, open another one, or abort.";
            lblChoice.Location = new System.Drawing.Point(12, 66);
            lblChoice.Size = new System.Drawing.Size(420, 20);

            btnNew.Text = "New";
            btnNew.DialogResult = DialogResult.OK;
            btnNew.Location = new System.Drawing.Point(195, 98);
            btnNew.Size = new System.Drawing.Size(75, 24);

            btnOpen.Text = "Open";
            btnOpen.DialogResult = DialogResult.Cancel;
            btnOpen.Location = new System.Drawing.Point(276, 98);
            btnOpen.Size = new System.Drawing.Size(75, 24);

            btnAbort.Text = "Abort";
            btnAbort.DialogResult = DialogResult.Abort;
            btnAbort.Location = new System.Drawing.Point(357, 98);
            btnAbort.Size = new System.Drawing.Size(75, 24);

            Text = "WinHeist database";
            ClientSize = new System.Drawing.Size(444, 134);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Controls.AddRange(new Control[] { lblMessage, tbPath, lblChoice, btnNew, btnOpen, btnAbort });
        }

        #endregion
    }
}
