/*
 * A record made of only the shared DBObject columns.
 */
using System.Data;

namespace WinHeist.Model
{
    public class Category : DBObject
    {
        public Category(DataRow row)
            : base(row)
        {
        }
    }
}
