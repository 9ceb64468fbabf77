/*
 * A Location is a DBObject built either from a parent id and title or from a table row.
 */
namespace WinHeist.Model
{
    using System.Data;

    public class Location : DBObject
    {
        #region Constructors
        public Location(long pid, string title) 
            : base(pid, title)
        {
        }
        public Location(DataRow row)
            : base(row)
        {
        }
        #endregion
    }
}
