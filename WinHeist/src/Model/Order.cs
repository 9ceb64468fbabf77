/*
 * Guid-keyed records for orders and projects; the two status classes carry only the base parent
 * and title.
 */
using System;

namespace WinHeist.Model
{
    public class Order : DBGuidObject
    {
        public bool Commited { get; set; }
        public string OrderStatus { get; set; }
        public DateTime OrderDate { get; set; }
        public DateTime ReceivedDate { get; set; }
        public string Supplier { get; set; }
        public decimal Total { get; set; }

        /// <summary>
        /// Commited stays false and Total 0 until set afterwards.
        /// </summary>
        public Order(Guid pid, string title, string orderStatus, DateTime orderDate, DateTime receivedDate, string supplier)
            : base(pid, title)
        {
            OrderStatus = orderStatus;
            OrderDate = orderDate;
            ReceivedDate = receivedDate;
            Supplier = supplier;
        }
    }

    public class OrderStatus : DBGuidObject
    {
        public OrderStatus(Guid pid, string title) : base(pid, title)
        {
        }
    }

    public class OrderItemStatus : DBGuidObject
    {
        public OrderItemStatus(Guid pid, string title) : base(pid, title)
        {
        }
    }

    public class Project : DBGuidObject
    {
        public bool Commited { get; set; }
        public string ProjectStatus { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime CompleteDate { get; set; }

        /// <summary>
        /// Only the base fields are set; ProjectStatus is null and both dates are DateTime.MinValue
        /// until assigned.
        /// </summary>
        public Project(Guid pid, string title) : base(pid, title)
        {
        }
    }
}
