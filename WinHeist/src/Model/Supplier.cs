using System.Data;

namespace WinHeist.Model
{
    /// <summary>
    /// Supplier record that adds contact details to the id and title passed to the base
    /// constructor.
    /// </summary>
    public class Supplier : DBObject
    {
        /// <summary>Gets or sets the address.</summary>
        /// <value>The address.</value>
        public string Address
        {
            set;
            get;
        }
        /// <summary>Gets or sets the phone.</summary>
        /// <value>The phone.</value>
        public string Phone
        {
            set;
            get;
        }
        /// <summary>Gets or sets the web address.</summary>
        /// <value>The web address.</value>
        public string WebAddress
        {
            set;
            get;
        }
        
        /// <summary>Initializes a new instance of the <see cref="Supplier"/> class.</summary>
        /// <param name="pid">The pid.</param>
        /// <param name="title">The title.</param>
        /// <param name="addr">The addr.</param>
        /// <param name="ph">The ph.</param>
        /// <param name="webAddr">The web addr.</param>
        public Supplier(long pid, string title, string addr, string ph, string webAddr) : base(pid, title)
        {
            Address = addr;
            Phone = ph;
            WebAddress = webAddr;
        }

        /// <summary>Initializes a new instance of the <see cref="Supplier"/> class.</summary>
        /// <param name="row">The row.</param>
        public Supplier(DataRow row) : base(row)
        {
            // Reads the Address, Phone and URL columns, with WebAddress taken from URL. A DBNull
            // field becomes an empty string, and a missing column makes the indexer throw.
            Address = row["Address"].ToString();
            Phone = row["Phone"].ToString();
            WebAddress = row["URL"].ToString();
        }
    }
}
