/*
 * Tests the server window and the connector against a cloud folder on disk. Each test gets its own
 * temporary folder holding a guest list, a site project file and a site list for site 7, and the
 * folder is named to the code through an environment variable. The constructor builds that folder
 * and clears the form's static service field, and Dispose undoes both, so no test sees another's
 * cloud state. The tests cover pushing tag values and alarms, credential checks, project-file
 * timestamps and download, user sync, and alarm acknowledgement through the cloud runtime.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JalbeTra.MainForm;
using Xunit;

public class CloudTests : IDisposable
{
    /// <summary>
    /// A new GUID for each instance, and xUnit creates a new instance of the class for each test,
    /// so every test writes into a folder of its own.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "altavia-cloud-" + Guid.NewGuid().ToString("N"));

    /// <summary>
    /// A cloud folder holding site 7 with its project file (updated 2024-05-01) and the guest alice / secret.
    /// </summary>
    public CloudTests()
    {
        // These three files are what the tests read back through the service: one guest line with
        // its name and password, the project file, and the site list.
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "guests.txt"), "alice secret\n");
        File.WriteAllText(Path.Combine(dir, "Plant.nspj"), "<project/>");
        // The site list names Plant.nspj as site 7's project file, so it must match the file
        // written above; its last-updated value is what CloudProjectIsNewerThanAnOlderLocalFile
        // compares a local file's write time against.
        File.WriteAllText(Path.Combine(dir, "sites.xml"),
            "<ArrayOfSCADA_SITE_DEFINITION xmlns=\"http://tempuri.org/\"><SCADA_SITE_DEFINITION><ID>7</ID><SITE_NAME>Plant</SITE_NAME>" +
            "<SITE_PROJECT_FILE_NAME>Plant.nspj</SITE_PROJECT_FILE_NAME><SITE_PROJECT_FILE_LAST_UPDATED>2024-05-01T10:00:00</SITE_PROJECT_FILE_LAST_UPDATED>" +
            "</SCADA_SITE_DEFINITION></ArrayOfSCADA_SITE_DEFINITION>");
        // Points the cloud code at this test's folder.
        Environment.SetEnvironmentVariable("ALTAVIA_CLOUD_DIR", dir);
        // The service is a static field on the form, so it is cleared here so that no service
        // object left by an earlier test is reused.
        Main_PLC_Monitoring_Form._ALTAVIAService = null;
    }

    /// <summary>
    /// The service and the environment variable are cleared before the folder is deleted; the
    /// delete is recursive, so files the tests wrote, such as users.xml, go with it.
    /// </summary>
    public void Dispose()
    {
        Main_PLC_Monitoring_Form._ALTAVIAService = null;
        Environment.SetEnvironmentVariable("ALTAVIA_CLOUD_DIR", null);
        Directory.Delete(dir, true);
    }

    /// <summary>A fresh database whose cloud user is alice of site 7, and the server window, the trial question answered with Yes.</summary>
    static Main_PLC_Monitoring_Form Server()
    {
        // The database is made first because updateCloudSecurity stores the cloud user in it.
        Db.Fresh();
        // Stores the cloud user, its password and site 7 in the database, for the form to use.
        new TagController().updateCloudSecurity("alice", "secret", 7, "");
        // The form is built inside the Answer scope so its trial question gets a Yes; the scope is
        // disposed after the return value is taken.
        using (Ui.Answer("Yes"))
        {
            return new Main_PLC_Monitoring_Form();
        }
    }

    [Fact]
    public void ImmediateSendingPushesValueAndAlarmsToCloud()
    {
        using (Main_PLC_Monitoring_Form server = Server())
        {
            var tg = new TagController();
            // With polling off, only the explicit calls below read or write the tag.
            server.DisablePolling();
            int plcId = tg.InsertPLCDefintion(DateTime.Now, "localhost", "Boiler", "LOCAL");
            // Following the argument order of PollingTests.AddTag, true enables the alarm and "50"
            // is the high limit, with a range of 0 to 100 and logging on.
            tg.InsertTagDefintion(DateTime.Now, plcId, "Temp", "C", "80", "REAL", true, "0", "0", "50", "0", "0", "100", true);
            PLCDefinition plc = tg.getPLCList().Single();
            TagDefinition def = tg.getTagDefinition(plc.Id).Single();
            // With immediate sending ticked, executedataadd pushes the value to the cloud at once,
            // as the next assert checks.
            Ui.Field<CheckBox>(server, "chkImmediateSendingToCloud").Checked = true;
            var cloud = server.ALTAVIAService;

            // executedataadd is private and is reached through Ui.Call; a value of 80 is over the
            // high limit of 50.
            Ui.Call(server, "executedataadd", false, "80", tg, def, plc);
            Assert.Equal("80", cloud.SCADA_getTagDefinitions_BySiteID(7).Single().TAG_VALUE);
            // timer4_Tick sends the alarm to the cloud without blocking, so the test waits until
            // one active alarm exists and alarmcloudbusy is back to false. The text formats the
            // value with two decimals, so 80 shows as "80.00".
            Ui.Call(server, "timer4_Tick", null, EventArgs.Empty);
            Assert.True(Ui.Pump(() => cloud.SCADA_getActiveAlarms_BySiteID(7).Length == 1 && !Ui.Field<bool>(server, "alarmcloudbusy")));
            Assert.Equal("Tag: Temp, Value: 80.00, Alarm H: 50", cloud.SCADA_getActiveAlarms_BySiteID(7)[0].Alarm_Text);

            // Back under the limit at 20, the next tick must leave the site with no active alarms.
            Ui.Call(server, "executedataadd", false, "20", tg, def, plc);
            Ui.Call(server, "timer4_Tick", null, EventArgs.Empty);
            Assert.True(Ui.Pump(() => cloud.SCADA_getActiveAlarms_BySiteID(7).Length == 0));
        }
    }

    [Fact]
    public void WrongCloudCredentialsAreRefused()
    {
        // This form is built with the argument 2 and given its credentials directly, without a
        // database.
        using (var server = new Main_PLC_Monitoring_Form(2) { webuser_username = "alice", webuser_password = "secret", SiteID = 7 })
        {
            Assert.True(server.AuthenticateCloudUser());
            server.webuser_password = "guess";
            // With a wrong password, authentication fails, and the project-time query then throws
            // rather than returning a time.
            Assert.False(server.AuthenticateCloudUser());
            Assert.ThrowsAny<Exception>(() => server.getProjectSiteLastUpdateCloud());
        }
    }

    [Fact]
    public void CloudProjectIsNewerThanAnOlderLocalFile()
    {
        string local = Path.Combine(dir, "Local.nspj");
        File.WriteAllText(local, "<project/>");
        using (var server = new Main_PLC_Monitoring_Form(2) { webuser_username = "alice", webuser_password = "secret", SiteID = 7 })
        {
            Assert.True(server.AuthenticateCloudUser());
            // The local write time is set first before and then after the site's recorded update;
            // the cloud time must be newer only in the first case.
            File.SetLastWriteTime(local, new DateTime(2024, 4, 30));
            Assert.True(server.getProjectSiteLastUpdateCloud() > File.GetLastWriteTime(local));
            File.SetLastWriteTime(local, new DateTime(2024, 5, 2));
            Assert.False(server.getProjectSiteLastUpdateCloud() > File.GetLastWriteTime(local));
        }
    }

    [Fact]
    public void GetProjectStoresTheSiteProjectFileNextToTheProgram()
    {
        // PrepareUpdateCloudInformation runs before tempserverform is used, and the credentials
        // are then set on that static form.
        var connector = new BririVex.SCADAConnector("Cloud");
        connector.PrepareUpdateCloudInformation();
        BririVex.SCADAConnector.tempserverform.webuser_username = "alice";
        BririVex.SCADAConnector.tempserverform.webuser_password = "secret";
        BririVex.SCADAConnector.tempserverform.SiteID = 7;
        // The project file named in the site list is written under Application.StartupPath, and
        // its path is returned.
        string path = connector.ObtainCloudProjectFile();
        Assert.Equal(Path.Combine(Application.StartupPath, "Plant.nspj"), path);
        Assert.Equal("<project/>", File.ReadAllText(path));
    }

    [Fact]
    public void SyncUsersToCloudReplacesTheSiteUsersAndReportsAFailure()
    {
        using (Main_PLC_Monitoring_Form server = Server())
        using (Ui.Answer())
        {
            var tg = new TagController();
            server.DisablePolling();
            server.Show();
            // An operator is added straight through the controller's context and saved with
            // Update, so the sync has a site user to send.
            tg.db.SiteSecurities.Add(new SiteSecurity { Username = "op", Password = "pw", Role = "OPERATOR" });
            tg.Update();
            // Cleared so only messages raised by the click below count.
            Ui.Seen.Clear();
            Ui.Call(server, "button5_Click", null, EventArgs.Empty);
            // The text must match the form's message exactly; users.xml in the cloud folder must
            // then hold the user.
            Assert.True(Ui.Pump(() => Ui.Seen.Contains("Users were synced to cloud succssfully")));
            Assert.Contains("<Username>op</Username>", File.ReadAllText(Path.Combine(dir, "users.xml")));

            // signed out of the cloud: the sync fails and says so
            server.webuser_password = "guess";
            // A wrong password signs the form out, so the second sync must report failure with a
            // message beginning with this prefix.
            Assert.False(server.AuthenticateCloudUser());
            Ui.Call(server, "button5_Click", null, EventArgs.Empty);
            Assert.True(Ui.Pump(() => Ui.Seen.Any(m => m.StartsWith("Users were not synced to cloud"))));
        }
    }

    [Fact]
    public void CloudRuntimeAcknowledgesTheSitesAlarmInTheCloud()
    {
        var connector = new BririVex.SCADAConnector("Cloud");
        try
        {
            connector.PrepareUpdateCloudInformation();
            BririVex.SCADAConnector.tempserverform.webuser_username = "alice";
            BririVex.SCADAConnector.tempserverform.webuser_password = "secret";
            BririVex.SCADAConnector.tempserverform.SiteID = 7;
            // initConnection(2) signs the connector in through the static form's credentials.
            Assert.True(connector.initConnection(2));
            // The alarm is added directly through the service with id 5 for site 7; the connector
            // must list it as coming in.
            BririVex.SCADAConnector.tempserverform.ALTAVIAService.SCADA_AddSCADAAlarm(7, "Tag: Temp, Alarm H", 5);
            Assert.Equal(5, connector.getAlarmsIn().Single().Id);

            // Acknowledging it removes it from the alarms coming in.
            connector.AckAlarm(5, "op");
            Assert.Empty(connector.getAlarmsIn());
        }
        finally
        {
            // The connector is cleaned up and its static form cleared, so later tests don't see
            // this test's credentials.
            connector.cleanup();
            BririVex.SCADAConnector.tempserverform = null;
        }
    }
}
