using System;
using System.Collections.Generic;
using System.Linq;
using WinHeist.Model;
using Db4objects.Db4o.Linq;

namespace WinHeist.DBAccess
{
    /// <summary>
    /// Repository for the notes of orders, kept by parent Guid and context in the db4o container
    /// held by the base class. New notes are stored with StoreRecord.
    /// </summary>
    public class DBOrderNoteRepository : DB4oRepositoryBase
    {
        public DBOrderNoteRepository(string fn, bool autoOpen)
            : base(fn, autoOpen)
        {
        }

        public List<Note> GetNotesByParentIdAndContext(Guid pid, string context)
        {
            return new List<Note>(db.Cast<Note>().Where(n => n.ParentID == pid && n.Context == context));
        }
    }
}
