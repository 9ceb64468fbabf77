using System.Data;

namespace WinHeist.Model
{
    /// <summary>
    /// A component's price at one supplier. ParentId 1 marks the preferred price; PartNumber holds
    /// the field that Helper.BuildPartNumberField makes.
    /// </summary>
    public class Price : DBObject
    {
        public long ComponentId { get; set; }
        public long SupplierId { get; set; }
        public string PartNumber { get; set; }
        public decimal Cost { get; set; }

        public Price(DataRow row)
            : base(row)
        {
            ComponentId = long.Parse(row["ComponentId"].ToString());
            SupplierId = long.Parse(row["SupplierId"].ToString());
            PartNumber = row["PartNumber"].ToString();
            Cost = row["Cost"] == System.DBNull.Value ? 0 : System.Convert.ToDecimal(row["Cost"]);
        }
    }
}
