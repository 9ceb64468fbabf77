/*
 * Defines two records built on DBGuidObject, each keeping a component name and a count beside the
 * id and title passed to the base constructor. OrderItem also holds a price and a status.
 */
using System;

namespace WinHeist.Model
{
    public class ProjectItem : DBGuidObject
    {
        public string Component { get; set; }
        public int Count { get; set; }

        public ProjectItem(Guid pid, string title, string comp, int count) : base(pid, title)
        {
            this.Component = comp;
            this.Count = count;
        }
    }

    public class OrderItem : DBGuidObject
    {
        public string Component { get; set; }
        public decimal Price { get; set; }
        /// <summary>
        /// The status is held as text, so it is not linked to any stored OrderItemStatus record and
        /// does not change when that record is renamed or deleted.
        /// </summary>
        public string OrderItemStatus { get; set; }
        public int Count { get; set; }

        public OrderItem(Guid pid, string title, string comp, string ois, int cnt, decimal price) : base(pid, title)
        {
            this.Component = comp;
            this.OrderItemStatus = ois;
            this.Count = cnt;
            this.Price = price;
        }

    }
}
