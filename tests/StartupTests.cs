using System.IO;
using System.Windows.Forms;
using Dataweb.NShape.Designer;
using Xunit;

public class StartupTests
{
    [Fact]
    public void LauncherStartsAsProgramDoesAndReadsConfigFile()
    {
        File.WriteAllLines(Path.Combine(Application.StartupPath, "ConfigFile.txt"),
            new[] { "/plant/Plant.nspj", "False", "RemoteServer", "scada-host", "", "", "" });
        string title = null, project = null, address = null;
        bool remote = false;
        using (Ui.When<frmStartup>(f =>
        {
            title = f.Text;
            project = Ui.Field<TextBox>(f, "txtSelectedProject").Text;
            address = Ui.Field<TextBox>(f, "txtRemoteServerAddress").Text;
            remote = Ui.Field<RadioButton>(f, "rdRemoteServer").Checked;
            f.Close();
        }))
        {
            typeof(frmStartup).Assembly.EntryPoint.Invoke(null, null);
        }
        Assert.Equal("ALTAVIA SCADA System Startup", title);
        Assert.Equal("/plant/Plant.nspj", project);
        Assert.Equal("scada-host", address);
        Assert.True(remote);
    }
}
