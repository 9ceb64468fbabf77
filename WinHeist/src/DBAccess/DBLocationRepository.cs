/*
 * Keeps the Location table in two places. Each add or update first runs an SQL statement through
 * MasterRepository and then applies the same change to the in-memory DataTable inherited from
 * DBRepositoryBase. Lookups read only the in-memory rows, so both copies must stay in step.
 * Locations form a tree through ParentId, where 0 means no parent.
 * GetListSeparatedLocationNameById walks that tree upward, and new in-memory rows are placed right
 * after their parent.
 */
namespace WinHeist.DBAccess
{
    using System;
    using System.Collections.Generic;
    using WinHeist.Model;
    using WinHeist.Utils;
    using System.Data;

    public partial class DBLocationRepository : DBRepositoryBase
    {
        public DBLocationRepository(string tableName, bool requireInit)
            : base(tableName, requireInit)
        {
        }

        #region Location Related methods
        // Adds the new Location object to the database and
        // also adds the same to the in-memory table
        public long AddLocation(string title, long pid, bool canDelete)
        {
            string normalTitle = Helper.NormalizeQuotes(title);
            DateTime now = DateTime.Now;
            // The SQL gets the normalized title and only the date part of now, while the in-memory
            // row keeps the raw title and the full DateTime.
            string query = "INSERT INTO " + _masterTable.TableName +
                           " (Title, ParentId, CreateDate, CanDelete) VALUES ('" +
                           normalTitle + "', " + pid+ ", '" + now.ToString("yyyy-MM-dd") + "', " +
                           (canDelete ? 1 : 0) + ")";
            // The value from ExecuteNonQuery becomes the new row's ObjectId in memory and is
            // returned to the caller.
            long newOID = MasterRepository.ExecuteNonQuery(query);
            AddLocationInMemoryRecord(newOID, title, pid, now, canDelete);
            return newOID;
        }

        public string GetListSeparatedLocationNameById(long id)
        {
            // Recursively start populating up the names of all parent entities
            string location = string.Empty;
            // Id 0 is the root marker, so it yields an empty string and ends the recursion.
            if (id == 0)
            {
                return location;
            }
            // The id must be present in the in-memory table, since the row is read without a null
            // check.
            DataRow cdr = GetItemRowById(id);
            // Ancestors are built first and joined with " - ". For example, location 5 "Shelf"
            // under 2 "Garage", whose ParentId is 0, gives "Garage - Shelf".
            if ((long)cdr["ParentId"] != 0)
            {
                location = GetListSeparatedLocationNameById((long)cdr["ParentId"]);
                location += " - ";
            }

            location += cdr["Title"] as string;
            return location;
        }

        public Location GetLocationById(long oid)
        {
            Location location = null;
            DataRow row = GetItemRowById(oid);
            if (row != null)
            {
                location = new Location(row);
            }
            return location;
        }

        public DataView GetLocationsByParentId(long pid)
        {
            // AuxView is one shared DataView, so this filter replaces any earlier one and every
            // holder of the view sees the new rows.
            AuxView.RowFilter = "ParentId='" + pid.ToString() + "'";
            return AuxView;
        }

        public void UpdateLocation(long oid, string title, long parentId)
        {
            // CreateDate is reset to today on every update, while CanDelete and IsActive are left
            // as they are.
            string query = "UPDATE " + _masterTable.TableName + " SET " +
                "CreateDate='" + DateTime.Now.ToString("yyyy-MM-dd") + "',"+
                "ParentId=" + parentId + ", " +
                "Title='" + Helper.NormalizeQuotes(title) + "' WHERE ObjectId=" + oid;
            MasterRepository.ExecuteScalar(query);
            UpdateLocationInMemoryRecord(oid, title, parentId);
        }
        #endregion

        #region Update the in-memory Location table
        private void AddLocationInMemoryRecord(long id, string title, long pid, DateTime cdate, bool canDelete)
        {
            DataRow dr = _masterTable.NewRow();
            dr["ObjectId"] = id;
            dr["ParentId"] = pid;
            dr["Title"] = title;
            dr["CreateDate"] = cdate;
            dr["CanDelete"] = canDelete;
            dr["IsActive"] = true;
            _masterTable.Rows.Add(dr);

            // Moves the new row to just after its parent: with the parent at index 3, idx is 4.
            // The index is taken before the removal, which holds because the new row was added at
            // the end, after the parent. With pid 0 or no parent row found, the row stays last and
            // AcceptChanges is not called.
            DataRow sel = _masterTable.Rows.Find(pid);
            if (sel != null)
            {
                int idx = _masterTable.Rows.IndexOf(sel) + 1;
                _masterTable.Rows.Remove(dr);
                _masterTable.Rows.InsertAt(dr, idx);
                _masterTable.AcceptChanges();
            }
        }

        private void UpdateLocationInMemoryRecord(long id, string title,
           long pid)
        {
            DataRow dr = GetItemRowById(id);
            if (dr != null)
            {
                dr["ParentId"] = pid;
                dr["Title"] = title;
                dr["CreateDate"] = DateTime.Now;
                _masterTable.AcceptChanges();
            }
        }

        #endregion

        #region SQL strings

        public override string GetTableCreateSQL()
        {
            return "CREATE TABLE [Location]" +
                " ([ObjectId] INTEGER NOT NULL PRIMARY KEY," +
                "[ParentId] INTEGER DEFAULT 0 NOT NULL," +
                "[Title] NVARCHAR(80) DEFAULT 'NA' NOT NULL," +
                "[CreateDate] DATE DEFAULT CURRENT_DATE NOT NULL," +
                "[CanDelete] BOOLEAN DEFAULT 1 NOT NULL," +
                "[IsActive] BOOLEAN DEFAULT 1 NOT NULL)";
        }

        #endregion
    }
}
