/*
 * Tests the SCADAConnector in two ways: a Remote runtime reading a Local server's service over
 * loopback in the same process, and the ranking of roles. The first test stores a tag, a history
 * value, an alarm and an operator in a fresh database before the service starts. It then checks
 * reads, alarm acknowledgement before and after sign-in, and authentication.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using BririVex;
using JalbeTra.MainForm;
using Xunit;

public class ConnectorTests
{
    [Fact]
    public void RemoteRuntimeReadsServerServiceOnLoopback()
    {
        Db.Fresh();
        var tg = new TagController();
        // A PLC and a tag with a high limit of 50, one history value of 80, an incoming high alarm
        // and an operator, all saved before the service starts so the runtime's first read sees
        // them.
        int plcId = tg.InsertPLCDefintion(DateTime.Now, "localhost", "Boiler", "LOCAL");
        int tagId = tg.InsertTagDefintion(DateTime.Now, plcId, "Temp", "C", "NA", "REAL", true, "0", "0", "50", "0", "0", "100", true);
        tg.InsertHistory(tagId, "80", false);
        int alarmId = tg.addNewAlarm(tagId, "Tag: Temp, Alarm Text High", "IN:AH");
        tg.db.SiteSecurities.Add(new SiteSecurity { Username = "op", Password = "pw", Role = "OPERATOR" });
        tg.Update();

        // The Local connector hosts the service and the Remote one reads it at the given address.
        var server = new SCADAConnector("Local");
        var runtime = new SCADAConnector("Remote") { WCFServerAddress = "http://localhost:9955/WCFService" };
        try
        {
            // the server runs elsewhere: its service must not wait for this thread's message loop
            Task.Run(() => server.StartWCFService()).Wait();
            bool read = false;
            // The handler is attached after initConnection; the read flag turns true only on a
            // "Completed" status, waited for up to 10000 ms.
            Assert.True(runtime.initConnection(2));
            runtime.SCADAReadEvent += status => read = status == "Completed";
            Assert.True(Ui.Pump(() => read, 10000));

            // The value comes back followed by its unit: "80" and "C".
            Assert.Equal("80 C", runtime.getTagValueRemote("Temp", true));
            Assert.Equal("Tag: Temp, Alarm Text High", runtime.getAlarmsIn().Single().AlarmText);
            runtime.AckAlarm(alarmId, "op"); // not signed in: refused
            Assert.Single(runtime.getAlarmsIn());
            // A wrong password is refused; the right one signs in and sets UserRole from the
            // stored role.
            Assert.False(runtime.AuthenticateUser("op", "guess"));
            Assert.True(runtime.AuthenticateUser("op", "pw"));
            Assert.Equal("OPERATOR", runtime.UserRole);
            runtime.AckAlarm(alarmId, "op");
            Assert.Empty(runtime.getAlarmsIn());
        }
        finally
        {
            // The runtime is cleaned up before the server, and the static form is cleared for
            // later tests.
            runtime.cleanup();
            server.cleanup();
            SCADAConnector.tempserverform = null;
        }
    }

    [Fact]
    public void RoleSecurityRanksUserOperatorAdmin()
    {
        var connector = new SCADAConnector("Local");
        // With no role set, even USER is refused; OPERATOR passes for USER and OPERATOR but not
        // ADMIN, so a role passes for its own level and those below it.
        Assert.False(connector.CheckRoleSecurity("USER"));
        connector.UserRole = "OPERATOR";
        Assert.True(connector.CheckRoleSecurity("USER"));
        Assert.True(connector.CheckRoleSecurity("OPERATOR"));
        Assert.False(connector.CheckRoleSecurity("ADMIN"));
    }
}
