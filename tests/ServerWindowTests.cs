// The server window: start on a prepared database (trial), write mode, the alarms grid and the tag report.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JalbeTra.MainForm;
using JalbeTra.MainForm.Report;
using Syncfusion.WinForms.DataGrid;
using Xunit;

/// <summary>
/// Each test empties the database and opens the server window. Tests that leave the window open
/// close it in finally.
/// </summary>
public class ServerWindowTests
{
    /// <summary>The server window through its own constructor, the trial question answered with Yes, polling by timer off.</summary>
    static Main_PLC_Monitoring_Form Server()
    {
        Main_PLC_Monitoring_Form form;
        // The trial question is asked inside the constructor, so the answering timer must run
        // before it and is disposed right after.
        using (Ui.Answer("Yes"))
        {
            form = new Main_PLC_Monitoring_Form();
        }
        // Polling is turned off before Show, so only the test's own actions change the grids.
        form.DisablePolling();
        form.Show();
        return form;
    }

    static DataGridView Cells(SfDataGrid grid)
    {
        // The grid's cells live in its single DataGridView child; Single throws if there is not
        // exactly one.
        return grid.Controls.OfType<DataGridView>().Single();
    }

    /// <summary>Types a value into a cell of the current row, as a user would.</summary>
    static void Type(SfDataGrid grid, string column, string text)
    {
        DataGridView cells = Cells(grid);
        cells.CurrentCell = cells.CurrentRow.Cells[column];
        // BeginEdit returns false when the cell is read-only, as the write-mode test checks after
        // write mode is turned off.
        Assert.True(cells.BeginEdit(true));
        cells.EditingControl.Text = text;
        // Marking the cell dirty makes EndEdit commit the typed text to the bound item.
        cells.NotifyCurrentCellDirty(true);
        Assert.True(cells.EndEdit());
    }

    static void AddRow(SfDataGrid grid)
    {
        // The grid's only button adds a new row.
        grid.Controls.OfType<Button>().Single().PerformClick();
    }

    [Fact]
    public void WindowComesUpOnPreparedDatabaseAndTrialClearsIt()
    {
        Db.Fresh();
        var tg = new TagController();
        // A PLC stored beforehand shows that the trial start clears existing data.
        tg.InsertPLCDefintion(DateTime.Now, "localhost", "Old", "LOCAL");
        // Only the messages shown by this start are checked.
        Ui.Seen.Clear();

        Main_PLC_Monitoring_Form form = Server();

        Assert.Contains("Running in trial mode all database will be cleared. Confirm to proceed or cancel to quit", Ui.Seen);
        Assert.Empty(new TagController().getPLCList());
        Assert.Empty((List<PLCDefinition>)Ui.Field<SfDataGrid>(form, "sfDataGrid_PLCs").DataSource);
        Timer trial = Ui.Field<Timer>(form, "timer2");
        Assert.True(trial.Enabled);
        // The trial timer runs once an hour, 3600000 ms.
        Assert.Equal(3600000, trial.Interval);
        Assert.StartsWith("Running in trial basis only", Ui.Field<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);

        Ui.Field<ToolStripMenuItem>(form, "exitToolStripMenuItem").PerformClick();
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void WriteModeSavesAnAddedPlcAndTag()
    {
        Db.Fresh();
        Main_PLC_Monitoring_Form form = Server();
        try
        {
            SfDataGrid plcs = Ui.Field<SfDataGrid>(form, "sfDataGrid_PLCs");
            SfDataGrid tags = Ui.Field<SfDataGrid>(form, "sfDataGrid_TagDefinition");
            // Write mode must be on first; otherwise the cells refuse editing.
            Ui.Field<Button>(form, "btnEnableWriteMode").PerformClick();

            AddRow(plcs);
            Type(plcs, "PLCNAME", "Line");
            Type(plcs, "PLCIP", "localhost");
            // The tag row is added after the PLC row, and the saved tag is then found under that
            // PLC's id.
            AddRow(tags);
            Type(tags, "TagName", "Level");
            Type(tags, "TagAddress", "1+1");
            Type(tags, "TagType", "REAL");
            Type(tags, "EnableLogging", "True");
            Ui.Field<ToolStripMenuItem>(form, "saveToolStripMenuItem").PerformClick();

            PLCDefinition plc = new TagController().getPLCList().Single();
            Assert.Equal("Line", plc.PLCNAME);
            TagDefinition tag = new TagController().getTagDefinition(plc.Id).Single();
            Assert.Equal("Level", tag.TagName);
            Assert.True(tag.EnableLogging);
            // The entry date is filled in when the row is saved; it was never typed.
            Assert.True(tag.EntryDate.HasValue);

            Ui.Field<Button>(form, "btnDisableWriteMode").PerformClick();
            Ui.Field<ToolStripMenuItem>(form, "reloadDataToolStripMenuItem").PerformClick();
            Assert.Equal("Level", ((TagDefinition)tags.SelectedItem).TagName);
            Cells(tags).CurrentCell = Cells(tags).CurrentRow.Cells["TagName"];
            // After write mode is off and the data reloaded, the saved tag is still there but can
            // no longer be edited.
            Assert.False(Cells(tags).BeginEdit(true));
        }
        finally
        {
            form.Close();
        }
    }

    [Fact]
    public void AckButtonOfAlarmsGridAcknowledgesTheAlarm()
    {
        Db.Fresh();
        Main_PLC_Monitoring_Form form = Server();
        try
        {
            var tg = new TagController();
            int alarm = tg.addNewAlarm(1, "Tag: Temp, Alarm H", "IN:AH");
            TabControl tabs = Ui.Field<TabControl>(form, "tabControl");
            // The alarm was added after the window opened; selecting the alarms tab shows it in
            // the grid.
            tabs.SelectedTab = Ui.Field<TabPage>(form, "tabPage4");
            SfDataGrid alarms = Ui.Field<SfDataGrid>(form, "sfDataGrid_Alarms");
            Assert.Equal("Tag: Temp, Alarm H", ((List<TagAlarm>)alarms.DataSource).Single().AlarmText);

            // a click on the Ack button of the first row
            DataGridView cells = Cells(alarms);
            // OnCellClick is called on the inner DataGridView for the Ack column of row 0, as a
            // mouse click would.
            Ui.Call(cells, "OnCellClick", new DataGridViewCellEventArgs(cells.Columns["Ack"].Index, 0));

            Assert.True(Ui.Pump(() => ((List<TagAlarm>)alarms.DataSource).Count == 0));
            TagAlarm acked = new TagController().getAlarmbyID(alarm);
            // An acknowledgement made from the server window is recorded as Server.
            Assert.Equal("Server", acked.AckBy);
            Assert.True(acked.AckTime.HasValue);
        }
        finally
        {
            form.Close();
        }
    }

    [Fact]
    public void TagReportShowsReadingsOfTheChosenDaysOnly()
    {
        Db.Fresh();
        Main_PLC_Monitoring_Form form = Server();
        try
        {
            var tg = new TagController();
            int plc = tg.InsertPLCDefintion(DateTime.Now, "localhost", "Line", "LOCAL");
            int tag = tg.InsertTagDefintion(DateTime.Now, plc, "Level", "m", "1+1", "REAL", false, "0", "0", "0", "0", "0", "100", true);
            // Readings fall three days before today, at 23:00 yesterday and now. A range of
            // yesterday to yesterday takes in only 22.5.
            DateTime yesterday = DateTime.Today.AddDays(-1);
            tg.InsertHistory_Old(tag, "11.5", yesterday.AddDays(-2));
            tg.InsertHistory_Old(tag, "22.5", yesterday.AddHours(23));
            tg.InsertHistory_Old(tag, "33.5", DateTime.Now);
            Ui.Field<ToolStripMenuItem>(form, "reloadDataToolStripMenuItem").PerformClick();

            string report = null;
            // The date dialog is answered first; then the report viewer's first control text is
            // kept and the viewer closed.
            using (Ui.When<DatePickerForm>(d =>
            {
                d.dateTimePicker1.Value = yesterday;
                d.dateTimePicker2.Value = yesterday;
                d.DialogResult = DialogResult.OK;
            }))
            using (Ui.When<ReportViewer>(r =>
            {
                report = r.Controls[0].Text;
                r.Close();
            }))
            {
                Ui.Field<ToolStripMenuItem>(form, "generalTagReportToolStripMenuItem").PerformClick();
            }

            Assert.Contains("Tag: Level", report);
            Assert.Contains("22.5", report);
            Assert.DoesNotContain("11.5", report);
            Assert.DoesNotContain("33.5", report);
        }
        finally
        {
            form.Close();
        }
    }
}
