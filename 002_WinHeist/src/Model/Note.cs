using System.Data;

namespace WinHeist.Model
{
    public class Note : DBObject
    {
        public string Content { get; set; }

        public Note(DataRow row)
            : base(row)
        {
            Content = row["Content"].ToString();
        }
    }
}
