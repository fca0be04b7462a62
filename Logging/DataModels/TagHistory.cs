/*
 * One reading of a tag; Value is text, and frmChart charts only the values that parse as numbers.
 */
using System;

namespace JalbeTra.MainForm
{
    public partial class TagHistory
    {
        public int Id { get; set; }
        public int TagId { get; set; }
        public Nullable<System.DateTime> TimeStamp { get; set; }
        public string Value { get; set; }
        public bool Synced { get; set; }
    }
}
