// The graphical runtime's jobs through frmRuntime, with the connector in Local mode over the test database.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BririVex;
using Dataweb.NShape.Advanced;
using Dataweb.NShape.Controllers;
using Dataweb.NShape.Designer;
using Dataweb.NShape.WinFormsUI;
using JalbeTra.MainForm;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Events;
using Syncfusion.Windows.Forms.Chart;
using Xunit;

/// <summary>
/// Each test gets a fresh instance, so the constructor rebuilds the database and files before every
/// test and Dispose tears down what it opened. Tests then drive frmRuntime by reading its private
/// fields and calling its private handlers through Ui.
/// </summary>
public class RuntimeTests : IDisposable
{
    const string Project = @"<project>
  <diagram name=""Main"" width=""400"" height=""300"">
    <shape type=""Box"" x=""10"" y=""10"" width=""100"" height=""30"" text=""---"" tag=""@Level"" />
    <shape type=""Box"" x=""10"" y=""50"" width=""100"" height=""30"" text=""Details"" command=""Details"" commandType=""ChangeDiagram"" security=""OPERATOR"" />
    <shape type=""Box"" x=""10"" y=""90"" width=""100"" height=""30"" text=""Window"" command=""Details"" commandType=""PopupDiagram"" security=""OPERATOR"" />
    <shape type=""Box"" x=""10"" y=""130"" width=""100"" height=""30"" text=""Pump 1"" tag=""@P1"" command=""Pump"" commandType=""PopupModular"" security=""OPERATOR"" />
    <shape type=""Box"" x=""10"" y=""170"" width=""100"" height=""30"" text=""Chart"" command=""Level"" commandType=""ChartData"" security=""OPERATOR"" />
  </diagram>
  <diagram name=""Details"" width=""300"" height=""200"">
    <shape type=""Box"" x=""10"" y=""10"" width=""100"" height=""30"" text=""---"" tag=""@Level"" />
    <shape type=""Box"" x=""10"" y=""50"" width=""100"" height=""30"" text=""Back"" commandType=""PreviousDiagram"" security=""OPERATOR"" />
  </diagram>
  <diagram name=""Pump"" width=""300"" height=""200"">
    <shape type=""Box"" x=""10"" y=""10"" width=""100"" height=""30"" text=""---"" tag=""@_Speed"" />
  </diagram>
</project>";

    /// <summary>
    /// Project file under the temp folder; the constructor creates its folder and writes Project to
    /// it.
    /// </summary>
    readonly string projectFile = Path.Combine(Path.GetTempPath(), "RuntimeTests", "Site.nspj");
    /// <summary>
    /// The runtime saves its rotation to this file. It is deleted before and after each test so
    /// that a saved rotation never reaches the next test.
    /// </summary>
    readonly string configFile = Path.Combine(Application.StartupPath, "RuntimeConfigFile.txt");
    /// <summary>
    /// One connector in Local mode is shared by every runtime a test opens; Dispose cleans it up
    /// first.
    /// </summary>
    readonly SCADAConnector connector = new SCADAConnector("Local");
    /// <summary>
    /// Every runtime made by Open is listed here, so Dispose can close any that a test left open.
    /// Close removes it again.
    /// </summary>
    readonly List<frmRuntime> runtimes = new List<frmRuntime>();
    /// <summary>
    /// For the whole test this clicks Yes, then OK, on message boxes; once those are used, it picks
    /// OK, else Yes.
    /// </summary>
    readonly Timer answers;
    /// <summary>
    /// Id of the Level high alarm, which tests read back to check who acknowledged it.
    /// </summary>
    readonly int alarmId;

    public RuntimeTests()
    {
        // The database must be emptied before anything is inserted, because tests count alarms and
        // readings.
        Db.Fresh();
        var tg = new TagController();
        int plcId = tg.InsertPLCDefintion(DateTime.Now, "localhost", "Plant", "LOCAL");
        int levelId = tg.InsertTagDefintion(DateTime.Now, plcId, "Level", "m", "NA", "REAL", true, "0", "0", "4", "0", "0", "10", true);
        int speedId = tg.InsertTagDefintion(DateTime.Now, plcId, "P1_Speed", "rpm", "NA", "REAL", false, "0", "0", "0", "0", "0", "2000", false);
        // Two Level readings, 3.5 then 4.5. The later one is what the display shows, and both are
        // plotted by the chart test.
        tg.InsertHistory(levelId, "3.5", false);
        tg.InsertHistory(levelId, "4.5", false);
        tg.InsertHistory(speedId, "1200", false);
        alarmId = tg.addNewAlarm(levelId, "Level high", "IN:AH");
        // The operator account is added straight to the data context and only stored by the Update
        // call below.
        tg.db.SiteSecurities.Add(new SiteSecurity { Username = "op", Password = "pw", Role = "OPERATOR" });
        tg.Update();
        // The folder must exist before WriteAllText can create the project file.
        Directory.CreateDirectory(Path.GetDirectoryName(projectFile));
        File.WriteAllText(projectFile, Project);
        File.Delete(configFile);
        answers = Ui.Answer("Yes", "OK");
    }

    public void Dispose()
    {
        // The connector is cleaned up first, then pending UI messages are pumped for 300 ms, since
        // the condition never holds, before the forms close.
        connector.cleanup();
        Ui.Pump(() => false, 300);
        // ToList copies the list because Close removes each runtime from it; removing while
        // looping over runtimes itself would throw.
        foreach (frmRuntime runtime in runtimes.ToList()) Close(runtime);
        foreach (frmAlarmWindow window in Application.OpenForms.OfType<frmAlarmWindow>().ToList()) window.Close();
        answers.Dispose();
        // Reset the static field so the next test's connector starts without it.
        SCADAConnector.tempserverform = null;
        File.Delete(configFile);
    }

    // as the launcher's openRuntime does
    frmRuntime Open()
    {
        frmRuntime runtime = new frmRuntime(projectFile);
        runtimes.Add(runtime);
        // The connector must be set before Show and LoadRuntime, which read values through it.
        runtime.setSCADAConnector(connector);
        runtime.Show();
        runtime.LoadRuntime(false);
        return runtime;
    }

    void Close(frmRuntime runtime)
    {
        // Waits up to 10 s for the private busy flag to clear, so a read in progress is not cut
        // off by closing.
        Ui.Pump(() => !Ui.Field<bool>(runtime, "busy"), 10000);
        runtime.Close();
        runtime.Dispose();
        runtimes.Remove(runtime);
    }

    static string Label(frmRuntime runtime, string name) => Ui.Field<ToolStripStatusLabel>(runtime, name).Text;

    /// <summary>
    /// Builds the item's field name, e.g. "startRotation" becomes startRotationToolStripMenuItem,
    /// and clicks it.
    /// </summary>
    static void Menu(frmRuntime runtime, string item) => Ui.Field<ToolStripMenuItem>(runtime, item + "ToolStripMenuItem").PerformClick();

    static RectangleBase Shape(Display display, string textOrTag) =>
        display.Diagram.Shapes.OfType<RectangleBase>().First(s => s.Text == textOrTag || s.Text_Scada_Tag_Text == textOrTag);

    static void DoubleClick(frmRuntime runtime, string text)
    {
        Display display = Ui.Field<Display>(runtime, "display1");
        // Calls the double-click handler directly with event arguments for that shape, instead of
        // sending mouse input.
        Ui.Call(runtime, "display1_ShapeDoubleClick", display, new DiagramPresenterShapeClickEventArgs(Shape(display, text)));
    }

    static Timer Password(string password) =>
        Ui.When<EnterPassword>(f => { f.txtUsername.Text = "op"; f.txtPassword.Text = password; f.DialogResult = DialogResult.OK; });

    // clicking the user label asks for the user's name and password
    static void SignIn(frmRuntime runtime, string password)
    {
        // The label click shows the dialog modally, and the timer answers it during that modal
        // loop; disposing the timer stops it if no dialog appeared.
        using (Password(password))
            Ui.Field<ToolStripStatusLabel>(runtime, "lblCurrentUser").PerformClick();
    }

    [Fact]
    public void ShowsLiveValuesAndLastUpdate()
    {
        frmRuntime runtime = Open();
        Display display = Ui.Field<Display>(runtime, "display1");

        // Waits until the Level shape shows the latest reading with its unit and the last-update
        // label has been set.
        Assert.True(Ui.Pump(() => Shape(display, "@Level").Text == "4.5 m" && Label(runtime, "lblLastUpdate") != "N/A"));
        Assert.Equal("Pump 1", Shape(display, "@P1").Text);
        Assert.Equal("Local", Label(runtime, "lblConnectionMode"));
    }

    [Fact]
    public void OperatorChangesDiagramAndGoesBackUntilSignedOut()
    {
        frmRuntime runtime = Open();
        Display display = Ui.Field<Display>(runtime, "display1");
        // Remember how many boxes were answered so far, so only the messages caused below are
        // compared.
        int seen = Ui.Seen.Count;
        DoubleClick(runtime, "Details");
        // Unsigned, the double click brought up the authentication message; the wrong password
        // then gives the second message and the diagram stays Main.
        SignIn(runtime, "guess");
        Assert.Equal("Main", display.Diagram.Name);
        Assert.Equal(new[] { "User need to be authenticated!", "Unable to Authenticate User" }, Ui.Seen.Skip(seen));

        SignIn(runtime, "pw");
        Assert.Equal("OPERATOR", Label(runtime, "lblRole"));
        DoubleClick(runtime, "Details");
        Assert.Equal("Details", display.Diagram.Name);
        DoubleClick(runtime, "Back");
        Assert.Equal("Main", display.Diagram.Name);

        // signed out after 5 minutes, then refused again
        Timer timer2 = Ui.Field<Timer>(runtime, "timer2");
        // 300000 ms is 5 minutes; the tick is called directly instead of waiting for it.
        Assert.Equal(300000, timer2.Interval);
        Ui.Call(runtime, "timer2_Tick", timer2, EventArgs.Empty);
        Assert.Equal("N/A", Label(runtime, "lblRole"));
        DoubleClick(runtime, "Details");
        Assert.Equal("Main", display.Diagram.Name);
    }

    [Fact]
    public void PopupAndModularPopupShowTheirOwnValues()
    {
        frmRuntime runtime = Open();
        CachedRepository repository = Ui.Field<CachedRepository>(runtime, "cachedRepository1");
        List<frmRuntimePopUp> popups = Ui.Field<List<frmRuntimePopUp>>(runtime, "popuplist");
        SignIn(runtime, "pw");
        DoubleClick(runtime, "Window");
        DoubleClick(runtime, "Pump 1");

        // One popup from the PopupDiagram shape and one from the PopupModular shape.
        Assert.Equal(2, popups.Count);
        Assert.True(popups.All(p => p.Visible));
        // Five diagrams: the project's three plus one loaded for each popup. After the popups
        // close the count is back to 3.
        Assert.Equal(5, repository.GetDiagrams().Count());
        RectangleBase level = Shape(popups[0].display1, "@Level");
        RectangleBase speed = Shape(popups[1].display1, "@_Speed");
        Assert.Equal("4.5 m", level.Text);
        Assert.Equal("1200 rpm", speed.Text);
        // still so after a read of the whole runtime
        string update = Label(runtime, "lblLastUpdate");
        // Waits for a full read of the runtime to finish: the label changes and busy clears. Only
        // then is the popup's value checked again.
        Assert.True(Ui.Pump(() => Label(runtime, "lblLastUpdate") != update && !Ui.Field<bool>(runtime, "busy")));
        Assert.Equal("1200 rpm", speed.Text);

        // ToList copies, as closing a popup removes it from popuplist.
        foreach (frmRuntimePopUp popup in popups.ToList()) popup.Close();
        Assert.Empty(popups);
        Assert.Equal(3, repository.GetDiagrams().Count());
    }

    [Fact]
    public void ChartDataChartsTheTagsReadings()
    {
        frmRuntime runtime = Open();
        SignIn(runtime, "pw");
        ChartControl chart = null;
        // Two timers answer the dialogs in order. The first picks 24 hours, the second keeps the
        // chart and closes its form.
        using (Ui.When<EnterChartData>(f => { f.cmb_Hours.SelectedItem = "24"; f.DialogResult = DialogResult.OK; }))
        using (Ui.When<frmChart>(f => { chart = f.Controls.OfType<ChartControl>().Single(); f.Close(); }))
            DoubleClick(runtime, "Chart");

        Assert.StartsWith("Level (m), Raw, last 24 hour(s)", chart.Title);
        // Both Level readings, in the order they were inserted.
        Assert.Equal(new[] { 3.5f, 4.5f }, chart.Points.Select(p => p.Y));
    }

    [Fact]
    public void SignedInOperatorAcknowledgesAlarmInGrid()
    {
        frmRuntime runtime = Open();
        SfDataGrid grid = Ui.Field<SfDataGrid>(runtime, "sfDataGrid_Alarms");
        // Waits until the alarms grid is bound to a list holding the one alarm.
        Assert.True(Ui.Pump(() => grid.DataSource is List<TagAlarm> && ((List<TagAlarm>)grid.DataSource).Count == 1));
        var click = new CellButtonClickEventArgs(new DataRow(((List<TagAlarm>)grid.DataSource)[0]));
        int seen = Ui.Seen.Count;
        Ui.Call(runtime, "sfDataGrid_Alarms_CellButtonClick", grid, click);
        // Unsigned, the Ack click only brings up the authentication message.
        Assert.Contains("User need to be authenticated!", Ui.Seen.Skip(seen));

        SignIn(runtime, "pw");
        Ui.Call(runtime, "sfDataGrid_Alarms_CellButtonClick", grid, click);
        // After sign-in the acknowledged alarm leaves the grid, and the record names the signed-in
        // user.
        Assert.True(Ui.Pump(() => ((List<TagAlarm>)grid.DataSource).Count == 0));
        Assert.Equal("op", new TagController().getAlarmbyID(alarmId).AckBy);
    }

    [Fact]
    public void RotationSavedReadBackAtNextStartAndCycles()
    {
        frmRuntime first = Open();
        Display display = Ui.Field<Display>(first, "display1");
        // Adds Main, then Details and Pump. Removing the shown screen, Pump, leaves Main and
        // Details in the rotation.
        Menu(first, "addThisScreenToRotation");
        foreach (string screen in new[] { "Details", "Pump" })
        {
            display.LoadDiagram(screen);
            Menu(first, "addThisScreenToRotation");
        }
        Menu(first, "removeThisScreenFromRotation");
        display.ZoomLevel = 80;
        Menu(first, "saveRotationInformationToFile");
        Close(first);
        // The saved file has the zoom on its first line, then the rotation's screens in order.
        Assert.Equal(new[] { "80", "Main", "Details" }, File.ReadAllLines(configFile));

        frmRuntime runtime = Open();
        display = Ui.Field<Display>(runtime, "display1");
        Timer rotationtimer = Ui.Field<Timer>(runtime, "rotationtimer");
        // Start on Pump, so the first tick shows that rotation begins at Main.
        display.LoadDiagram("Pump");
        Menu(runtime, "startRotation");
        Assert.True(rotationtimer.Enabled);
        // The zoom saved by the first runtime is read back at this start.
        Assert.Equal(80, display.ZoomLevel);
        Ui.Call(runtime, "rotationtimer_Tick", rotationtimer, EventArgs.Empty);
        Assert.Equal("Main", display.Diagram.Name);
        Ui.Call(runtime, "rotationtimer_Tick", rotationtimer, EventArgs.Empty);
        Assert.Equal("Details", display.Diagram.Name);

        // an active alarm pops up while the rotation runs; Ack asks the user to sign in, then acknowledges
        Assert.True(Ui.Pump(() => Application.OpenForms.OfType<frmAlarmWindow>().Any()));
        frmAlarmWindow window = Application.OpenForms.OfType<frmAlarmWindow>().First();
        Assert.Equal("Level high", window.lblAlarmTextValue.Text);
        using (Password("pw"))
            window.Controls.OfType<Button>().First(b => b.Text == "Ack").PerformClick();
        Assert.Equal("op", new TagController().getAlarmbyID(alarmId).AckBy);

        Menu(runtime, "stopRotation");
        Assert.False(rotationtimer.Enabled);
        Assert.Equal("Main", display.Diagram.Name);
    }
}
