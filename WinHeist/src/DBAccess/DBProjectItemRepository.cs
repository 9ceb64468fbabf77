/*
 * Reads, updates and deletes ProjectItem objects in the shared db4o container, finding them by
 * their own Guid, by parent Guid, or by parent and component together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WinHeist.Model;
using Db4objects.Db4o.Linq;

namespace WinHeist.DBAccess
{
    /// <summary>
    /// Repository for the ProjectItem records of a project in the db4o container held by the base
    /// class.
    /// </summary>
    public class DBProjectItemRepository : DB4oRepositoryBase
    {
        public DBProjectItemRepository(string fn, bool autoOpen)
            : base(fn, autoOpen)
        {
        }

        public ProjectItem GetProjectItemById(Guid oid)
        {
            // The first item with that Guid is returned, or null when none has it.
            return db.Cast<ProjectItem>().Where(pi => pi.ObjectId == oid).FirstOrDefault();
        }

        public ProjectItem GetProjectItemByIDAndComponent(Guid pid, string comp)
        {
            // Only the first item with that parent and component is returned, or null.
            return db.Cast<ProjectItem>().Where(pi => pi.ParentID == pid && pi.Component == comp).FirstOrDefault();
        }

        public List<ProjectItem> GetProjectItemsByParentId(Guid pid)
        {
            return new List<ProjectItem>(db.Cast<ProjectItem>().Where(pi => pi.ParentID == pid));
        }

        public void UpdateProjectItem(Guid oid, string title, string comp, int count)
        {
            // An unknown id changes nothing.
            ProjectItem pi = GetProjectItemById(oid);
            if (pi != null)
            {
                pi.Title = title;
                pi.Component = comp;
                pi.Count = count;
                // Store writes the changed object back; unlike StoreRecord, no Commit follows in
                // this method.
                db.Store(pi);
            }
        }

        public void DeleteProjectItemById(Guid oid)
        {
            ProjectItem pi = GetProjectItemById(oid);
            if (pi != null)
            {
                // An unknown id deletes nothing.
                db.Delete(pi);
            }
        }
    }
}
