/*
 * Stores notes in the Note table, writing each add or update to the database through
 * MasterRepository and then mirroring it in the inherited in-memory DataTable. Queries by id or by
 * parent read only the in-memory rows. Notes of Guid records are handed to
 * MasterRepository.OrderNoteRepository instead. ParentId links a note to its owner and is not
 * changed once the note is added.
 */
namespace WinHeist.DBAccess
{
    using System;
    using System.Data;
    using System.Data.SQLite;
    using WinHeist.Model;
    using WinHeist.Utils;

    public class DBNoteRepository : DBRepositoryBase
    {
        public DBNoteRepository(string tableName, bool requireInit)
            : base(tableName, requireInit)
        {
        }

        #region Note Related methods
        public Int64 AddNote(Int64 pid, string title, string content)
        {
            string normalTitle = Helper.NormalizeQuotes(title);
            string normalContent = Helper.NormalizeQuotes(content);
            DateTime now = DateTime.Now;
            // CanDelete and IsActive are left to their column defaults in the SQL;
            // AddNoteInMemoryRecord sets both to true to match.
            string query = "INSERT INTO " + _masterTable.TableName +
                           " (ParentId, Title, CreateDate, Content) VALUES (" +
                           pid + ", '" +
                           normalTitle + "', '" + now.ToString("yyyy-MM-dd") + "', '" +
                           normalContent +
                           "')";
            // The returned value is used as the note's ObjectId in memory and returned to the
            // caller.
            long newOID = MasterRepository.ExecuteNonQuery(query);
            AddNoteInMemoryRecord(newOID, pid, title, now, content);
            return newOID;
        }

        public Note GetNoteById(Int64 oid)
        {
            Note note = null;
            DataRow row = GetItemRowById(oid);
            if (row != null)
            {
                note = new Note(row);
            }
            return note;
        }

        public DataView GetNotesByParentId(Int64 pid)
        {
            // This reuses the shared AuxView, so calling it, directly or through
            // GetNoteCountByParentId, changes the filter seen by every other holder of that view.
            AuxView.RowFilter = "ParentId='" + pid.ToString() + "'";
            return AuxView;
        }

        /// <summary>
        /// The notes of a Guid record such as an order; the Note table has neither a Guid parent
        /// nor a context, so these are kept in the orders' db4o file.
        /// </summary>
        public System.Collections.Generic.List<Note> GetNotesByParentIdAndContext(Guid pid, string context)
        {
            return MasterRepository.OrderNoteRepository.GetNotesByParentIdAndContext(pid, context);
        }

        public int GetNoteCountByParentId(Int64 pid)
        {
            int count = 0;
            // As a side effect, AuxView stays filtered to pid after the count.
            DataView dv = GetNotesByParentId(pid);
            if (dv.Count > 0)
                count = dv.Count;
            return count;
        }

        public void UpdateNote(Int64 oid, string title, string content)
        {
            string normalContent = Helper.NormalizeQuotes(content);
            // Do not update the parentId here
            string query = "UPDATE " + _masterTable.TableName + " SET " +
                "Title='" + Helper.NormalizeQuotes(title) + "', " +
                "Content='" + normalContent + "', " +
                "CreateDate='" + DateTime.Now.ToString("yyyy-MM-dd") +
                "' WHERE ObjectId=" + oid;
            // The database is changed before the in-memory row, and CreateDate is reset to today
            // on every edit.
            MasterRepository.ExecuteScalar(query);
            UpdateNoteInMemoryRecord(oid, title, content);
        }
        #endregion

        #region Update the in-memory Note table
        private void AddNoteInMemoryRecord(Int64 id, Int64 pid, string title, DateTime cdate, string content)
        {

            DataRow dr = _masterTable.NewRow();
            dr["ObjectId"] = id;
            dr["ParentId"] = pid;
            dr["Title"] = title;
            dr["CreateDate"] = cdate;
            dr["CanDelete"] = true;
            dr["IsActive"] = true;
            dr["Content"] = content;
            // The row is added without AcceptChanges, so it stays in the Added state until a later
            // call accepts changes on the table.
            _masterTable.Rows.Add(dr);
        }

        private void UpdateNoteInMemoryRecord(Int64 id, string title, string content)
        {
            // If the id is not in memory, only the database copy changes.
            DataRow dr = GetItemRowById(id);
            if (dr != null)
            {
                dr["Title"] = title;
                dr["Content"] = content;
                dr["CreateDate"] = DateTime.Now;
                _masterTable.AcceptChanges();
            }
        }
        #endregion

        #region SQL strings

        /// <summary>
        /// Title and Content may be null, unlike the other columns.
        /// </summary>
        public override string GetTableCreateSQL()
        {
            return "CREATE TABLE [Note]" +
                " ([ObjectId] INTEGER PRIMARY KEY NOT NULL," +
                "[ParentId] INTEGER DEFAULT 0 NOT NULL," +
                "[Title] NVARCHAR(255)," +
                "[CreateDate] DATE DEFAULT CURRENT_DATE NOT NULL," +
                "[CanDelete] BOOLEAN DEFAULT 1 NOT NULL," +
                "[IsActive] BOOLEAN DEFAULT 1 NOT NULL," +
                "[Content] NVARCHAR(4096));";
        }

        #endregion
    }
}
