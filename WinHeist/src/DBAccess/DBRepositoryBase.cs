/*
 * Base class for the table repositories. Each instance owns one DataTable, registers it with
 * MasterRepository on construction, and keeps a second DataView, AuxView, that subclasses reuse
 * for filtered queries. ReloadTable fills the table from the SQL of GetFillSQLString, and lookups
 * by id go through Rows.Find. Subclasses override the SQL strings, Update and InitializeOnStartup.
 */
namespace WinHeist.DBAccess
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data;
    using System.Data.SQLite;
    using WinHeist.Model;

    public class DBRepositoryBase
    {
        public bool RequiresInitialize { get; set; }

        public DataView AuxView { get; set; }

        public DataTable Table
        {
            get { return _masterTable; }
            set { _masterTable = value; }
        }

        protected DataTable _masterTable;

        private string _oldSort = string.Empty;
        private string _oldRowFilter = string.Empty;

        public DBRepositoryBase(string tableName, bool requiresInit)
        {
            _masterTable = new DataTable(tableName);
            MasterRepository.AddTable(this, _masterTable);
            AuxView = new DataView(_masterTable);
            RequiresInitialize = requiresInit;
        }

        public void ReloadTable()
        {
            MasterRepository.FillTable(_masterTable, GetFillSQLString());
        }

        public virtual bool IsServiceUpdateable()
        {
            return true;
        }

        public virtual DataView GetAllRecords()
        {
            // Clears any filter on DefaultView, which all callers share, and returns every row.
            _masterTable.DefaultView.RowFilter = null;
            return _masterTable.DefaultView;
        }

        public virtual DataRow GetItemRowById(long id)
        {
            // Rows.Find needs a primary key on the DataTable and returns null when no row has this
            // id.
            return _masterTable.Rows.Find(id);
        }

        public virtual void RemoveInMemoryRecord(long id)
        {
            DataRow ri = GetItemRowById(id);
            if(ri != null)
            {
                _masterTable.Rows.Remove(ri);
                _masterTable.AcceptChanges();
            }
        }

        public virtual void DeleteRecordById(long oid)
        {
            string sqlstr = "DELETE FROM [" + _masterTable.TableName + "] WHERE ObjectId=" + oid;
            // The in-memory row is removed before the DELETE runs.
            RemoveInMemoryRecord(oid);
            MasterRepository.ExecuteScalar(sqlstr);
            
        }

        public virtual void DeleteAllRecordsByParentId(long id)
        {
            string sqlstr = "DELETE FROM " + _masterTable.TableName + " WHERE ParentId=" + id.ToString();
            MasterRepository.ExecuteScalar(sqlstr);

            // Select returns an array snapshot, so deleting rows while walking it skips none.
            // AcceptChanges then drops the rows that are marked Deleted.
            DataRow[] Items = _masterTable.Select("ParentId=" + id.ToString());
            for (int i = Items.Length - 1; i >= 0; i--)
            {
                Items[i].Delete();
            }
            _masterTable.AcceptChanges();
        }

        public virtual void InitializeOnStartup(Version v)
        {
            // Both views sort on ObjectId; the base ignores v.
            _masterTable.DefaultView.Sort = "ObjectId";
            AuxView.Sort = "ObjectId";
        }

        public virtual void Update()
        {
        }

        #region SQL strings

        public virtual string GetFillSQLString()
        {
            return "select * from [" + _masterTable.TableName + "]";
        }

        /// <summary>
        /// The base returns empty strings, and subclasses that own a real table override them.
        /// </summary>
        public virtual string GetTableCreateSQL() { return string.Empty; }
        public virtual string GetTriggerCreateSQL() {return string.Empty; }

        #endregion
    }
}
