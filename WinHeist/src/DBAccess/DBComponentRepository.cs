/*
 * Stores components in the SQLite Component table and mirrors every write into the in-memory
 * _masterTable from DBRepositoryBase, SQL first and in-memory row second. The table is filled by a
 * joined query that adds the category, subcategory and location titles and a per-component
 * attachment count. These columns exist only in memory, so the add and update paths must supply
 * them themselves. Reads come from the in-memory table through AuxView, DefaultView or Select.
 */
using System;
using System.Data;
using System.Data.SQLite;

using WinHeist.Model;
using WinHeist.Utils;

namespace WinHeist.DBAccess
{
    public class DBComponentRepository : DBRepositoryBase
    {
        #region Public Constructors

        public DBComponentRepository(string tableName, bool requireInit) : base(tableName, requireInit)
        {
        }

        #endregion Public Constructors

        #region Public Methods

        public long AddComponent(long pid, string title, string desc, long catid, string catstr, long subcatid, string subcatstr,
            long locId, string locStr, string pval, int cnt, int cntalert)
        {
            string normalTitle = Helper.NormalizeQuotes(title);
            string descQ = Helper.NormalizeQuotes(desc);
            DateTime cdt = DateTime.Now;

            // Numeric ids and counts go in unquoted and text goes in single quotes. MarkForDelete
            // starts at 0, while CanDelete and IsActive take the table defaults.
            string insertQry = "INSERT INTO " + _masterTable.TableName + " (ParentId, Title, CreateDate, Description, CategoryId, SubCategoryId, LocationId, PrimaryValue, Count, CountAlert, MarkForDelete) VALUES (" + 
            "" + pid.ToString() + ", " +
            "'" + normalTitle + "', " +
            "'" + cdt.ToString("yyyy-MM-dd") + "', " +
            "'" + descQ + "', " +
            "" + catid + ", " +
            "" + subcatid + ", " +
            "" + locId + ", " + 
            "'" + EscapeSqlText(pval) + "', " + 
            "" + cnt + ", " +
            "" + cntalert + ", " + 
            "0" + ")";
            
            long id = MasterRepository.ExecuteNonQuery(insertQry);
            // Here the category, subcategory and location titles come from the caller, unlike
            // UpdateComponent, which looks them up; AttachmentCount starts at 0.
            AddComponentInMemoryRecord(id, pid, title, cdt, desc, catid, catstr, subcatid, subcatstr, locId, locStr, pval, cnt, cntalert);
            return id;
        }

        public Component GetComponentById(long oid)
        {
            Component t = null;
            // DataView.Find searches the sort key, so the sort is set first. This replaces any
            // sort on the shared AuxView, and rows hidden by its current RowFilter are not found.
            AuxView.Sort = "ObjectId";
            int i = AuxView.Find(oid);
            if (i >= 0)
            {
                t = new Component(AuxView[i].Row);
            }
            return t;
        }

        /// <summary>
        /// The first component with this title, or null.
        /// </summary>
        public Component GetComponentByName(string name)
        {
            // Apostrophes are doubled because Select expressions quote strings the same way SQL
            // does.
            DataRow[] rows = _masterTable.Select("Title = '" + EscapeSqlText(name) + "'");
            return rows.Length > 0 ? new Component(rows[0]) : null;
        }

        public void UpdateComponent(Component c)
        {
            // Passes no display titles; the overload below resolves them from the ids.
            UpdateComponent(c.ObjectId, c.ParentId, c.Title, c.Description, c.CategoryId, c.SubCategoryId, c.LocationId, c.PrimaryValue, c.Count, c.CountAlert);
        }

        public DataView GetAllAlarmed()
        {
            // Filters the shared DefaultView, replacing its filter for every user of it. For
            // example, Count 2 with CountAlert 3 is listed, and so is a row left at the defaults 0
            // and 0.
            _masterTable.DefaultView.RowFilter = "Count <= CountAlert";
            return _masterTable.DefaultView;
        }

        public void UpdateComponent(long id, long pid, string title, string desc, long catid, long subcatid, long locId, string pvalue, int cnt, int cntalert)
        {
            string catstr = string.Empty;
            string subcatstr = string.Empty;
            string locstr = string.Empty;
            
            string normalTitle = Helper.NormalizeQuotes(title);
            string descQ = Helper.NormalizeQuotes(desc);


            string updtQry = "UPDATE " + _masterTable.TableName + 
            " SET " +
            "ParentId=" + pid.ToString() + ", " +
            "Title='" + normalTitle + "', " +
            "Description='" + descQ + "', " + 
            "CategoryId=" + catid.ToString() + ", " + 
            "SubCategoryId=" + subcatid.ToString() + ", " + 
            "LocationId=" + locId.ToString() + ", " + 
            "PrimaryValue='" + EscapeSqlText(pvalue) + "', " +
            "Count=" + cnt.ToString() + ", " + 
            "CountAlert=" + cntalert.ToString() + 
            " WHERE ObjectId=" + id.ToString();

            // These titles feed the in-memory display columns that the fill query's joins would
            // provide; an id with no match leaves the empty string.
            Category catObj = MasterRepository.CategoryRepository.GetCategoryById(catid);
            if (catObj != null)
            {
                catstr = catObj.Title;
            }
            SubCategory subcatObj = MasterRepository.SubCategoryRepository.GetSubCategoryById(subcatid);
            if (subcatObj != null)
            {
                subcatstr = subcatObj.Title;
            }
            Location locObj = MasterRepository.LocationRepository.GetLocationById(locId);
            if(locObj != null)
            {
                locstr = locObj.Title;
            }

            // The database is written first, then memory; CreateDate and AttachmentCount are left
            // untouched.
            MasterRepository.ExecuteNonQuery(updtQry);
            UpdateComponentInMemoryRecord(id, pid, title, desc, catid, catstr, subcatid, subcatstr, locId, locstr, pvalue, cnt, cntalert);
        }

        public void UpdateComponentAttachmentCount(long oid, int cnt)
        {
            // Only the in-memory row changes; the table has no such column, and the fill query
            // recounts it from Attachment.
            UpdateComponentAttachmentCountInMemoryRecord(oid, cnt);
        }

        #endregion Public Methods

        #region Private Methods

        private static string EscapeSqlText(string s)
        {
            // Doubles apostrophes for single-quoted literals; null passes through and concatenates
            // as empty text.
            return s == null ? null : s.Replace("'", "''");
        }

        private void AddComponentInMemoryRecord(long id, long pid, string title, DateTime cdate, string desc, long catid, 
            string catstr, long subcatid, string subcatstr, long locId, string locStr, string pval, int cnt, int cntalert)
        {
            DataRow dr = _masterTable.NewRow();
            dr["ObjectId"] = id;
            dr["ParentId"] = pid;
            dr["Title"] = title;
            dr["CreateDate"] = cdate;
            dr["CanDelete"] = true;
            dr["IsActive"] = true;
            dr["Description"] = desc;
            dr["CategoryId"] = catid;
            dr["CategoryStr"] = catstr;
            dr["SubCategoryId"] = subcatid;
            dr["SubCategoryStr"] = subcatstr;
            dr["LocationId"] = locId;
            dr["LocationStr"] = locStr;
            dr["PrimaryValue"] = pval;
            dr["Count"] = cnt;
            dr["CountAlert"] = cntalert;
            dr["MarkForDelete"] = false;
            dr["AttachmentCount"] = 0;
            _masterTable.Rows.Add(dr);
        }

        private void UpdateComponentInMemoryRecord(long id, long pid, string title, string desc, long catid, string catstr, 
            long subcatid, string subcatstr, long locId, string locStr, string pval, int cnt, int cntalert)
        {
            DataRow dr = GetItemRowById(id);
            if (dr != null)
            {
                dr["ParentId"] = pid;
                dr["Title"] = title;
                // Each update resets CanDelete and IsActive to true and MarkForDelete to false in
                // memory, though the SQL leaves those columns alone.
                dr["CanDelete"] = true;
                dr["IsActive"] = true;
                dr["Description"] = desc;
                dr["CategoryId"] = catid;
                dr["CategoryStr"] = catstr;
                dr["SubCategoryId"] = subcatid;
                dr["SubCategoryStr"] = subcatstr;
                dr["LocationId"] = locId;
                dr["LocationStr"] = locStr;
                dr["PrimaryValue"] = pval;
                dr["Count"] = cnt;
                dr["CountAlert"] = cntalert;
                dr["MarkForDelete"] = false;
                // Commits every pending change in the table, including rows added since the last
                // commit.
                _masterTable.AcceptChanges();
            }
        }

        private void UpdateComponentAttachmentCountInMemoryRecord(long id, int acnt)
        {
            DataRow dr = GetItemRowById(id);
            if (dr != null)
            {
                dr["AttachmentCount"] = acnt;
                _masterTable.AcceptChanges();
            }
        }

        #endregion Private Methods

        #region Public Virtual Methods

        public override string GetFillSQLString()
        {
            // The LEFT JOINs keep components whose category, subcategory or location id has no
            // match, such as the default 0, with a null title. The subquery counts the Attachment
            // rows whose ParentId is the component's ObjectId.
            return "SELECT Com.*, Cat.[Title] as CategoryStr, Sct.[Title] as SubCategoryStr, Loc.[Title] as LocationStr, (SELECT COUNT(*) FROM Attachment WHERE ParentId = Com.ObjectID) as AttachmentCount " +
            " FROM Component AS Com " +
            " LEFT JOIN Category AS Cat ON Com.[CategoryId] = Cat.ObjectId " +
            " LEFT JOIN Subcategory AS Sct ON Com.[SubCategoryId] = Sct.ObjectId"+
            " LEFT JOIN LOCATION AS Loc ON Com.[LocationId] = Loc.ObjectId";
        }

        public override string GetTableCreateSQL()
        {
            // Holds only stored columns; CategoryStr, SubCategoryStr, LocationStr and
            // AttachmentCount come from the fill query.
            return "CREATE TABLE [Component] ([ObjectId] INTEGER PRIMARY KEY NOT NULL,[ParentId] INTEGER DEFAULT 0 NOT NULL,[Title] NVARCHAR(255) DEFAULT 'NA' NOT NULL,[CreateDate] DATE DEFAULT CURRENT_DATE NOT NULL,[CanDelete] BOOLEAN DEFAULT 1 NOT NULL,[IsActive] BOOLEAN DEFAULT 1 NOT NULL,[Description] nvarchar(1024) Default 'None' NOT NULL,[CategoryId] INTEGER DEFAULT 0 NOT NULL,[SubCategoryId] INTEGER DEFAULT 0 NOT NULL,[LocationId] INTEGER DEFAULT 0 NOT NULL,[PrimaryValue] nvarchar(40) Default 'None' NOT NULL,[Count] integer Default 0 NOT NULL,[CountAlert] integer Default 0 NOT NULL,[MarkForDelete] boolean Default 0 NOT NULL);";
        }

        #endregion Public Virtual Methods
    }
}
