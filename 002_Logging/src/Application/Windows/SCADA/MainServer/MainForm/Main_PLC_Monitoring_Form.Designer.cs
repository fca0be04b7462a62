using System;
namespace JalbeTra.MainForm
{
    public partial class Main_PLC_Monitoring_Form : System.Windows.Forms.Form
    {
        private void sfDataGrid_Alarms_CellButtonClick(object sender, Syncfusion.WinForms.DataGrid.Events.CellButtonClickEventArgs e)
        {
            var rec = (Syncfusion.WinForms.DataGrid.DataRow)e.Record;
            var alarm = (JalbeTra.MainForm.TagAlarm)rec.RowData;
            System.Threading.Thread thr = new System.Threading.Thread((t) =>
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
            thr.Start();
        }
        private void button5_Click(object sender, EventArgs e)
        {
            System.Threading.Thread thr = new System.Threading.Thread((t) =>
            {
                try
                {
                    var scurities = this.sfgridTagController.getSiteSecurityList();
                    this.ALTAVIAService.SCADA_deleteLocalUsersDefinitionsbySITEID(this.SiteID);
                    foreach (var s in scurities)
                    {
                        this.ALTAVIAService.SCADA_AddLocalUserSecurityInformation(this.SiteID, s.Username, s.Password, s.Role);
                    }
                    this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() =>
                    {
                        System.Windows.Forms.MessageBox.Show("Users were synced to cloud succssfully", "Security Database Synce", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }));
                }
                catch (Exception exx)
                {
                    Console.WriteLine(exx.Message);
                }
            });
            thr.Start();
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
                        var removalist = new System.Collections.Generic.List<JalbeTra.MainForm.ALTAVIAWebService.SCADA_SITE_ALARMS>();
                        foreach (var ela in cloudalarms)
                        {
                            try
                            {
                                bool ret = this.ALTAVIAService.SCADA_AddSCADAAlarm(this.SiteID, ela.Alarm_Text, ela.LocalAlarmID);
                                if (ret)
                                    removalist.Add(ela);
                            }
                            catch { }
                        }
                        lock (cloudalarms)
                        {
                            foreach (var ela in removalist)
                            {
                                try
                                {
                                    cloudalarms.Remove(ela);
                                }
                                catch { }
                            }
                        }


                        //fix the alams that have gone in the cloud...
                        var removalist2 = new System.Collections.Generic.List<int>();
                        foreach (var c in this.cloudalarmsgone)
                        {
                            try
                            {
                                bool ret = this.ALTAVIAService.SCADA_setAlarmGoneSCADAAlarm_ByLocalIDD(this.SiteID, c);
                                if (ret)
                                    removalist2.Add(c);
                            }
                            catch { }
                        }
                        lock (cloudalarmsgone)
                        {
                            foreach (var z in removalist2)
                            {
                                try
                                {
                                    cloudalarmsgone.Remove(z);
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
