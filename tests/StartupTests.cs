/*
 * These tests start the launcher by invoking the program's own entry point, after writing the
 * ConfigFile.txt it reads at start. Timers from Ui inspect the launcher once it shows and then
 * close it, which lets the entry point return. The first test checks that the saved password
 * round-trips without being written in plain text. The second checks which server address the
 * connector uses after switching to a remote server.
 */
using System.IO;
using System.Windows.Forms;
using Dataweb.NShape.Designer;
using Xunit;

public class StartupTests
{
    [Fact]
    public void LauncherStartsAsProgramDoesAndReadsConfigFile()
    {
        // Lines hold the project path, a flag, the connection mode, server address, user name,
        // cloud password and an empty line.
        File.WriteAllLines(Path.Combine(Application.StartupPath, "ConfigFile.txt"),
            new[] { "/plant/Plant.nspj", "False", "RemoteServer", "scada-host", "alice", "secret", "" });
        string title = null, project = null, address = null, password = null;
        bool remote = false;
        using (Ui.When<frmStartup>(f =>
        {
            title = f.Text;
            project = Ui.Field<TextBox>(f, "txtSelectedProject").Text;
            address = Ui.Field<TextBox>(f, "txtRemoteServerAddress").Text;
            remote = Ui.Field<RadioButton>(f, "rdRemoteServer").Checked;
            password = Ui.Field<string>(f, "CloudPassword");
            // An empty answer list means any message box from writeConfig gets OK, else Yes.
            using (Ui.Answer()) Ui.Call(f, "writeConfig");
            f.Close();
        }))
        {
            // Runs the program's entry point as a start would; it returns once the launcher
            // closes.
            typeof(frmStartup).Assembly.EntryPoint.Invoke(null, null);
        }
        Assert.Equal("secret", password);

        // written again, the cloud password is not kept in plain text, and is read back at the next start
        string[] written = File.ReadAllLines(Path.Combine(Application.StartupPath, "ConfigFile.txt"));
        Assert.Equal("alice", written[4]);
        Assert.DoesNotContain("secret", written[5]);
        password = null;
        // A second start reads the rewritten file back and must recover the same password.
        using (Ui.When<frmStartup>(f => { password = Ui.Field<string>(f, "CloudPassword"); f.Close(); }))
        {
            typeof(frmStartup).Assembly.EntryPoint.Invoke(null, null);
        }
        Assert.Equal("secret", password);
        Assert.Equal("ALTAVIA SCADA System Startup", title);
        Assert.Equal("/plant/Plant.nspj", project);
        Assert.Equal("scada-host", address);
        Assert.True(remote);
    }

    [Fact]
    public void SwitchedToRemoteServerRuntimeConnectsToTypedAddress()
    {
        // This config starts the launcher in local mode with no server address.
        File.WriteAllLines(Path.Combine(Application.StartupPath, "ConfigFile.txt"),
            new[] { "/plant/Plant.nspj", "False", "LocalServer", "", "", "", "" });
        string address = null;
        using (Ui.When<frmStartup>(f =>
        {
            // the connector is made in the config's mode as soon as the launcher shows its project
            Ui.Pump(() => Ui.Field<BririVex.SCADAConnector>(f, "SCADAConnector") != null);
            Ui.Field<RadioButton>(f, "rdRemoteServer").Checked = true;
            Ui.Field<TextBox>(f, "txtRemoteServerAddress").Text = "localhost";
            Ui.Call(f, "initSCADAConnection"); // as Start Runtime does
            address = Ui.Field<BririVex.SCADAConnector>(f, "SCADAConnector").WCFServerAddress;
            f.Close();
        }))
        {
            typeof(frmStartup).Assembly.EntryPoint.Invoke(null, null);
        }
        // The typed host becomes this service address.
        Assert.Equal("http://localhost:9955/WCFService", address);
    }
}
