/*
 * Keeps the program's settings as string values under one per-user registry key, read and written
 * one value at a time. Each property reads through GetValue, then GetString or GetBool, and writes
 * through SetRegistryValue, which turns any value into text. A missing key or value reads as an
 * empty string or false. ConfigureRegistry fills in only the names that are absent, so running it
 * again leaves stored choices alone.
 */
using System;
using Microsoft.Win32;

namespace WinHeist.Utils
{
    /// <summary>
    /// The program's settings, kept in the current user's registry under Software\WinHeist.
    /// </summary>
    public static class RegisterAccess
    {
        /// <summary>
        /// Relative to HKEY_CURRENT_USER. CreateSubKey makes the key on the first write, and
        /// OpenSubKey gives null until then.
        /// </summary>
        private const string KeyPath = @"Software\WinHeist";

        public static string DBPath
        {
            get { return GetString("DBPath"); }
            set { SetRegistryValue("DBPath", value); }
        }

        /// <summary>
        /// Kept as text, default "10". Any parsing into a number happens in the caller.
        /// </summary>
        public static string MaxBackups
        {
            get { return GetString("MaxBackups"); }
            set { SetRegistryValue("MaxBackups", value); }
        }

        public static string BackupPath
        {
            get { return GetString("BackupPath"); }
            set { SetRegistryValue("BackupPath", value); }
        }

        public static string NameGenFormat
        {
            get { return GetString("NameGenFormat"); }
            set { SetRegistryValue("NameGenFormat", value); }
        }

        /// <summary>
        /// The program version that last opened a database; MasterRepository runs the upgrade
        /// steps when it differs from the running version.
        /// </summary>
        public static string UpdateVersion
        {
            get { return GetString("UpdateVersion"); }
        }

        /// <summary>
        /// Stored as "True" or "False", which is what bool.ToString produces in SetRegistryValue,
        /// and GetBool parses it back.
        /// </summary>
        public static bool HasBeenConfigured
        {
            get { return GetBool("HasBeenConfigured"); }
            set { SetRegistryValue("HasBeenConfigured", value); }
        }

        public static bool ShowNameColumn
        {
            get { return GetBool("ShowNameColumn"); }
            set { SetRegistryValue("ShowNameColumn", value); }
        }

        public static bool TooltipHelpActive
        {
            get { return GetBool("TooltipHelpActive"); }
            set { SetRegistryValue("TooltipHelpActive", value); }
        }

        public static bool AutoGenerateName
        {
            get { return GetBool("AutoGenerateName"); }
            set { SetRegistryValue("AutoGenerateName", value); }
        }

        public static bool UsePricing
        {
            get { return GetBool("UsePricing"); }
            set { SetRegistryValue("UsePricing", value); }
        }

        /// <summary>
        /// Writes the default of each setting that the registry does not hold yet.
        /// </summary>
        public static void ConfigureRegistry()
        {
            // Because SetDefault skips names already present, a stored True here survives every
            // later call.
            SetDefault("HasBeenConfigured", false);
            SetDefault("DBPath", string.Empty);
            SetDefault("UpdateVersion", string.Empty);
            SetDefault("NameGenFormat", "{Cat}{Sub}{PVal}");
            SetDefault("AutoGenerateName", true);
            SetDefault("UsePricing", true);
            SetDefault("TooltipHelpActive", true);
            SetDefault("ShowNameColumn", true);
            SetDefault("MaxBackups", "10");
            SetDefault("BackupPath", string.Empty);
        }

        /// <summary>
        /// value must not be null, because ToString is called on it. Every type is stored as a
        /// string value, so a bool true becomes "True".
        /// </summary>
        public static void SetRegistryValue(string name, object value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue(name, value.ToString());
            }
        }

        private static void SetDefault(string name, object value)
        {
            // Only an absent value counts as unset. A stored empty string, such as DBPath's
            // default, is not null and is never replaced.
            if (GetValue(name) == null)
                SetRegistryValue(name, value);
        }

        private static object GetValue(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                // A key that has never been written answers the same as a missing value.
                return key == null ? null : key.GetValue(name);
            }
        }

        private static string GetString(string name)
        {
            object value = GetValue(name);
            return value == null ? string.Empty : value.ToString();
        }

        private static bool GetBool(string name)
        {
            bool result;
            // Missing or unparsable text gives false. For example, "True" gives true, while "" or
            // "yes" gives false, because TryParse fails and the && stops.
            return bool.TryParse(GetString(name), out result) && result;
        }
    }
}
