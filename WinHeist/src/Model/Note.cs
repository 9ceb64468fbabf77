using System;
using System.Data;

namespace WinHeist.Model
{
    public class Note : DBObject
    {
        public string Content { get; set; }

        /// <summary>
        /// The order (or other Guid record) an order note belongs to; such notes live in the
        /// orders' db4o file, not in the Note table.
        /// </summary>
        public Guid ParentID { get; set; }
        public string Context { get; set; }

        public Note(DataRow row)
            : base(row)
        {
            Content = row["Content"].ToString();
        }

        public Note(Guid pid, string context, string title, string content)
            : base(0, title)
        {
            ParentID = pid;
            Context = context;
            Content = content;
        }
    }
}
