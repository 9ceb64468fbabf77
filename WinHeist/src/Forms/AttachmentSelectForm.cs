/*
 * Shows one component's attachments as a list of titles and hands back the picked attachment's
 * path. The caller must set ComponentID before showing the form, because OnLoad reads it once to
 * fill the list.
 */
namespace WinHeist.Forms
{
    using System;
    using System.Windows.Forms;
    using WinHeist.DBAccess;

    /// <summary>
    /// Lists the attachments of component ComponentID for the user to pick one. After OK,
    /// ResultFilename holds the picked attachment's path.
    /// </summary>
    public partial class AttachmentSelectForm : Form
    {
        public long ComponentID { get; set; }

        public string ResultFilename { get; private set; }

        public AttachmentSelectForm()
        {
            InitializeComponent();
            ResultFilename = string.Empty;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The list shows each attachment's Title, while SelectedValue yields its
            // AttachmentPath, which okButton_Click stores.
            attachmentListBox.DisplayMember = "Title";
            attachmentListBox.ValueMember = "AttachmentPath";
            attachmentListBox.DataSource = MasterRepository.AttachmentRepository.GetAttachmentsByParentId(ComponentID);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            ResultFilename = attachmentListBox.SelectedValue.ToString();
            // Setting DialogResult on a modal form closes it, and ShowDialog then returns OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// A double-click on an item acts exactly like pressing Open.
        /// </summary>
        private void attachmentListBox_DoubleClick(object sender, EventArgs e)
        {
            okButton_Click(sender, e);
        }
    }
}
