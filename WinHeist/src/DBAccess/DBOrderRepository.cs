/*
 * Reads, updates and deletes Order records in the db4o container provided by DB4oRepositoryBase,
 * using LINQ queries over db.Cast<Order>(). Lookups by ObjectId or Title return the first match or
 * null, while the all, non-committed and parent queries copy their matches into a new List. Each
 * update method first fetches the order through GetOrderById, sets fields on that stored object
 * and hands it back to db.Store, and an unknown id does nothing. Deleting an order first removes
 * its order items through MasterRepository.OrderItemRepository, and deleting by parent id runs
 * that same path for each matching order.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;

using Db4objects.Db4o;
using Db4objects.Db4o.Linq;
using WinHeist.DBAccess;
using WinHeist.Model;
using System.Windows.Forms;
using Db4objects.Db4o.Query;
#endregion

namespace WinHeist.DBAccess
{
  public class DBOrderRepository : DB4oRepositoryBase
  {
    public DBOrderRepository(string fn, bool autoOpen)
      : base(fn, autoOpen)
    { }

    public List<Order> GetAllOrders()
    {
			var q = from ord in db.Cast<Order>()
							select ord;
			// Materialises every stored order; an empty container gives an empty list, not null.
			return new List<Order>(q);
    }

		public List<Order> GetAllNoncomittedOrders()
		{
			var q = from ord in db.Cast<Order>()
							where (ord.Commited == false)
							select ord;
			return new List<Order>(q);
		}

		public Order GetOrderById(Guid oid)
		{
			var q = from ord in db.Cast<Order>()
							where (ord.ObjectId == oid)
							select ord;
			// Returns null when no order has this id; if several match, only the first one found
			// is returned.
			return q.FirstOrDefault();
		}

		public Order GetOrderByName(string name)
		{
			var q = from ord in db.Cast<Order>()
							where (ord.Title == name)
							select ord;
			// Titles are not unique here, so only the first order with this title is returned.
			return q.FirstOrDefault();
		}


    public List<Order> GetOrdersByParentId(Guid pid)
    {
			var q = from ord in db.Cast<Order>()
							where (ord.ParentID == pid)
							select ord;
			return new List<Order>(q);
    }

		public void UpdateOrder(Guid oid, string title, string os, DateTime orderDate, DateTime rcvdDate, string sup, decimal total, Boolean commited)
		{
			Order po = GetOrderById(oid);
			if (po != null)
			{
				po.Title = title;
				po.OrderStatus = os;
				po.OrderDate = orderDate;
				po.ReceivedDate = rcvdDate;
				po.Supplier = sup;
				po.Total = total;
				po.Commited = commited;
				// Store on an object the container already holds writes the changed fields back
				// rather than adding a second order.
				db.Store(po);
			}
		}

		public void UpdateOrderCommitStatus(Guid oid, Boolean commited)
		{
			Order po = GetOrderById(oid);
			if (po != null)
			{
				po.Title = po.Title;
				po.OrderStatus = po.OrderStatus;
				po.OrderDate = po.OrderDate;
				po.ReceivedDate = po.ReceivedDate;
				po.Supplier = po.Supplier;
				po.Total = po.Total;
				po.Commited = commited;
				db.Store(po);
			}
		}

		public void UpdateOrderTotal(Guid oid, decimal total)
		{
			Order po = GetOrderById(oid);
			if (po != null)
			{
				po.Title = po.Title;
				po.OrderStatus = po.OrderStatus;
				po.OrderDate = po.OrderDate;
				po.ReceivedDate = po.ReceivedDate;
				po.Supplier = po.Supplier;
				po.Total = total;
				po.Commited = po.Commited;
				db.Store(po);
			}
		}

		public void DeleteOrderById(Guid oid)
		{
			Order po = GetOrderById(oid);
			if (po != null)
			{
				// delete associated child records
				MasterRepository.OrderItemRepository.DeleteOrderItemsByParentId(po.ObjectId);
				// finally delete self
				db.Delete(po);
			}
		}


		/// <summary>
		/// Each order goes through DeleteOrderById, so its order items are removed with it.
		/// </summary>
		public void DeleteOrdersByParentId(Guid pid)
		{
			// The matches are gathered into a list before any delete, so removals do not disturb
			// the query being enumerated.
			List<Order> orders = GetOrdersByParentId(pid);
			foreach (Order item in orders)
			{
				DeleteOrderById(item.ObjectId);
			}
		}
  }
}
