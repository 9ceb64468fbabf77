/*
 * Reads and changes OrderItemStatus objects kept in a db4o object database through the db
 * container inherited from DB4oRepositoryBase. Each query is a db4o LINQ query over the stored
 * OrderItemStatus instances, filtered by ObjectId, Title or ParentID. The update and delete
 * methods first find objects with these queries, then call Store or Delete on the container. When
 * a lookup finds nothing, it returns null or an empty list, and the changing methods then do
 * nothing.
 */
using System;
using System.Collections.Generic;
using Db4objects.Db4o.Query;
using Db4objects.Db4o.Linq;
using WinHeist.Model;
using System.Linq;

namespace WinHeist.DBAccess
{
    public class DBOrderItemStatusRepository : DB4oRepositoryBase
    {
        public DBOrderItemStatusRepository(string fn, bool autoOpen) : base(fn, autoOpen) { }

        public List<OrderItemStatus> GetAllOrderItemStatus()
        {
            var result = from OrderItemStatus ois in db
                         select ois;
            return new List<OrderItemStatus>(result);
        }

        public OrderItemStatus GetOrderItemStatusById(Guid oid)
        {
            var result = from OrderItemStatus ois in db
                         where ois.ObjectId == oid
                         select ois;
            // FirstOrDefault yields null when no status has this id; if several match, the first
            // one the query returns wins.
            return result.FirstOrDefault();
        }

        public OrderItemStatus GetOrderItemStatusByName(string name)
        {
            var result = from OrderItemStatus ois in db
                         where ois.Title == name
                         select ois;
            // Titles are compared with ==, so case matters; with duplicate titles only the first
            // match comes back, and DeleteOrderItemStatusByName therefore removes just that one.
            return result.FirstOrDefault();
        }

        public List<OrderItemStatus> GetOrderItemStatusByParentId(Guid pid)
        {
            var result = from OrderItemStatus ois in db
                         where ois.ParentID == pid
                         select ois;
            return new List<OrderItemStatus>(result);
        }

        public void UpdateOrderItemStatus(Guid oid, string title)
        {
            OrderItemStatus ois = GetOrderItemStatusById(oid);
            if (ois != null)
            {
                ois.Title = title;
                // The object was just read from this container, so Store writes the new title over
                // the stored object instead of adding a second one.
                db.Store(ois);
            }
        }

        public void DeleteOrderItemStatusById(Guid oid)
        {
            OrderItemStatus ois = GetOrderItemStatusById(oid);
            if (ois != null)
            {
                db.Delete(ois);
            }
        }

        public void DeleteOrderItemStatusByParentId(Guid pid)
        {
            // All matches are copied into a list before any Delete, so no object is removed while
            // the query is still being read; an unknown pid gives an empty list and nothing is
            // deleted.
            List<OrderItemStatus> ois = GetOrderItemStatusByParentId(pid);
            foreach (OrderItemStatus o in ois)
            {
                db.Delete(o);
            }
        }

        public void DeleteOrderItemStatusByName(string name)
        {
            OrderItemStatus ois = GetOrderItemStatusByName(name);
            if (ois != null)
            {
                db.Delete(ois);
            }
        }
    }
}
