namespace WinHeist.Forms
{
    using System;
    using System.Data;
    using System.Globalization;
    using System.Windows.Forms;
    using WinHeist.DBAccess;
    using WinHeist.Utils;

    /// <summary>
    /// Lists the notes of component ComponentId. The selected note's title and text fill the
    /// boxes below the list; Add stores the boxes as a new note, Update writes them into the
    /// selected note, Remove deletes the selected note after asking.
    /// </summary>
    public partial class NoteForm : Form
    {
        public long ComponentId { get; set; }

        private long _selectedNoteID; // Record of the currently selected note, 0 for none

        public NoteForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.DataSource = MasterRepository.NoteRepository.GetNotesByParentId(ComponentId);
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            _selectedNoteID = 0;
            // While a row is being removed, Mono raises this for the row with no DataBoundItem left.
            if (dataGridView1.SelectedRows.Count > 0 && dataGridView1.SelectedRows[0].DataBoundItem != null)
            {
                DataRowView drv = dataGridView1.SelectedRows[0].DataBoundItem as DataRowView;
                _selectedNoteID = Int64.Parse(drv.Row["ObjectId"].ToString());
                titleTextBox.Text = drv.Row["Title"].ToString();
                contentTextBox.Text = drv.Row["Content"].ToString();
            }
        }

        // Add | Update | Remove | Done
        private void genericButton_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            switch (btn.Name)
            {
                case "addButton":
                    MasterRepository.NoteRepository.AddNote(ComponentId, titleTextBox.Text, contentTextBox.Text);
                    // The boxes are emptied for the next note.
                    dataGridView1.ClearSelection();
                    titleTextBox.Text = string.Empty;
                    contentTextBox.Text = string.Empty;
                    break;
                case "updateButton":
                    if (CheckSelection())
                    {
                        MasterRepository.NoteRepository.UpdateNote(_selectedNoteID, titleTextBox.Text, contentTextBox.Text);
                    }
                    break;
                case "removeButton":
                    if (CheckSelection() && Helper.ValidateDelete("Note"))
                    {
                        MasterRepository.NoteRepository.DeleteRecordById(_selectedNoteID);
                    }
                    break;
                case "doneButton":
                    Close();
                    break;
            }
        }

        private bool CheckSelection()
        {
            if (_selectedNoteID == 0)
            {
                Helper.Alert(Helper.ResolveResource(WinHeist.Properties.Resources.ResourceManager.GetString(
                    "NoSelectionErrorMsg", CultureInfo.CurrentUICulture),
                    "value", "Title"));
                return false;
            }
            return true;
        }
    }
}
