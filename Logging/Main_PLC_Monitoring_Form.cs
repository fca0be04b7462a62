/*
 * Runs the main window of a PLC monitoring server, along with the database, licensing and cloud
 * setup it depends on. The parameterless constructor works through startup in order: splash
 * screen, then making sure the local SQL Express database TSS and its tables exist (built from
 * script files in the application folder), then the log file, the UI, the tag-licence check and
 * the stored cloud credentials. The int constructor instead offers a database wipe or only builds
 * the UI. Expression helpers swap {tag} placeholders and command prefixes for live, historical or
 * alarm values, so that mXparser can evaluate the resulting text. A web-service client held in a
 * static field carries the cloud session for every instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using Syncfusion.WinForms.DataGrid;

using ALTAVIALicense;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using JalbeTra.MainForm.ALTAVIAWebService;
using System.Diagnostics.Eventing.Reader;
using Syncfusion.WinForms.DataGrid.Enums;

namespace JalbeTra.MainForm
{
    /// <summary>
    /// Main Form For the Application
    /// </summary>
    public partial class Main_PLC_Monitoring_Form : Form
    {
        public event ReadEventHandler ReadEvent;
        /// <summary>
        /// Platform Log File Writer
        /// </summary>
        StreamWriter LogFileStreamWriter;
        /// <summary>
        /// OpenFileDialog Filter
        /// </summary>
        const String FileFilterXmlRepository = "ALTAVIA SCADA Designer Files|*.nspj;*.xml|XML Repository Files|*.xml|All Files|*.*";
        ALTAVIALicense.Splash_Screen splashscreen;
        /// <summary>
        /// Result of the last checkLicenseInternal run. checkLicenses uses it to choose between
        /// enabling and disabling polling.
        /// </summary>
        bool SystemLicenseStatus = false;
        /// <summary>
        /// Controller used for licence counting, alarm lookups, the trial wipe and reading cloud
        /// credentials. A second controller, sfgridTagController, feeds the grids.
        /// </summary>
        TagController tg;
        /// <summary>
        /// Static, so every instance of this form shares one client and one cookie session. Read it
        /// through the ALTAVIAService property so it is created and signed in on demand.
        /// </summary>
        public static ALTAVIAService _ALTAVIAService;
        DateTime LastUploadtoCloud;
        TagController sfgridTagController;
        System.Threading.Thread WCFThread;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripMenuItem refreshDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewLogToolStripMenuItem;
        private System.Windows.Forms.BindingNavigator pLCDefinitionBindingNavigator;
        private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.ToolStripButton pLCDefinitionBindingNavigatorSaveItem;
        private LoggingDataSet loggingDataSet;
        private System.Windows.Forms.ToolStripMenuItem reloadDataToolStripMenuItem;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem generalTagReportToolStripMenuItem;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolStripMenuItem tagChartReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem retrieveSavedDBFromCloudToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cloudInformationToolStripMenuItem;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label txtNotSyncedCount;
        private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tagCurveReportToolStripMenuItem;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private LoggingDataSet loggingDataSet1;
        private System.Windows.Forms.Button button2;
        private Syncfusion.Windows.Forms.Chart.ChartControl chartControl1;
        private System.Windows.Forms.Label lbl_timestamp;
        private System.Windows.Forms.Label lbl_currentvalue;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmb_chartaverage_hours;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ToolStripMenuItem bITTagsReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem filterByTrueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem filterByFalseToolStripMenuItem;
        private System.Windows.Forms.DataGridView LastReadings_dataGridView;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnEnableWriteMode;
        private System.Windows.Forms.Button btnDisableWriteMode;
        private System.Windows.Forms.CheckBox chkImmediateSendingToCloud;
        private Syncfusion.WinForms.DataGrid.SfDataGrid sfDataGrid_TagDefinition;
        private Syncfusion.WinForms.DataGrid.SfDataGrid sfDataGrid_PLCs;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPage3;
        private Syncfusion.WinForms.DataGrid.SfDataGrid sfDataGrid_SiteSecurity;
        private System.Windows.Forms.ToolStripMenuItem deleteCloudInformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem runtimeProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uploadToCloudToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getFromCloudToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TabPage tabPage4;
        private Syncfusion.WinForms.DataGrid.SfDataGrid sfDataGrid_Alarms;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton rdAlarmAll;
        private System.Windows.Forms.RadioButton rdAlarmIn;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Timer timer4;
        /// <summary>
        /// Lazy accessor for the shared web-service client. On first use it creates the client and
        /// gives it a CookieContainer, so the session cookie from AuthenticateGuest is sent with
        /// later calls. After that it signs in again whenever getCurrentGuest reports no current
        /// guest. The credentials are read at call time, so they must already be loaded (the
        /// constructor does this) or an empty username and password are sent.
        /// </summary>
        public ALTAVIAService ALTAVIAService
        {
            get
            {
                if (_ALTAVIAService == null)
                {
                    _ALTAVIAService = new ALTAVIAService();
                    _ALTAVIAService.CookieContainer = new System.Net.CookieContainer();
                    _ALTAVIAService.AuthenticateGuest(webuser_username, webuser_password);
                    return _ALTAVIAService;
                }
                else
                {
                    if (_ALTAVIAService.getCurrentGuest()==null)
                    {
                        _ALTAVIAService.AuthenticateGuest(webuser_username, webuser_password);
                    }
                    return _ALTAVIAService;
                }

            }
            set
            {
                _ALTAVIAService = value;
            }
        }
        /// <summary>
        /// Cloud login data. It stays empty, with SiteID 0, unless tg.getCloudSecurity returns a
        /// record in the constructor.
        /// </summary>
        public string webuser_username = "";
        public string webuser_password = "";
        public string WritePassword = "";
        public int SiteID = 0;
        /// <summary>
        /// Set from the licence in checkLicenseInternal. When false, that method hides tab page
        /// index 1.
        /// </summary>
        bool advreport = false;
        bool RuntimeMarker = false;
        /// <summary>
        /// construct Form
        /// </summary>
        /// <param name="Type"></param>
        /// 1-Clear Database
        /// 2-Initialize
        public Main_PLC_Monitoring_Form(int Type)
        {
            if (Type==1)
            {
                DialogResult dialogResult = MessageBox.Show("You are going to clear all data on the system! please confirm your action!", "Database Warning!", MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.Yes)
                {
                    string scriptfile = Application.StartupPath + "\\DropDB.sql";
                    // delete=true makes Execute_TSQL_Script connect to master instead of TSS,
                    // because SQL Server cannot drop a database from a session that is using it.
                    bool status = Execute_TSQL_Script(scriptfile, true);
                }
                else if (dialogResult == DialogResult.No)
                {
                }
                this.Close();
            }
            if (Type==2)
            {
                InitializeComponent();
            }
            FormType = Type;
        }
        /// <summary>
        /// Check if SQL Express Installed, not in use at the moment
        /// </summary>
        /// <returns></returns>
        public bool checkSQLInstalled()
        {
            Microsoft.Win32.RegistryKey key;
            // Only checks that the registry key exists under HKLM. Any installed SQL Server
            // version counts, and no version or instance is checked.
            key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\MICROSOFT\\Microsoft SQL Server");
            if (key != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Process Database Connection
        /// </summary>
        /// <returns></returns>
        public bool ProcessDBConnection()
        {
            bool db = CheckDatabaseExists("TSS");
            if (!db)
            {
                bool dbcreated = Create_SQL_Database();
                bool status = false;
                // status stays false when the CREATE DATABASE step fails, so the script is skipped
                // and the error box below is shown.
                if (dbcreated)
                {
                    string scriptfile = Application.StartupPath + "\\CreateDB.sql";
                    status = Execute_TSQL_Script(scriptfile,false); 
                }
                if (!status)
                {
                    MessageBox.Show("Error creating database file! program will exit now!", "Database Creation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            else
            {
                bool tb = CheckTableExists("PLCDefinition");
                if (!tb)
                {
                    bool status = false;
                    string scriptfile = Application.StartupPath + "\\CreateDB.sql";
                    status = Execute_TSQL_Script(scriptfile, false);
                    if (!status)
                    {
                        MessageBox.Show("Error creating database file! program will exit now!", "Database Creation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Give Modify permissions to Path
        /// </summary>
        /// <param name="path"></param>
        /// <exception cref="InvalidOperationException"></exception>
        public void SetFullControlPermissionsToEveryone(string path)
        {
            var securityIdentifier = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
            // This first rule has no inheritance flags, so it applies to the folder itself only.
            var allowEveryoneRule =
                new FileSystemAccessRule(
                    securityIdentifier,
                    FileSystemRights.Modify,
                    InheritanceFlags.None,
                    PropagationFlags.NoPropagateInherit,
                    AccessControlType.Allow);
            var directoryInfo = new DirectoryInfo(path);
            var directorySecurity = directoryInfo.GetAccessControl(AccessControlSections.Access);
            var result = false;
            // Set replaces any existing Allow rules for this identity instead of adding alongside
            // them.
            directorySecurity.ModifyAccessRule(AccessControlModification.Set, allowEveryoneRule, out result);
            if (!result)
                throw new InvalidOperationException("Failed to give modify permission to all users for path " + path);
            // InheritOnly together with ContainerInherit and ObjectInherit makes this rule apply
            // only to subfolders and files. With the first rule, that covers the whole tree.
            var allowEveryoneInheritRule =
                new FileSystemAccessRule(
                    securityIdentifier,
                    FileSystemRights.Modify,
                    InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                    PropagationFlags.InheritOnly,
                    AccessControlType.Allow);
            directorySecurity.ModifyAccessRule(AccessControlModification.Add, allowEveryoneInheritRule, out result);
            if (!result)
                throw new InvalidOperationException("Failed to give modify permission inheritance to all users for " + path);
            directoryInfo.SetAccessControl(directorySecurity);
        }/// <summary>
         /// Parse Mathematical Expression String using mXparser DLL, and return back answer as string
         /// </summary>
         /// <param name="Expression"></param>
         /// <returns></returns>
        public string ParseMathExpression(String Expression)
        {
            org.mariuszgromada.math.mxparser.Expression expr =
            new org.mariuszgromada.math.mxparser.Expression(Expression);
            bool syntaxOK = expr.checkSyntax();
            if (syntaxOK)
            {
                return expr.calculate().ToString();
            }
            else return Expression;
        }
        /// <summary>
        /// Replaces command-prefixed placeholders such as HIST_YESTERDAY{T1} or ALARM_H{T1} with
        /// values. For each command found in the text, every braced name is scanned and looked up,
        /// but Replace only changes text where the command comes immediately before the opening
        /// brace. That exact match keeps ALARM_H from touching ALARM_HH{T1}, because "ALARM_H{"
        /// does not occur inside "ALARM_HH{".
        /// </summary>
        public string ResolveCommandsinExpression(string TagExpression)
        {
            List<string> commands = new List<string>();
            commands.Add("HIST_YESTERDAY");
            commands.Add("HIST_2DAY");
            commands.Add("HIST_LASTWEEK");
            commands.Add("HIST_LASTMONTH");
            commands.Add("ALARM_HH");
            commands.Add("ALARM_H");
            commands.Add("ALARM_L");
            commands.Add("ALARM_LL");
            string Expression = TagExpression;
            bool tagstarted = false;
            bool tagended = false;
            string currenttag = "";
            foreach (var com in commands)
            {
                // Contains is a plain substring test, so ALARM_H also matches text that only
                // contains ALARM_HH. The exact Replace further down keeps this harmless.
                if (TagExpression.Contains(com))
                {
                    foreach (var ch in TagExpression.ToArray())
                    {
                        if (ch == '{')
                        {
                            tagstarted = true;
                        }
                        else if (ch == '}')
                        {
                            tagended = true;
                            tagstarted = false;
                        }
                        else if (tagstarted)
                        {
                            currenttag += ch.ToString();
                        }
                        // The '}' that closed the name has just been seen. The collected name is
                        // processed now and then cleared, ready for the next brace pair.
                        if (tagended)
                        {
                            tagstarted = false;
                            if (com.Contains("HIST_"))
                            {
                                // Maps the command to a day offset. The window covers that whole
                                // calendar day, 00:00:00 to 23:59:59. If today is the 10th,
                                // HIST_LASTWEEK gives offset -7 and a window on the 3rd.
                                int dayoffset = 0;
                                if (com == "HIST_YESTERDAY") dayoffset = -1;
                                else if (com == "HIST_2DAY") dayoffset = -2;
                                else if (com == "HIST_LASTWEEK") dayoffset = -7;
                                else if (com == "HIST_LASTMONTH") dayoffset = -30;
                                DateTime yesterdayStart = DateTime.Now.AddDays(dayoffset);
                                DateTime startYesterday = new DateTime(yesterdayStart.Year, yesterdayStart.Month, yesterdayStart.Day, 0, 0, 0);
                                DateTime yesterdayEnd = DateTime.Now.AddDays(dayoffset);
                                DateTime endyesterday = new DateTime(yesterdayEnd.Year, yesterdayEnd.Month, yesterdayEnd.Day, 23, 59, 59);
                                string val = getTagValueHistoricalRemote(currenttag,startYesterday,endyesterday);
                                Expression = Expression.Replace(com + "{" + currenttag + "}", val);
                            }
                            // Maps the command suffix to the alarm level that getAlarmValue
                            // compares against, such as ALARM_LL to "LL".
                            if (com.Contains("ALARM_"))
                            {
                                string levelalarm = "";
                                if (com == "ALARM_HH") levelalarm = "HH";
                                if (com == "ALARM_H") levelalarm = "H";
                                if (com == "ALARM_L") levelalarm = "L";
                                if (com == "ALARM_LL") levelalarm = "LL";
                                string val = getAlarmValue(currenttag, levelalarm);
                                Expression = Expression.Replace(com + "{" + currenttag + "}", val);
                            }
                            tagended = false;
                            currenttag = "";
                        }
                    }
                }
            }
            return Expression;

        }
        /// <summary>
        /// Returns "True" or "False" as text so the result can be substituted into an expression.
        /// Numeric tag types parse the current value and all four thresholds, and a threshold of 0
        /// counts as not set. For example, with a value of 85 and H=80, level "H" gives "True", but
        /// with H=0 it gives "False". A non-numeric value or threshold makes Double.Parse throw.
        /// TEXT tags need an exact string match. Any other type returns "False".
        /// </summary>
        private string getAlarmValue(string TagName, string AlarmType)
        {
            string ret = "False";
            TagDefinition tagdef = tg.getTagDefinition_ByTagName(TagName);
            if (tagdef.TagType == "REAL" || tagdef.TagType == "INT" || tagdef.TagType == "LONG" || tagdef.TagType == "LONGINV")
            {
                double value = Double.Parse(tagdef.TagCurrentValue);
                double HH = Double.Parse(tagdef.TagAlarmHH);
                double H = Double.Parse(tagdef.TagAlarmH);
                double L = Double.Parse(tagdef.TagAlarmL);
                double LL = Double.Parse(tagdef.TagAlarmLL);
                // The single & does not short-circuit, but every operand is already computed, so
                // the result is the same as with &&.
                if (AlarmType == "HH" & value > HH & HH != 0) { ret = "True"; }
                if (AlarmType == "H" & value > H & H != 0) { ret = "True"; }
                if (AlarmType == "L" & value < L & L != 0 ) { ret = "True"; }
                if (AlarmType == "LL" & value < LL & LL != 0) { ret = "True"; }
            }
            if (tagdef.TagType == "TEXT")
            {
                if (AlarmType == "HH" & (tagdef.TagCurrentValue == tagdef.TagAlarmHH)) { ret = "True"; }
                if (AlarmType == "H" & (tagdef.TagCurrentValue == tagdef.TagAlarmH)) { ret = "True"; }
                if (AlarmType == "L" & (tagdef.TagCurrentValue == tagdef.TagAlarmL)) { ret = "True"; }
                if (AlarmType == "LL" & (tagdef.TagCurrentValue == tagdef.TagAlarmLL) ) { ret = "True"; }
            }
            return ret;
        }
        /// <summary>
        /// Resolve Tags Values Definitions in the Mathematical Expression
        /// </summary>
        /// <param name="TagExpression"></param>
        /// <returns></returns>
        public string ResolveTagsinExpression(string TagExpression)
        {
            string Expression = TagExpression;
            bool tagstarted = false;
            bool tagended = false;
            string currenttag = "";
            foreach (var ch in TagExpression.ToArray())
            {
                if (ch == '{')
                {
                    tagstarted = true;
                }
                else if (ch == '}')
                {
                    tagended = true;
                    tagstarted = false;
                }
                else if (tagstarted)
                {
                    currenttag += ch.ToString();
                }
                if (tagended)
                {
                    tagstarted = false;

                    string val = getTagValueRemote(currenttag, false);
                    Expression = Expression.Replace("{" + currenttag + "}", val);
                    tagended = false;
                    currenttag = "";
                }
            }
            return Expression;
        }

        /// <summary>
        /// Reset to -1 by RefreshForm each time the grids are reloaded.
        /// </summary>
        private int TagDefIdCounter = -1;
        private int PLCDefIdCounter = -1;
        private int SECDefIdCounter = -1;
        /// <summary>
        /// Database file paths in the application folder, used in the CREATE DATABASE statement.
        /// </summary>
        string MDF = Application.StartupPath + "\\TSS.mdf";
        string LDF = Application.StartupPath + "\\TSS.LDF";
        public string ProjectFileNameCloud = "";
        List<SCADA_SITE_ALARMS> cloudalarms = new List<SCADA_SITE_ALARMS>();
        List<int> cloudalarmsgone = new List<int>();
        bool alarmcloudbusy = false;
        List<int> cloudalarmacked = new List<int>();
        int FormType = 0;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters here. The database must exist before TagController is used.
        /// InitializeComponent must run before checkLicenses, because that method changes timers,
        /// tabs, buttons and status labels. If the database step fails, the method returns before
        /// any UI is built.
        /// </summary>
        public Main_PLC_Monitoring_Form()
        {
            
            splashscreen = new Splash_Screen("Server Component");
            splashscreen.ShowDialog();
            bool dbconnect = ProcessDBConnection();
            if (!dbconnect)
            {
                this.Close();
                return;
            }
            tg = new TagController();
            PrepareLogFile();
            InitializeComponent();
            WriteLog("Application Started");
            sfgridTagController = new TagController();
            checkLicenses();
            // Runs during startup before the cloud credentials are read, so the window appears
            // only after this call returns.
            ALTAVIAUpdater.Updater.Update();
            CloudInfo cinfo = tg.getCloudSecurity();
            // With no stored cloud record, the credentials stay empty and SiteID stays 0.
            if (cinfo != null)
            {
                webuser_username = cinfo.Username;
                webuser_password = cinfo.Password;
                SiteID = cinfo.SiteID;
                WritePassword = cinfo.WritePassword;
            }
            // All three grids start read-only, with editing and deleting off, and the add-new row
            // placed at the top.
            sfDataGrid_PLCs.NewItemPlaceholderPosition = Syncfusion.Data.NewItemPlaceholderPosition.AtBeginning;
            sfDataGrid_PLCs.AllowDeleting = false;
            sfDataGrid_PLCs.AllowEditing = false;
            sfDataGrid_PLCs.AddNewRowPosition = RowPosition.Top;
            sfDataGrid_TagDefinition.NewItemPlaceholderPosition = Syncfusion.Data.NewItemPlaceholderPosition.AtBeginning;
            sfDataGrid_TagDefinition.AllowDeleting = false;
            sfDataGrid_TagDefinition.AllowEditing = false;
            sfDataGrid_TagDefinition.AddNewRowPosition = RowPosition.Top;
            sfDataGrid_SiteSecurity.NewItemPlaceholderPosition = Syncfusion.Data.NewItemPlaceholderPosition.AtBeginning;
            sfDataGrid_SiteSecurity.AllowDeleting = false;
            sfDataGrid_SiteSecurity.AllowEditing = false;
            sfDataGrid_SiteSecurity.AddNewRowPosition = RowPosition.Top;
            // Menu and write-mode buttons start in their locked state: write mode can be enabled
            // but not disabled.
            cloudInformationToolStripMenuItem.Enabled = false;
            btnDisableWriteMode.Enabled = false;
            btnEnableWriteMode.Enabled = true;
        }
        /// <summary>
        /// Looks the table up in information_schema of TSS on the local SQLEXPRESS instance using
        /// Windows authentication. The query always returns 1 or 0. Any exception, including a
        /// missing TSS database or an unreachable server, is reported as false.
        /// </summary>
        private bool CheckTableExists(string tableName)
        {
            String query;
            bool exists = false;
            try
            {
                SqlConnection sqlConn;
                sqlConn = new SqlConnection(@"Server=.\SQLEXPRESS;database=TSS;integrated security=True;MultipleActiveResultSets=True;");
                query = "select case when exists((select * from information_schema.tables where table_name = @tableName)) then 1 else 0 end";
                using (sqlConn)
                {

                    using (SqlCommand cmd = new SqlCommand(query, sqlConn))
                    {
                        cmd.Parameters.AddWithValue("@tableName", (object)tableName ?? DBNull.Value);
                        sqlConn.Open();
                        exists = (int)cmd.ExecuteScalar() == 1;
                        sqlConn.Close();

                    }
                }
            }
            catch (Exception ex)
            {
                exists = false;
            }
            return exists;
        }
        /// <summary>
        /// Asks master for the database_id. No row gives a null result, which stays as ID 0 and so
        /// returns false. Connection or query errors also return false.
        /// </summary>
        private bool CheckDatabaseExists(string databaseName)
        {
            String query;
            bool exists = false;
            try
            {
                SqlConnection sqlConn;
                sqlConn = new SqlConnection(@"Server=.\SQLEXPRESS;database=master;integrated security=True;MultipleActiveResultSets=True;");
                query = "SELECT database_id FROM sys.databases WHERE Name=@databaseName";
                using (sqlConn)
                {

                    using (SqlCommand cmd = new SqlCommand(query, sqlConn))
                    {
                        cmd.Parameters.AddWithValue("@databaseName", (object)databaseName ?? DBNull.Value);
                        sqlConn.Open();
                        object resultObj = cmd.ExecuteScalar();
                        int databaseID = 0;
                        if (resultObj != null)
                        {
                            int.TryParse(resultObj.ToString(), out databaseID);
                        }
                        sqlConn.Close();
                        exists = (databaseID > 0);

                    }
                }
            }
            catch (Exception ex)
            {
                exists = false;
            }
            return exists;
        }
        public bool Create_SQL_Database()
        {
            String query;
            SqlConnection sqlConn;
            sqlConn = new SqlConnection(@"Server=.\SQLEXPRESS;database=master;integrated security=True;MultipleActiveResultSets=True;");
            // Quotes in the file paths are doubled so they stay valid inside T-SQL string
            // literals. The data file starts at 8 MB with no upper limit, and the log file is
            // capped at 5 MB.
            query = "CREATE DATABASE TSS ON PRIMARY (NAME = TSS, FILENAME = '" + MDF.Replace("'", "''") + "', SIZE = 8MB, MAXSIZE = UNLIMITED, FILEGROWTH = 10%) LOG ON (NAME = TSS_Log, FILENAME = '" + LDF.Replace("'", "''") + "', SIZE = 1MB, MAXSIZE = 5MB, FILEGROWTH = 10%)";
            SqlCommand cmd = new SqlCommand(query, sqlConn);
            try
            {
                sqlConn.Open();
                cmd.ExecuteNonQuery();
                MessageBox.Show("DataBase is Created Successfully", "Database Creation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return true;

            }
            catch (Exception ex)
            {
                // The full exception text is shown to the user, and the method then falls through
                // to return false.
                MessageBox.Show(ex.ToString(), "Database Creation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            finally
            {
                if (sqlConn.State == ConnectionState.Open)
                {
                    sqlConn.Close();
                }
            }
            return false;
        }
        /// <summary>
        /// Execute a script file
        /// </summary>
        /// <param name="scriptfilelocation"></param>
        /// <returns></returns>
        public bool Execute_TSQL_Script(String scriptfilelocation, bool delete)
        {
            String connString = @"Data Source=.\SQLEXPRESS;Initial Catalog=TSS;integrated security=True;MultipleActiveResultSets=True;";
            if (delete) connString = @"Server=.\SQLEXPRESS;database=master;integrated security=True;MultipleActiveResultSets=True;";
            string script = File.ReadAllText(scriptfilelocation);
            SqlConnection conn = new SqlConnection(connString);
            // Use ADO.NET to wrap the connection to the server connection. 

            // Pass in the server connection to the server object constructor.
            // The server connection will use the context of the current 
            // Windows identity to authenticate the connection to the database.
            try
            {
                Server server = new Server(new ServerConnection(conn));
                server.ConnectionContext.ExecuteNonQuery(script);
                MessageBox.Show("Database command completed successfully", "Database Success");
                return true;



            }
            catch (Exception ex)
            {
                MessageBox.Show("Database command error: " + ex.Message, "Database Error");
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return false;
        }
        /// <summary>
        /// Check that the number of defined tags is within the licensed maximum
        /// </summary>
        private bool checkLicenseInternal()
        {
            bool license_500tags = false;
            bool license_100tags = false;
            bool license_max = false;
            bool trialbasedsystem = ALTAVIALicense.LicenseMain.TrialBasis;
            if (LicenseMain._lic != null)
            {
                license_100tags = LicenseMain._lic.Enable_100_Tags;
                license_500tags = LicenseMain._lic.Enable_500_Tags;
                license_max = LicenseMain._lic.Enable_Max_Tags;
                advreport = LicenseMain._lic.Enable_Advanced_Reporting;
            }
            // This relies on InitializeComponent having run, since it reads tabControl.
            if (!advreport)
            {
                tabControl.TabPages[1].Hide();
            }
            int tag_max = 0;
            if (license_100tags) tag_max = 100;
            if (license_500tags) tag_max = 500;
            if (license_max) tag_max = 4096;
            if (trialbasedsystem) tag_max = 1;
            int tagscount = 0;
            List<PLCDefinition> plclist = tg.getPLCList();
            for (int p = 0; p < plclist.Count; p++)
            {
                PLCDefinition plc = plclist[p];
                List<TagDefinition> tagList = tg.getTagDefinition(plc.Id);
                tagscount += tagList.Count;
            }
            // Strictly greater, so a count equal to the limit passes. In trial mode exactly one
            // tag is allowed.
            if (tagscount > tag_max)
            {

                toolStripStatusLabel1.Text = "Licensed tags are not enough";
                return false;
            }
            else
            {
                toolStripStatusLabel1.Text = "TagCount: " + tagscount + "/ TagMax: " + tag_max + ", Licensed tags count: are within limits, system is running...";
                return true;
            }
        }
        /// <summary>
        /// Check Licensing, disable polling if the license is not sufficient, with notification to user
        /// </summary>
        private void checkLicenses()
        {
            try
            {
                // Computed before any trial wipe below, so the trial branch further down uses the
                // tag count from before the wipe.
                SystemLicenseStatus=checkLicenseInternal();
                bool trialbasedsystem = LicenseMain.TrialBasis;
                if (trialbasedsystem)
                {
                    DialogResult dialogResult = MessageBox.Show("Running in trial mode all database will be cleared. Confirm to proceed or cancel to quit", "License Warning!", MessageBoxButtons.YesNo);
                    if (dialogResult == DialogResult.Yes)
                    {
                        // Clear the database here
                        tg.DeleteAllData();
                        RefreshForm();
                        timer2.Enabled = true;
                        EnablePolling();
                    }
                    else if (dialogResult == DialogResult.No)
                    {
                        button1.Enabled = false;
                        refreshDataToolStripMenuItem.Enabled = false;
                        reloadDataToolStripMenuItem.Enabled = false;
                    }
                }
                if (!trialbasedsystem)
                {
                    if (!SystemLicenseStatus)
                    {
                        DisablePolling();
                        MessageBox.Show("Your license does not allow for this number of tags, please obtain a new license or delete some tags to proceed\n");
                        toolStripStatusLabel1.Text = "Licensed tags are not enough";
                    }
                    else
                    {
                        EnablePolling();
                    }
                }
                else
                {
                    if (!SystemLicenseStatus)
                    {
                        // Stops only timer1. timer2 may still be running if it was enabled in the
                        // wipe path above.
                        timer1.Enabled = false;
                        MessageBox.Show("You are in trial mode and cannot add more than one tag");
                        toolStripStatusLabel1.Text = "Licensed tags are not enough";
                    }
                    else
                    {
                        toolStripStatusLabel1.Text = "Running in trial basis only...... / Will shutodown in 60 minutes";
                        timer1.Enabled = true;
                        timer2.Enabled = true;
                    }

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Prepare Log File
        /// </summary>
        private void PrepareLogFile()
        {
            if (LogFileStreamWriter != null)
                LogFileStreamWriter.Close();
            FileStream logFileStream = new FileStream("LogFile.txt", FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
            LogFileStreamWriter = new StreamWriter(logFileStream);
        }

        /// <summary>
        /// Write Server Log
        /// </summary>
        /// <param name="logname">text of this log notification</param>
        private void WriteLog(string logname)
        {
            try
            {
                PrepareLogFile();
                string LogEntry = "On: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ", The following event was recorded:\n";
                LogEntry += logname;
                LogFileStreamWriter.WriteLine(LogEntry);
                LogFileStreamWriter.Close();
            }
            catch { }

        }

        /// <summary>
        /// //////////////////////////////// About Application ///////////////////////////////
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ALTAVIALicense.AboutBox ab = new AboutBox();
            ab.ShowDialog();
        }
        /// <summary>
        /// Reloads the grid controller's data and fills the PLC-type and role drop-downs with fixed
        /// lists before binding the PLC and site-security grids. When any PLC exists, the first one
        /// is selected and the selection handler is called directly with null arguments, so views
        /// that depend on the selection follow it without a user click.
        /// </summary>
        private void RefreshForm()
        {
            sfgridTagController.reloadDB();
            GridComboBoxColumn connectiontypes = (GridComboBoxColumn)sfDataGrid_PLCs.Columns["CONNECTIONTYPE"];
            List<string> c = new List<string>();
            c.Add("PROFINET");
            c.Add("MODBUS");
            c.Add("SNMP");
            c.Add("LOCAL");
            c.Add("PING");
            c.Add("SQL");
            connectiontypes.DataSource = c;
            GridComboBoxColumn SiteSecRole = (GridComboBoxColumn)sfDataGrid_SiteSecurity.Columns["Role"];
            List<string> s = new List<string>();
            s.Add("USER");
            s.Add("OPERATOR");
            s.Add("ADMIN");
            SiteSecRole.DataSource = s;
            List<PLCDefinition> ds = sfgridTagController.getPLCList();
            this.sfDataGrid_PLCs.DataSource = ds;
            List<SiteSecurity> sitesec = sfgridTagController.getSiteSecurityList();
            this.sfDataGrid_SiteSecurity.DataSource = sitesec;
            if (ds.Count > 0)
            {
                this.sfDataGrid_PLCs.SelectedIndex = 0;
                this.sfDataGrid_PLCs.SelectedItem = ds[0];
                sfDataGrid_PLCs_SelectionChanged(null, null);

            }
            // The negative counters restart after each reload.
            TagDefIdCounter = -1;
            PLCDefIdCounter = -1;
        }
        private void Selnetec_Form_Load(object sender, EventArgs e)
        {
            RefreshForm();
        }
        /// <summary>
        /// Sign in to the cloud with the current cloud credentials
        /// </summary>
        /// <returns>true when the cloud accepts them</returns>
        public bool AuthenticateCloudUser()
        {
            return ALTAVIAService.AuthenticateGuest(webuser_username, webuser_password);
        }
        /// <summary>
        /// Last update of the site's project file in the cloud
        /// </summary>
        public DateTime getProjectSiteLastUpdateCloud()
        {
            return (DateTime)ALTAVIAService.SCADA_getSiteDefinition_ByID(SiteID).SITE_PROJECT_FILE_LAST_UPDATED;
        }
    }
}
