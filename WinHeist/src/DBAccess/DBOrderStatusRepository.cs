/*
 * Applies the same lookup, update and delete pattern to OrderStatus objects, keyed by object id,
 * parent id or title. An unknown id or title makes the update and the single deletes return
 * without changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WinHeist.Model;
using Db4objects.Db4o.Linq;

namespace WinHeist.DBAccess
{
    public class DBOrderStatusRepository : DB4oRepositoryBase
   {
       public DBOrderStatusRepository( string fn, bool autoOpen )
           : base(fn, autoOpen)
        {
        }
       
       public List<OrderStatus> GetAllOrderStatus()
       {
           var res = from os in db.Cast<OrderStatus>() select os;           
           return new List<OrderStatus>(res);
       }

       public OrderStatus GetOrderStatusById(Guid oid)
       {
           var res = db.Cast<OrderStatus>().Where(os => os.ObjectId == oid);
           return res.FirstOrDefault();
       }

       public List<OrderStatus> GetOrderStatusByParentId(Guid pid)
       {
           var res = db.Cast<OrderStatus>().Where(os => os.ParentID == pid);
           return new List<OrderStatus>(res);
       }

       /// <summary>
       /// FirstOrDefault yields null when no status has this title.
       /// </summary>
       public OrderStatus GetOrderStatusByName(string name)
       {
           var res = db.Cast<OrderStatus>().Where(os => os.Title == name);
           return res.FirstOrDefault();
       }

       /// <summary>
       /// Only the title can change, and the found instance is stored back in place.
       /// </summary>
       public void UpdateOrderStatus(Guid oid, string title)
       {
           OrderStatus os = GetOrderStatusById(oid);

           if (os != null)
           {
               os.Title = title;
               db.Store(os);
           }
       }
       
       public void DeleteOrderStatusById(Guid oid )
       {
           OrderStatus os = GetOrderStatusById(oid);

           if (os != null)
           {
               db.Delete(os);
           }
       }
       
        /// <summary>
        /// Collects every status under the parent into a list before deleting, so the container is
        /// not modified during query enumeration.
        /// </summary>
        public void DeleteOrderStatusByParentId(Guid pid)
        {
            List<OrderStatus> lo = GetOrderStatusByParentId(pid);

            foreach (OrderStatus o in lo)
            {
                db.Delete(o);
            }

        }

       /// <summary>
       /// The title lookup returns only the first match, so statuses with duplicate titles stay in
       /// place.
       /// </summary>
       public void DeleteOrderStatusByName(string name )
       {
           OrderStatus os = GetOrderStatusByName(name);

           if (os != null)
           {
               db.Delete(os);
           }
       }
    }
}
