/*
 * Exercises the component editor through its private controls against a fresh database in each
 * test. Open builds a ComponentInputForm, sets CurrentComponentId and shows it, and Get reaches
 * the controls by reflection so the tests can type into them and click them. xUnit builds a new
 * instance for each test, so the constructor resets the three registry settings the editor reads
 * before every test. This matters because the settings live in the user's registry and the Theory
 * changes them. Results are read back through the repositories, often after
 * MasterRepository.Initialize reopens the database, and Dispose closes the form.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WinHeist.Controls;
using WinHeist.DBAccess;
using WinHeist.Forms;
using WinHeist.Model;
using WinHeist.Utils;
using Xunit;

namespace WinHeist.Tests
{
    /// <summary>
    /// The component editor as MainForm opens it (Add: id 0, Edit: a component id), driven through
    /// its own buttons and lists, and Remove's cascade. Inputs avoid the editor's message boxes.
    /// </summary>
    public class ComponentEditorTests : IDisposable
    {
        /// <summary>
        /// The form of the current test. Open sets it, and it stays null in tests that open none,
        /// which Dispose allows for.
        /// </summary>
        private ComponentInputForm _form;

        /// <summary>
        /// These settings persist in the registry between tests, and TheNameFollowsTheNameFormat
        /// changes two of them, so each test starts from the values set here.
        /// </summary>
        public ComponentEditorTests()
        {
            RegisterAccess.AutoGenerateName = true;
            RegisterAccess.NameGenFormat = "{Cat}{Sub}{PVal}";
            RegisterAccess.UsePricing = true;
        }

        public void Dispose()
        {
            if (_form != null) _form.Dispose();
        }

        /// <summary>
        /// The CurrentComponentId setter loads the given component into the controls, as the
        /// retargeting test shows, and id 0 leaves an empty editor for a new part.
        /// </summary>
        private ComponentInputForm Open(long id)
        {
            _form = new ComponentInputForm(id);
            _form.CurrentComponentId = id;
            _form.Show();
            return _form;
        }

        /// <summary>
        /// GetField returns null for a name that is not a private instance field of the form, so a
        /// mistyped name throws a NullReferenceException here.
        /// </summary>
        private T Get<T>(string name)
        {
            return (T)typeof(ComponentInputForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_form);
        }

        /// <summary>
        /// Sets the three inputs these tests need for a save. With automatic names on, typing the
        /// value also regenerates the name.
        /// </summary>
        private void Fill(string value, int count, int alert)
        {
            Get<TextBox>("tbCompValue").Text = value;
            Get<NumericUpDown>("countNumericUpDown").Value = count;
            Get<NumericUpDown>("countAlertNumericUpDown").Value = alert;
        }

        /// <summary>
        /// Stores a part directly with value "4.7K" and an alert count of 2, which the edit test
        /// expects to see in the controls.
        /// </summary>
        private static long AddResistor(string title, int count)
        {
            return MasterRepository.ComponentRepository.AddComponent(0, title, "quarter watt", 1, "Resistor", 1, "Carbon film", 1, "", "4.7K", count, 2);
        }

        [Fact]
        public void AddSavesTheGeneratedNameAndADefaultPriceThenCloses()
        {
            string path = TestDatabase.Open();
            Open(0);
            long updated = 0;
            bool closed = false;
            _form.OnUpdateParent += (s, e) => updated = e.ComponentID;
            _form.FormClosed += (s, e) => closed = true;
            Fill("4.7K", 10, 2);
            // Typing marks the editor as changed.
            Assert.True(Get<Label>("lblDirty").Visible);

            // The body of the split button saves and closes the editor. The arrow area instead
            // opens the menu, as a later test checks.
            Get<SplitButton>("splitButton1").PerformClick();

            Assert.True(closed);
            Assert.True(MasterRepository.Initialize(path));
            Component c = MasterRepository.ComponentRepository.GetComponentById(updated);
            // Built from the default format. {Cat} gives "Resistor ", {Sub} gives "Carbon film "
            // and {PVal} gives "4.7K", with no space after the value.
            Assert.Equal("Resistor Carbon film 4.7K", c.Title);
            Assert.Equal(new object[] { "Resistor", "Carbon film", "4.7K", 10, 2 }, new object[] { c.CategoryStr, c.SubcategoryStr, c.PrimaryValue, c.Count, c.CountAlert });
            // Saving a new part with pricing on also stores a price row titled "Default".
            Assert.Equal("Default", MasterRepository.PriceRepository.GetDefaultPriceByComponent(updated)[0]["Title"]);
        }

        [Fact]
        public void EditShowsTheStoredValuesAndSaveAndContinueStoresTheChange()
        {
            TestDatabase.Open();
            long id = AddResistor("R1", 10);
            Open(id);
            // NumericUpDown values are decimals, hence 10m and 2m. The dirty label is hidden right
            // after a component loads.
            Assert.Equal(new object[] { "R1", "Resistor", "Carbon film", "4.7K", 10m, 2m, "quarter watt", false },
                new object[] { Get<TextBox>("nameTextBox").Text, Get<DropDownControl>("categoryComboBox").ButtonText, Get<DropDownControl>("subCategoryComboBox").ButtonText,
                    Get<TextBox>("tbCompValue").Text, Get<NumericUpDown>("countNumericUpDown").Value, Get<NumericUpDown>("countAlertNumericUpDown").Value,
                    Get<TextBox>("descriptionTextBox").Text, Get<Label>("lblDirty").Visible });
            long updated = 0;
            _form.OnUpdateParent += (s, e) => updated = e.ComponentID;

            Get<TextBox>("nameTextBox").Text = "  Pull-up  ";
            Get<NumericUpDown>("countNumericUpDown").Value = 5;
            // Save and continue stores the change under the same id, keeps the form open and
            // clears the dirty mark.
            Get<ToolStripMenuItem>("tsmiSaveAndContinue").PerformClick();

            Assert.Equal(id, updated);
            Assert.True(_form.Visible);
            Assert.False(Get<Label>("lblDirty").Visible);
            Component c = MasterRepository.ComponentRepository.GetComponentById(id);
            // The surrounding spaces typed into the name are trimmed before storing.
            Assert.Equal("Pull-up", c.Title);
            Assert.Equal(5, c.Count);
        }

        [Fact]
        public void SaveStoresTheCountsTypedIntoTheBoxes()
        {
            TestDatabase.Open();
            Open(0);
            long saved = 0;
            _form.OnUpdateParent += (s, e) => saved = e.ComponentID;
            Get<TextBox>("tbCompValue").Text = "NE555";
            // What a keystroke that replaces the box's selected text does: its own text box changes.
            Get<NumericUpDown>("countNumericUpDown").Controls.OfType<TextBox>().Single().Text = "8";
            // Only the text boxes inside the spinners change, so the save must take the typed text
            // and not a stale Value.
            Get<NumericUpDown>("countAlertNumericUpDown").Controls.OfType<TextBox>().Single().Text = "2";

            Get<SplitButton>("splitButton1").PerformClick();

            Component c = MasterRepository.ComponentRepository.GetComponentById(saved);
            Assert.Equal(new[] { 8, 2 }, new[] { c.Count, c.CountAlert });
        }

        [Fact]
        public void SaveAndNewStoresTheComponentAndLeavesAnEmptyEditor()
        {
            TestDatabase.Open();
            Open(0);
            Fill("100R", 10, 2);

            Get<ToolStripMenuItem>("tsmiSaveAndNew").PerformClick();

            // Single fails unless exactly one component was stored.
            Assert.Equal("Resistor Carbon film 100R", MasterRepository.ComponentRepository.GetAllRecords().Cast<DataRowView>().Single()["Title"]);
            Assert.Equal(0, _form.CurrentComponentId);
            // After saving, the editor returns to add mode with empty text and a count of 1, while
            // the subcategory list keeps "Carbon film" selected.
            Assert.Equal(new object[] { "", "", 1m }, new object[] { Get<TextBox>("nameTextBox").Text, Get<TextBox>("tbCompValue").Text, Get<NumericUpDown>("countNumericUpDown").Value });
            Assert.Equal("Carbon film", ((DataRowView)Get<DropDownControl>("subCategoryComboBox").SelectedItem)["Title"]);
        }

        [Fact]
        public void ResetAndRetargetingEmptyTheEditorAndEditRetargetsToAnotherComponent()
        {
            TestDatabase.Open();
            long first = AddResistor("R1", 10);
            long second = AddResistor("R2", 7);
            Open(first);

            // Setting the id on an open editor reloads it: R2 and its count of 7 replace R1.
            _form.CurrentComponentId = second;
            Assert.Equal("R2", Get<TextBox>("nameTextBox").Text);
            Assert.Equal(7m, Get<NumericUpDown>("countNumericUpDown").Value);
            _form.CurrentComponentId = 0;
            Assert.Equal("", Get<TextBox>("nameTextBox").Text);

            _form.CurrentComponentId = first;
            // Reset empties the editor, puts it back to add mode and leaves it marked dirty.
            Get<Button>("resetButton").PerformClick();
            Assert.Equal(0, _form.CurrentComponentId);
            Assert.Equal("", Get<TextBox>("descriptionTextBox").Text);
            Assert.True(_form.IsDirty);
        }

        [Fact]
        public void DoneClosesAnUnchangedEditorAndNotifiesTheParent()
        {
            TestDatabase.Open();
            Open(AddResistor("R1", 10));
            bool notified = false;
            _form.OnFormClosedNotification += (s, e) => notified = true;

            // Done on an unchanged editor closes it without a question and raises the close
            // notification.
            Get<Button>("doneButton").PerformClick();

            Assert.True(notified);
        }

        [Fact]
        public void PickingACategoryListsItsSubcategoriesAndRenamesTheComponent()
        {
            TestDatabase.Open();
            Open(0);
            Get<TextBox>("tbCompValue").Text = "100n";

            // The second category is the one whose subcategories have parent id 2 and whose title
            // is "Capacitor", as the asserts below expect.
            Get<DropDownControl>("categoryComboBox").SelectedIndex = 1;

            DataView capacitors = MasterRepository.SubCategoryRepository.GetSubCategoriesByParentId(2);
            string first = capacitors[0]["Title"].ToString();
            DropDownControl sub = Get<DropDownControl>("subCategoryComboBox");
            Assert.Equal(capacitors.Count, sub.Items.Count);
            Assert.Equal(first, sub.ButtonText);
            // The name is regenerated from the new category, its first subcategory and the typed
            // value.
            Assert.Equal("Capacitor " + first + " 100n", Get<TextBox>("nameTextBox").Text);
            // The open list starts at its first row (Mono scrolls a list kept a few pixels high).
            sub.SetExtendState(true);
            // Opening the list must leave its first row at the top.
            Assert.Equal(0, ((ListBox)typeof(DropDownControl).GetField("listBox1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sub)).TopIndex);
        }

        [Fact]
        public void PickingAnotherCategoryForAStoredPartShowsOnlyThatCategorysSubcategories()
        {
            TestDatabase.Open();
            // The new category has no subcategories, and it is the last entry in the category
            // list, as the test relies on below.
            long crystal = MasterRepository.CategoryRepository.AddCategory("Crystal");
            long x1 = MasterRepository.ComponentRepository.AddComponent(0, "X1", "", crystal, "Crystal", 0, "", 1, "", "16M", 3, 1);
            Open(AddResistor("R1", 10));
            DropDownControl category = Get<DropDownControl>("categoryComboBox");
            DropDownControl sub = Get<DropDownControl>("subCategoryComboBox");

            category.SelectedIndex = 1;
            Assert.Equal("Ceramic", sub.ButtonText);
            category.SelectedIndex = 0;
            Assert.Equal("Carbon film", sub.ButtonText);
            // The last entry, Crystal, lists no subcategories, so the list is empty and the button
            // shows no text.
            category.SelectedIndex = category.Items.Count - 1;
            Assert.Empty(sub.Items);
            Assert.Equal("", sub.ButtonText);

            // A stored part of that category opens with no sub-category either.
            category.SelectedIndex = 0;
            // X1 is stored with subcategory 0 and an empty title, so loading it shows no
            // subcategory.
            _form.CurrentComponentId = x1;
            Assert.Equal("", sub.ButtonText);
        }

        [Fact]
        public void TheDropDownListKeepsTheClickedRowOfARepeatedTitle()
        {
            // "Drawer" appears at index 0 and index 2. Choosing index 2 must not jump to index 0,
            // which a lookup by text would find.
            DataTable rows = new DataTable();
            rows.Columns.Add("Title");
            foreach (string title in new[] { "Drawer", "Shelf", "Drawer" })
                rows.Rows.Add(title);
            using (DropDownControl list = new DropDownControl())
            {
                list.DataSource = rows.DefaultView;
                list.DisplayMember = "Title";
                ListBox box = (ListBox)typeof(DropDownControl).GetField("listBox1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
                var picked = new System.Collections.Generic.List<int>();
                list.OnSelectedIndexChangedEvent += (s, e) => picked.Add(list.SelectedIndex);

                // Setting the inner ListBox directly acts like a click. Exactly one change event
                // must follow, carrying index 2.
                box.SelectedIndex = 2;
                Assert.Equal(new[] { 2 }, picked);
                Assert.Equal("Drawer", list.ButtonText);
            }
        }

        /// <summary>
        /// With automatic names on, each token adds its text, so "{PVal}{Cat}" gives "4.7K" plus
        /// "Resistor ". The unknown token adds nothing. With automatic names off, the typed name
        /// stays.
        /// </summary>
        [Theory]
        [InlineData("{Cat}{Sub}{PVal}", true, "Resistor Carbon film 4.7K")]
        [InlineData("{PVal}{Cat}", true, "4.7KResistor ")]
        [InlineData("{Cat}{Unknown}{PVal}", true, "Resistor 4.7K")]
        [InlineData("{Cat}{Sub}{PVal}", false, "typed")]
        public void TheNameFollowsTheNameFormatWhenAutomaticNamesAreOn(string format, bool auto, string expected)
        {
            TestDatabase.Open();
            RegisterAccess.NameGenFormat = format;
            RegisterAccess.AutoGenerateName = auto;
            Open(0);
            // The name is typed before the value, so automatic naming must overwrite it when on
            // and leave it when off.
            Get<TextBox>("nameTextBox").Text = "typed";

            Get<TextBox>("tbCompValue").Text = "4.7K";

            Assert.Equal(expected, Get<TextBox>("nameTextBox").Text);
            // The test expects the category chooser to be enabled exactly when automatic names are
            // on.
            Assert.Equal(auto, Get<DropDownControl>("categoryComboBox").Enabled);
        }

        [Fact]
        public void TheSplitButtonArrowOpensTheSaveMenuWithoutSaving()
        {
            TestDatabase.Open();
            Open(0);
            Fill("4.7K", 10, 2);
            SplitButton button = Get<SplitButton>("splitButton1");
            bool clicked = false;
            button.OnSplitButtonClick += (s, e) => clicked = true;

            // OnMouseDown is protected, so it is invoked by reflection. X is five pixels from the
            // right edge, where the arrow sits.
            typeof(SplitButton).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, button.Width - 5, 5, 0) });

            Assert.True(Get<ContextMenuStrip>("contextMenuStrip1").Visible);
            Get<ContextMenuStrip>("contextMenuStrip1").Close();
            // The arrow opens the menu without raising the click event or storing a component.
            Assert.False(clicked);
            Assert.Equal(0, MasterRepository.ComponentRepository.GetAllRecords().Count);
        }

        [Fact]
        public void TheSupplierChooserFindsSelectsAndReportsSuppliersByTitle()
        {
            TestDatabase.Open();
            _form = Open(0);
            CustomComboBox chooser = new CustomComboBox();
            _form.Controls.Add(chooser);
            int picked = 0;
            chooser.OnSelectedIndexChangedEvent += (s, e) => picked++;
            chooser.DataSource = null;
            chooser.DataSource = MasterRepository.SupplierRepository.GetAllRecords();
            Assert.Equal(0, chooser.SelectedIndex);
            Assert.Equal("Default", chooser.Text);

            // ComboBox.FindStringExact ignores case, so "parts house" finds "Parts House".
            int index = chooser.FindStringExact("parts house");
            chooser.SelectedIndex = index;
            Assert.Equal("Parts House", chooser.Text);
            // Binding the data source raised no change event; only the one index set above was
            // counted.
            Assert.Equal(1, picked);
            chooser.SelectedItem = chooser.Items[chooser.FindStringExact("Circuit Supply")];
            Assert.Equal("Circuit Supply", ((DataRowView)chooser.SelectedItem)["Title"]);
            // A title with no match gives -1.
            Assert.Equal(-1, chooser.FindStringExact("Nobody"));
        }

        [Fact]
        public void RemoveTakesThePricesAttachmentsAndNotesWithTheComponent()
        {
            string path = TestDatabase.Open();
            long kept = AddResistor("R1", 10);
            long removed = AddResistor("R2", 10);
            foreach (long id in new[] { kept, removed })
            {
                // Each part gets one price, one attachment and one note, so the kept part's counts
                // below are all 1.
                MasterRepository.PriceRepository.AddPrice(1, "Default", id, 1, "", "", 0, false);
                MasterRepository.AttachmentRepository.AddAttachment(id, "Datasheet", "/tmp/r.pdf");
                MasterRepository.NoteRepository.AddNote(id, "Note", "reel");
            }

            // The steps of MainForm.RemoveComponent once the user confirms.
            MasterRepository.PriceRepository.DeleteAllRecordsByParentId(removed);
            MasterRepository.AttachmentRepository.DeleteAllRecordsByParentId(removed);
            MasterRepository.NoteRepository.DeleteAllRecordsByParentId(removed);
            MasterRepository.DeleteComponent(removed);

            // The first pass checks the open database, and the second checks it after the reopen
            // at the end of the first pass.
            for (int pass = 0; pass < 2; pass++)
            {
                Assert.Null(MasterRepository.ComponentRepository.GetComponentById(removed));
                Assert.Equal(0, MasterRepository.PriceRepository.GetDefaultPriceByComponent(removed).Count);
                Assert.Equal(0, MasterRepository.AttachmentRepository.GetAttachmentCountByParentId(removed));
                Assert.Equal(0, MasterRepository.NoteRepository.GetNoteCountByParentId(removed));
                Assert.NotNull(MasterRepository.ComponentRepository.GetComponentById(kept));
                Assert.Equal(1, MasterRepository.PriceRepository.GetDefaultPriceByComponent(kept).Count);
                Assert.Equal(1, MasterRepository.AttachmentRepository.GetAttachmentCountByParentId(kept));
                Assert.Equal(1, MasterRepository.NoteRepository.GetNoteCountByParentId(kept));
                Assert.True(MasterRepository.Initialize(path));
            }
        }
    }
}
