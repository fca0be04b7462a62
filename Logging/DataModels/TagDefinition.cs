/*
 * One tag's definition and live state: PLCID matches a PLC's Id, alarm limits HH/H/L/LL and scale
 * bounds are stored as strings, and TagCurrentValue with TagLastUpdate holds the latest reading.
 */
using System;

namespace JalbeTra.MainForm
{
    public partial class TagDefinition
    {
        public int Id { get; set; }
        public int PLCID { get; set; }
        public string TagName { get; set; }
        public Nullable<System.DateTime> EntryDate { get; set; }
        public string TagAddress { get; set; }
        public string TagType { get; set; }
        public string TagUnit { get; set; }
        public bool TagAlarmEnabled { get; set; }
        public string TagAlarmHH { get; set; }
        public string TagAlarmH { get; set; }
        public string TagAlarmL { get; set; }
        public string TagAlarmLL { get; set; }
        public string TagScaleMin { get; set; }
        public string TagScaleMax { get; set; }
        public bool EnableLogging { get; set; }
        /// <summary>
        /// SCADAService.getTagValueRemote returns this text, followed by a space and TagUnit when
        /// the unit is asked for.
        /// </summary>
        public string TagCurrentValue { get; set; }
        public Nullable<System.DateTime> TagLastUpdate { get; set; }
    }
}
