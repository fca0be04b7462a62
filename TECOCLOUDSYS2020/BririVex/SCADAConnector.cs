using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalbeTra.MainForm;
using JalbeTra.MainForm.ALTAVIAWebService;

namespace BririVex
{
    /// <summary>
    /// Joins the launcher, the designer and the runtime to the server: "Local" (the server and database of this machine),
    /// "Remote" (the SCADA service of a server at WCFServerAddress) or "Cloud" (the ALTAVIA cloud)
    /// </summary>
    public class SCADAConnector
    {
        public delegate void SCADAConnectorReadEventHandler(string status);
        public event SCADAConnectorReadEventHandler SCADAReadEvent;
        public delegate void ServerFormClosedEventHandler();
        public event ServerFormClosedEventHandler ServerFormClosedEvent;

        public static Main_PLC_Monitoring_Form tempserverform;
        public string ConnectionType;
        public string WCFServerAddress;
        public string UserRole;
        string UserPassword;
        static readonly string[] Roles = { "USER", "OPERATOR", "ADMIN" };
        Main_PLC_Monitoring_Form serverform;
        ServiceHost servicehost;
        System.Threading.Timer readtimer;
        ISCADAService remoteservice;

        public SCADAConnector(string type)
        {
            ConnectionType = type;
        }

        public string getConnectionType()
        {
            return ConnectionType;
        }

        /// <summary>
        /// Local data answers from this machine's database, Remote data from the service at WCFServerAddress
        /// (on a pool thread: Mono's service client may wait for the message loop of a UI thread calling it)
        /// </summary>
        T Call<T>(Func<ISCADAService, T> call)
        {
            // Every type except Remote, Cloud included, answers from a new local SCADAService on
            // each call.
            if (ConnectionType != "Remote") return call(new SCADAService());
            // The channel is made once and reused, so WCFServerAddress is read only at the first
            // remote call after cleanup.
            if (remoteservice == null)
                remoteservice = ChannelFactory<ISCADAService>.CreateChannel(SCADAService.Binding(), new EndpointAddress(WCFServerAddress));
            // Blocks the caller until the remote call ends. GetResult rethrows the call's
            // exception without wrapping it.
            return Task.Run(() => call(remoteservice)).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Closes and stops what this connector opened
        /// </summary>
        public void cleanup()
        {
            // Each field is nulled after use, so cleanup can run more than once.
            if (readtimer != null) readtimer.Dispose();
            readtimer = null;
            if (servicehost != null) servicehost.Close();
            servicehost = null;
            if (remoteservice != null) ((ICommunicationObject)remoteservice).Abort();
            remoteservice = null;
            // Close raises FormClosed, which also clears serverform and raises
            // ServerFormClosedEvent.
            if (serverform != null) serverform.Close();
            serverform = null;
        }

        public void initServerForm()
        {
            serverform = new Main_PLC_Monitoring_Form();
            // The static field is shared by all connectors. initConnection and the cloud methods
            // use whichever form was stored last.
            tempserverform = serverform;
            serverform.ReadEvent += status => { if (SCADAReadEvent != null) SCADAReadEvent(status); };
            serverform.FormClosed += (sender, e) =>
            {
                serverform = null;
                if (ServerFormClosedEvent != null) ServerFormClosedEvent();
            };
        }

        public void showServerForm()
        {
            serverform.Show();
        }

        /// <summary>
        /// Hosts the SCADA service for runtimes in Remote mode at http://host:9955/WCFService (host: env ALTAVIA_SERVICE_HOST, else localhost)
        /// </summary>
        public void StartWCFService()
        {
            string host = Environment.GetEnvironmentVariable("ALTAVIA_SERVICE_HOST");
            if (String.IsNullOrEmpty(host)) host = "localhost";
            // The port is fixed, so Open fails when another host already listens on it.
            servicehost = new ServiceHost(typeof(SCADAService), new Uri("http://" + host + ":9955/WCFService"));
            servicehost.AddServiceEndpoint(typeof(ISCADAService), SCADAService.Binding(), "");
            servicehost.Open();
        }

        public void ClearDataBase()
        {
            // The object is not kept, so all of its work happens in the constructor.
            new Main_PLC_Monitoring_Form(1);
        }

        /// <summary>
        /// Prepares reading, SCADAReadEvent follows this connector's server window, else comes every 5 seconds
        /// </summary>
        /// <param name="type">type of the server window made when none exists (2 - Initialize)</param>
        /// <returns>false when the cloud user cannot be signed in</returns>
        public bool initConnection(int type)
        {
            // type matters only when no shared form exists yet.
            if (tempserverform == null) tempserverform = new Main_PLC_Monitoring_Form(type);
            if (ConnectionType == "Cloud" && !tempserverform.AuthenticateCloudUser()) return false;
            // In Local mode with its own server window, reads come from that window's ReadEvent.
            // Otherwise the timer fires at once and then every 5000 ms on a pool thread, so
            // handlers must not touch controls directly.
            if ((ConnectionType != "Local" || serverform == null) && readtimer == null)
                readtimer = new System.Threading.Timer(t => { if (SCADAReadEvent != null) SCADAReadEvent("Completed"); }, null, 0, 5000);
            return true;
        }

        public string getTagValueRemote(string tagname, bool withUnit)
        {
            if (ConnectionType == "Cloud")
            {
                // Fetches every tag definition of the site on each call and matches the name
                // exactly.
                SCADA_TAG_DEFINITION tag = tempserverform.ALTAVIAService.SCADA_getTagDefinitions_BySiteID(tempserverform.SiteID).FirstOrDefault(t => t.TAG_NAME == tagname);
                if (tag == null) return "NO VAL";
                return withUnit ? tag.TAG_VALUE + " " + tag.TAG_UNIT : tag.TAG_VALUE;
            }
            return Call(s => s.getTagValueRemote(tagname, withUnit));
        }

        public List<TagAlarm> getAlarmsIn()
        {
            if (ConnectionType == "Cloud")
                return tempserverform.ALTAVIAService.SCADA_getActiveAlarms_BySiteID(tempserverform.SiteID)
                    .Select(a => new TagAlarm { Id = a.LocalAlarmID, AlarmText = a.Alarm_Text, Status = a.Alarm_Status, InTime = a.Alarm_TimeStamp }).ToList();
            return Call(s => s.getAlarmsIn());
        }

        /// <summary>
        /// Acknowledges the alarm in the cloud, else for the signed-in user
        /// </summary>
        public void AckAlarm(int AlarmID, string user)
        {
            if (ConnectionType == "Cloud")
                tempserverform.ALTAVIAService.SCADA_setAlarmAckedSCADAAlarm_ByLocalID(tempserverform.SiteID, AlarmID, user);
            else
                Call(s => { s.AckAlarm(AlarmID, user, UserPassword); return true; });
        }

        /// <summary>
        /// Signs in a site user and keeps the user's role in UserRole and the password for acknowledgements, the cloud refuses
        /// </summary>
        public bool AuthenticateUser(string user, string password)
        {
            // UserRole and the stored password stay as they were.
            if (ConnectionType == "Cloud") return false;
            // The password is kept even if sign-in then fails.
            UserPassword = password;
            UserRole = Call(s => s.AuthenticateUser(user, password));
            return UserRole != "NA";
        }

        /// <summary>
        /// True when the signed-in role ranks at least the level (USER &lt; OPERATOR &lt; ADMIN)
        /// </summary>
        public bool CheckRoleSecurity(string level)
        {
            // An unknown or null role gives -1 and always fails. An unknown level gives -1, so any
            // known role passes. Example: OPERATOR (1) meets USER (0) but not ADMIN (2).
            int role = Array.IndexOf(Roles, UserRole);
            return role >= 0 && role >= Array.IndexOf(Roles, level);
        }

        public TagDefinition getTagDefinition(string tagname)
        {
            return Call(s => s.getTagDefinition(tagname));
        }

        public List<DateTime> getstart_end_date_remote()
        {
            return Call(s => s.getstart_end_date());
        }

        public List<TagHistory> gettaghistoryremote(string tagname, DateTime from, DateTime to)
        {
            return Call(s => s.gettaghistory(tagname, from, to));
        }

        public void showchartform(TagDefinition def, List<TagHistory> list, string function, int hours)
        {
            // Modal; the chart is disposed once it closes.
            using (frmChart chart = new frmChart(def, list, function, hours))
                chart.ShowDialog();
        }

        #region Cloud
        public void PrepareUpdateCloudInformation()
        {
            if (tempserverform == null) tempserverform = new Main_PLC_Monitoring_Form(2);
        }

        /// <summary>
        /// Asks for the cloud user, password and site id
        /// </summary>
        public void UpdateCloudInformation()
        {
            PrepareUpdateCloudInformation();
            frmCloudInformation frm = new frmCloudInformation();
            frm.txtUsername.Text = tempserverform.webuser_username;
            frm.txtPassword.Text = tempserverform.webuser_password;
            frm.numSiteID.Value = tempserverform.SiteID;
            if (frm.ShowDialog() == DialogResult.OK)
                SetCloudInformation(frm.txtUsername.Text, frm.txtPassword.Text, frm.numSiteID.Value.ToString());
        }

        public void SetCloudInformation(string user, string password, string siteId)
        {
            PrepareUpdateCloudInformation();
            tempserverform.webuser_username = user;
            tempserverform.webuser_password = password;
            // Throws on a non-numeric siteId after user and password are already set on the form.
            // The database is then left unchanged.
            tempserverform.SiteID = int.Parse(siteId);
            try
            {
                // kept in the database, where the server reads them at its start (made by the server's first start)
                TagController tc = new TagController();
                CloudInfo info = tc.getCloudSecurity();
                // Keeps the stored WritePassword, or "" when no row exists yet.
                tc.updateCloudSecurity(user, password, tempserverform.SiteID, info == null ? "" : info.WritePassword);
            }
            catch (Exception ex)
            {
                // A failure is only written to the console, and the in-memory values stay changed.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Gets the site's project file from the cloud and stores it next to the program
        /// </summary>
        /// <returns>full path of the stored file, "" when the cloud refuses</returns>
        public string ObtainCloudProjectFile()
        {
            PrepareUpdateCloudInformation();
            SCADA_SITE_DEFINITION site = null;
            if (tempserverform.AuthenticateCloudUser())
                site = tempserverform.ALTAVIAService.SCADA_getSiteDefinition_ByID(tempserverform.SiteID);
            // null both when sign-in fails and when the site is not found.
            if (site == null)
            {
                MessageBox.Show("Unable to get the project file, please check the cloud information", "Cloud Security");
                return "";
            }
            byte[] data = tempserverform.ALTAVIAService.SCADA_getSiteProjectFile(tempserverform.SiteID);
            // The file name comes from the cloud; an existing file of that name is overwritten.
            string path = Path.Combine(Application.StartupPath, site.SITE_PROJECT_FILE_NAME);
            File.WriteAllBytes(path, data);
            return path;
        }
        #endregion
    }
}
