/*
 * Adds categories to the SQLite table and to its loaded DataTable, finds them by id and gives the
 * table's CREATE statement. AddCategory writes through MasterRepository and then repeats the row
 * in memory, so the loaded table matches the file without a reload.
 */
using System;
using System.Data;
using System.Data.SQLite;
using WinHeist.Model;

namespace WinHeist.DBAccess
{
    /// <summary>
    /// The part categories; the component fill query joins their titles.
    /// </summary>
    public class DBCategoryRepository : DBRepositoryBase
    {
        public DBCategoryRepository(string tableName, bool requireInit)
            : base(tableName, requireInit)
        {
        }

        public long AddCategory(string title)
        {
            DateTime cdate = DateTime.Now;
            // The date is written as yyyy-MM-dd text, and the id returned, the connection's last
            // insert rowid, becomes the new row's ObjectId.
            long oid = MasterRepository.ExecuteNonQuery("INSERT INTO " + _masterTable.TableName + " (ParentId, Title, CreateDate) VALUES (0, @title, @cdate)",
                new SQLiteParameter("@title", title), new SQLiteParameter("@cdate", cdate.ToString("yyyy-MM-dd")));

            // The in-memory row repeats the insert, with CanDelete and IsActive true just as the
            // column defaults give the row in the file.
            DataRow dr = _masterTable.NewRow();
            dr["ObjectId"] = oid;
            dr["ParentId"] = 0;
            dr["Title"] = title;
            dr["CreateDate"] = cdate;
            dr["CanDelete"] = true;
            dr["IsActive"] = true;
            _masterTable.Rows.Add(dr);
            return oid;
        }

        public Category GetCategoryById(long oid)
        {
            DataRow dr = GetItemRowById(oid);
            // Null when no loaded row has that id.
            return dr == null ? null : new Category(dr);
        }

        public override string GetTableCreateSQL()
        {
            // The name Category matches the table name MasterRepository passes when it builds this
            // repository.
            return "CREATE TABLE [Category] (" +
                  "[ObjectId] INTEGER PRIMARY KEY NOT NULL," +
                  "[ParentId] INTEGER DEFAULT 0 NOT NULL," +
                  "[Title] NVARCHAR(255) DEFAULT 'NA' NOT NULL," +
                  "[CreateDate] DATE DEFAULT CURRENT_DATE NOT NULL," +
                  "[CanDelete] BOOLEAN DEFAULT 1 NOT NULL," +
                  "[IsActive] BOOLEAN DEFAULT 1 NOT NULL);";
        }
    }
}
