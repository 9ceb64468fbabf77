using System;
using System.IO;
using WinHeist.Config;
using WinHeist.DBAccess;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WinHeist.Tests
{
    /// <summary>
    /// Opens a fresh WinHeist database in a folder of its own, seeded from the shipped
    /// WinHeistConfig.xml as the program's first start does.
    /// </summary>
    public static class TestDatabase
    {
        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "winheist-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string Open()
        {
            string appData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Winheist");
            Directory.CreateDirectory(appData);
            string config = Path.Combine(appData, "WinHeistConfig.xml");
            if (!File.Exists(config))
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WinHeistConfig.xml"), config);
            ConfigAccess.Initialize();
            string path = Path.Combine(NewFolder(), "test.db");
            Assert.True(MasterRepository.Initialize(path));
            return path;
        }
    }
}
