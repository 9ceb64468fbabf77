/*
 * Holds the shared columns and fills them either with defaults for a new record or by parsing a
 * row.
 */
using System;
using System.Data;

namespace WinHeist.Model
{
    /// <summary>
    /// Base of every record kept in the SQLite file: the columns each table starts with.
    /// </summary>
    public class DBObject
    {
        public long ObjectId { get; set; }
        public long ParentId { get; set; }
        public string Title { get; set; }
        public DateTime CreateDate { get; set; }
        public bool CanDelete { get; set; }
        public bool IsActive { get; set; }

        /// <summary>
        /// ObjectId stays 0 here; the new record is active and deletable, stamped with the local
        /// time.
        /// </summary>
        public DBObject(long pid, string title)
        {
            ParentId = pid;
            Title = title;
            CreateDate = DateTime.Now;
            CanDelete = true;
            IsActive = true;
        }

        public DBObject(DataRow row)
        {
            // An empty or non-numeric id makes long.Parse throw.
            ObjectId = long.Parse(row["ObjectId"].ToString());
            ParentId = long.Parse(row["ParentId"].ToString());
            Title = row["Title"].ToString();
            DateTime created;
            // An unparseable date leaves CreateDate at DateTime.MinValue.
            if (DateTime.TryParse(row["CreateDate"].ToString(), out created))
                CreateDate = created;
            // Numeric 0 and 1 become false and true.
            CanDelete = Convert.ToBoolean(row["CanDelete"]);
            IsActive = Convert.ToBoolean(row["IsActive"]);
        }
    }
}
