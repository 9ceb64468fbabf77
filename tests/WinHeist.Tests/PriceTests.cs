/*
 * Tests the pricing path from the price dialog and component editor down to the price repository
 * and the part-number field format. Most tests open a fresh database and store a component with
 * its Default price. They then either drive forms through reflection on private fields and methods
 * or call the repository directly. Before reading rows back, they re-initialize the repository on
 * the same file. The preferred mark is read from the ParentId column: 1 on the preferred price and
 * 0 elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WinHeist.Controls;
using WinHeist.DBAccess;
using WinHeist.Forms;
using WinHeist.Utils;
using Xunit;

namespace WinHeist.Tests
{
    public class PriceTests
    {
        /// <summary>
        /// Covers public and private instance members, so the helpers can reach designer fields and
        /// protected handlers such as OnLoad and OnClick.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static T Get<T>(object o, string field) { return (T)o.GetType().GetField(field, Any).GetValue(o); }
        /// <summary>
        /// GetMethod by name alone throws on an overloaded name, so only methods with a single
        /// signature can be called this way.
        /// </summary>
        static object Call(object o, string method, params object[] args) { return o.GetType().GetMethod(method, Any).Invoke(o, args); }

        /// <summary>A stored component with its Default price, as the editor's SaveComponent leaves it.</summary>
        static long NewComponent()
        {
            long id = MasterRepository.ComponentRepository.AddComponent(0, "R 470", "", 1, "Resistor", 1, "Carbon film", 1, "", "470", 5, 1);
            // The first argument 1 marks Default as preferred, and the final false leaves it
            // undeletable, as DeletingAPrice checks through ParentId and CanDelete.
            MasterRepository.PriceRepository.AddPrice(1, "Default", id, 1, string.Empty, string.Empty, 0, false);
            return id;
        }

        static DataRow PriceRow(long comp, long sup)
        {
            DataView dv = MasterRepository.PriceRepository.GetPriceByComponentAndSupplier(comp, sup);
            // Returns null when the component has no price from that supplier, which
            // DeletingAPrice relies on after removing one.
            return dv.Count > 0 ? dv[0].Row : null;
        }

        [Fact]
        public void AcceptInThePriceDialogSavesThenUpdatesAndMovesThePreferredMark()
        {
            string path = TestDatabase.Open();
            long comp = NewComponent();
            using (PriceInputForm form = new PriceInputForm(comp, 1))
            {
                // OnLoad is protected and the form is never shown, so it is invoked directly to
                // fill the dialog.
                Call(form, "OnLoad", EventArgs.Empty);
                PriceDialogControl dialog = Get<PriceDialogControl>(form, "priceDialogControl1");
                // The dialog opens on Default, which NewComponent stored as preferred, so the box
                // starts checked.
                Assert.True(dialog.CheckBoxState);
                Get<CustomComboBox>(dialog, "comboBox1").SelectedIndex = 1;
                Assert.Equal("Parts House", dialog.SelectedText);
                Assert.False(dialog.CheckBoxState);

                dialog.PartNumber = "RC-470";
                dialog.PartURL = "http://parts.example/rc-470";
                Get<CurrencyTextBox>(dialog, "currencyTextBox1").Text = "12.50";
                // The click is raised on the custom checkbox's first child control, and that
                // leaves the box checked, as asserted next.
                Call(Get<CustomCheckBox>(dialog, "customCheckBox1").Controls[0], "OnClick", EventArgs.Empty);
                Assert.True(dialog.CheckBoxState);
                // The first Save inserts the second supplier's price. The second Save, after the
                // cost changes, must update that same row, and the stored cost read below is the
                // later 13.75.
                Assert.True((bool)Call(form, "Save"));

                dialog.Cost = 13.75M;
                Assert.True((bool)Call(form, "Save"));

                // Back on Default, which has neither, the fields no longer show Parts House's.
                Get<CustomComboBox>(dialog, "comboBox1").SelectedIndex = 0;
                Assert.Equal(string.Empty, dialog.PartNumber);
                Assert.Equal(string.Empty, dialog.PartURL);
            }

            // Re-initializing on the same file makes the reads below come from what Save stored.
            MasterRepository.Initialize(path);
            DataRow row = PriceRow(comp, 2);
            Assert.Equal(13.75M, Convert.ToDecimal(row["Cost"]));
            // The part number and link are stored together in one field, in the form that
            // Helper.BuildPartNumberField produces.
            Assert.Equal("{PN:RC-470},{LINK:http://parts.example/rc-470}", row["PartNumber"]);
            Assert.Equal("Parts House", row["Title"]);
            Assert.Equal(1L, Convert.ToInt64(row["ParentId"]));
            // The mark moved: the second supplier holds ParentId 1 and Default dropped to 0.
            Assert.Equal(0L, Convert.ToInt64(PriceRow(comp, 1)["ParentId"]));
        }

        [Fact]
        public void SaveAndContinueOnANewComponentShowsItsPreferredDefaultPrice()
        {
            TestDatabase.Open();
            RegisterAccess.UsePricing = true;
            using (ComponentInputForm form = new ComponentInputForm(0))
            {
                // Id 0 stands for a component not yet stored; Save and Continue must replace it
                // with the new id.
                form.CurrentComponentId = 0;
                form.Show();
                Get<TextBox>(form, "tbCompValue").Text = "470";
                Get<NumericUpDown>(form, "countNumericUpDown").Value = 5;
                Get<NumericUpDown>(form, "countAlertNumericUpDown").Value = 1;
                Get<TextBox>(form, "nameTextBox").Text = "R 470";
                Get<ToolStripMenuItem>(form, "tsmiSaveAndContinue").PerformClick();

                Assert.NotEqual(0, form.CurrentComponentId);
                // The Default price created for the new component shows a cost of 0.00 and badge
                // image 2, which goes with a preferred price.
                Assert.Equal("0.00", Get<Label>(form, "lblPrice").Text);
                Assert.Equal(2, Get<Label>(form, "lblPreferredStatus").ImageIndex);
            }
        }

        [Fact]
        public void TheEditorShowsTheChosenSuppliersPrice()
        {
            TestDatabase.Open();
            RegisterAccess.UsePricing = true;
            long comp = NewComponent();
            // Default's mark is cleared first, so the second supplier, added as preferred, is the
            // only preferred price.
            MasterRepository.PriceRepository.ResetPreferredValues(comp);
            MasterRepository.PriceRepository.AddPrice(1, "Parts House", comp, 2, "RC-470", "http://parts.example/rc-470", 12.50M, true);
            // Sets Default to ParentId 0 and cost 0.30 without a part number, for the
            // no-part-number case checked below.
            MasterRepository.PriceRepository.UpdatePrice(Convert.ToInt64(PriceRow(comp, 1)["ObjectId"]), 0, comp, 1, "Default", "", "", 0.30M);
            using (ComponentInputForm form = new ComponentInputForm(comp))
            {
                form.CurrentComponentId = comp;
                form.Show();
                CustomComboBox suppliers = Get<CustomComboBox>(form, "customComboBox1");
                Label price = Get<Label>(form, "lblPrice"), badge = Get<Label>(form, "lblPreferredStatus");
                Button link = Get<Button>(form, "btnPartNumberLink");
                // It opens on the preferred price's supplier.
                Assert.Equal(new[] { "Parts House", "12.50" }, new[] { suppliers.Text, price.Text });

                // Index 1 is the second supplier. It shows its cost, its part number, an enabled
                // link button holding the URL in Tag, and badge 2 for the preferred price.
                suppliers.SelectedIndex = 1;
                Assert.Equal(new object[] { "12.50", "RC-470", true, "http://parts.example/rc-470", 2 },
                    new object[] { price.Text, Get<Label>(form, "lblPartNumber").Text, link.Enabled, link.Tag, badge.ImageIndex });
                suppliers.SelectedIndex = 0;
                // A price with a cost and no part number shows its cost.
                Assert.Equal(new object[] { "0.30", "None", false, 1 }, new object[] { price.Text, Get<Label>(form, "lblPartNumber").Text, link.Enabled, badge.ImageIndex });
                // Index 2 is a supplier with no price for this component, and its badge is image
                // 0, against 1 for Default's non-preferred price.
                suppliers.SelectedIndex = 2;
                Assert.Equal(0, badge.ImageIndex);
            }
        }

        [Fact]
        public void TheEditorShowsTheSupplierChosenInThePriceDialog()
        {
            TestDatabase.Open();
            RegisterAccess.UsePricing = true;
            long comp = NewComponent();
            using (ComponentInputForm form = new ComponentInputForm(comp))
            {
                form.CurrentComponentId = comp;
                form.Show();
                CustomComboBox suppliers = Get<CustomComboBox>(form, "customComboBox1");
                Button edit = Get<Button>(form, "btnPriceEdit");

                // The lambda picks the third supplier in the dialog handed to it, and the editor's
                // own supplier box must then show that supplier.
                Assert.Equal(1, AttachmentNoteTests.Answer(edit.PerformClick,
                    f => Get<CustomComboBox>(Get<PriceDialogControl>(f, "priceDialogControl1"), "comboBox1").SelectedIndex = 2));
                Assert.Equal("Circuit Supply", suppliers.Text);
            }
        }

        [Fact]
        public void DialogCostFollowsOnlyAValidAmount()
        {
            using (PriceDialogControl dialog = new PriceDialogControl())
            {
                CurrencyTextBox box = Get<CurrencyTextBox>(dialog, "currencyTextBox1");
                box.Text = "12.50";
                Assert.True(box.IsValid && dialog.IsValid);
                Assert.Equal(12.50M, dialog.Cost);
                // Unparsable text makes both the box and the dialog invalid but leaves Cost at the
                // last valid amount.
                box.Text = "abc";
                Assert.False(box.IsValid || dialog.IsValid);
                Assert.Equal(12.50M, dialog.Cost);
            }
        }

        [Theory]
        [InlineData("RC-470", "http://parts.example/a?b=1:2", "{PN:RC-470},{LINK:http://parts.example/a?b=1:2}")]
        [InlineData("RC-470", "", "{PN:RC-470}")]
        [InlineData("", "http://parts.example/a", "{LINK:http://parts.example/a}")]
        [InlineData("", "", "")]
        public void PartNumberFieldRoundTrip(string pn, string link, string field)
        {
            // Empty parts are left out of the field, and a link containing ':' and '?' must
            // survive the round trip unchanged.
            Assert.Equal(field, Helper.BuildPartNumberField(pn, link));
            Dictionary<string, string> back = Helper.ProcessPartNumber(field);
            Assert.Equal(pn, back.ContainsKey("PN") ? back["PN"] : "");
            Assert.Equal(link, back.ContainsKey("LINK") ? back["LINK"] : "");
            // The parsed dictionary holds only keys whose value was non-empty, so the empty field
            // parses to no entries.
            Assert.Equal((pn != "" ? 1 : 0) + (link != "" ? 1 : 0), back.Count);
        }

        [Fact]
        public void OldStylePartNumberIsReadAsThePartNumber()
        {
            // Text without the braced key form is taken whole as the part number.
            Assert.Equal(new KeyValuePair<string, string>("PN", "300-10190-00"), Assert.Single(Helper.ProcessPartNumber("300-10190-00")));
        }

        [Fact]
        public void ResetPreferredClearsTheMarkAndDefaultTakesItBack()
        {
            string path = TestDatabase.Open();
            long comp = NewComponent();
            MasterRepository.PriceRepository.AddPrice(1, "Parts House", comp, 2, "RC-470", "", 12.50M, true);
            MasterRepository.PriceRepository.ResetPreferredValues(comp);
            // GetDefaultPriceByComponent returns the preferred prices, so after the reset it finds
            // none.
            Assert.Empty(MasterRepository.PriceRepository.GetDefaultPriceByComponent(comp));

            MasterRepository.PriceRepository.SetDefaultAsPreferredSupplier(comp);
            MasterRepository.Initialize(path);
            Assert.Equal("Default", MasterRepository.PriceRepository.GetDefaultPriceByComponent(comp)[0]["Title"]);
            Assert.Equal(0L, Convert.ToInt64(PriceRow(comp, 2)["ParentId"]));
        }

        /// <summary>
        /// The data DeleteItem decides on: Default refuses (CanDelete false); after a price is
        /// deleted, Default becomes preferred only when no preferred price is left.
        /// </summary>
        [Theory]
        [InlineData(true, "Default")]
        [InlineData(false, "Circuit Supply")]
        public void DeletingAPrice(bool deletePreferred, string preferredAfter)
        {
            TestDatabase.Open();
            long comp = NewComponent();
            DBPriceRepository prices = MasterRepository.PriceRepository;
            // Default gets the mark and a cost, and its CanDelete stays false from NewComponent.
            prices.UpdatePrice(Convert.ToInt64(PriceRow(comp, 1)["ObjectId"]), 1, comp, 1, "Default", "", "", 0.30M);
            Assert.False(bool.Parse(PriceRow(comp, 1)["CanDelete"].ToString()));
            prices.ResetPreferredValues(comp);
            // The case decides which of the two added prices is preferred, and the second supplier
            // is always the one deleted.
            prices.AddPrice(deletePreferred ? 1 : 0, "Parts House", comp, 2, "RC-470", "", 12.50M, true);
            prices.AddPrice(deletePreferred ? 0 : 1, "Circuit Supply", comp, 3, "", "", 11M, true);
            DataRow row = PriceRow(comp, 2);
            Assert.True(bool.Parse(row["CanDelete"].ToString()));

            prices.DeleteRecordById(Convert.ToInt64(row["ObjectId"]));
            // With the second supplier preferred, its deletion leaves no preferred price and
            // Default takes the mark; otherwise the third supplier keeps it.
            if (prices.GetDefaultPriceByComponent(comp).Count == 0)
            {
                prices.SetDefaultAsPreferredSupplier(comp);
            }
            Assert.Null(PriceRow(comp, 2));
            // Assert.Single also proves that exactly one preferred price is left.
            Assert.Equal(preferredAfter, Assert.Single(prices.GetDefaultPriceByComponent(comp).Cast<DataRowView>())["Title"]);
        }
    }
}
