/*
 * Tests the database layer: the first-start bootstrap, history kept only for logged tags, and the
 * alarm life cycle. Each test starts from Db.Fresh and reads results back through a new
 * TagController, so what is checked is what the database holds, not the first controller's state.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using JalbeTra.MainForm;
using Xunit;

public class DatabaseTests
{
    [Fact]
    public void FirstStartCreatesTheDatabaseAndTheNextFindsIt()
    {
        Db.Fresh();
        using (var answers = Ui.Answer())
        {
            var server = new Main_PLC_Monitoring_Form(0);
            // The database is dropped again so the next call must create it.
            server.Execute_TSQL_Script(Application.StartupPath + "\\DropDB.sql", true);
            Ui.Seen.Clear();

            // The first call creates the database and reports exactly these two messages, in this
            // order; the new database has no PLCs.
            Assert.True(server.ProcessDBConnection());
            Assert.Equal(new[] { "DataBase is Created Successfully", "Database command completed successfully" }, Ui.Seen);
            Assert.Empty(new TagController().getPLCList());

            Ui.Seen.Clear();
            // On the second call the database is already there, so no message is shown.
            Assert.True(server.ProcessDBConnection());
            Assert.Empty(Ui.Seen);
        }
    }

    [Fact]
    public void HistoryIsKeptOnlyForLoggedTagsAndSurvivesARestart()
    {
        Db.Fresh();
        var tg = new TagController();
        int plc = tg.InsertPLCDefintion(DateTime.Now, "localhost", "PLC1", "LOCAL");
        // Both tags are the same except for the last argument, which turns logging on for the
        // first one only; with no polling, the addresses are never computed.
        int logged = tg.InsertTagDefintion(DateTime.Now, plc, "Logged", "C", "1+1", "REAL", false, "0", "0", "0", "0", "0", "100", true);
        int unlogged = tg.InsertTagDefintion(DateTime.Now, plc, "Unlogged", "C", "2+2", "REAL", false, "0", "0", "0", "0", "0", "100", false);

        tg.InsertHistory(logged, 25, false);
        tg.InsertHistory(unlogged, 45, false);

        // A new controller reads back only what was saved.
        var restarted = new TagController();
        Assert.Equal("25", restarted.getTagHistoryLast(logged).Value);
        Assert.Empty(restarted.getTagHistory(unlogged));
        // The unlogged tag gets no history row, but its current value still becomes "45".
        Assert.Equal("45", restarted.getTagDefinition_ByID(unlogged).TagCurrentValue);
        // Only the logged tag's row counts as not yet synced.
        Assert.Equal(1, restarted.getNotSyncedTagHistoryCount());
    }

    [Fact]
    public void AlarmsComeInAreRenewedGoOutAndAreAcknowledged()
    {
        Db.Fresh();
        var tg = new TagController();
        // With no alarm for tag 1, there is nothing to renew, so the call returns false.
        Assert.False(tg.updateTagAlarmINTime(1, "IN:AHH"));

        int high = tg.addNewAlarm(1, "Tag: T, Alarm HH", "IN:AHH");
        int low = tg.addNewAlarm(1, "Tag: T, Alarm L", "IN:AL");
        DateTime first = tg.getAlarmbyID(high).InTime.Value;
        // The pause makes the renewed InTime strictly later than the first one.
        Thread.Sleep(20);
        // Renewal finds the alarm by tag and status; the alarms coming in are listed in the order
        // they were added.
        Assert.True(tg.updateTagAlarmINTime(1, "IN:AHH"));
        Assert.True(new TagController().getAlarmbyID(high).InTime > first);
        Assert.Equal(new[] { high, low }, tg.getTagAlarmsIn().Select(a => a.Id));

        // Once the alarm is out, renewing IN:AHH finds nothing; an unknown id such as 999 cannot
        // be acknowledged.
        Assert.True(tg.setTagAlarmOut(high));
        Assert.False(tg.updateTagAlarmINTime(1, "IN:AHH"));
        Assert.True(tg.setTagAlarmAck(low, "admin"));
        Assert.False(tg.setTagAlarmAck(999, "admin"));

        var restarted = new TagController();
        // Both going out and acknowledgement take an alarm out of the list of alarms coming in.
        Assert.Empty(restarted.getTagAlarmsIn());
        Assert.Equal("OUT", restarted.getAlarmbyID(high).Status);
        Assert.Equal("admin", restarted.getAlarmbyID(low).AckBy);
    }
}
