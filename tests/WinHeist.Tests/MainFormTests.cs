/*
 * Drives the main window through its toolbar buttons, each test starting from three stored parts
 * and a freshly shown form. Get reads private controls and the filter extender's text boxes by
 * reflection. Edit presses the Edit button and reports which component the editor was opened for.
 * The tests check which row Edit and Remove act on after a click, after the editor closes, after
 * filtering and after the alarmed toggle, and that a failed new-database attempt leaves the open
 * database and the grid alone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using WinHeist.Config;
using WinHeist.DBAccess;
using WinHeist.Forms;
using WinHeist.Utils;
using Xunit;

namespace WinHeist.Tests
{
    /// <summary>
    /// The main window as a later start opens it: the stored database, its rows in the grid.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        private readonly MainForm _main;
        private readonly long[] _ids = new long[3];

        public MainFormTests()
        {
            string path = TestDatabase.Open();
            string[] titles = { "Resistor Carbon film 4.7K", "Capacitor Ceramic 100nF", "Semiconductor Diode 1N4148" };
            for (int i = 0; i < 3; i++)
                _ids[i] = MasterRepository.ComponentRepository.AddComponent(0, titles[i], "", i + 1, "", 0, "", 1, "", "v" + i, i == 2 ? 1 : 10, 1);
            // These are set before MainForm is built, so the form meets the test file as its
            // stored, configured database.
            RegisterAccess.DBPath = path;
            RegisterAccess.HasBeenConfigured = true;
            // The program reads its config file once, at its start.
            typeof(ConfigAccess).GetField("isInitialized", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            _main = new MainForm();
            // Show raises the form's Load event, and the tests read the grid only after that.
            _main.Show();
        }

        /// <summary>
        /// xUnit builds a new instance for each test and calls Dispose after it, so every test gets
        /// its own form.
        /// </summary>
        public void Dispose()
        {
            _main.Dispose();
        }

        private T Get<T>(Type type, object owner, string name)
        {
            // GetField with these flags finds only non-public instance fields, so a wrong name
            // gives null and the call fails with a NullReferenceException; the type is passed
            // separately because the filter extender is known only as object.
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private DataGridView Grid
        {
            get { return Get<DataGridView>(typeof(MainForm), _main, "dataGridView1"); }
        }

        /// <summary>
        /// Presses Edit, then closes the editor, and returns the component the editor opened.
        /// </summary>
        private long Edit()
        {
            Get<ToolStripButton>(typeof(MainForm), _main, "tsb_COMP_Edit").PerformClick();
            ComponentInputForm editor = Get<ComponentInputForm>(typeof(MainForm), _main, "frmComponentInput");
            long id = editor.CurrentComponentId;
            editor.Close();
            return id;
        }

        [Fact]
        public void EditActsOnTheClickedRowAfterTheEditorClosesAndOnTheHighlightedRowAfterFiltering()
        {
            DataGridView grid = Grid;
            grid.CurrentCell = grid.Rows[2].Cells["categoryCol"];
            // Setting CurrentCell raises no click, so the grid's protected OnCellClick is invoked
            // with column 1, row 2 to stand for a user click on the third row.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, 2) });
            Assert.Equal(_ids[2], Edit());

            // Closing the editor makes the first row the one highlighted row.
            Assert.Equal(1, grid.SelectedRows.Count);
            Assert.Equal(0, grid.SelectedRows[0].Index);

            // A filter that hides the picked component leaves Edit on the row still shown.
            object extender = Get<object>(typeof(MainForm), _main, "dataGridFilterExtender1");
            // Typing "Semi" into the name column's filter box matches only "Semiconductor Diode
            // 1N4148", so one row is left and the highlighted first row, the resistor, is hidden.
            Get<Dictionary<DataGridViewColumn, TextBox>>(extender.GetType(), extender, "_boxes")[grid.Columns["colName"]].Text = "Semi";
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal(_ids[2], Edit());
        }

        [Fact]
        public void EditAndRemoveAfterTheAlarmedToggleActOnTheHighlightedRow()
        {
            DataGridView grid = Grid;
            ToolStripButton alarmed = Get<ToolStripButton>(typeof(MainForm), _main, "tsb_MAIN_ToggleAlarmed");
            // Row 0, the resistor, is clicked first, so the later Edit shows that the toggle, not
            // this click, decides the part.
            grid.CurrentCell = grid.Rows[0].Cells["categoryCol"];
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, 0) });
            alarmed.PerformClick();
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal(_ids[2], Edit());

            // Remove deletes the alarmed part; the grid then shows all rows and the next press
            // shows the alarmed ones again, now none.
            AttachmentNoteTests.AnswerOk(() => Get<ToolStripButton>(typeof(MainForm), _main, "tsb_COMP_Remove").PerformClick());
            Assert.Null(MasterRepository.ComponentRepository.GetComponentById(_ids[2]));
            // The resistor and capacitor are then shown unfiltered, and the second toggle press
            // finds no part at or below its alert count.
            Assert.Equal(2, grid.Rows.Count);
            alarmed.PerformClick();
            Assert.Equal(0, grid.Rows.Count);
        }

        [Fact]
        public void NewDatabaseOnAFileThatIsNoDatabaseFailsAndKeepsTheOpenOne()
        {
            string path = RegisterAccess.DBPath;
            string dir = TestDatabase.NewFolder();
            System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "notes.txt"), "A shopping list.");
            object created = null;
            // The callback fills the dialog's folder and file name with the text file, so NewDB is
            // aimed at a file that is no database.
            Assert.Equal(2, AttachmentNoteTests.Answer(
                () => created = typeof(MainForm).GetMethod("NewDB", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_main, null),
                f => { Get<TextBox>(f.GetType(), f, "tbFolder").Text = dir; Get<TextBox>(f.GetType(), f, "tbFileName").Text = "notes.txt"; }));
            Assert.False((bool)created);
            Assert.Equal(path, RegisterAccess.DBPath);
            Assert.Equal(3, Grid.Rows.Count);
        }

        [Fact]
        public void TheNameColumnSorts()
        {
            DataGridView grid = Grid;
            grid.Sort(grid.Columns["colName"], ListSortDirection.Descending);
            // Descending by title puts S before R before C, so the diode comes first; the row's
            // bound DataRowView supplies its Title.
            Assert.Equal("Semiconductor Diode 1N4148", ((DataRowView)grid.Rows[0].DataBoundItem)["Title"]);
        }
    }
}
