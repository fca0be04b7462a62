/*
 * PLC record with IP, name, optional entry date and connection type; LoggingDataSet's
 * PLCDefinition table copies all of it except CONNECTIONTYPE.
 */
using System;

namespace JalbeTra.MainForm
{
    public partial class PLCDefinition
    {
        public int Id { get; set; }
        public string PLCIP { get; set; }
        public string PLCNAME { get; set; }
        public Nullable<System.DateTime> EntryDate { get; set; }
        public string CONNECTIONTYPE { get; set; }
    }
}
