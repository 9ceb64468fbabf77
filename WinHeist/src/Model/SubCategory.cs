/*
 * Each constructor hands its pid and title, or a DataRow, straight to DBObject.
 */
using System.Data;

namespace WinHeist.Model
{
    public class SubCategory : DBObject
    {
        public SubCategory(long pid, string title)
            : base(pid, title)
        {
        }
        public SubCategory(DataRow row)
            : base(row)
        {   
        }
    }
}
