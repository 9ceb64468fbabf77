/*
 * Holds one database action: its kind, a DataTable and an SQL statement text, all set by the
 * constructor and still writable afterwards.
 */
using System.Data;

namespace WinHeist.DBAccess
{
    public class DBAction
    {
        public DBActionType ActionType
        {
            get;
            set;
        }

        public DataTable Table
        {
            get;
            set;
        }

        public string SQLStatement
        {
            get;
            set;
        }


        public DBAction(DBActionType type, DataTable table, string sql) 
        {
            ActionType = type;
            Table = table;
            SQLStatement = sql;
        }

        /// <summary>
        /// Nested in DBAction, so code outside the class names it DBAction.DBActionType.
        /// </summary>
        public enum DBActionType
        {
            alter,
            drop,
            batch,
            create,
            attach,
            select,
            insert,
            update,
            delete,
            fill
        };
    }
}
