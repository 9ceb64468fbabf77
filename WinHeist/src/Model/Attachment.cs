/*
 * Adds the row's AttachmentPath, as text, to the shared columns DBObject reads.
 */
using System.Data;

namespace WinHeist.Model
{
    public class Attachment : DBObject
    {
        public string AttachmentPath { get; set; }

        public Attachment(DataRow row)
            : base(row)
        {
            AttachmentPath = row["AttachmentPath"].ToString();
        }
    }
}
