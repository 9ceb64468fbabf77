namespace WinHeist.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The program's strings and images, read from Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("WinHeist.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string CommittedMsg { get { return ResourceManager.GetString("CommittedMsg", Culture); } }
        internal static string CommitWarning { get { return ResourceManager.GetString("CommitWarning", Culture); } }
        internal static string DeleteWarning { get { return ResourceManager.GetString("DeleteWarning", Culture); } }
        internal static string DeserializeError { get { return ResourceManager.GetString("DeserializeError", Culture); } }
        internal static string ErrorMsg { get { return ResourceManager.GetString("ErrorMsg", Culture); } }
        internal static string InformationMsg { get { return ResourceManager.GetString("InformationMsg", Culture); } }
        internal static string InputRequestMsg { get { return ResourceManager.GetString("InputRequestMsg", Culture); } }
        internal static string NoOrderError { get { return ResourceManager.GetString("NoOrderError", Culture); } }
        internal static string NoOrderItemMsg { get { return ResourceManager.GetString("NoOrderItemMsg", Culture); } }
        internal static string NoPriceConfigured { get { return ResourceManager.GetString("NoPriceConfigured", Culture); } }
        internal static string QuestionMsg { get { return ResourceManager.GetString("QuestionMsg", Culture); } }
        internal static string ValueMissingError { get { return ResourceManager.GetString("ValueMissingError", Culture); } }

        internal static Bitmap AddFeature { get { return (Bitmap)ResourceManager.GetObject("AddFeature", Culture); } }
        internal static Bitmap AddFeature1 { get { return (Bitmap)ResourceManager.GetObject("AddFeature1", Culture); } }
        internal static Bitmap AlarmWarning { get { return (Bitmap)ResourceManager.GetObject("AlarmWarning", Culture); } }
        internal static Bitmap Blank { get { return (Bitmap)ResourceManager.GetObject("Blank", Culture); } }
        internal static Bitmap Cap { get { return (Bitmap)ResourceManager.GetObject("Cap", Culture); } }
        internal static Bitmap Capacitor { get { return (Bitmap)ResourceManager.GetObject("Capacitor", Culture); } }
        internal static Bitmap Check { get { return (Bitmap)ResourceManager.GetObject("Check", Culture); } }
        internal static Bitmap ClearSmall { get { return (Bitmap)ResourceManager.GetObject("ClearSmall", Culture); } }
        internal static Bitmap Delete { get { return (Bitmap)ResourceManager.GetObject("Delete", Culture); } }
        internal static Bitmap DocDelete { get { return (Bitmap)ResourceManager.GetObject("DocDelete", Culture); } }
        internal static Bitmap EditDoc { get { return (Bitmap)ResourceManager.GetObject("EditDoc", Culture); } }
        internal static Bitmap Home { get { return (Bitmap)ResourceManager.GetObject("Home", Culture); } }
        internal static Bitmap loading { get { return (Bitmap)ResourceManager.GetObject("loading", Culture); } }
        internal static Bitmap Lookup { get { return (Bitmap)ResourceManager.GetObject("Lookup", Culture); } }
        internal static Bitmap Lookup1 { get { return (Bitmap)ResourceManager.GetObject("Lookup1", Culture); } }
        internal static Bitmap NameHide { get { return (Bitmap)ResourceManager.GetObject("NameHide", Culture); } }
        internal static Bitmap NewObject { get { return (Bitmap)ResourceManager.GetObject("NewObject", Culture); } }
        internal static Bitmap Note { get { return (Bitmap)ResourceManager.GetObject("Note", Culture); } }
        internal static Bitmap Options { get { return (Bitmap)ResourceManager.GetObject("Options", Culture); } }
        internal static Bitmap Pencil { get { return (Bitmap)ResourceManager.GetObject("Pencil", Culture); } }
        internal static Bitmap RemoveItem { get { return (Bitmap)ResourceManager.GetObject("RemoveItem", Culture); } }
        internal static Bitmap Resistor { get { return (Bitmap)ResourceManager.GetObject("Resistor", Culture); } }
        internal static Bitmap SplitButtonDropArrow { get { return (Bitmap)ResourceManager.GetObject("SplitButtonDropArrow", Culture); } }
        internal static Bitmap Tools { get { return (Bitmap)ResourceManager.GetObject("Tools", Culture); } }
        internal static Bitmap ViewDoc { get { return (Bitmap)ResourceManager.GetObject("ViewDoc", Culture); } }
    }
}
