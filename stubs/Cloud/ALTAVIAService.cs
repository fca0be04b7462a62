// Stands in for the ALTAVIA cloud web service proxy (ALTAVIAService): keeps the cloud's data in a local folder (env ALTAVIA_CLOUD_DIR, default "Cloud" next to the program).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace JalbeTra.MainForm.ALTAVIAWebService
{
    public class ALTAVIAService
    {
        static readonly object CloudLock = new object();
        Employee currentGuest;

        public System.Net.CookieContainer CookieContainer { get; set; }

        string CloudDir
        {
            get { return Environment.GetEnvironmentVariable("ALTAVIA_CLOUD_DIR") ?? Path.Combine(System.Windows.Forms.Application.StartupPath, "Cloud"); }
        }

        /// <summary>
        /// Signs in a guest listed in guests.txt (one "username password" a line)
        /// </summary>
        public bool AuthenticateGuest(string user, string password)
        {
            string file = Path.Combine(CloudDir, "guests.txt");
            string[] lines = File.Exists(file) ? File.ReadAllLines(file) : new string[0];
            int index = Array.FindIndex(lines, l => l.Trim() == user + " " + password);
            currentGuest = index < 0 ? null : new Employee { EID = index + 1, Username = user };
            return currentGuest != null;
        }

        public Employee getCurrentGuest()
        {
            return currentGuest;
        }

        public bool SCADA_AddNewPLCDefinition(int SiteID, string PLCIP, DateTime EntryDate, string PLCName, string ConnectionType)
        {
            return Change<SCADA_PLC_DEFINITION>("plcs.xml", list =>
            {
                if (list.Any(p => p.SITE_ID == SiteID && p.PLCIP == PLCIP)) return false;
                list.Add(new SCADA_PLC_DEFINITION { ID = NextID(list.Select(p => p.ID)), SITE_ID = SiteID, PLCIP = PLCIP, Entry_Date = EntryDate, PLC_NAME = PLCName, CONNECTIONTYPE = ConnectionType });
                return true;
            });
        }

        public SCADA_PLC_DEFINITION SCADA_getPLCDefinition_ByIP(int SiteID, string PLCIP)
        {
            return Read<SCADA_PLC_DEFINITION>("plcs.xml").FirstOrDefault(p => p.SITE_ID == SiteID && p.PLCIP == PLCIP);
        }

        public bool SCADA_AddNewTagDefinition(int PLCID, string TagName, string TagType, string TagUnit, string TagAddress, bool TagAlarmEnabled, string LL, string L, string H, string HH, string ScaleMin, string ScaleMax, bool EnableLogging)
        {
            return Change<SCADA_TAG_DEFINITION>("tags.xml", list =>
            {
                if (list.Any(t => t.REMOTE_PLC_ID == PLCID && t.TAG_NAME == TagName)) return false;
                list.Add(new SCADA_TAG_DEFINITION { ID = NextID(list.Select(t => t.ID)), REMOTE_PLC_ID = PLCID, TAG_NAME = TagName, TAG_TYPE = TagType, TAG_UNIT = TagUnit, TAG_ENTRY_DATE = DateTime.Now, TAG_REMOTE_ADDRESS = TagAddress, TAG_ALARM_ENABLED = TagAlarmEnabled, TAG_ALARM_LL_VALUE = LL, TAG_ALARM_L_VALUE = L, TAG_ALARM_H_VALUE = H, TAG_ALARM_HH_VALUE = HH, TAG_SCALE_MIN = ScaleMin, TAG_SCALE_MAX = ScaleMax, TAG_LOGGING_ENABLED = EnableLogging });
                return true;
            });
        }

        public bool SCADA_InsertTagValue(int PLCID, string TagName, string Value, DateTime TimeStamp)
        {
            SCADA_TAG_DEFINITION tag = null;
            Change<SCADA_TAG_DEFINITION>("tags.xml", list =>
            {
                tag = list.FirstOrDefault(t => t.REMOTE_PLC_ID == PLCID && t.TAG_NAME == TagName);
                if (tag == null) return false;
                tag.TAG_VALUE = Value;
                tag.TAG_VALUE_TIME_STAMP = TimeStamp;
                return true;
            });
            return tag != null && Change<SCADA_TAG_VALUE>("values.xml", list =>
            {
                list.Add(new SCADA_TAG_VALUE { ID = NextID(list.Select(v => v.ID)), TAG_ID = tag.ID, TAG_VALUE = Value, TAG_TIME_STAMP = TimeStamp });
                return true;
            });
        }

        public bool SCADA_AddSCADAAlarm(int SiteID, string AlarmText, int LocalAlarmID)
        {
            return Change<SCADA_SITE_ALARMS>("alarms.xml", list =>
            {
                list.Add(new SCADA_SITE_ALARMS { ID = NextID(list.Select(a => a.ID)), SiteID = SiteID, Alarm_Status = "IN", Alarm_Text = AlarmText, Alarm_TimeStamp = DateTime.Now, LocalAlarmID = LocalAlarmID });
                return true;
            });
        }

        public bool SCADA_setAlarmGoneSCADAAlarm_ByLocalIDD(int SiteID, int LocalAlarmID)
        {
            return Change<SCADA_SITE_ALARMS>("alarms.xml", list =>
            {
                var gone = list.Where(a => a.SiteID == SiteID && a.LocalAlarmID == LocalAlarmID).ToList();
                gone.ForEach(a => a.Alarm_Status = "OUT");
                return gone.Count > 0;
            });
        }

        public bool SCADA_setAlarmAckedSCADAAlarm_ByLocalID(int SiteID, int LocalAlarmID, string AckedBy)
        {
            return Change<SCADA_SITE_ALARMS>("alarms.xml", list =>
            {
                var acked = list.Where(a => a.SiteID == SiteID && a.LocalAlarmID == LocalAlarmID).ToList();
                acked.ForEach(a => { a.AlarmAcked = true; a.AlarmAckedBy = AckedBy; });
                return acked.Count > 0;
            });
        }

        public bool SCADA_deleteLocalUsersDefinitionsbySITEID(int SiteID)
        {
            return Change<SCADA_SITE_SECURITY_USERS>("users.xml", list =>
            {
                list.RemoveAll(u => u.SiteID == SiteID);
                return true;
            });
        }

        public bool SCADA_AddLocalUserSecurityInformation(int SiteID, string Username, string Password, string Role)
        {
            return Change<SCADA_SITE_SECURITY_USERS>("users.xml", list =>
            {
                list.Add(new SCADA_SITE_SECURITY_USERS { ID = NextID(list.Select(u => u.ID)), SiteID = SiteID, Username = Username, Password = Password, Role = Role });
                return true;
            });
        }

        public SCADA_SITE_DEFINITION SCADA_getSiteDefinition_ByID(int SiteID)
        {
            return Read<SCADA_SITE_DEFINITION>("sites.xml").FirstOrDefault(s => s.ID == SiteID);
        }

        public byte[] SCADA_getSiteProjectFile(int SiteID)
        {
            SCADA_SITE_DEFINITION site = SCADA_getSiteDefinition_ByID(SiteID);
            return site == null ? null : File.ReadAllBytes(Path.Combine(CloudDir, site.SITE_PROJECT_FILE_NAME));
        }

        public SCADA_TAG_DEFINITION[] SCADA_getTagDefinitions_BySiteID(int SiteID)
        {
            var plcs = Read<SCADA_PLC_DEFINITION>("plcs.xml").Where(p => p.SITE_ID == SiteID).Select(p => p.ID).ToList();
            return Read<SCADA_TAG_DEFINITION>("tags.xml").Where(t => plcs.Contains(t.REMOTE_PLC_ID)).ToArray();
        }

        public SCADA_SITE_ALARMS[] SCADA_getActiveAlarms_BySiteID(int SiteID)
        {
            return Read<SCADA_SITE_ALARMS>("alarms.xml").Where(a => a.SiteID == SiteID && a.Alarm_Status == "IN" && !a.AlarmAcked).ToArray();
        }

        static int NextID(IEnumerable<int> ids)
        {
            return ids.DefaultIfEmpty(0).Max() + 1;
        }

        /// <summary>
        /// Reads one list of the cloud (an XML file in the cloud folder), the service refuses callers not signed in
        /// </summary>
        List<T> Read<T>(string name)
        {
            if (currentGuest == null)
                throw new InvalidOperationException("ALTAVIA cloud: not signed in");
            string file = Path.Combine(CloudDir, name);
            lock (CloudLock)
            {
                if (!File.Exists(file)) return new List<T>();
                using (var stream = File.OpenRead(file))
                    return (List<T>)new XmlSerializer(typeof(List<T>), "http://tempuri.org/").Deserialize(stream);
            }
        }

        /// <summary>
        /// Changes one list of the cloud, saved when the change returns true
        /// </summary>
        bool Change<T>(string name, Func<List<T>, bool> change)
        {
            lock (CloudLock)
            {
                List<T> list = Read<T>(name);
                if (!change(list)) return false;
                Directory.CreateDirectory(CloudDir);
                using (var stream = File.Create(Path.Combine(CloudDir, name)))
                    new XmlSerializer(typeof(List<T>), "http://tempuri.org/").Serialize(stream, list);
                return true;
            }
        }
    }
}
