/*
 * Stores attachment records in the SQLite Attachment table and keeps the in-memory _masterTable
 * inherited from DBRepositoryBase in step with it. Each write runs its SQL through
 * MasterRepository first and then applies the same change to the in-memory row. Reads use only the
 * in-memory table or the shared AuxView.
 */
using System;
using System.Data;
using System.Data.SQLite;

using WinHeist.Model;
using WinHeist.Utils;

namespace WinHeist.DBAccess
{
    public class DBAttachmentRepository : DBRepositoryBase
    {
        #region  Public Constructors

        public DBAttachmentRepository(string tableName, bool requiresInit) : base(tableName, requiresInit)
        {
        }

        #endregion Public Constructors

        #region Public Methods

        public long AddAttachment(long pid, string title, string attpath)
        {
            string normalTitle = Helper.NormalizeQuotes(title);
            DateTime cdt = DateTime.Now;

            // Text values are spliced into single-quoted literals. The date is stored as
            // yyyy-MM-dd text, while the in-memory row keeps the full DateTime and the title as
            // given, not normalized.
            string insertQry = "INSERT INTO " + _masterTable.TableName + " (ParentId, Title, AttachmentPath, CreateDate) VALUES (" + pid.ToString() + ", '" + normalTitle + "', '" + EscapeSqlText(attpath) + "', '" + cdt.ToString("yyyy-MM-dd") + "')";
            // The value ExecuteNonQuery returns becomes both the ObjectId of the in-memory row and
            // this method's return value.
            long id = MasterRepository.ExecuteNonQuery(insertQry);
            AddAttachmentInMemoryRecord(id, pid, title, attpath, cdt);
            return id;
        }

        public Attachment GetAttachmentById(long oid)
        {
            Attachment t = null;
            DataRow row = GetItemRowById(oid);
            if (row != null)
            {
                t = new Attachment(row);
            }
            return t;
        }

        public DataView GetAttachmentsByParentId(long pid)
        {
            // AuxView is shared, so this filter replaces any earlier one, and a view returned
            // earlier shows the new parent's rows from now on.
            AuxView.RowFilter = "ParentId=" + pid.ToString();
            return AuxView;
        }

        public int GetAttachmentCountByParentId(long pid)
        {
            AuxView.RowFilter = "ParentId=" + pid.ToString();
            // The count after filtering; e.g. three rows with ParentId 7 give 3 for pid 7.
            return AuxView.Count;
        }

        public void UpdateAttachment(long oid, string title, string path)
        {
            // Also resets CreateDate to today, both in the database and in memory.
            string updateQry = "UPDATE " + _masterTable.TableName + " SET Title='" + EscapeSqlText(title) + "', AttachmentPath='" + EscapeSqlText(path) + "', CreateDate='" + DateTime.Now.ToString("yyyy-MM-dd") + "' WHERE ObjectId=" + oid;
            MasterRepository.ExecuteScalar(updateQry);
            UpdateAttachmentInMemoryRecord(oid, title, path);

        }

        #endregion Public Methods

        #region Private Methods

        private static string EscapeSqlText(string s)
        {
            // Doubles apostrophes so the text fits inside a single-quoted SQL literal, e.g. it's
            // becomes it''s; null stays null, which concatenation turns into an empty literal.
            return s == null ? null : s.Replace("'", "''");
        }

        private void AddAttachmentInMemoryRecord(long id, long pid, string title, string attpath, DateTime cdate)
        {
            DataRow dr = _masterTable.NewRow();
            dr["ObjectId"] = id;
            dr["ParentId"] = pid;
            dr["Title"] = title;
            dr["CreateDate"] = cdate;
            dr["CanDelete"] = true;
            dr["IsActive"] = true;
            dr["AttachmentPath"] = attpath;
            _masterTable.Rows.Add(dr);
        }

        private void UpdateAttachmentInMemoryRecord(long id, string title, string path)
        {
            DataRow dr = GetItemRowById(id);
            if (dr != null)
            {
                dr["Title"] = title;
                dr["AttachmentPath"] = path;
                dr["CreateDate"] = DateTime.Now;
                // AcceptChanges commits every pending change in the table, so rows added earlier
                // also become Unchanged.
                _masterTable.AcceptChanges();
            }
        }

        #endregion Private Methods

        #region Public Virtual Methods

        public override string GetTableCreateSQL()
        {
            return "CREATE TABLE [Attachment] ([ObjectId] INTEGER PRIMARY KEY NOT NULL,[ParentId] INTEGER DEFAULT 0 NOT NULL,[Title] NVARCHAR(255),[CreateDate] DATE DEFAULT CURRENT_DATE NOT NULL,[CanDelete] BOOLEAN DEFAULT 1 NOT NULL,[IsActive] BOOLEAN DEFAULT 1 NOT NULL,[AttachmentPath] NVARCHAR(255) DEFAULT 'NA' NOT NULL);";
        }

        #endregion Public Virtual Methods
    }
}
