/*
 * Builds an untyped DataSet in code with three tables, PLCDefinition, TagDefinition and
 * TagHistory, whose column names match the model properties so TagReport can read them by name. No
 * relations or keys are defined, so the report pairs rows itself by matching TagHistory.TagId and
 * TagDefinition.PLCID with Id. Only part of each model has a column: CONNECTIONTYPE,
 * EnableLogging, TagCurrentValue, TagLastUpdate and Synced are left out.
 */
using System;
using System.Data;

namespace JalbeTra.MainForm
{
    /// <summary>
    /// Data of the tag report: PLC and tag definitions and the readings of the chosen tag
    /// </summary>
    public class LoggingDataSet : DataSet
    {
        public LoggingDataSet()
        {
            DataSetName = "LoggingDataSet";
            PLCDefinition = Tables.Add("PLCDefinition");
            PLCDefinition.Columns.Add("Id", typeof(int));
            PLCDefinition.Columns.Add("PLCIP", typeof(string));
            PLCDefinition.Columns.Add("PLCNAME", typeof(string));
            PLCDefinition.Columns.Add("EntryDate", typeof(DateTime));
            TagDefinition = Tables.Add("TagDefinition");
            TagDefinition.Columns.Add("Id", typeof(int));
            TagDefinition.Columns.Add("TagName", typeof(string));
            TagDefinition.Columns.Add("EntryDate", typeof(DateTime));
            // TagReport puts this value into an "Id = n" filter to find the PLC row.
            TagDefinition.Columns.Add("PLCID", typeof(int));
            TagDefinition.Columns.Add("TagAddress", typeof(string));
            TagDefinition.Columns.Add("TagAlarmEnabled", typeof(bool));
            TagDefinition.Columns.Add("TagAlarmH", typeof(string));
            TagDefinition.Columns.Add("TagAlarmHH", typeof(string));
            TagDefinition.Columns.Add("TagAlarmL", typeof(string));
            TagDefinition.Columns.Add("TagAlarmLL", typeof(string));
            TagDefinition.Columns.Add("TagScaleMax", typeof(string));
            TagDefinition.Columns.Add("TagScaleMin", typeof(string));
            TagDefinition.Columns.Add("TagType", typeof(string));
            TagDefinition.Columns.Add("TagUnit", typeof(string));
            TagHistory = Tables.Add("TagHistory");
            // TagReport casts this column and TagDefinition.Id to int, so a DBNull in either
            // throws InvalidCastException.
            TagHistory.Columns.Add("Id", typeof(int));
            TagHistory.Columns.Add("TagId", typeof(int));
            TagHistory.Columns.Add("TimeStamp", typeof(DateTime));
            TagHistory.Columns.Add("Value", typeof(string));
        }

        public DataTable PLCDefinition { get; private set; }

        public DataTable TagDefinition { get; private set; }

        public DataTable TagHistory { get; private set; }
    }
}
