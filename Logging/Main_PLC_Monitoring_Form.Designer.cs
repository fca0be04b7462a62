using System;
using System.Collections.Generic;
using System.Linq;
namespace JalbeTra.MainForm
{
    public partial class Main_PLC_Monitoring_Form : System.Windows.Forms.Form
    {
        private void sfDataGrid_Alarms_CellButtonClick(object sender, Syncfusion.WinForms.DataGrid.Events.CellButtonClickEventArgs e)
        {
            var record = (Syncfusion.WinForms.DataGrid.DataRow)e.Record;
            var alarm = (JalbeTra.MainForm.TagAlarm)record.RowData;
            System.Threading.Thread thread = new System.Threading.Thread((t) =>
            {
                try
                {
                    AckAlarm(alarm.Id, "Server");
                    getAlarmsIn();
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex.Message);
                }
            });
            thread.Start();
        }
        private void button5_Click(object sender, EventArgs e)
        {
            System.Threading.Thread thread = new System.Threading.Thread((t) =>
            {
                try
                {
                    var securities = this.sfgridTagController.getSiteSecurityList();
                    this.ALTAVIAService.SCADA_deleteLocalUsersDefinitionsbySITEID(this.SiteID);
                    foreach (var s in securities)
                    {
                        this.ALTAVIAService.SCADA_AddLocalUserSecurityInformation(this.SiteID, s.Username, s.Password, s.Role);
                    }
                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() =>
                    {
                        System.Windows.Forms.MessageBox.Show("Users were synced to cloud succssfully", "Security Database Synce", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }));
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() =>
                    {
                        System.Windows.Forms.MessageBox.Show("Users were not synced to cloud, please sync them again: " + ex.Message, "Security Database Synce", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }));
                }
            });
            thread.Start();
        }

        private void timer4_Tick(object sender, EventArgs e)
        {
            if (alarmcloudbusy) return;
            new System.Threading.Tasks.Task(() =>
                {
                    alarmcloudbusy = true;
                    try
                    {


                        //push alarms to cloud...
                        var pushedalarms = new System.Collections.Generic.List<JalbeTra.MainForm.ALTAVIAWebService.SCADA_SITE_ALARMS>();
                        JalbeTra.MainForm.ALTAVIAWebService.SCADA_SITE_ALARMS[] alarms;
                        lock (cloudalarms) alarms = cloudalarms.ToArray();
                        foreach (var alarm in alarms)
                        {
                            try
                            {
                                bool ret = this.ALTAVIAService.SCADA_AddSCADAAlarm(this.SiteID, alarm.Alarm_Text, alarm.LocalAlarmID);
                                if (ret)
                                    pushedalarms.Add(alarm);
                            }
                            catch { }
                        }
                        lock (cloudalarms)
                        {
                            foreach (var alarm in pushedalarms)
                            {
                                try
                                {
                                    cloudalarms.Remove(alarm);
                                }
                                catch { }
                            }
                        }


                        //fix the alams that have gone in the cloud...
                        var pushedalarmsgone = new System.Collections.Generic.List<int>();
                        int[] alarmsgone;
                        lock (cloudalarmsgone) alarmsgone = cloudalarmsgone.ToArray();
                        foreach (var alarmid in alarmsgone)
                        {
                            try
                            {
                                bool ret = this.ALTAVIAService.SCADA_setAlarmGoneSCADAAlarm_ByLocalIDD(this.SiteID, alarmid);
                                if (ret)
                                    pushedalarmsgone.Add(alarmid);
                            }
                            catch { }
                        }
                        lock (cloudalarmsgone)
                        {
                            foreach (var alarmid in pushedalarmsgone)
                            {
                                try
                                {
                                    cloudalarmsgone.Remove(alarmid);
                                }
                                catch { }
                            }
                        }


                    }
                    catch
                    {

                    }
                    alarmcloudbusy = false;
                }).Start();
        }

        /// <summary>
        /// Starts polling: the polling timer and the controls that start a pass
        /// </summary>
        public void EnablePolling()
        {
            timer1.Enabled = true;
            button1.Enabled = true;
            refreshDataToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Stops polling: the polling timer and the controls that start a pass
        /// </summary>
        public void DisablePolling()
        {
            timer1.Enabled = false;
            button1.Enabled = false;
            refreshDataToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Clears the record of acknowledged alarms kept for the cloud
        /// </summary>
        public void ClearSyncLog()
        {
            lock (cloudalarmacked)
            {
                cloudalarmacked.Clear();
            }
        }

        /// <summary>
        /// Active alarms (in and not acknowledged), also shown in the alarms grid
        /// </summary>
        public List<TagAlarm> getAlarmsIn()
        {
            TagController tgalarms = new TagController();
            List<TagAlarm> alarms = tgalarms.getTagAlarmsIn();
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    sfDataGrid_Alarms.DataSource = alarms;
                }));
            }
            else
            {
                sfDataGrid_Alarms.DataSource = alarms;
            }
            return alarms;
        }

        public void AckAlarm(int AlarmID, string AckedBy)
        {
            TagController tgalarms = new TagController();
            tgalarms.setTagAlarmAck(AlarmID, AckedBy);
            AlarmAcked(AlarmID);
        }

        /// <summary>
        /// Readings of a tag for the tag report; the dates are whole days, the last one included
        /// </summary>
        public void FillDataSetHistory(int TagID, DateTime from, DateTime to)
        {
            loggingDataSet.TagHistory.Clear();
            TagController tgthread = new TagController();
            List<TagHistory> HistList = tgthread.getTagHistory_StartDate_EndDate(TagID, from, to.AddDays(1).AddMilliseconds(-1));
            foreach (TagHistory HistF in HistList)
            {
                System.Data.DataRow newHistRow = loggingDataSet.Tables["TagHistory"].NewRow();
                newHistRow["Id"] = HistF.Id;
                newHistRow["TagId"] = HistF.TagId;
                newHistRow["TimeStamp"] = HistF.TimeStamp;
                newHistRow["Value"] = HistF.Value;
                loggingDataSet.Tables["TagHistory"].Rows.Add(newHistRow);
            }
        }

        private void sfDataGrid_PLCs_SelectionChanged(object sender, Syncfusion.WinForms.DataGrid.Events.SelectionChangedEventArgs e)
        {
            PLCDefinition plc = (PLCDefinition)sfDataGrid_PLCs.SelectedItem;
            if (plc != null)
            {
                sfDataGrid_TagDefinition.DataSource = sfgridTagController.getTagDefinitionLocal(plc.Id);
            }
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl.SelectedTab == tabPage4)
            {
                getAlarmsIn();
            }
        }

        /// <summary>
        /// Write mode: the PLC, tag and site security grids can be edited and take new rows
        /// </summary>
        private void btnEnableWriteMode_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(WritePassword) && AskWritePassword() != WritePassword)
            {
                System.Windows.Forms.MessageBox.Show("Wrong write password", "Write Mode", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            SetWriteMode(true);
        }

        private void btnDisableWriteMode_Click(object sender, EventArgs e)
        {
            SetWriteMode(false);
        }

        private void SetWriteMode(bool enabled)
        {
            sfDataGrid_PLCs.AllowEditing = enabled;
            sfDataGrid_TagDefinition.AllowEditing = enabled;
            sfDataGrid_SiteSecurity.AllowEditing = enabled;
            btnEnableWriteMode.Enabled = !enabled;
            btnDisableWriteMode.Enabled = enabled;
        }

        private string AskWritePassword()
        {
            System.Windows.Forms.Form prompt = new System.Windows.Forms.Form();
            System.Windows.Forms.TextBox txtPassword = new System.Windows.Forms.TextBox();
            System.Windows.Forms.Button btnOK = new System.Windows.Forms.Button();
            txtPassword.Location = new System.Drawing.Point(12, 12);
            txtPassword.Size = new System.Drawing.Size(200, 20);
            txtPassword.UseSystemPasswordChar = true;
            btnOK.Location = new System.Drawing.Point(218, 10);
            btnOK.Text = "OK";
            btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            prompt.ClientSize = new System.Drawing.Size(305, 45);
            prompt.Controls.Add(txtPassword);
            prompt.Controls.Add(btnOK);
            prompt.AcceptButton = btnOK;
            prompt.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            prompt.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            prompt.Text = "Enter Write Password";
            prompt.ShowDialog(this);
            string password = txtPassword.Text;
            prompt.Dispose();
            return password;
        }

        private void sfDataGrid_PLCs_AddNewRowInitiating(object sender, Syncfusion.WinForms.DataGrid.Events.AddNewRowInitiatingEventArgs e)
        {
            PLCDefinition plc = (PLCDefinition)e.NewObject;
            plc.Id = PLCDefIdCounter--;
            plc.EntryDate = DateTime.Now;
            sfgridTagController.db.PLCDefinitions.Add(plc);
        }

        private void sfDataGrid_TagDefinition_AddNewRowInitiating(object sender, Syncfusion.WinForms.DataGrid.Events.AddNewRowInitiatingEventArgs e)
        {
            TagDefinition tag = (TagDefinition)e.NewObject;
            tag.Id = TagDefIdCounter--;
            tag.PLCID = ((PLCDefinition)sfDataGrid_PLCs.SelectedItem).Id;
            tag.EntryDate = DateTime.Now;
            sfgridTagController.db.TagDefinitions.Add(tag);
        }

        private void sfDataGrid_SiteSecurity_AddNewRowInitiating(object sender, Syncfusion.WinForms.DataGrid.Events.AddNewRowInitiatingEventArgs e)
        {
            SiteSecurity sec = (SiteSecurity)e.NewObject;
            sec.Id = SECDefIdCounter--;
            sfgridTagController.db.SiteSecurities.Add(sec);
        }

        /// <summary>
        /// Saves the added and edited PLCs, tags and site users
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // the PLC list is read through its own context: carry its edits to the PLCs this context tracks
                foreach (PLCDefinition p in (List<PLCDefinition>)sfDataGrid_PLCs.DataSource)
                {
                    PLCDefinition plc = sfgridTagController.getPLCList_ByID(p.Id);
                    plc.PLCIP = p.PLCIP;
                    plc.PLCNAME = p.PLCNAME;
                    plc.EntryDate = p.EntryDate;
                    plc.CONNECTIONTYPE = p.CONNECTIONTYPE;
                }
                // tags added to a new PLC take its id once it is saved
                List<TagDefinition> newtags = sfgridTagController.db.TagDefinitions.Local.Where(t => t.PLCID < 0).ToList();
                List<PLCDefinition> newplcs = newtags.Select(t => sfgridTagController.getPLCList_ByID(t.PLCID)).ToList();
                sfgridTagController.Update();
                for (int i = 0; i < newtags.Count; i++)
                {
                    newtags[i].PLCID = newplcs[i].Id;
                }
                sfgridTagController.Update();
                RefreshForm();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error saving data: " + ex.Message, "Save", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.WinForms.DataGrid.GridTextColumn gridTextColumn1 = new Syncfusion.WinForms.DataGrid.GridTextColumn();
            Syncfusion.WinForms.DataGrid.GridTextColumn gridTextColumn2 = new Syncfusion.WinForms.DataGrid.GridTextColumn();
            Syncfusion.WinForms.DataGrid.GridTextColumn gridTextColumn3 = new Syncfusion.WinForms.DataGrid.GridTextColumn();
            Syncfusion.WinForms.DataGrid.GridComboBoxColumn gridComboBoxColumn1 = new Syncfusion.WinForms.DataGrid.GridComboBoxColumn();
            Syncfusion.WinForms.DataGrid.GridDateTimeColumn gridDateTimeColumn1 = new Syncfusion.WinForms.DataGrid.GridDateTimeColumn();
            Syncfusion.WinForms.DataGrid.GridTextColumn gridTextColumn4 = new Syncfusion.WinForms.DataGrid.GridTextColumn();
            Syncfusion.WinForms.DataGrid.GridTextColumn gridTextColumn5 = new Syncfusion.WinForms.DataGrid.GridTextColumn();
            Syncfusion.WinForms.DataGrid.GridTextColumn gridTextColumn6 = new Syncfusion.WinForms.DataGrid.GridTextColumn();
            Syncfusion.WinForms.DataGrid.GridTextColumn gridTextColumn7 = new Syncfusion.WinForms.DataGrid.GridTextColumn();
            Syncfusion.WinForms.DataGrid.GridTextColumn gridTextColumn8 = new Syncfusion.WinForms.DataGrid.GridTextColumn();
            Syncfusion.WinForms.DataGrid.GridTextColumn gridTextColumn9 = new Syncfusion.WinForms.DataGrid.GridTextColumn();
            Syncfusion.WinForms.DataGrid.GridTextColumn gridTextColumn10 = new Syncfusion.WinForms.DataGrid.GridTextColumn();
            Syncfusion.WinForms.DataGrid.GridTextColumn gridTextColumn11 = new Syncfusion.WinForms.DataGrid.GridTextColumn();
            Syncfusion.WinForms.DataGrid.GridTextColumn gridTextColumn12 = new Syncfusion.WinForms.DataGrid.GridTextColumn();
            Syncfusion.WinForms.DataGrid.GridTextColumn gridTextColumn13 = new Syncfusion.WinForms.DataGrid.GridTextColumn();
            Syncfusion.WinForms.DataGrid.GridTextColumn gridTextColumn14 = new Syncfusion.WinForms.DataGrid.GridTextColumn();
            Syncfusion.WinForms.DataGrid.GridTextColumn gridTextColumn15 = new Syncfusion.WinForms.DataGrid.GridTextColumn();
            Syncfusion.WinForms.DataGrid.GridTextColumn gridTextColumn16 = new Syncfusion.WinForms.DataGrid.GridTextColumn();
            Syncfusion.WinForms.DataGrid.GridTextColumn gridTextColumn17 = new Syncfusion.WinForms.DataGrid.GridTextColumn();
            Syncfusion.WinForms.DataGrid.GridDateTimeColumn gridDateTimeColumn2 = new Syncfusion.WinForms.DataGrid.GridDateTimeColumn();
            Syncfusion.WinForms.DataGrid.GridTextColumn gridTextColumn18 = new Syncfusion.WinForms.DataGrid.GridTextColumn();
            Syncfusion.WinForms.DataGrid.GridTextColumn gridTextColumn19 = new Syncfusion.WinForms.DataGrid.GridTextColumn();
            Syncfusion.WinForms.DataGrid.GridTextColumn gridTextColumn20 = new Syncfusion.WinForms.DataGrid.GridTextColumn();
            Syncfusion.WinForms.DataGrid.GridComboBoxColumn gridComboBoxColumn2 = new Syncfusion.WinForms.DataGrid.GridComboBoxColumn();
            Syncfusion.WinForms.DataGrid.GridTextColumn gridTextColumn21 = new Syncfusion.WinForms.DataGrid.GridTextColumn();
            Syncfusion.WinForms.DataGrid.GridTextColumn gridTextColumn22 = new Syncfusion.WinForms.DataGrid.GridTextColumn();
            Syncfusion.WinForms.DataGrid.GridDateTimeColumn gridDateTimeColumn3 = new Syncfusion.WinForms.DataGrid.GridDateTimeColumn();
            Syncfusion.WinForms.DataGrid.GridButtonColumn gridButtonColumn1 = new Syncfusion.WinForms.DataGrid.GridButtonColumn();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.generalTagReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cloudInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.button1 = new System.Windows.Forms.Button();
            this.btnEnableWriteMode = new System.Windows.Forms.Button();
            this.btnDisableWriteMode = new System.Windows.Forms.Button();
            this.chkImmediateSendingToCloud = new System.Windows.Forms.CheckBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.sfDataGrid_TagDefinition = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            this.sfDataGrid_PLCs = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.sfDataGrid_SiteSecurity = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            this.button5 = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.sfDataGrid_Alarms = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.loggingDataSet = new JalbeTra.MainForm.LoggingDataSet();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid_TagDefinition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid_PLCs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid_SiteSecurity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid_Alarms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loggingDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolStripMenuItem1,
            this.settingsToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.refreshDataToolStripMenuItem,
            this.reloadDataToolStripMenuItem,
            this.viewLogToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // refreshDataToolStripMenuItem
            // 
            this.refreshDataToolStripMenuItem.Name = "refreshDataToolStripMenuItem";
            this.refreshDataToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.refreshDataToolStripMenuItem.Text = "Refresh Data";
            this.refreshDataToolStripMenuItem.Click += new System.EventHandler(this.refreshDataToolStripMenuItem_Click);
            // 
            // reloadDataToolStripMenuItem
            // 
            this.reloadDataToolStripMenuItem.Name = "reloadDataToolStripMenuItem";
            this.reloadDataToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.reloadDataToolStripMenuItem.Text = "Reload Data";
            this.reloadDataToolStripMenuItem.Click += new System.EventHandler(this.reloadDataToolStripMenuItem_Click);
            // 
            // viewLogToolStripMenuItem
            // 
            this.viewLogToolStripMenuItem.Name = "viewLogToolStripMenuItem";
            this.viewLogToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.viewLogToolStripMenuItem.Text = "View Log";
            this.viewLogToolStripMenuItem.Click += new System.EventHandler(this.viewLogToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.generalTagReportToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(59, 20);
            this.toolStripMenuItem1.Text = "Reports";
            // 
            // generalTagReportToolStripMenuItem
            // 
            this.generalTagReportToolStripMenuItem.Name = "generalTagReportToolStripMenuItem";
            this.generalTagReportToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.generalTagReportToolStripMenuItem.Text = "General Tag Report";
            this.generalTagReportToolStripMenuItem.Click += new System.EventHandler(this.generalTagReportToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cloudInformationToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // cloudInformationToolStripMenuItem
            // 
            this.cloudInformationToolStripMenuItem.Name = "cloudInformationToolStripMenuItem";
            this.cloudInformationToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.cloudInformationToolStripMenuItem.Text = "Cloud Information";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem1});
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "About";
            // 
            // aboutToolStripMenuItem1
            // 
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.aboutToolStripMenuItem1.Text = "About";
            this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 628);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1000, 22);
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(39, 17);
            this.toolStripStatusLabel1.Text = "Ready";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 30);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 25);
            this.button1.TabIndex = 1;
            this.button1.Text = "Refresh Data";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.refreshDataToolStripMenuItem_Click);
            // 
            // btnEnableWriteMode
            // 
            this.btnEnableWriteMode.Location = new System.Drawing.Point(138, 30);
            this.btnEnableWriteMode.Name = "btnEnableWriteMode";
            this.btnEnableWriteMode.Size = new System.Drawing.Size(130, 25);
            this.btnEnableWriteMode.TabIndex = 2;
            this.btnEnableWriteMode.Text = "Enable Write Mode";
            this.btnEnableWriteMode.UseVisualStyleBackColor = true;
            this.btnEnableWriteMode.Click += new System.EventHandler(this.btnEnableWriteMode_Click);
            // 
            // btnDisableWriteMode
            // 
            this.btnDisableWriteMode.Location = new System.Drawing.Point(274, 30);
            this.btnDisableWriteMode.Name = "btnDisableWriteMode";
            this.btnDisableWriteMode.Size = new System.Drawing.Size(130, 25);
            this.btnDisableWriteMode.TabIndex = 3;
            this.btnDisableWriteMode.Text = "Disable Write Mode";
            this.btnDisableWriteMode.UseVisualStyleBackColor = true;
            this.btnDisableWriteMode.Click += new System.EventHandler(this.btnDisableWriteMode_Click);
            // 
            // chkImmediateSendingToCloud
            // 
            this.chkImmediateSendingToCloud.AutoSize = true;
            this.chkImmediateSendingToCloud.Location = new System.Drawing.Point(420, 34);
            this.chkImmediateSendingToCloud.Name = "chkImmediateSendingToCloud";
            this.chkImmediateSendingToCloud.Size = new System.Drawing.Size(160, 17);
            this.chkImmediateSendingToCloud.TabIndex = 4;
            this.chkImmediateSendingToCloud.Text = "Immediate sending to cloud";
            this.chkImmediateSendingToCloud.UseVisualStyleBackColor = true;
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Controls.Add(this.tabPage4);
            this.tabControl.Location = new System.Drawing.Point(12, 61);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(976, 562);
            this.tabControl.TabIndex = 5;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.sfDataGrid_TagDefinition);
            this.tabPage1.Controls.Add(this.sfDataGrid_PLCs);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(968, 536);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "PLCs and Tags";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // sfDataGrid_PLCs
            // 
            this.sfDataGrid_PLCs.AccessibleName = "Table";
            this.sfDataGrid_PLCs.AllowEditing = false;
            this.sfDataGrid_PLCs.AutoGenerateColumns = false;
            gridTextColumn1.AllowEditing = false;
            gridTextColumn1.HeaderText = "Id";
            gridTextColumn1.MappingName = "Id";
            gridTextColumn1.Width = 60D;
            gridTextColumn2.HeaderText = "PLC Name";
            gridTextColumn2.MappingName = "PLCNAME";
            gridTextColumn2.Width = 200D;
            gridTextColumn3.HeaderText = "PLC IP / Address";
            gridTextColumn3.MappingName = "PLCIP";
            gridTextColumn3.Width = 250D;
            gridComboBoxColumn1.HeaderText = "Connection Type";
            gridComboBoxColumn1.MappingName = "CONNECTIONTYPE";
            gridComboBoxColumn1.Width = 150D;
            gridDateTimeColumn1.AllowEditing = false;
            gridDateTimeColumn1.Format = "dd/MM/yyyy hh:mm:ss tt";
            gridDateTimeColumn1.HeaderText = "Entry Date";
            gridDateTimeColumn1.MappingName = "EntryDate";
            gridDateTimeColumn1.Width = 180D;
            this.sfDataGrid_PLCs.Columns.Add(gridTextColumn1);
            this.sfDataGrid_PLCs.Columns.Add(gridTextColumn2);
            this.sfDataGrid_PLCs.Columns.Add(gridTextColumn3);
            this.sfDataGrid_PLCs.Columns.Add(gridComboBoxColumn1);
            this.sfDataGrid_PLCs.Columns.Add(gridDateTimeColumn1);
            this.sfDataGrid_PLCs.Dock = System.Windows.Forms.DockStyle.Top;
            this.sfDataGrid_PLCs.Location = new System.Drawing.Point(3, 3);
            this.sfDataGrid_PLCs.Name = "sfDataGrid_PLCs";
            this.sfDataGrid_PLCs.Size = new System.Drawing.Size(962, 200);
            this.sfDataGrid_PLCs.TabIndex = 0;
            this.sfDataGrid_PLCs.Text = "sfDataGrid_PLCs";
            this.sfDataGrid_PLCs.AddNewRowInitiating += new Syncfusion.WinForms.DataGrid.Events.AddNewRowInitiatingEventHandler(this.sfDataGrid_PLCs_AddNewRowInitiating);
            this.sfDataGrid_PLCs.SelectionChanged += new Syncfusion.WinForms.DataGrid.Events.SelectionChangedEventHandler(this.sfDataGrid_PLCs_SelectionChanged);
            // 
            // sfDataGrid_TagDefinition
            // 
            this.sfDataGrid_TagDefinition.AccessibleName = "Table";
            this.sfDataGrid_TagDefinition.AllowEditing = false;
            this.sfDataGrid_TagDefinition.AutoGenerateColumns = false;
            gridTextColumn4.AllowEditing = false;
            gridTextColumn4.HeaderText = "Id";
            gridTextColumn4.MappingName = "Id";
            gridTextColumn4.Width = 60D;
            gridTextColumn5.HeaderText = "Tag Name";
            gridTextColumn5.MappingName = "TagName";
            gridTextColumn5.Width = 150D;
            gridTextColumn6.HeaderText = "Tag Address";
            gridTextColumn6.MappingName = "TagAddress";
            gridTextColumn6.Width = 150D;
            gridTextColumn7.HeaderText = "Tag Type";
            gridTextColumn7.MappingName = "TagType";
            gridTextColumn7.Width = 80D;
            gridTextColumn8.HeaderText = "Unit";
            gridTextColumn8.MappingName = "TagUnit";
            gridTextColumn8.Width = 60D;
            gridTextColumn9.HeaderText = "Logging";
            gridTextColumn9.MappingName = "EnableLogging";
            gridTextColumn9.Width = 60D;
            gridTextColumn10.HeaderText = "Alarm Enabled";
            gridTextColumn10.MappingName = "TagAlarmEnabled";
            gridTextColumn10.Width = 60D;
            gridTextColumn11.HeaderText = "Alarm HH";
            gridTextColumn11.MappingName = "TagAlarmHH";
            gridTextColumn11.Width = 60D;
            gridTextColumn12.HeaderText = "Alarm H";
            gridTextColumn12.MappingName = "TagAlarmH";
            gridTextColumn12.Width = 60D;
            gridTextColumn13.HeaderText = "Alarm L";
            gridTextColumn13.MappingName = "TagAlarmL";
            gridTextColumn13.Width = 60D;
            gridTextColumn14.HeaderText = "Alarm LL";
            gridTextColumn14.MappingName = "TagAlarmLL";
            gridTextColumn14.Width = 60D;
            gridTextColumn15.HeaderText = "Scale Min";
            gridTextColumn15.MappingName = "TagScaleMin";
            gridTextColumn15.Width = 60D;
            gridTextColumn16.HeaderText = "Scale Max";
            gridTextColumn16.MappingName = "TagScaleMax";
            gridTextColumn16.Width = 60D;
            gridTextColumn17.AllowEditing = false;
            gridTextColumn17.HeaderText = "Current Value";
            gridTextColumn17.MappingName = "TagCurrentValue";
            gridTextColumn17.Width = 100D;
            gridDateTimeColumn2.AllowEditing = false;
            gridDateTimeColumn2.Format = "dd/MM/yyyy hh:mm:ss tt";
            gridDateTimeColumn2.HeaderText = "Last Update";
            gridDateTimeColumn2.MappingName = "TagLastUpdate";
            gridDateTimeColumn2.Width = 180D;
            this.sfDataGrid_TagDefinition.Columns.Add(gridTextColumn4);
            this.sfDataGrid_TagDefinition.Columns.Add(gridTextColumn5);
            this.sfDataGrid_TagDefinition.Columns.Add(gridTextColumn6);
            this.sfDataGrid_TagDefinition.Columns.Add(gridTextColumn7);
            this.sfDataGrid_TagDefinition.Columns.Add(gridTextColumn8);
            this.sfDataGrid_TagDefinition.Columns.Add(gridTextColumn9);
            this.sfDataGrid_TagDefinition.Columns.Add(gridTextColumn10);
            this.sfDataGrid_TagDefinition.Columns.Add(gridTextColumn11);
            this.sfDataGrid_TagDefinition.Columns.Add(gridTextColumn12);
            this.sfDataGrid_TagDefinition.Columns.Add(gridTextColumn13);
            this.sfDataGrid_TagDefinition.Columns.Add(gridTextColumn14);
            this.sfDataGrid_TagDefinition.Columns.Add(gridTextColumn15);
            this.sfDataGrid_TagDefinition.Columns.Add(gridTextColumn16);
            this.sfDataGrid_TagDefinition.Columns.Add(gridTextColumn17);
            this.sfDataGrid_TagDefinition.Columns.Add(gridDateTimeColumn2);
            this.sfDataGrid_TagDefinition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sfDataGrid_TagDefinition.Location = new System.Drawing.Point(3, 203);
            this.sfDataGrid_TagDefinition.Name = "sfDataGrid_TagDefinition";
            this.sfDataGrid_TagDefinition.Size = new System.Drawing.Size(962, 330);
            this.sfDataGrid_TagDefinition.TabIndex = 1;
            this.sfDataGrid_TagDefinition.Text = "sfDataGrid_TagDefinition";
            this.sfDataGrid_TagDefinition.AddNewRowInitiating += new Syncfusion.WinForms.DataGrid.Events.AddNewRowInitiatingEventHandler(this.sfDataGrid_TagDefinition_AddNewRowInitiating);
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(968, 536);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Advanced Reporting";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.sfDataGrid_SiteSecurity);
            this.tabPage3.Controls.Add(this.button5);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(968, 536);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Site Security";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // button5
            // 
            this.button5.Dock = System.Windows.Forms.DockStyle.Top;
            this.button5.Location = new System.Drawing.Point(3, 3);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(962, 25);
            this.button5.TabIndex = 0;
            this.button5.Text = "Sync Users to Cloud";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // sfDataGrid_SiteSecurity
            // 
            this.sfDataGrid_SiteSecurity.AccessibleName = "Table";
            this.sfDataGrid_SiteSecurity.AllowEditing = false;
            this.sfDataGrid_SiteSecurity.AutoGenerateColumns = false;
            gridTextColumn18.AllowEditing = false;
            gridTextColumn18.HeaderText = "Id";
            gridTextColumn18.MappingName = "Id";
            gridTextColumn18.Width = 60D;
            gridTextColumn19.HeaderText = "Username";
            gridTextColumn19.MappingName = "Username";
            gridTextColumn19.Width = 200D;
            gridTextColumn20.HeaderText = "Password";
            gridTextColumn20.MappingName = "Password";
            gridTextColumn20.Width = 200D;
            gridComboBoxColumn2.HeaderText = "Role";
            gridComboBoxColumn2.MappingName = "Role";
            gridComboBoxColumn2.Width = 150D;
            this.sfDataGrid_SiteSecurity.Columns.Add(gridTextColumn18);
            this.sfDataGrid_SiteSecurity.Columns.Add(gridTextColumn19);
            this.sfDataGrid_SiteSecurity.Columns.Add(gridTextColumn20);
            this.sfDataGrid_SiteSecurity.Columns.Add(gridComboBoxColumn2);
            this.sfDataGrid_SiteSecurity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sfDataGrid_SiteSecurity.Location = new System.Drawing.Point(3, 28);
            this.sfDataGrid_SiteSecurity.Name = "sfDataGrid_SiteSecurity";
            this.sfDataGrid_SiteSecurity.Size = new System.Drawing.Size(962, 505);
            this.sfDataGrid_SiteSecurity.TabIndex = 1;
            this.sfDataGrid_SiteSecurity.Text = "sfDataGrid_SiteSecurity";
            this.sfDataGrid_SiteSecurity.AddNewRowInitiating += new Syncfusion.WinForms.DataGrid.Events.AddNewRowInitiatingEventHandler(this.sfDataGrid_SiteSecurity_AddNewRowInitiating);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.sfDataGrid_Alarms);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(968, 536);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Alarms";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // sfDataGrid_Alarms
            // 
            this.sfDataGrid_Alarms.AccessibleName = "Table";
            this.sfDataGrid_Alarms.AllowEditing = false;
            this.sfDataGrid_Alarms.AutoGenerateColumns = false;
            gridTextColumn21.AllowEditing = false;
            gridTextColumn21.HeaderText = "Status";
            gridTextColumn21.MappingName = "Status";
            gridTextColumn21.Width = 100D;
            gridTextColumn22.AllowEditing = false;
            gridTextColumn22.HeaderText = "Alarm Text";
            gridTextColumn22.MappingName = "AlarmText";
            gridTextColumn22.Width = 500D;
            gridDateTimeColumn3.AllowEditing = false;
            gridDateTimeColumn3.Format = "dd/MM/yyyy hh:mm:ss tt";
            gridDateTimeColumn3.HeaderText = "InTime";
            gridDateTimeColumn3.MappingName = "InTime";
            gridDateTimeColumn3.Width = 200D;
            gridButtonColumn1.AllowDefaultButtonText = true;
            gridButtonColumn1.AllowEditing = false;
            gridButtonColumn1.DefaultButtonText = "Ack";
            gridButtonColumn1.HeaderText = "Ack";
            gridButtonColumn1.MappingName = "Ack";
            gridButtonColumn1.Width = 100D;
            this.sfDataGrid_Alarms.Columns.Add(gridTextColumn21);
            this.sfDataGrid_Alarms.Columns.Add(gridTextColumn22);
            this.sfDataGrid_Alarms.Columns.Add(gridDateTimeColumn3);
            this.sfDataGrid_Alarms.Columns.Add(gridButtonColumn1);
            this.sfDataGrid_Alarms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sfDataGrid_Alarms.Location = new System.Drawing.Point(3, 3);
            this.sfDataGrid_Alarms.Name = "sfDataGrid_Alarms";
            this.sfDataGrid_Alarms.Size = new System.Drawing.Size(962, 530);
            this.sfDataGrid_Alarms.TabIndex = 0;
            this.sfDataGrid_Alarms.Text = "sfDataGrid_Alarms";
            this.sfDataGrid_Alarms.CellButtonClick += new Syncfusion.WinForms.DataGrid.Events.CellButtonClickEventHandler(this.sfDataGrid_Alarms_CellButtonClick);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 3600000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer4
            // 
            this.timer4.Enabled = true;
            this.timer4.Interval = 10000;
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // loggingDataSet
            // 
            this.loggingDataSet.DataSetName = "LoggingDataSet";
            // 
            // Main_PLC_Monitoring_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.chkImmediateSendingToCloud);
            this.Controls.Add(this.btnDisableWriteMode);
            this.Controls.Add(this.btnEnableWriteMode);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Main_PLC_Monitoring_Form";
            this.Text = "ALTAVIA SCADA Server";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Selnetec_Form_FormClosing);
            this.Load += new System.EventHandler(this.Selnetec_Form_Load);
            this.Shown += new System.EventHandler(this.Selnetec_Form_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid_TagDefinition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid_PLCs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid_SiteSecurity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid_Alarms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loggingDataSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
