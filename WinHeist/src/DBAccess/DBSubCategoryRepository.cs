/*
 * Stores subcategories in the Subcategory table, each tied to a parent through ParentId, and keeps
 * the in-memory _masterTable in step with each insert and rename. Writes go to SQLite through
 * MasterRepository first, and then the same values are applied to the cached row; the reads shown
 * here come only from the cache.
 */
using System;

using System.Data;
using System.Data.SQLite;
using WinHeist.Model;
using WinHeist.Utils;

namespace WinHeist.DBAccess
{
    /// <summary>
    /// data access implemetaion for SubCategory object
    /// </summary>
    public class DBSubCategoryRepository :DBRepositoryBase
    {

        #region Constructors
        public DBSubCategoryRepository(string tableName, bool requireInit)
            :base(tableName, requireInit)
        {
            
        }

        #endregion

        #region Data operations functions

        /// <summary>
        /// Returns the id from ExecuteNonQuery, which is also used as the cached row's ObjectId.
        /// The SQL gets the normalized title, while the cache keeps the title as passed.
        /// </summary>
        public long AddSubCategory(long pid , string title)
        {
            string t = title.NormalizeQuotes();

            DateTime cdate = DateTime.Now;
            string sql =
		        "INSERT INTO " + _masterTable.TableName + " (ParentId, Title, CreateDate) " +
		        "VALUES (" + pid.ToString() + ", '" + t + "', '" + cdate.ToString("yyyy-MM-dd") + "')";

            long oid = MasterRepository.ExecuteNonQuery(sql);

            this.AddSubCategoryInMemoryRecord(oid, pid, title, cdate);

              return oid;
        }

        /// <summary>
        /// Returns null when the cache has no row with this id.
        /// </summary>
        public SubCategory GetSubCategoryById(long oid)
        {
            SubCategory item = null;

            DataRow row = GetItemRowById(oid);

            if (row != null)
            {
                item = new SubCategory(row);
            }
            
            return item;
        }

        public DataView GetSubCategoriesByParentId(long pid)
        {

            // Filters AuxView on ParentId, so pid 4 gives ParentId='4' and lists that parent's
            // subcategories; any later filter set on AuxView changes the returned view.
            AuxView.RowFilter = "ParentId='" + pid.ToString() + "'";

            return AuxView;
        }

        public void UpdateSubCategory(long oid,string title)
        {
            // Renaming also resets CreateDate to today, stored in SQL as a date string and in
            // memory as the full current time.
            string sql = "UPDATE " + _masterTable.TableName + " SET Title='" + title.NormalizeQuotes() + "', CreateDate='" + DateTime.Now.ToString("yyyy-MM-dd") + "' WHERE ObjectId=" + oid;

           MasterRepository.ExecuteScalar(sql);
    
           this.UpdateSubCategoryInMemoryRecord(oid, title);
        }


        #endregion

        #region In memory datatable rows operation
        private void AddSubCategoryInMemoryRecord(long id, long pid, string title, DateTime cdate)
        {
            DataRow dr = _masterTable.NewRow();
            dr["ObjectId"] = id;
            dr["ParentId"] = pid;
            dr["Title"] = title;
            dr["CreateDate"] = cdate;
            // CanDelete and IsActive are set true to match the column defaults that the insert
            // leaves in place.
            dr["CanDelete"] = true;
            dr["IsActive"] = true;
            _masterTable.Rows.Add(dr);
        }

        private void UpdateSubCategoryInMemoryRecord(long id, string title)
        {
            DataRow dr = this.GetItemRowById(id);

            // An id with no cached row leaves the cache unchanged after the database update.
            if (dr != null)
            {
                dr["Title"] = title;
                dr["CreateDate"] = DateTime.Now;
                _masterTable.AcceptChanges();
            }

        }
        #endregion


        #region Schema related functions
        /// <summary>
        /// The columns match the Location table, except that Title here is NOT NULL and defaults to
        /// 'NA'.
        /// </summary>
        public override string GetTableCreateSQL()
        {
            return "CREATE TABLE [Subcategory] (" +
                  "[ObjectId] INTEGER PRIMARY KEY NOT NULL," +
                  "[ParentId] INTEGER DEFAULT 0 NOT NULL," +
                  "[Title] NVARCHAR(255) DEFAULT 'NA' NOT NULL," +
                  "[CreateDate] DATE DEFAULT CURRENT_DATE NOT NULL," +
                  "[CanDelete] BOOLEAN DEFAULT 1 NOT NULL," +
                  "[IsActive] BOOLEAN DEFAULT 1 NOT NULL);";
         }

        #endregion
    }
}
