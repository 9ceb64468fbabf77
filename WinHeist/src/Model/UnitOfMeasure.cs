/*
 * Holds a unit of measure: besides the id and title passed to DBGuidObject, it keeps a category
 * Guid and two text fields, Primary and Secondary.
 */
using System;

namespace WinHeist.Model
{
    public class UnitOfMeasure : DBGuidObject
    {
        public Guid Category { get; set; }
        public string Primary { get; set; }
        public string Secondary { get; set; }


        public UnitOfMeasure(Guid pid, string title, Guid cat, string pri, string sec) : base(pid, title)
        {
            this.Category = cat;
            this.Primary = pri;
            this.Secondary = sec;
        }
    }
}
