/*
 * Holds one component record with its category, subcategory and location ids, counts and display
 * strings, built from explicit values or from a DataRow whose numeric and flag columns are parsed
 * from text.
 */
using System;
using System.Data;


namespace WinHeist.Model
{
    public class Component : DBObject
    {
        public String Description { get; set; }
        public long CategoryId { get; set; }
        public long SubCategoryId { get; set; }
        public long LocationId { get; set; }
        public String PrimaryValue { get; set; }
        public int Count { get; set; }
        public int CountAlert { get; set; }
        public bool MarkForDelete { get; set; }

        public int AttachmentCount { get; set; }

        public String CategoryStr { get; set; }
        public String SubcategoryStr { get; set; }
        public String LocationStr { get; set; }

        public Boolean IsAlert { get; set; }
        public String AlertMsg { get; set; }

        /// <summary>
        /// The argument order puts pvalue before locId, unlike the property order. A new component
        /// starts unmarked for deletion with zero attachments.
        /// </summary>
        public Component(long pid, String title, String desc, long catid, long subcatid, String pvalue,
            long locId, int cnt, int cntalert)
            : base(pid, title)
        {
            this.Description = desc;
            this.CategoryId = catid;
            this.LocationId = locId;
            this.SubCategoryId = subcatid;
            this.PrimaryValue = pvalue;
            this.Count = cnt;
            this.CountAlert = cntalert;
            this.MarkForDelete = false;
            this.AttachmentCount = 0;
        }

        /// <summary>
        /// Columns are read by name, so a missing column throws. A NULL or non-numeric value makes
        /// Parse throw FormatException. LocationStr, IsAlert and AlertMsg are not read here.
        /// </summary>
        public Component(DataRow row) : base(row)
        {
            this.Description = row["Description"].ToString();
            this.CategoryId = long.Parse(row["CategoryId"].ToString());
            this.SubCategoryId = long.Parse(row["SubCategoryId"].ToString());
            this.LocationId = long.Parse(row["LocationId"].ToString());
            this.PrimaryValue = row["PrimaryValue"].ToString();
            this.Count = int.Parse(row["Count"].ToString());
            this.CountAlert = int.Parse(row["CountAlert"].ToString());
            // bool.Parse accepts only True or False in any case, so a numeric flag such as 0 or 1
            // throws.
            this.MarkForDelete = bool.Parse(row["MarkForDelete"].ToString());
            this.CategoryStr = row["CategoryStr"].ToString();
            this.SubcategoryStr = row["SubcategoryStr"].ToString();
            this.AttachmentCount = int.Parse(row["AttachmentCount"].ToString());
        }
    }
}
