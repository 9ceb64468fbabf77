/*
 * Covers orders, projects, their notes and items, stored through the repositories as objects with
 * Guid ids, and the forms that show and change them. StoreOrder and StoreProject put a fixed
 * order, and a project with one item of count 4, into the database each test opens. Form tests
 * drive the controls directly: they take the single control of a type or find one by name, press
 * buttons, and use AttachmentNoteTests.Answer to set values on the form a button opens. Where
 * needed they call private cell-click handlers by reflection.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WinHeist.Controls;
using WinHeist.DBAccess;
using WinHeist.Forms;
using WinHeist.Model;
using Xunit;

namespace WinHeist.Tests
{
    public class OrderProjectTests
    {
        private static Order StoreOrder(string name)
        {
            // Both dates are today; the name is what GetOrderByName finds the order by later.
            Order order = new Order(Guid.Empty, name, "Open", DateTime.Today, DateTime.Today, "Parts House");
            MasterRepository.OrderRepository.StoreRecord(order);
            return order;
        }

        private static Project StoreProject()
        {
            Project project = new Project(Guid.Empty, "Clock");
            MasterRepository.ProjectRepository.StoreRecord(project);
            // The project's one item, R1 with count 4, is what the item tests read back.
            MasterRepository.ProjectItemRepository.StoreRecord(new ProjectItem(project.ObjectId, "Item", "R1", 4));
            return project;
        }

        [Fact]
        public void OrderWithItemsAndProjectWithItemAreReadBackFromTheDb4oFile()
        {
            string path = TestDatabase.Open();
            Order order = StoreOrder("May");
            MasterRepository.OrderItemRepository.StoreRecord(new OrderItem(order.ObjectId, "Item", "R1", "Ordered", 10, 0.1m));
            MasterRepository.OrderItemRepository.StoreRecord(new OrderItem(order.ObjectId, "Item", "C1", "Ordered", 5, 0.2m));
            Project project = StoreProject();

            // Reopening the same path makes the reads below come from the file, not memory.
            Assert.True(MasterRepository.Initialize(path));
            Order read = MasterRepository.OrderRepository.GetOrderByName("May");
            Assert.Equal(order.ObjectId, read.ObjectId);
            Assert.Equal("Parts House", read.Supplier);
            // Components are sorted because the stored order of the items is not asserted.
            Assert.Equal(new[] { "C1", "R1" }, MasterRepository.OrderItemRepository.GetOrderItemsByParentId(order.ObjectId).Select(i => i.Component).OrderBy(c => c));
            Assert.Equal("Clock", MasterRepository.ProjectRepository.GetProjectById(project.ObjectId).Title);
            ProjectItem item = MasterRepository.ProjectItemRepository.GetProjectItemsByParentId(project.ObjectId).Single();
            Assert.Equal(4, item.Count);
        }

        [Fact]
        public void NoteControlAddsAndListsNotesOfItsParentAndContextOnly()
        {
            TestDatabase.Open();
            Guid orderId = StoreOrder("May").ObjectId;
            // These two must stay unlisted: one is on the order but in the "Project" context, the
            // other is in the "Order" context under an unrelated Guid.
            MasterRepository.OrderNoteRepository.StoreRecord(new Note(orderId, "Project", "Note", "other context"));
            MasterRepository.OrderNoteRepository.StoreRecord(new Note(Guid.NewGuid(), "Order", "Note", "other parent"));

            NoteControl control = new NoteControl { Context = "Order", SelectedParentID = orderId };
            // Single fails unless the control holds exactly one text box, one button and one list
            // box.
            control.Controls.OfType<TextBox>().Single().Text = "call the supplier";
            control.Controls.OfType<Button>().Single().PerformClick();

            Assert.Equal("call the supplier", MasterRepository.NoteRepository.GetNotesByParentIdAndContext(orderId, "Order").Single().Content);
            Assert.Single(control.Controls.OfType<ListBox>().Single().Items);
        }

        [Fact]
        public void OrderItemFormAddsTheChosenComponentToItsOrder()
        {
            TestDatabase.Open();
            MasterRepository.ComponentRepository.AddComponent(0, "R1", "", 1, "Resistor", 0, "", 0, "", "1K", 10, 0);
            Order order = StoreOrder("May");

            using (OrderItemForm form = new OrderItemForm(order.ObjectId))
            {
                form.Show();
                // R1 is the only stored component, so it is the one added, with 3 as its count.
                form.Controls.OfType<NumericUpDown>().Single().Value = 3;
                form.Controls.OfType<Button>().Single(b => b.Text == "Add").PerformClick();
                Assert.Single(form.Controls.OfType<DataGridView>().Single().Rows);
                form.Close();
            }
            OrderItem item = MasterRepository.OrderItemRepository.GetOrderItemsByParentId(order.ObjectId).Single();
            // The tuple compares component and count in one assert.
            Assert.Equal(("R1", 3), (item.Component, item.Count));
        }

        [Fact]
        public void PriceCompareShowsEachItemsPricePerSupplier()
        {
            TestDatabase.Open();
            long r1 = MasterRepository.ComponentRepository.AddComponent(0, "R1", "", 1, "Resistor", 0, "", 0, "", "1K", 10, 0);
            MasterRepository.PriceRepository.AddPrice(1, "Price", r1, 2, "", "", 0.10m, true);
            MasterRepository.PriceRepository.AddPrice(0, "Price", r1, 3, "", "", 0.25m, true);
            Order order = StoreOrder("May");
            MasterRepository.OrderItemRepository.StoreRecord(new OrderItem(order.ObjectId, "Item", "R1", "Ordered", 10, 0));

            using (PriceCompareForm form = new PriceCompareForm(order.ObjectId))
            {
                DataGridViewRow row = form.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Single();
                // The expected values are typed as int and decimal, with the m suffix, because
                // boxed values of different types never compare equal; 0.10 and 0.25 come from the
                // two AddPrice calls.
                Assert.Equal(new object[] { "R1", 10, null, 0.10m, 0.25m }, row.Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            }
        }

        [Fact]
        public void CommittingAnOrderAddsItsItemsToStockOnceAndUncommittingTakesThemOut()
        {
            TestDatabase.Open();
            long r1 = MasterRepository.ComponentRepository.AddComponent(0, "R1", "", 1, "Resistor", 0, "", 0, "", "1K", 10, 0);
            using (OrderForm orders = new OrderForm())
            {
                // A click on a column header while no order is listed.
                typeof(OrderForm).GetMethod("dataGridView1_CellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(orders, new object[] { null, new DataGridViewCellEventArgs(0, -1) });
            }
            Order order = StoreOrder("May");
            MasterRepository.OrderItemRepository.StoreRecord(new OrderItem(order.ObjectId, "Item", "R1", "Ordered", 5, 0.1m));

            using (OrderForm orders = new OrderForm())
            {
                orders.Show();
                // Every step selects row 0, so the order must stay listed after it is committed.
                AttachmentNoteTests.Find<CheckBox>(orders, "showComitCheckBox").Checked = true;
                DataGridView grid = AttachmentNoteTests.Find<DataGridView>(orders, "dataGridView1");
                // Commit, commit again, uncommit, commit: the stock after each.
                foreach (var step in new[] { ("commitButton", 15), ("commitButton", 15), ("unCommitButton", 10), ("commitButton", 15) })
                {
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    // The confirmation is answered by setting the opened form's DialogResult to
                    // Yes.
                    AttachmentNoteTests.Answer(AttachmentNoteTests.Find<Button>(orders, step.Item1).PerformClick, f => f.DialogResult = DialogResult.Yes);
                    Assert.Equal(step.Item2, MasterRepository.ComponentRepository.GetComponentById(r1).Count);
                }
                orders.Close();
            }
        }

        [Fact]
        public void OrderFormAndProjectItemFormShowStoredRecords()
        {
            TestDatabase.Open();
            Order order = StoreOrder("May");
            MasterRepository.OrderNoteRepository.StoreRecord(new Note(order.ObjectId, "Order", "Note", "call"));
            Project project = StoreProject();

            using (OrderForm orders = new OrderForm())
            {
                orders.Show();
                // DoEvents runs pending window messages before row 0 of the grid is read.
                Application.DoEvents();
                Assert.Equal(order.ObjectId, ((Order)orders.Controls.OfType<DataGridView>().Single().Rows[0].DataBoundItem).ObjectId);
                orders.Close();
            }
            using (ProjectItemForm items = new ProjectItemForm(project.ObjectId))
            {
                items.Show();
                Application.DoEvents();
                Assert.Equal("R1", ((ProjectItem)items.Controls.OfType<DataGridView>().Single().Rows[0].DataBoundItem).Component);

                // A component with 2 in stock is looked up, then the stored item of 4 is clicked.
                long r2 = MasterRepository.ComponentRepository.AddComponent(0, "R2", "", 1, "Resistor", 0, "", 0, "", "2K", 2, 0);
                // The lookup hands back R2, which has 2 in stock.
                AttachmentNoteTests.Answer(AttachmentNoteTests.Find<Button>(items, "newComponentButton").PerformClick, f => ((ComponentLookupForm)f).SelectedComponentID = r2);
                DataGridView grid = AttachmentNoteTests.Find<DataGridView>(items, "dataGridView1");
                grid.CurrentCell = grid.Rows[0].Cells[0];
                // After the lookup, a click on the stored R1 row must set the count box to the
                // item's 4, not to R2's stock of 2.
                typeof(ProjectItemForm).GetMethod("dataGridView1_CellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(items, new object[] { grid, new DataGridViewCellEventArgs(0, 0) });
                Assert.Equal(4, AttachmentNoteTests.Find<NumericUpDown>(items, "countNumericUpDown").Value);
                items.Close();
            }
        }
    }
}
