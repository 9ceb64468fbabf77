/*
 * A note panel built entirely in its constructor, with a list, an entry box and an Add button.
 * Setting SelectedParentID enables or disables Add and reloads the list from NoteRepository, using
 * the parent ID and Context at that moment. Context should therefore be set first, because
 * changing it later does not reload the list. Add stores the typed text as a new note and then
 * reloads the list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WinHeist.DBAccess;
using WinHeist.Model;

namespace WinHeist.Controls
{
    /// <summary>
    /// Lists the notes of one Guid record (an order) in one context and adds new ones.
    /// </summary>
    public class NoteControl : UserControl
    {
        private ListBox noteListBox;
        private TextBox noteTextBox;
        private Button addButton;
        private Guid _selectedParentID = Guid.Empty;

        public NoteControl()
        {
            noteListBox = new ListBox();
            noteListBox.Location = new Point(4, 4);
            noteListBox.Size = new Size(272, 108);
            // Each bound item is shown by its Content property.
            noteListBox.DisplayMember = "Content";

            noteTextBox = new TextBox();
            noteTextBox.Location = new Point(4, 118);
            noteTextBox.Size = new Size(206, 20);

            addButton = new Button();
            addButton.Location = new Point(216, 116);
            addButton.Size = new Size(60, 23);
            addButton.Text = "Add";
            // Add stays disabled until a parent other than Guid.Empty is set.
            addButton.Enabled = false;
            addButton.Click += new EventHandler(addButton_Click);

            Controls.Add(noteListBox);
            Controls.Add(noteTextBox);
            Controls.Add(addButton);
            Size = new Size(280, 144);
        }

        public string Context { get; set; }

        /// <summary>
        /// The record whose notes are shown; Guid.Empty shows none and allows no new note.
        /// </summary>
        public Guid SelectedParentID
        {
            get { return _selectedParentID; }
            set
            {
                _selectedParentID = value;
                addButton.Enabled = (value != Guid.Empty);
                // Every assignment reloads the list, including one that repeats the same ID.
                BindNotes();
            }
        }

        private void BindNotes()
        {
            noteListBox.DataSource = MasterRepository.NoteRepository.GetNotesByParentIdAndContext(_selectedParentID, Context);
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            // Only an empty entry is skipped, so text made of spaces is still stored.
            if (noteTextBox.Text != string.Empty)
            {
                MasterRepository.OrderNoteRepository.StoreRecord(new Note(_selectedParentID, Context, "Note", noteTextBox.Text));
                noteTextBox.Text = string.Empty;
                // The list is queried again so that it shows the stored note.
                BindNotes();
            }
        }
    }
}
