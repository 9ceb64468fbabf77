using System;
using System.Collections.Generic;
using Db4objects.Db4o;

namespace WinHeist.DBAccess
{
    /// <summary>
    /// Base of the repositories that keep orders and projects in a db4o file. The repositories on
    /// one file share its container, which the first of them opens.
    /// </summary>
    public class DB4oRepositoryBase
    {
        private static readonly Dictionary<string, IObjectContainer> _containers = new Dictionary<string, IObjectContainer>();

        protected IObjectContainer db;

        public DB4oRepositoryBase(string fn, bool autoOpen)
        {
            if (autoOpen)
            {
                lock (_containers)
                {
                    if (!_containers.TryGetValue(fn, out db))
                    {
                        db = Db4oEmbedded.OpenFile(Db4oEmbedded.NewConfiguration(), fn);
                        _containers[fn] = db;
                    }
                }
            }
        }

        public void StoreRecord(object record)
        {
            db.Store(record);
            db.Commit();
        }

        /// <summary>
        /// Closes every open db4o file, before another database is opened.
        /// </summary>
        public static void CloseAll()
        {
            lock (_containers)
            {
                foreach (IObjectContainer container in _containers.Values)
                    container.Close();
                _containers.Clear();
            }
        }
    }
}
