/*
 * Reads, edits and removes OrderItem objects in the db4o container held by DB4oRepositoryBase,
 * filtering with LINQ by title, component, parent id or object id. The single-result lookups
 * return null when nothing matches. The update and delete methods reuse those lookups, so an
 * unknown id or name makes them return without changing anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WinHeist.Model;
using Db4objects.Db4o.Linq;

namespace WinHeist.DBAccess
{
    public class DBOrderItemRepository : DB4oRepositoryBase
   {
       public DBOrderItemRepository( string fn, bool autoOpen )
           : base(fn, autoOpen)
        {
        }
       
       /// <summary>
       /// Copies the query result into a new List, so the caller gets a snapshot rather than a live
       /// query.
       /// </summary>
       public List<OrderItem> GetAllOrderItems()
       {           
           var res = from oi in db.Cast<OrderItem>() select oi;
           return new List<OrderItem>(res);
       }

       /// <summary>
       /// Matches on Title, and when several items share a title only the first one found is
       /// returned.
       /// </summary>
       public OrderItem GetOrderItemByName(string name)
       {
           var res = db.Cast<OrderItem>().Where(oi => oi.Title == name);
           return res.FirstOrDefault();
       }       

       public OrderItem GetOrderItemByOrderIDAndComponent( Guid pid, string comp )
       {
           var res = db.Cast<OrderItem>().Where(oi => oi.ParentID == pid && oi.Component == comp );
           return res.FirstOrDefault();
       }

       public List<OrderItem> GetOrderItemsByComponent( string comp )
       {
           var res = db.Cast<OrderItem>().Where(oi => oi.Component == comp );
           return new List<OrderItem>(res);
       }               

       public OrderItem GetOrderItemById(Guid oid)
       {
           var res = db.Cast<OrderItem>().Where(oi => oi.ObjectId == oid);
           return res.FirstOrDefault();
       }       

       public List<OrderItem> GetOrderItemsByParentId(Guid pid)
       {
           var res = db.Cast<OrderItem>().Where(oi => oi.ParentID == pid);
           return new List<OrderItem>(res);
       }       

       /// <summary>
       /// Overwrites all five editable fields and then stores the same fetched instance back, so
       /// db4o saves it as an update.
       /// </summary>
       public void UpdateOrderItem(Guid oid, string title, string comp, 
           string ois, int cnt, decimal price)
       {
           OrderItem oi = GetOrderItemById(oid);

           if (oi != null)
           {
               oi.Title = title;
               oi.Component = comp;
               oi.OrderItemStatus = ois;
               oi.Count = cnt;
               oi.Price = price;
               db.Store(oi);
           }
       }
       
       public void UpdateOrderItemCost(Guid oid, decimal price)
       {
           OrderItem oi = GetOrderItemById(oid);

           if (oi != null)
           {
               oi.Price = price;
               db.Store(oi);
           }
       }
       
       public void DeleteOrderItemById(Guid oid )
       {
           OrderItem oi = GetOrderItemById(oid);

           if (oi != null)
           {
               db.Delete(oi);
           }
       }

        /// <summary>
        /// Loads the whole list before deleting, so the container is not changed while the query is
        /// still being enumerated.
        /// </summary>
        public void DeleteOrderItemsByParentId(Guid pid)
        {
            List<OrderItem> ls = GetOrderItemsByParentId(pid);

            foreach (OrderItem oi in ls)
            {
                db.Delete(oi);
            }
        }

       /// <summary>
       /// Deletes at most one item, the first with this title, and leaves any others that share it.
       /// </summary>
       public void DeleteOrderItemByName(string name )
       {
           OrderItem oi = GetOrderItemByName(name);

           if (oi != null)
           {
               db.Delete(oi);
           }
       }
    }
}
