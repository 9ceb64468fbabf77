using System;

namespace WinHeist.Model
{
    /// <summary>
    /// Base of the records that the orders and projects keep in their db4o file: each stored object
    /// gets a new Guid of its own.
    /// </summary>
    public class DBGuidObject
    {
        public Guid ObjectId { get; set; }
        public Guid ParentID { get; set; }
        public string Title { get; set; }

        public DBGuidObject(Guid pid, string title)
        {
            ObjectId = Guid.NewGuid();
            ParentID = pid;
            Title = title;
        }
    }
}
