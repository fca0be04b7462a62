// Test helper: an empty database TSS with its tables, made by the server's own database bootstrap.
using System;
using System.IO;
using System.Windows.Forms;

static class Db
{
    public static void Fresh()
    {
        // the server reads its scripts beside the program: under the test host that is the host's folder
        string output = AppDomain.CurrentDomain.BaseDirectory;
        // TrimEnd('/') keeps a trailing separator from making the same folder look different. The
        // scripts are copied only when the two folders really differ, and any copies already there
        // are overwritten.
        if (Path.GetFullPath(output).TrimEnd('/') != Path.GetFullPath(Application.StartupPath).TrimEnd('/'))
        {
            foreach (string script in new[] { "CreateDB.sql", "DropDB.sql" })
                File.Copy(Path.Combine(output, script), Path.Combine(Application.StartupPath, script), true);
        }
        using (Timer answers = Ui.Answer())
        {
            var server = new JalbeTra.MainForm.Main_PLC_Monitoring_Form(0);
            // The drop runs before ProcessDBConnection, so every call starts from an empty TSS and
            // leaves nothing from an earlier test behind.
            server.Execute_TSQL_Script(Application.StartupPath + "\\DropDB.sql", true);
            // Fail here on false, rather than letting tests run against a database that was never
            // made.
            if (!server.ProcessDBConnection())
                throw new InvalidOperationException("database TSS could not be made");
        }
    }
}
