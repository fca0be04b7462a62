// The server's polling of devices: one pass of refreshdata per connection type, scaling, logging and alarms.
// Trial mode allows one tag at a time: each test defines one PLC with one tag.
using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using JalbeTra.MainForm;
using Xunit;

/// <summary>
/// Each test makes its own database and form and closes the form in finally; device helpers are
/// stopped there too.
/// </summary>
public class PollingTests
{
    /// <summary>A fresh database and the server window, the trial question answered with Yes, polling by timer off.</summary>
    static Main_PLC_Monitoring_Form Server()
    {
        Db.Fresh();
        Main_PLC_Monitoring_Form form;
        using (Ui.Answer("Yes"))
        {
            form = new Main_PLC_Monitoring_Form();
        }
        // With timer polling off, passes run only when Poll calls refreshdata.
        form.DisablePolling();
        form.Show();
        return form;
    }

    /// <summary>
    /// Each call adds a new PLC named Device with one tag, unit "m" and a range of 0 to 100; the
    /// alarm is enabled only when high is not "0". Returns the tag's id.
    /// </summary>
    static int AddTag(string plcAddress, string connection, string name, string address, string type,
        bool logging = true, string high = "0")
    {
        TagController tg = new TagController();
        int plc = tg.InsertPLCDefintion(DateTime.Now, plcAddress, "Device", connection);
        return tg.InsertTagDefintion(DateTime.Now, plc, name, "m", address, type, high != "0", "0", "0", high, "0", "0", "100", logging);
    }

    /// <summary>One pass of the server's polling, waited for until it reports "Completed".</summary>
    static void Poll(Main_PLC_Monitoring_Form form)
    {
        // busy is a private static on the form. A pass counts as done only when ReadEvent reports
        // "Completed" and busy is false, so the next Poll cannot overlap it.
        FieldInfo busy = typeof(Main_PLC_Monitoring_Form).GetField("busy", BindingFlags.Static | BindingFlags.NonPublic);
        bool completed = false;
        Main_PLC_Monitoring_Form.ReadEventHandler handler = status => completed = status == "Completed";
        form.ReadEvent += handler;
        form.refreshdata();
        Assert.True(Ui.Pump(() => completed && !(bool)busy.GetValue(null), 30000), "no completed pass");
        // Removed so later passes don't set this pass's flag.
        form.ReadEvent -= handler;
    }

    static string Value(string tag)
    {
        // A new controller, so the value read is the one the pass saved.
        return new TagController().getTagDefinition_ByTagName(tag).TagCurrentValue;
    }

    static string[] History(int tagId)
    {
        return new TagController().getTagHistory(tagId).Select(h => h.Value).ToArray();
    }

    static S7.PlcStandIn StartPlc(string address, string value)
    {
        S7.PlcStandIn plc = new S7.PlcStandIn();
        plc.Values[address] = value;
        // Port 0 lets the system pick a free port, which is passed to the server through S7_PORT.
        plc.Start(0);
        Environment.SetEnvironmentVariable("S7_PORT", plc.Port.ToString());
        return plc;
    }

    [Fact]
    public void ProfinetTagReadsStandInPlcScaledIntoTagAndHistory()
    {
        S7.PlcStandIn plc = StartPlc("DB1.DBW2", "42");
        Main_PLC_Monitoring_Form form = Server();
        try
        {
            // The text after the comma scales the reading: 42 × 0.5 = 21, stored as the value and
            // as one history row.
            int id = AddTag("localhost", "PROFINET", "Pressure", "DB1.DBW2,0.5", "INT");
            Poll(form);
            Assert.Equal("21", Value("Pressure"));
            Assert.Equal(new[] { "21" }, History(id));
            Assert.StartsWith("Last Update: ", Ui.Field<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);

            // a scale on a bit address fails for this tag only: the pass still completes
            TagController tg = new TagController();
            tg.getTagDefinition_ByID(id).TagAddress = "DB1.DBX0.1,0.5";
            tg.Update();
            Poll(form);
            Assert.Equal("21", Value("Pressure"));
        }
        finally
        {
            form.Close();
            plc.Stop();
        }
    }

    [Fact]
    public void UnreachablePlcAndWrongAddressLeaveNoReading()
    {
        S7.PlcStandIn plc = StartPlc("DB1.DBW2", "42");
        // Stopped at once, so nothing listens on the port in S7_PORT, and the pass leaves the
        // value null.
        plc.Stop();
        Main_PLC_Monitoring_Form form = Server();
        try
        {
            int id = AddTag("localhost", "PROFINET", "Pressure", "DB1.DBW2", "INT");
            Poll(form);
            Assert.Null(Value("Pressure"));

            plc = StartPlc("DB1.DBW2", "42");
            TagController tg = new TagController();
            // A new PLC on a new port, but an address the read can't use: still no value and no
            // history.
            tg.getTagDefinition_ByID(id).TagAddress = "DB1.DBQ2";
            tg.Update();
            Poll(form);
            Assert.Null(Value("Pressure"));
            Assert.Empty(History(id));
        }
        finally
        {
            form.Close();
            plc.Stop();
        }
    }

    [Fact]
    public void ModbusIntReadsOneRegisterAndLongJoinsTwo()
    {
        using (new ModbusTestServer(42, 0x2345, 0x0001))
        {
            Main_PLC_Monitoring_Form form = Server();
            try
            {
                // "1:0" reads register 0 as INT, giving 42.
                int id = AddTag("localhost", "MODBUS", "Flow", "1:0", "INT");
                Poll(form);
                Assert.Equal("42", Value("Flow"));

                TagController tg = new TagController();
                TagDefinition tag = tg.getTagDefinition_ByID(id);
                // As LONG from register 1, the two registers join with the second as the high
                // word: 0x0001 × 65536 + 0x2345 = 65536 + 9029 = 74565.
                tag.TagAddress = "1:1";
                tag.TagType = "LONG";
                tg.Update();
                Poll(form);
                Assert.Equal("74565", Value("Flow"));
                Assert.Equal(new[] { "42", "74565" }, History(id));
            }
            finally
            {
                form.Close();
            }
        }
    }

    /// <summary>snmpd serves only "public": for "nope" it stays silent, and the pass must end after the
    /// timeout and retry although the collector keeps interrupting the wait.</summary>
    [Theory]
    [InlineData("public", true)]
    [InlineData("nope", false)]
    public void SnmpTagReadsSysNameFromAgent(string community, bool answers)
    {
        Main_PLC_Monitoring_Form form = Server();
        // Forces a collection every 500 ms while the pass runs.
        System.Threading.Timer collector = new System.Threading.Timer(_ => GC.Collect(), null, 0, 500);
        try
        {
            // The PLC address gives community, host and version; the OID is sysName, which must
            // equal the host name when the agent answers and stay null when it doesn't.
            AddTag(community + ":localhost:V2", "SNMP", "Name", "1.3.6.1.2.1.1.5.0", "TEXT");
            Poll(form);
            Assert.Equal(answers ? Dns.GetHostName() : null, Value("Name"));
        }
        finally
        {
            collector.Dispose();
            form.Close();
        }
    }

    [Fact]
    public void PingTagWithoutLoggingSetsValueButNoHistory()
    {
        Main_PLC_Monitoring_Form form = Server();
        try
        {
            // Logging off: the reachable host gives "True", but no history row is written.
            int id = AddTag("localhost", "PING", "Host", "localhost", "BIT", false);
            Poll(form);
            Assert.Equal("True", Value("Host"));
            Assert.Empty(History(id));
        }
        finally
        {
            form.Close();
        }
    }

    [Fact]
    public void SqlTagReadsQueryTextFromNamedDatabase()
    {
        Main_PLC_Monitoring_Form form = Server();
        try
        {
            // The address names host and database TSS; the query's first result becomes the value:
            // "Device", from AddTag, and then "1" for the count of the one PLC.
            int id = AddTag("localhost:TSS:NA:NA", "SQL", "Query", "select \"PLCNAME\" from \"PLCDefinition\"", "TEXT");
            Poll(form);
            Assert.Equal("Device", Value("Query"));

            TagController tg = new TagController();
            tg.getTagDefinition_ByID(id).TagAddress = "select count(*) from \"PLCDefinition\"";
            tg.Update();
            Poll(form);
            Assert.Equal("1", Value("Query"));
        }
        finally
        {
            form.Close();
        }
    }

    [Fact]
    public void LocalTagComputesExpressionFromCurrentAndYesterdaysValue()
    {
        Main_PLC_Monitoring_Form form = Server();
        try
        {
            // {Level} is the current value and HIST_YESTERDAY{Level} is yesterday's history value:
            // 5 + 3 = 8.
            int id = AddTag("localhost", "LOCAL", "Level", "{Level}+HIST_YESTERDAY{Level}", "REAL");
            TagController tg = new TagController();
            tg.InsertHistory_Old(id, "3", DateTime.Now.AddDays(-1).Date.AddHours(12));
            tg.getTagDefinition_ByID(id).TagCurrentValue = "5";
            tg.Update();
            Poll(form);
            Assert.Equal("8", Value("Level"));
            // Read remotely, the value comes back with its unit.
            Assert.Equal("8 m", form.getTagValueRemote("Level", true));
            // 3.5 × 2 + (4 − 1) / 2 = 7 + 1.5 = 8.5; text that doesn't compute comes back
            // unchanged.
            Assert.Equal("8.5", form.ParseMathExpression("3.5*2+(4-1)/2"));
            Assert.Equal("NO VAL*2", form.ParseMathExpression("NO VAL*2"));
        }
        finally
        {
            form.Close();
        }
    }

    [Fact]
    public void NumberOverHighLimitRaisesAlarmAndBackUnderSetsItOut()
    {
        // 60 over the high limit of 50 raises an IN:AH alarm whose text shows "60.00".
        S7.PlcStandIn plc = StartPlc("DB1.DBW2", "60");
        Main_PLC_Monitoring_Form form = Server();
        try
        {
            int id = AddTag("localhost", "PROFINET", "Pressure", "DB1.DBW2", "INT", true, "50");
            TagController tg = new TagController();
            tg.getTagDefinition_ByID(id).TagAlarmLL = ""; // a limit left empty is not set
            tg.Update();
            Poll(form);
            TagAlarm alarm = new TagController().getTagAlarmsAll().Single();
            Assert.Equal("IN:AH", alarm.Status);
            Assert.Contains("Value: 60.00", alarm.AlarmText);

            // The PLC's value drops to 40, under the limit, so the same alarm goes OUT with an
            // OutTime.
            plc.Values["DB1.DBW2"] = "40";
            Poll(form);
            alarm = new TagController().getTagAlarmsAll().Single();
            Assert.Equal("OUT", alarm.Status);
            Assert.NotNull(alarm.OutTime);
        }
        finally
        {
            form.Close();
            plc.Stop();
        }
    }
}
