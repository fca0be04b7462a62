/*
 * Builds a plain-text report from a DataSet with LoggingDataSet's table names. Readings are sorted
 * by time once; each tag with readings then gets a PLC line, definition lines and a time-value
 * table, and tags without readings are skipped.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace JalbeTra.MainForm.Report
{
    /// <summary>
    /// General tag report: for each tag with readings in the data set, its PLC, its definition and its readings
    /// </summary>
    public class TagReport
    {
        public string Render(DataSet data)
        {
            StringBuilder report = new StringBuilder();
            report.AppendLine("General Tag Report");
            report.AppendLine();
            // An empty filter takes every row, sorted ascending by TimeStamp; Where keeps that
            // order, so each tag's readings print oldest first.
            DataRow[] readings = data.Tables["TagHistory"].Select("", "TimeStamp");
            if (readings.Length == 0)
            {
                report.AppendLine("No readings for the chosen dates.");
            }
            foreach (DataRow tag in data.Tables["TagDefinition"].Rows)
            {
                DataRow[] tagreadings = readings.Where(r => (int)r["TagId"] == (int)tag["Id"]).ToArray();
                if (tagreadings.Length == 0)
                    continue;
                // For example, PLCID 3 gives the filter "Id = 3"; when no PLC row matches, the PLC
                // line is simply left out.
                DataRow plc = data.Tables["PLCDefinition"].Select("Id = " + tag["PLCID"]).FirstOrDefault();
                if (plc != null)
                    report.AppendLine("PLC: " + plc["PLCNAME"] + " (" + plc["PLCIP"] + ")");
                report.AppendLine("Tag: " + tag["TagName"] + "    Address: " + tag["TagAddress"] + "    Type: " + tag["TagType"] + "    Unit: " + tag["TagUnit"]);
                report.AppendLine("Alarm enabled: " + tag["TagAlarmEnabled"] + "    HH: " + tag["TagAlarmHH"] + "    H: " + tag["TagAlarmH"] + "    L: " + tag["TagAlarmL"] + "    LL: " + tag["TagAlarmLL"]);
                report.AppendLine("Scale: " + tag["TagScaleMin"] + " - " + tag["TagScaleMax"]);
                report.AppendLine();
                report.AppendLine(String.Format("{0,-22}{1}", "Time Stamp", "Value"));
                foreach (DataRow reading in tagreadings)
                {
                    // The yyyy-MM-dd HH:mm:ss stamp is 19 characters, so padding to 22 puts 3
                    // spaces after each stamp and the values line up under the Value heading.
                    report.AppendLine(String.Format("{0,-22:yyyy-MM-dd HH:mm:ss}{1}", reading["TimeStamp"], reading["Value"]));
                }
                report.AppendLine();
            }
            return report.ToString();
        }
    }
}
