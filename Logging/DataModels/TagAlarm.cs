/*
 * Alarm of a tag with a status text and optional in, out and acknowledge times; cloud alarms from
 * getAlarmsIn fill only Id, AlarmText, Status and InTime.
 */
using System;

namespace JalbeTra.MainForm
{
    public partial class TagAlarm
    {
        public int Id { get; set; }
        public int TagID { get; set; }
        public string AlarmText { get; set; }
        public string Status { get; set; }
        public Nullable<System.DateTime> InTime { get; set; }
        public Nullable<System.DateTime> OutTime { get; set; }
        public Nullable<System.DateTime> AckTime { get; set; }
        public string AckBy { get; set; }
    }
}
