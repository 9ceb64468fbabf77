/*
 * Holds the configuration in static state. Deserialize reads an XML file in a Winheist folder
 * under the user's application data directory into a configuration object. The two properties read
 * and replace its category and supplier arrays, and Serialize writes the object back to the same
 * file. The properties dereference the loaded object, so they throw if used before any Deserialize
 * call.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using WinHeist.Utils;

namespace WinHeist.Config
{
    public static class ConfigAccess
    {
        private static bool isInitialized = false;
        /// <summary>
        /// Ends with a backslash so the file name can be appended directly.
        /// </summary>
        private static string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Winheist\\";
        private static string FileName = "WinHeistConfig.xml";
        private static configuration config = null;
        private static TextReader reader = null;
        private static XmlSerializer serializer = null;
        private static TextWriter writer = null;

        public static categoryAdd[] CategoryItems
        {
            get { return config.Category; }
            set { config.Category = value; }
        }
        public static supplierAdd[] SupplierItems
        {
            get { return config.Suppliers; }
            set { config.Suppliers = value; }
        }
        /// <summary>
        /// Description of Deserialize and initialisation of config data
        /// </summary>
        /// <returns>bool</returns>
        public static bool Initialize()
        {
            // Because && short-circuits, a call after a successful load skips reading and returns
            // false.
            return ((!isInitialized) && Deserialize());
        }

        public static bool Deserialize()
        {
            bool success = true;
            try
            {
                // If reading fails below, config stays this empty object rather than null.
                config = new configuration();
                reader = new StreamReader(path + FileName);

                serializer = new XmlSerializer(typeof(configuration));
                config = (configuration)serializer.Deserialize(reader);

                reader.Close();
                isInitialized = true;
            }
            catch (Exception e)
            {
                if (reader != null)
                    reader.Close();
                Helper.Alert(Properties.Resources.DeserializeError + e.Message);
                success = false;
            }
            return success;
        }
        public static void Serialize()
        {
            serializer = new XmlSerializer(typeof(configuration));
            writer = new StreamWriter(path + FileName);
            serializer.Serialize(writer, config);
            writer.Close();
        }
    }
}
