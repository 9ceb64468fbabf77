/*
 * Checks the repositories against a test database file: seeding on first open, switching files
 * with Initialize, the joined and counted columns of component rows, the alarmed rule,
 * version-driven upgrade steps, deletion and lookups by id. Most tests write through the
 * repositories and then call Initialize on the same path again, so the asserts see what was read
 * back from the file rather than what was kept in memory. AddPart and Titles keep setup and
 * comparisons short.
 */
using System.Data;
using System.IO;
using System.Linq;
using WinHeist.DBAccess;
using WinHeist.Utils;
using Xunit;

namespace WinHeist.Tests
{
    public class MasterRepositoryTests
    {
        private static long AddPart(string title, int count, int alert)
        {
            // Only title, count and alert vary; category, subcategory and location are the same
            // for every part made here.
            return MasterRepository.ComponentRepository.AddComponent(0, title, "", 1, "Resistor", 2, "Metal film", 1, "", "10k", count, alert);
        }

        private static string[] Titles(DataView view)
        {
            // Sorting the titles keeps the asserts independent of the order of the view's rows.
            return view.Cast<DataRowView>().Select(r => r["Title"].ToString()).OrderBy(t => t).ToArray();
        }

        // The first start creates the file and seeds it from WinHeistConfig.xml.
        [Fact]
        public void NewDatabaseIsSeededFromTheConfigFile()
        {
            TestDatabase.Open();
            Assert.Equal("Default", MasterRepository.SupplierRepository.GetSupplierById(1).Title);
            Assert.Equal("Resistor", MasterRepository.CategoryRepository.GetCategoryById(1).Title);
            Assert.Contains("Carbon film", MasterRepository.SubCategoryRepository.GetSubCategoriesByParentId(1).Cast<DataRowView>().Select(r => r["Title"].ToString()));
            // Single fails unless the seeded location list holds exactly one row.
            DataRowView root = MasterRepository.LocationRepository.GetAllRecords().Cast<DataRowView>().Single();
            Assert.Equal(string.Empty, root["Title"]);
            Assert.False((bool)root["CanDelete"]);
        }

        // A later start or Open reopens a file with its parts; New starts an empty one.
        [Fact]
        public void ReopeningAFileKeepsItsPartsAndANewFileStartsEmpty()
        {
            string path = TestDatabase.Open();
            long id = AddPart("R 10k", 100, 10);

            // Initialize switches to a file in a fresh folder and reports true.
            Assert.True(MasterRepository.Initialize(Path.Combine(TestDatabase.NewFolder(), "other.db")));
            Assert.Empty(MasterRepository.ComponentRepository.GetAllRecords());

            // Switching back reads the first file again, so the part added before the switch is
            // still found by its id.
            Assert.True(MasterRepository.Initialize(path));
            Assert.Equal("R 10k", MasterRepository.ComponentRepository.GetComponentById(id).Title);
            Assert.Equal(3, MasterRepository.SupplierRepository.GetAllRecords().Count);
        }

        // The grid's rows carry the joined titles and the attachment count.
        [Fact]
        public void GridRowsCarryCategorySubcategoryLocationAndAttachmentCount()
        {
            string path = TestDatabase.Open();
            long drawer = MasterRepository.LocationRepository.AddLocation("Drawer A", 0, true);
            long id = MasterRepository.ComponentRepository.AddComponent(0, "C 1", "", 1, "Resistor", 2, "Metal film", drawer, "Drawer A", "1k", 4, 1);
            MasterRepository.AttachmentRepository.AddAttachment(id, "Datasheet", "/tmp/c1.pdf");

            // Reopening makes the row come from the file's fill query, which joins in the
            // category, subcategory and location titles and the attachment count.
            Assert.True(MasterRepository.Initialize(path));
            DataRowView row = MasterRepository.ComponentRepository.GetAllRecords()[0];
            // The count is written as 1L because a boxed int does not equal a boxed long.
            Assert.Equal(new object[] { "Resistor", "Metal film", "Drawer A", 1L },
                new[] { row["CategoryStr"], row["SubCategoryStr"], row["LocationStr"], row["AttachmentCount"] });
        }

        [Fact]
        public void AlarmedPartsAreThoseAtOrBelowTheirAlertCount()
        {
            TestDatabase.Open();
            AddPart("below", 3, 5);
            AddPart("equal", 5, 5);
            AddPart("above", 6, 5);
            AddPart("zero", 0, 0);

            // With alert 5, counts 3 and 5 are alarmed and 6 is not; count 0 with alert 0 is
            // alarmed too, since 0 is at its alert.
            Assert.Equal(new[] { "below", "equal", "zero" }, Titles(MasterRepository.ComponentRepository.GetAllAlarmed()));
            // The alarmed view filters only its own result, and all four parts stay in the full
            // list.
            Assert.Equal(4, MasterRepository.ComponentRepository.GetAllRecords().Count);
        }

        [Fact]
        public void UpgradeStepsRunOnceWhenTheStoredVersionDiffers()
        {
            string path = TestDatabase.Open();
            long part = AddPart("R 1", 1, 0);
            long price = MasterRepository.PriceRepository.AddPrice(0, "Default", part, 1, "", "", 1.5m, true);

            // An older stored version makes the next Initialize run the upgrade steps; afterwards
            // the price's ParentId reads 1 and the stored version equals the assembly's.
            RegisterAccess.SetRegistryValue("UpdateVersion", "0.0.0.1");
            Assert.True(MasterRepository.Initialize(path));
            Assert.Equal(1, MasterRepository.PriceRepository.GetPriceById(price).ParentId);
            Assert.Equal(typeof(MasterRepository).Assembly.GetName().Version.ToString(), RegisterAccess.UpdateVersion);

            // Resetting ParentId to 0 and opening again shows the steps do not run a second time
            // once the versions match: it stays 0.
            MasterRepository.PriceRepository.ResetPreferredValues(part);
            Assert.True(MasterRepository.Initialize(path));
            Assert.Equal(0, MasterRepository.PriceRepository.GetPriceById(price).ParentId);
        }

        [Fact]
        public void DeleteComponentRemovesItFromMemoryAndFromTheFile()
        {
            string path = TestDatabase.Open();
            long gone = AddPart("gone", 1, 0);
            AddPart("kept", 1, 0);

            MasterRepository.DeleteComponent(gone);
            // The first assert checks memory, and the reopen checks the file.
            Assert.Null(MasterRepository.ComponentRepository.GetComponentById(gone));
            Assert.True(MasterRepository.Initialize(path));
            Assert.Equal(new[] { "kept" }, Titles(MasterRepository.ComponentRepository.GetAllRecords()));
        }

        // The fill query leaves the titles of a missing subcategory and location empty.
        [Fact]
        public void APartWithoutSubcategoryOrLocationComesBackAfterReopening()
        {
            string path = TestDatabase.Open();
            // The subcategory and location arguments are 0 with empty titles, unlike AddPart's 2,
            // "Metal film" and 1.
            long id = MasterRepository.ComponentRepository.AddComponent(0, "C1", "cap", 2, "Capacitor", 0, "", 0, "", "100n", 5, 1);

            Assert.True(MasterRepository.Initialize(path));
            Model.Component part = MasterRepository.ComponentRepository.GetComponentById(id);
            Assert.Equal("Capacitor", part.CategoryStr);
            Assert.Equal(string.Empty, part.SubcategoryStr);
        }

        // The editor, the price dialog and the attachment form list one parent's rows, then look
        // rows up by id.
        [Fact]
        public void LookupsByIdFindRowsOfAnyParentAfterAListOfAnotherParent()
        {
            TestDatabase.Open();
            long part = AddPart("R 1", 1, 0), other = AddPart("R 2", 1, 0);
            long attachment = MasterRepository.AttachmentRepository.AddAttachment(part, "Datasheet", "/tmp/r1.pdf");
            // Each pair lists rows of another parent and then looks one up by id, so a lookup
            // limited to the last listed parent would fail.
            MasterRepository.AttachmentRepository.GetAttachmentsByParentId(other);
            Assert.Equal("Datasheet", MasterRepository.AttachmentRepository.GetAttachmentById(attachment).Title);
            long price = MasterRepository.PriceRepository.AddPrice(1, "Default", part, 1, "", "", 0, false);
            MasterRepository.PriceRepository.GetDefaultPriceByComponent(other);
            Assert.Equal(part, MasterRepository.PriceRepository.GetPriceById(price).ComponentId);
            long note = MasterRepository.NoteRepository.AddNote(part, "reel", "");
            MasterRepository.NoteRepository.GetNoteCountByParentId(other);
            Assert.Equal("reel", MasterRepository.NoteRepository.GetNoteById(note).Title);
            MasterRepository.SubCategoryRepository.GetSubCategoriesByParentId(2);
            // Subcategory 1 is seeded under category 1, yet it must be found right after category
            // 2's list was read.
            Assert.Equal("Carbon film", MasterRepository.SubCategoryRepository.GetSubCategoryById(1).Title);
            long shelf = MasterRepository.LocationRepository.AddLocation("Shelf", false);
            MasterRepository.LocationRepository.GetLocationsByParentId(shelf);
            Assert.Equal("Shelf", MasterRepository.LocationRepository.GetLocationById(shelf).Title);
            Assert.False((bool)MasterRepository.LocationRepository.GetItemRowById(shelf)["CanDelete"]);
        }

        [Fact]
        public void InitializeRefusesAFileThatIsNoDatabaseAndKeepsTheOpenOne()
        {
            TestDatabase.Open();
            long kept = AddPart("kept", 1, 0);
            string path = Path.Combine(TestDatabase.NewFolder(), "notes.txt");
            File.WriteAllText(path, "A shopping list, not a WinHeist database.");
            // Initialize reports false for a plain text file and keeps the database that was open
            // before the call.
            Assert.False(MasterRepository.Initialize(path));

            // Adding after the refused call shows that writes still reach the kept database, next
            // to the part stored before it.
            long added = AddPart("added", 1, 0);
            Assert.Equal(new[] { "added", "kept" }, Titles(MasterRepository.ComponentRepository.GetAllRecords()));
            Assert.Equal("kept", MasterRepository.ComponentRepository.GetComponentById(kept).Title);
        }
    }
}
