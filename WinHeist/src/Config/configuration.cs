using System.Xml.Serialization;

namespace WinHeist.Config
{
    /// <summary>
    /// The content of WinHeistConfig.xml: the part categories with their subcategories and the
    /// suppliers that a new database starts with.
    /// </summary>
    public class configuration
    {
        public categoryAdd[] Category { get; set; }
        public supplierAdd[] Suppliers { get; set; }
    }

    public class categoryAdd
    {
        [XmlAttribute("title")]
        public string Title { get; set; }

        [XmlElement("subcategory")]
        public string[] SubCategories { get; set; }
    }

    public class supplierAdd
    {
        [XmlAttribute("title")]
        public string Title { get; set; }

        [XmlAttribute("address")]
        public string Address { get; set; }

        [XmlAttribute("phone")]
        public string Phone { get; set; }

        [XmlAttribute("url")]
        public string Url { get; set; }
    }
}
