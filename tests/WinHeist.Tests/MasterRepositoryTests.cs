using System.Linq;
using System.Data;
using WinHeist.DBAccess;
using Xunit;

namespace WinHeist.Tests
{
    public class MasterRepositoryTests
    {
        [Fact]
        public void NewDatabaseIsSeededFromTheConfigFile()
        {
            TestDatabase.Open();
            Assert.Equal("Default", MasterRepository.SupplierRepository.GetSupplierById(1).Title);
            Assert.Equal("Resistor", MasterRepository.CategoryRepository.GetCategoryById(1).Title);
            Assert.Contains("Carbon film", MasterRepository.SubCategoryRepository.GetSubCategoriesByParentId(1).Cast<DataRowView>().Select(r => r["Title"].ToString()));
            Assert.Single(MasterRepository.LocationRepository.GetAllRecords());
        }
    }
}
