/*
 * Keeps the Supplier table, with an address, phone and URL per row, both in the database and in
 * the inherited in-memory DataTable. Adds and updates write SQL through MasterRepository first and
 * then change the matching in-memory row. Lookups by id, name or parent read only memory. Update
 * rebuilds the database table to the schema in GetTableCreateSQL by copying its rows through a
 * temporary table in one batch.
 */
namespace WinHeist.DBAccess
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Data;
    using WinHeist.DBAccess;
    using WinHeist.CustomEventArgs;
    using WinHeist.Utils;
    using WinHeist.Model;

    public class DBSupplierRepository : DBRepositoryBase
    {
        public DBSupplierRepository(string tableName, bool requireInit)
            : base(tableName, requireInit)
        {
        }

        #region Supplier Related methods
        // Adds the new Supplier object to the database and
        // also adds the same to the in-memory table
        public long AddSupplier(string title, string addr, string ph, string url, bool canDelete)
        {
            string normalTitle = Helper.NormalizeQuotes(title);
            DateTime now = DateTime.Now;
            // Every text value goes through Helper.NormalizeQuotes before it enters the SQL, but
            // the in-memory row gets the raw strings. ParentId is left to its column default of 0.
            string query = "INSERT INTO " + _masterTable.TableName +
                           " (Title, CreateDate, Address, Phone, URL, CanDelete) VALUES ('" +
                           normalTitle + "', '" + now.ToString("yyyy-MM-dd") + "', '" +
                           Helper.NormalizeQuotes(addr) + "', '" + Helper.NormalizeQuotes(ph) + "', '" +
                           Helper.NormalizeQuotes(url) + "', " + (canDelete ? 1 : 0) + ")";
            // The returned value is used as the new row's ObjectId in memory.
            long newOID = MasterRepository.ExecuteNonQuery(query);
            AddSupplierInMemoryRecord(newOID, title, addr, ph, url, now, canDelete);
            return newOID;
        }

        public Supplier GetSupplierById(long oid)
        {
            Supplier supplier = null;
            DataRow row = GetItemRowById(oid);
            if (row != null)
            {
                supplier = new Supplier(row);
            }
            return supplier;
        }

        /// <summary>
        /// The first supplier with this title, or null.
        /// </summary>
        public Supplier GetSupplierByName(string name)
        {
            // A null name is searched as an empty title. Case sensitivity follows the DataTable's
            // CaseSensitive setting, and with several matches the first row in table order wins.
            DataRow[] rows = _masterTable.Select("Title = '" + Helper.NormalizeQuotes(name ?? string.Empty) + "'");
            return rows.Length > 0 ? new Supplier(rows[0]) : null;
        }

        public DataView GetSuppliersByParentId(long pid)
        {
            // This uses the shared AuxView, so the filter replaces the one set by any earlier
            // caller.
            AuxView.RowFilter = "ParentId='" + pid.ToString() + "'";
            return AuxView;
        }

        public void UpdateSupplier(long oid, string title, string addr, string ph, string url)
        {
            // Do not update the parentId here
            string query = "UPDATE " + _masterTable.TableName + " SET " +
                "CreateDate='" + DateTime.Now.ToString("yyyy-MM-dd") +"'," +
                "Title='" + Helper.NormalizeQuotes(title) + "', " +
                "Address='" + Helper.NormalizeQuotes(addr) + "', " +
                "Phone='" + Helper.NormalizeQuotes(ph) + "', " +
                "URL='" + Helper.NormalizeQuotes(url) + "' " +
                "WHERE ObjectId=" + oid;
            // CreateDate is reset to today on each update, and ParentId and CanDelete keep their
            // values.
            MasterRepository.ExecuteScalar(query);
            UpdateSupplierInMemoryRecord(oid, title, addr, ph, url);
        }

        #endregion

        #region Update the in-memory Supplier table
        private void AddSupplierInMemoryRecord(long id, string title,
           string address, string phone, string url, DateTime cdate, bool canDelete)
        {
            DataRow dr = _masterTable.NewRow();
            dr["ObjectId"] = id;
            // The value 0 matches the ParentId default that the INSERT relies on.
            dr["ParentId"] = 0;
            dr["Title"] = title;
            dr["CreateDate"] = cdate;
            dr["CanDelete"] = canDelete;
            dr["IsActive"] = true;
            dr["Address"] = address;
            dr["Phone"] = phone;
            dr["URL"] = url;
            _masterTable.Rows.Add(dr);
        }

        private void UpdateSupplierInMemoryRecord(long id, string title,
           string address, string phone, string url)
        {
            // When the id is missing from memory, only the database row changes.
            DataRow dr = GetItemRowById(id);
            if (dr != null)
            {
                dr["Title"] = title;
                dr["CreateDate"] = DateTime.Now;
                dr["Address"] = address;
                dr["Phone"] = phone;
                dr["URL"] = url;
                _masterTable.AcceptChanges();
            }
        }

        #endregion

        public override void Update()
        {
            List<DBAction> actions = new List<DBAction>();
            DBAction newAction = null;

            // The rename must come first, because the new table is created under the same name.
            string query = "ALTER TABLE " + _masterTable.TableName + " RENAME TO sup_tmp";
            newAction = new DBAction(DBAction.DBActionType.alter, _masterTable, query);
            actions.Add(newAction);

            query = GetTableCreateSQL();
            newAction = new DBAction(DBAction.DBActionType.create, _masterTable, query);
            actions.Add(newAction);

            // SELECT * copies by column position, so the old table must have the same columns, in
            // the same order, as the new schema.
            query = "INSERT INTO " + _masterTable.TableName + " SELECT * FROM sup_tmp";
            newAction = new DBAction(DBAction.DBActionType.insert, _masterTable, query);
            actions.Add(newAction);

            // The temporary table is dropped only after its rows have been copied into the new
            // table.
            query = "DROP TABLE sup_tmp";
            newAction = new DBAction(DBAction.DBActionType.drop, _masterTable, query);
            actions.Add(newAction);

            // Send the batch for execution
            MasterRepository.ExecuteBatchQuery(actions);

        }

        public override string GetTableCreateSQL()
        {
            return "CREATE TABLE [Supplier]" +
                " ([ObjectId] INTEGER PRIMARY KEY NOT NULL," +
                "[ParentId] INTEGER DEFAULT 0 NOT NULL," +
                "[Title] NVARCHAR(80) DEFAULT 'NA' NOT NULL," +
                "[CreateDate] DATE DEFAULT CURRENT_DATE NOT NULL," +
                "[CanDelete] BOOLEAN DEFAULT 1 NOT NULL," +
                "[IsActive] BOOLEAN DEFAULT 1 NOT NULL," +
                "[Address] NVARCHAR(128)," +
                "[Phone] NVARCHAR(20)," +
                "[URL] NVARCHAR(80));";
        }
    }
}
