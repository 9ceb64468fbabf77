using WinHeist.DBAccess;
using Xunit;

namespace WinHeist.Tests
{
    public class ReopenTmp
    {
        [Fact]
        public void ComponentWithoutSubcategoryOrLocationComesBackAfterReopen()
        {
            string path = TestDatabase.Open();
            long id = MasterRepository.ComponentRepository.AddComponent(0, "C1", "cap", 2, "Capacitor", 0, "", 0, "", "100n", 5, 1);
            Assert.True(MasterRepository.Initialize(path));
            var c = MasterRepository.ComponentRepository.GetComponentById(id);
            Assert.Equal("Capacitor", c.CategoryStr);
            Assert.Equal(string.Empty, c.SubcategoryStr);
            Assert.Single(MasterRepository.ComponentRepository.GetAllRecords());
            MasterRepository.ComponentRepository.UpdateComponentAttachmentCount(id, 2);
        }
    }
}
