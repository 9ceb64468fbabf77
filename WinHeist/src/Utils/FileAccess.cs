using System.Text;
using System.IO;
using WinHeist.Properties;
using System.Windows.Forms;

namespace WinHeist.Utils
{
    /// <summary>
    /// Static helper that copies the database file into numbered backup slots in the backup
    /// folder of the options, or beside it.
    /// </summary>
    public static class FileAccess
    {
        public static void CreateBackup()
        {
            bool doesNotExistYet = false;
            int index = 0;
            string dbFilePath = RegisterAccess.DBPath;
            int maxBackups = int.Parse(RegisterAccess.MaxBackups);
            string backupFilePath = string.Empty;
            // If the database file is missing, no backup is made and no alert is shown.
            if (File.Exists(dbFilePath))
            {
                // The backup folder of the options; without one, the backups lie beside the database.
                string backupDir = RegisterAccess.BackupPath.Length > 0 ? RegisterAccess.BackupPath : Path.GetDirectoryName(dbFilePath);
                // Tries slots 0 upward and stops at the first missing file; the do-while always
                // checks slot 0, even when maxBackups is zero or less.
                do
                {
                    backupFilePath = backupDir + "\\winheist_" + index + ".bck";
                    if (!File.Exists(backupFilePath))
                    {
                        doesNotExistYet = true;
                    }
                }
                while (!doesNotExistYet && ++index < maxBackups);
                if (doesNotExistYet)
                {
                    File.Copy(dbFilePath, backupFilePath);
                    Helper.Alert(Properties.Resources.ResourceManager.GetString("BackupSuccess", System.Globalization.CultureInfo.CurrentUICulture));
                }
                else
                {
                    Helper.Alert(Properties.Resources.ResourceManager.GetString("BackupFailed", System.Globalization.CultureInfo.CurrentUICulture));
                }
            }
        }
    }
}
