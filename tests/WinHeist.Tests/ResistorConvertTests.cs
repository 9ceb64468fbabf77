using WinHeist.Utils;
using Xunit;

namespace WinHeist.Tests
{
    public class ResistorConvertTests
    {
        [Fact]
        public void KiloOhmValueGivesDigitsMultiplierAndTolerance()
        {
            ResistorBand rb = ResistorConvert.ConvertResistorValueToBand("4.7K", "5");
            Assert.Equal(new[] { 4, 7, 2, 10 }, rb.BandIndexes.ToArray());
            Assert.Equal(string.Empty, rb.Error);
        }
    }
}
