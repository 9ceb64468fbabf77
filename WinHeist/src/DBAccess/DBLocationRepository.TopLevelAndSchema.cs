/*
 * Adds and renames location records in the SQLite Location table and applies the same change to
 * the in-memory _masterTable, so lookups on that table see it without rereading the database. Each
 * data method runs its SQL through MasterRepository first, then edits the cached row, using the id
 * the insert returned as that row's ObjectId. Update creates the table with one seed row, but only
 * when sqlite_master has no Location entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

using WinHeist.Utils;
using WinHeist.Model;

namespace WinHeist.DBAccess
{
    /// <summary>
    /// data access implementation for Location object
    /// </summary>
    public partial class DBLocationRepository
    {
        #region Data operation functions

        /// <summary>
        /// Inserts a top-level location (ParentId 0) dated today. The SQL gets the quote-normalized
        /// title, while the cached row keeps the title as passed.
        /// </summary>
        public long AddLocation(string title)
        {
            string t = title.NormalizeQuotes();

            DateTime cdate = DateTime.Now;
            string sql =
		        "INSERT INTO " + _masterTable.TableName + " (ParentId, Title, CreateDate) " +
		        "VALUES (" + 0 + ", '" + t + "', '" + cdate.ToString("yyyy-MM-dd") + "')";

            long oid = MasterRepository.ExecuteNonQuery(sql);

            this.AddLocationInMemoryRecord(oid, title, cdate);

            return oid;
        }

        /// <summary>
        /// Works like the one-argument overload but also stores CanDelete: true is written as 1 and
        /// false as 0, so a call with canDel false ends the VALUES list with ", 0)".
        /// </summary>
        public long AddLocation(string title,bool canDel)
        {
            string t = title.NormalizeQuotes();

            DateTime cdate = DateTime.Now;
            string sql =
                "INSERT INTO " + _masterTable.TableName + " (ParentId, Title, CreateDate, CanDelete) " +
                "VALUES (" + 0 + ", '" + t + "', '" + cdate.ToString("yyyy-MM-dd") + "', "+ ((canDel)? 1:0) +")";

            long oid = MasterRepository.ExecuteNonQuery(sql);

            this.AddLocationInMemoryRecord(oid, title, 0, cdate, canDel);

            return oid;
        }

        /// <summary>
        /// Renaming also resets CreateDate to today, stored in SQL as a yyyy-MM-dd string and in
        /// memory as the full current time.
        /// </summary>
        public void UpdateLocation(long oid,string title)
        {
            string sql = "UPDATE " + _masterTable.TableName + " SET Title='" + title.NormalizeQuotes() + "', CreateDate='" + DateTime.Now.ToString("yyyy-MM-dd") + "' WHERE ObjectId=" + oid;

            MasterRepository.ExecuteScalar(sql);

            this.UpdateLocationInMemoryRecord(oid, title);

        }

       
        #endregion

        #region In memory datatable operation
        private void AddLocationInMemoryRecord(long id, string title, DateTime cdate)
        {
            DataRow dr = _masterTable.NewRow();
            dr["ObjectId"] = id;
            dr["ParentId"] = 0;
            dr["Title"] = title;
            dr["CreateDate"] = cdate;
            // True here matches the column default that the one-argument insert relies on, since
            // its SQL does not set CanDelete.
            dr["CanDelete"] = true;
            dr["IsActive"] = true;
            _masterTable.Rows.Add(dr);
        }

        private void UpdateLocationInMemoryRecord(long id, string title)
        {
            DataRow dr = this.GetItemRowById(id);

            // If the id has no cached row, the cache is left as it is, even though the database
            // change has already been made.
            if (dr != null)
            {
                dr["Title"] = title;
                dr["CreateDate"] = DateTime.Now;
                _masterTable.AcceptChanges();
            }

        }
        #endregion

        #region Schema related functions
        public override void Update()
        {
            List<DBAction> DBActions = new List<DBAction>();
            DBAction DBItem = null;

            string SQL = "SELECT name FROM sqlite_master WHERE type='table' AND name='Location'";
            object obj = MasterRepository.ExecuteScalar(SQL);

            // A null result is taken to mean no table named Location exists, so the CREATE and the
            // seed insert are queued in that order and run together in one batch.
            if (obj == null)
            {
                SQL = "CREATE TABLE [Location] (" +
                  "[ObjectId] INTEGER PRIMARY KEY NOT NULL," +
                  "[ParentId] INTEGER DEFAULT 0 NOT NULL," +
                  "[Title] NVARCHAR(255)," +
                  "[CreateDate] DATE DEFAULT CURRENT_DATE NOT NULL," +
                  "[CanDelete] BOOLEAN DEFAULT 1 NOT NULL," +
                  "[IsActive] BOOLEAN DEFAULT 1 NOT NULL)";
                DBItem = new DBAction(DBAction.DBActionType.alter, _masterTable, SQL);
                DBActions.Add(DBItem);

                SQL = "INSERT INTO " + _masterTable.TableName + " (ParentId, Title, CreateDate, CanDelete) " +
                "VALUES (" + 0 + ", '" + "" + "', '" + DateTime.Now.ToString("yyyy-MM-dd") + "', " + 0 + ")";
                DBItem = new DBAction(DBAction.DBActionType.alter, _masterTable, SQL);
                DBActions.Add(DBItem);

                MasterRepository.ExecuteBatchQuery(DBActions);
            }

        }


        #endregion
    }
}
