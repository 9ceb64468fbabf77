/*
 * Tests the options object that the options dialog's property grid edits: its setters write
 * through to RegisterAccess, and a new instance reads the stored values back. After a write, a
 * fresh ConfigurationOptions is built to prove the value came from storage, and Dispose puts back
 * the four settings a test may change. The backup and price-area tests open a database or a
 * component editor to see the settings take effect.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using WinHeist.Forms;
using WinHeist.Utils;
using Xunit;

namespace WinHeist.Tests
{
    /// <summary>
    /// The options' rules as the options dialog's property grid meets them, and the settings they
    /// store. Each test leaves the defaults behind for the next.
    /// </summary>
    public class OptionsTests : IDisposable
    {
        private readonly ConfigurationOptions _options = new ConfigurationOptions();

        public OptionsTests()
        {
            // Called for every test, because xUnit builds a new instance each time.
            RegisterAccess.ConfigureRegistry();
        }

        public void Dispose()
        {
            RegisterAccess.NameGenFormat = "{Cat}{Sub}{PVal}";
            RegisterAccess.MaxBackups = "10";
            RegisterAccess.ShowNameColumn = true;
            RegisterAccess.UsePricing = true;
        }

        [Theory]
        [InlineData("{Cat}-{PVal}")]
        [InlineData("{Cat}{Sub}{Val}")]
        [InlineData("x{Cat}{Sub}{PVal}")]
        public void NameFormatWithoutTheThreeTagsIsRefusedAndTheOldOneKept(string format)
        {
            // "{Cat}-{PVal}" lacks {Sub}, "{Cat}{Sub}{Val}" has {Val} in place of {PVal}, and
            // "x{Cat}{Sub}{PVal}" has all three tags but is refused for its extra character; each
            // throws and the stored format stays.
            Assert.Throws<InvalidExpressionException>(() => _options.NameGenerationFormat = format);
            Assert.Equal("{Cat}{Sub}{PVal}", RegisterAccess.NameGenFormat);
        }

        [Fact]
        public void NameFormatInAnotherOrderIsTaken()
        {
            _options.NameGenerationFormat = "{PVal}{Cat}{Sub}";
            Assert.Equal("{PVal}{Cat}{Sub}", RegisterAccess.NameGenFormat);
        }

        /// <summary>
        /// The setter takes an int, so the grid's int converter is what refuses a non-number,
        /// before the setter runs; the stored count stays.
        /// </summary>
        [Fact]
        public void BackupCountTakesOnlyANumber()
        {
            PropertyDescriptor pd = TypeDescriptor.GetProperties(_options)["MaxBackups"];
            Assert.ThrowsAny<Exception>(() => pd.Converter.ConvertFromString("ten"));
            Assert.Equal("10", RegisterAccess.MaxBackups);
            // SetValue goes through the descriptor as the grid does, and the int 25 is stored as
            // the string "25".
            pd.SetValue(_options, pd.Converter.ConvertFromString("25"));
            Assert.Equal("25", RegisterAccess.MaxBackups);
            Assert.Equal(25, new ConfigurationOptions().MaxBackups);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void NameColumnAndPricingRoundTripThroughTheRegistry(bool value)
        {
            _options.ShowNameColumn = value;
            _options.UsePricing = value;
            // A fresh instance reads both flags back, and running once with false and once with
            // true keeps a default value from passing on its own.
            ConfigurationOptions reread = new ConfigurationOptions();
            Assert.Equal(value, reread.ShowNameColumn);
            Assert.Equal(value, reread.UsePricing);
        }

        [Fact]
        public void BackupsGoIntoTheBackupFolderWhenOneIsSet()
        {
            string path = TestDatabase.Open();
            RegisterAccess.DBPath = path;
            string folder = TestDatabase.NewFolder();
            _options.BackupPathName = folder;
            AttachmentNoteTests.AnswerOk(Utils.FileAccess.CreateBackup);
            AttachmentNoteTests.AnswerOk(Utils.FileAccess.CreateBackup);
            _options.BackupPathName = string.Empty;
            AttachmentNoteTests.AnswerOk(Utils.FileAccess.CreateBackup);

            // The two backups made with the folder set are numbered 0 and 1 there; the third, made
            // with the folder cleared, lands beside the database file as winheist_0.bck.
            Assert.Equal(new[] { "winheist_0.bck", "winheist_1.bck" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f));
            Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(path), "winheist_0.bck")));
        }

        [Fact]
        public void PriceAreaCollapsesOnceAndExpandsOnce()
        {
            TestDatabase.Open();
            using (ComponentInputForm form = new ComponentInputForm())
            {
                int height = form.Height;
                RegisterAccess.UsePricing = false;
                form.CurrentComponentId = 0;
                form.CurrentComponentId = 0;
                // Two assignments with pricing off shrink the form by 90 only once, not 180, and
                // two with pricing on bring it back to exactly the first height.
                Assert.Equal(height - 90, form.Height);
                RegisterAccess.UsePricing = true;
                form.CurrentComponentId = 0;
                form.CurrentComponentId = 0;
                Assert.Equal(height, form.Height);
            }
        }
    }
}
