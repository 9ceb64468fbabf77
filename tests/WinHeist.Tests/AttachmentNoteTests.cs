/*
 * Drives the attachment, note and attachment-select forms against a database opened fresh by
 * TestDatabase.Open, then checks what they stored through the repositories. A grid row is chosen
 * by setting CurrentCell, and buttons and toolbar items are pressed with PerformClick. Questions
 * and editor dialogs that a click opens modally are answered by Answer's timer while the click is
 * still running. Several tests call MasterRepository.Initialize on the path Open returned, so the
 * checks read the reopened database rather than the state the forms hold.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WinHeist.DBAccess;
using WinHeist.Forms;
using Xunit;

namespace WinHeist.Tests
{
    public class AttachmentNoteTests
    {
        /// <summary>
        /// Adds one component and two attachments to it in this order. The attachment ids come back
        /// through first and second, and the component id is returned.
        /// </summary>
        private static long AddComponentWithAttachments(out long first, out long second)
        {
            long cid = MasterRepository.ComponentRepository.AddComponent(0, "R1", "", 1, "Resistor", 1, "Carbon film", 1, "", "1k", 10, 1);
            first = MasterRepository.AttachmentRepository.AddAttachment(cid, "Datasheet", "/tmp/r1.pdf");
            second = MasterRepository.AttachmentRepository.AddAttachment(cid, "Drawing", "/tmp/r1.png");
            return cid;
        }

        /// <summary>
        /// Searches child containers too, so controls inside panels or strips are found. If no
        /// control has the name, indexing [0] throws, and a control of another type fails the cast.
        /// </summary>
        internal static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void AttachmentFormActsOnTheRowTheUserSelected()
        {
            TestDatabase.Open();
            long first, second;
            long cid = AddComponentWithAttachments(out first, out second);
            using (AttachmentForm form = new AttachmentForm(cid))
            {
                form.Show();
                DataGridView grid = Find<DataGridView>(form, "dataGridView1");
                // Two attachments give exactly two rows, so the grid shows no extra row for new
                // entries.
                Assert.Equal(2, grid.Rows.Count);
                // A click beside the text of the second row selects it without a content click.
                grid.CurrentCell = grid.Rows[1].Cells["colPath"];
                // The private field is read by reflection. Moving the current cell alone must set
                // it, with no content click.
                object selected = typeof(AttachmentForm).GetField("_selectedAttachmentID", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.Equal(second, (long)selected);
            }
        }

        // Runs action and answers OK to the question it asks (Remove asks before deleting).
        internal static void AnswerOk(System.Action action)
        {
            // Passes no answers, so every modal form the action opens is closed with OK.
            Answer(action);
        }

        // Runs action and answers each modal form it opens in turn: the next of answers fills it in,
        // then it closes with OK unless the answer gave a result. Returns how many were opened.
        internal static int Answer(System.Action action, params System.Action<Form>[] answers)
        {
            // Forms already answered. This keeps a dialog from being answered twice if it is still
            // open at the next tick.
            List<Form> asked = new List<Form>();
            // A WinForms timer ticks on the UI thread. The ticks can run only while action is
            // blocked inside a modal dialog's own message loop.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // Modal is true only for a form shown with ShowDialog, so ordinary open forms
                    // such as the one under test are ignored.
                    Form asking = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !asked.Contains(f));
                    if (asking == null) return;
                    // The count of forms answered so far indexes answers. The first dialog gets
                    // answers[0], and dialogs beyond the list get no fill-in but are still closed.
                    if (asked.Count < answers.Length) answers[asked.Count](asking);
                    asked.Add(asking);
                    // Setting DialogResult on a modal form closes it. An answer that set its own
                    // result, such as Cancel, keeps that result.
                    if (asking.DialogResult == DialogResult.None) asking.DialogResult = DialogResult.OK;
                };
                timer.Start();
                // Returns only after every dialog it opened has closed. The using block then
                // disposes the timer so it stops ticking.
                action();
            }
            return asked.Count;
        }

        [Fact]
        public void RemovingAMiddleAttachmentAndAFirstNoteThroughTheirForms()
        {
            string path = TestDatabase.Open();
            long first, second;
            long cid = AddComponentWithAttachments(out first, out second);
            // A third attachment makes the removed row 1 the middle one, with the first and third
            // left on either side.
            long third = MasterRepository.AttachmentRepository.AddAttachment(cid, "Photo", "/tmp/r1.jpg");
            using (AttachmentForm form = new AttachmentForm(cid))
            {
                form.Show();
                DataGridView grid = Find<DataGridView>(form, "dataGridView1");
                grid.CurrentCell = grid.Rows[1].Cells["colPath"];
                // Remove asks before deleting, and AnswerOk confirms so the delete goes ahead.
                AnswerOk(() => Find<ToolStrip>(form, "toolStrip1").Items["tsbRemove"].PerformClick());
                Assert.Equal(2, grid.Rows.Count);
            }
            MasterRepository.NoteRepository.AddNote(cid, "first", "a");
            MasterRepository.NoteRepository.AddNote(cid, "second", "b");
            using (NoteForm form = new NoteForm())
            {
                form.ComponentId = cid;
                form.Show();
                DataGridView grid = Find<DataGridView>(form, "dataGridView1");
                // Row 0 is the note titled "first", since the final check expects only "second" to
                // remain.
                grid.CurrentCell = grid.Rows[0].Cells["colTitle"];
                AnswerOk(() => Find<Button>(form, "removeButton").PerformClick());
            }
            // Reopening drops the in-memory state, so the checks below read what was stored. An
            // AttachmentCount of 2 shows the form wrote the new count back to the component.
            Assert.True(MasterRepository.Initialize(path));
            Assert.Equal(2, MasterRepository.ComponentRepository.GetComponentById(cid).AttachmentCount);
            // Sorted because the row order the repository returns is not what is under test.
            Assert.Equal(new[] { first, third }, MasterRepository.AttachmentRepository.GetAttachmentsByParentId(cid).Cast<DataRowView>().Select(r => (long)r["ObjectId"]).OrderBy(i => i).ToArray());
            Assert.Equal(new[] { "second" }, MasterRepository.NoteRepository.GetNotesByParentId(cid).Cast<DataRowView>().Select(r => r["Title"].ToString()).ToArray());
        }

        [Fact]
        public void RemovingAttachmentsLeavesTheComponentCountAtWhatRemains()
        {
            string path = TestDatabase.Open();
            long first, second;
            long cid = AddComponentWithAttachments(out first, out second);
            // AttachmentForm's sequence: delete, count by the repository, store that count.
            foreach (int expected in new[] { 1, 0 })
            {
                // Pass one deletes first and expects 1. Pass two deletes second and expects 0.
                MasterRepository.AttachmentRepository.DeleteRecordById(expected == 1 ? first : second);
                int count = MasterRepository.AttachmentRepository.GetAttachmentCountByParentId(cid);
                MasterRepository.ComponentRepository.UpdateComponentAttachmentCount(cid, count);
                Assert.Equal(expected, MasterRepository.ComponentRepository.GetComponentById(cid).AttachmentCount);
            }
            Assert.True(MasterRepository.Initialize(path));
            // The stored count is still 0 after the database is reopened.
            Assert.Equal(0, MasterRepository.ComponentRepository.GetComponentById(cid).AttachmentCount);
        }

        [Fact]
        public void EditedAttachmentKeepsItsIdAndShowsTheNewTitleAndPath()
        {
            TestDatabase.Open();
            long first, second;
            long cid = AddComponentWithAttachments(out first, out second);
            using (AttachmentForm form = new AttachmentForm(cid))
            {
                form.Show();
                int changed = 0;
                // One edit must raise the change event exactly once.
                form.OnAttachmentChangedEvent += (s, e) => changed++;
                DataGridView grid = Find<DataGridView>(form, "dataGridView1");
                grid.CurrentCell = grid.Rows[1].Cells["colPath"];
                // Edit opens AttachmentEditorForm modally. The answer fills in Title and Url, and
                // Answer then closes it with OK because the answer set no result.
                Answer(() => Find<ToolStrip>(form, "toolStrip1").Items["tsbEdit"].PerformClick(),
                    f => { ((AttachmentEditorForm)f).Title = "Drawing B"; ((AttachmentEditorForm)f).Url = "/tmp/r1-b.png"; });
                Assert.Equal(1, changed);
                Assert.Contains("Drawing B", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colTitle"].FormattedValue));
            }
            // The same id, second, now holds the new values and the count is still 2, so the edit
            // changed the row in place and added none.
            Model.Attachment attachment = MasterRepository.AttachmentRepository.GetAttachmentById(second);
            Assert.Equal("Drawing B", attachment.Title);
            Assert.Equal("/tmp/r1-b.png", attachment.AttachmentPath);
            Assert.Equal(2, MasterRepository.AttachmentRepository.GetAttachmentCountByParentId(cid));
        }

        [Fact]
        public void AttachmentSelectFormReturnsThePickedAttachmentsPath()
        {
            TestDatabase.Open();
            long first, second;
            long cid = AddComponentWithAttachments(out first, out second);
            using (AttachmentSelectForm form = new AttachmentSelectForm())
            {
                form.ComponentID = cid;
                form.Show();
                ListBox list = Find<ListBox>(form, "attachmentListBox");
                Assert.Equal(2, list.Items.Count);
                // Index 1 is the second attachment added, whose path is the one expected below.
                list.SelectedIndex = 1;
                Find<Button>(form, "okButton").PerformClick();
                Assert.Equal("/tmp/r1.png", form.ResultFilename);
            }
        }

        [Fact]
        public void NotesAddedAndEditedInNoteFormSurviveAReopen()
        {
            string path = TestDatabase.Open();
            long cid = MasterRepository.ComponentRepository.AddComponent(0, "C1", "", 1, "Resistor", 2, "Metal film", 1, "", "100n", 5, 1);
            using (NoteForm form = new NoteForm())
            {
                form.ComponentId = cid;
                form.Show();
                TextBox title = Find<TextBox>(form, "titleTextBox");
                TextBox text = Find<TextBox>(form, "contentTextBox");
                // Each pass fills in both boxes and adds a note, giving two notes.
                foreach (string n in new[] { "first", "second" })
                {
                    title.Text = n;
                    text.Text = n + " text";
                    Find<Button>(form, "addButton").PerformClick();
                }
                DataGridView grid = Find<DataGridView>(form, "dataGridView1");
                Assert.Equal(2, grid.Rows.Count);
                // Selecting a row loads its content into the text box, which the next assert
                // checks before the update.
                grid.CurrentCell = grid.Rows[1].Cells["colTitle"];
                Assert.Equal("second text", text.Text);
                // The new text holds a single quote, which must come back unchanged after the
                // update and the reopen.
                text.Text = "it's changed";
                Find<Button>(form, "updateButton").PerformClick();
            }
            Assert.True(MasterRepository.Initialize(path));
            Assert.Equal(2, MasterRepository.NoteRepository.GetNoteCountByParentId(cid));
            // Ordinal sorting puts "first text" before "it's changed", so the array order does not
            // depend on the repository's order.
            Assert.Equal(new[] { "first text", "it's changed" },
                MasterRepository.NoteRepository.GetNotesByParentId(cid).Cast<DataRowView>().Select(r => r["Content"].ToString()).OrderBy(s => s).ToArray());
        }
    }
}
