/*
 * Polls every configured device on a background thread, turns each tag reading into a value,
 * stores it and evaluates alarms for it. refreshdata gets the device list from a TagController and
 * picks a reader by each device's CONNECTIONTYPE: S7 over PROFINET, Modbus TCP, SNMP, ping, an SQL
 * query or a local expression. It applies the optional scale factor from the tag address and hands
 * each value to executedataadd. executedataadd can push the value to the cloud web service, writes
 * tag history, raises or clears threshold alarms, and queues alarm changes in the shared
 * cloudalarms and cloudalarmsgone lists. The busy flag keeps polls from overlapping, and the
 * remaining handlers start polls, open the log or fill a report dataset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using ALTAVIALicense;
using System.Data.SqlClient;
using SnmpSharpNet;
using Modbus.Device;
using System.Net.Sockets;
using System.Data.Linq;
using System.Reflection;
using System.Data.SqlClient;
using System.ServiceModel;
using JalbeTra.MainForm.Report;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Enums;
using DataRow = System.Data.DataRow;


namespace JalbeTra.MainForm
{
    public partial class Main_PLC_Monitoring_Form : Form
    {
        /// <summary>
        /// Starts one poll of all devices unless the license check fails or a poll is already
        /// running. The work runs on a new thread so the form stays responsive, and the method
        /// returns as soon as that thread has started.
        /// </summary>
        public void refreshdata()
        {
            // A failed license check only updates the status bar; no thread starts and busy is
            // left untouched.
            if (!checkLicenseInternal())
            {
                toolStripStatusLabel1.Text = "License Error cannot pull data";

            }
            else
            {
                // busy is set here on the calling thread and cleared only at the end of the worker
                // thread, so a timer tick that arrives while a poll is still running is dropped
                // rather than queued.
                if (busy) return;
                busy = true;

                System.Threading.Thread ThreadData = new System.Threading.Thread(delegate (object t)
                {
                    

                    try
                    {
                        bool forcesync = false;

                        // Minutes is the minutes component of the elapsed span, from 0 to 59. With
                        // the last upload 30 seconds ago it is 0, so forcesync becomes true. With
                        // the last upload 3 minutes ago it is 3, which resets LastUploadtoCloud to
                        // now and leaves forcesync false.
                        int timegap = (DateTime.Now - LastUploadtoCloud).Minutes;

                        if (timegap > 1)
                        {
                            LastUploadtoCloud = DateTime.Now;

                            forcesync = false;
                        }
                        else
                        {
                            forcesync = true;
                        }

                        





                        // One TagController serves the whole poll and is passed to executedataadd
                        // for the history and alarm writes.
                        TagController tgthread = new TagController();
                        List<PLCDefinition> PLCDefinitionList = tgthread.getPLCList();

                        for (int j = 0; j < PLCDefinitionList.Count; j++)
                        {
                            PLCDefinition PLC = PLCDefinitionList[j];

                            List<TagDefinition> TagDefinitionList = tgthread.getTagDefinition(PLC.Id);

                            // rtval and Def are reused across tags and devices; each branch
                            // overwrites them before use.
                            object rtval = "";

                            TagDefinition Def = null;

                            S7.PLC s7plc = null;
                            // A null CONNECTIONTYPE is treated as PROFINET. The connection
                            // branches are separate if statements, but their type values are
                            // distinct, so at most one runs per device.
                            if (PLC.CONNECTIONTYPE == "PROFINET" || PLC.CONNECTIONTYPE == null)
                            {
                                s7plc = new S7.PLC(S7.CPU_Type.S7300, PLC.PLCIP, 0, 0);
                                S7.ErrorCode result = s7plc.Open();
                                // Zero means the open succeeded; on any other code all of this
                                // device's tags are skipped for this poll.
                                if (result == 0)
                                {

                                    for (int i = 0; i < TagDefinitionList.Count; i++)
                                    {
                                        Def = TagDefinitionList[i];

                                        try
                                        {
                                            // Only the part before the first comma is the device
                                            // address; the optional part after it is the scale
                                            // factor used by ExecuteScaling. A read that throws
                                            // skips just that tag.
                                            rtval = s7plc.Read(Def.TagAddress.Split(',')[0]);
                                        }
                                        catch (Exception ex)
                                        {
                                            continue;
                                        }

                                        // The reading is compared as text; a tag that returns
                                        // WrongVarFormat is logged and is neither scaled nor
                                        // stored.
                                        if (rtval.ToString() == "WrongVarFormat")
                                        {
                                            WriteLog("Tag: " + Def.TagName + ", Address: " + Def.TagAddress + "Wrong Address Detected");

                                            {
                                                if (this.Visible)
                                                    this.Invoke((MethodInvoker)delegate
                                                    {
                                                    });
                                            }
                                        }
                                        else
                                        {
                                            try
                                            {
                                                // A failure in scaling or storage skips the tag, so
                                                // one bad tag does not stop the rest of the device.
                                                rtval = ExecuteScaling(rtval, Def.TagAddress);
                                                executedataadd(forcesync, rtval, tgthread, Def, PLC);
                                            }
                                            catch (Exception ex)
                                            {
                                                continue;
                                            }
                                        }
                                    }

                                    // The connection is closed once per device per poll, after all
                                    // of its tags have been read.
                                    if (s7plc.IsConnected)
                                    {
                                        s7plc.Close();
                                    }
                                }
                                else //error connecting broadcast that
                                {
                                    if (this.Visible)
                                        this.Invoke((MethodInvoker)delegate
                                        {
                                        });
                                }


                            }
                            if (PLC.CONNECTIONTYPE == "MODBUS")
                            {

                                // Each Modbus tag opens its own TCP connection inside readModbus.
                                // Any failure, such as an unreachable device or a malformed
                                // address, skips only that tag.
                                for (int i = 0; i < TagDefinitionList.Count; i++)
                                {
                                    Def = TagDefinitionList[i];

                                    try
                                    {
                                        rtval = readModbus(PLC, Def);

                                        rtval = ExecuteScaling(rtval, Def.TagAddress);
                                        executedataadd(forcesync, rtval, tgthread, Def, PLC);
                                    }
                                    catch (Exception ex)
                                    {

                                        if (this.Visible)
                                            this.Invoke((MethodInvoker)delegate
                                            {
                                            });

                                    }
                                }
                            }


                            if (PLC.CONNECTIONTYPE == "SNMP")
                            {

                                for (int i = 0; i < TagDefinitionList.Count; i++)
                                {
                                    Def = TagDefinitionList[i];

                                    try
                                    {
                                        // readSNMP returns an empty string when no reply arrives,
                                        // and executedataadd then stores nothing. Unlike the other
                                        // numeric paths, SNMP values are not passed through
                                        // ExecuteScaling.
                                        rtval = readSNMP(PLC, Def);

                                        // BIT tags are turned into the text True or False so that
                                        // the BIT alarm checks can compare them. Example: 1 gives
                                        // True, while 0 or 2 give False. A non-numeric reply such
                                        // as SNMP ERROR fails to parse and is passed on unchanged.
                                        if (Def.TagType == "BIT")
                                        {
                                            try
                                            {
                                                double valtocheck = double.Parse(rtval.ToString());
                                                if (valtocheck == 1)
                                                    rtval = "True";

                                                else rtval = "False";
                                            }
                                            catch
                                            {


                                            }
                                        }

                                        executedataadd(forcesync, rtval, tgthread, Def, PLC);
                                    }
                                    catch (Exception ex)
                                    {

                                        if (this.Visible)
                                            this.Invoke((MethodInvoker)delegate
                                            {
                                            });

                                    }
                                }
                            }


                            if (PLC.CONNECTIONTYPE == "PING")
                            {

                                for (int i = 0; i < TagDefinitionList.Count; i++)
                                {
                                    Def = TagDefinitionList[i];

                                    try
                                    {

                                        // BIT tags store a bool reachability flag, and TEXT tags
                                        // store a round-trip string such as 12ms or NO REPLY. No
                                        // branch reads tags of any other type, so they get no
                                        // value.
                                        if (Def.TagType == "BIT")
                                        {
                                            rtval = PingHost(Def.TagAddress);
                                            executedataadd(forcesync, rtval, tgthread, Def, PLC);
                                        }
                                        if (Def.TagType == "TEXT")
                                        {
                                            rtval = PingHostRTT(Def.TagAddress);
                                            executedataadd(forcesync, rtval, tgthread, Def, PLC);
                                        }
                                    }
                                    catch (Exception ex)
                                    {

                                        if (this.Visible)
                                            this.Invoke((MethodInvoker)delegate
                                            {
                                            });

                                    }
                                }
                            }



                            if (PLC.CONNECTIONTYPE == "SQL")
                            {

                                for (int i = 0; i < TagDefinitionList.Count; i++)
                                {
                                    Def = TagDefinitionList[i];

                                    try
                                    {
                                        // Only TEXT tags are queried; the tag address holds the
                                        // SQL statement and the device address holds the
                                        // connection fields. A device address with fewer than four
                                        // colon-separated fields throws before
                                        // ExecuteSQLStatement's own try, so it lands in this
                                        // catch.
                                        if (Def.TagType == "TEXT")
                                        {
                                            rtval = ExecuteSQLStatement(Def.TagAddress, PLC.PLCIP);
                                            executedataadd(forcesync, rtval, tgthread, Def, PLC);
                                        }
                                    }
                                    catch (Exception ex)
                                    {

                                        if (this.Visible)
                                            this.Invoke((MethodInvoker)delegate
                                            {
                                            });

                                    }
                                }
                            }



                            if (PLC.CONNECTIONTYPE == "LOCAL")
                            {

                                for (int i = 0; i < TagDefinitionList.Count; i++)
                                {

                                    Def = TagDefinitionList[i];

                                    try
                                    {
                                        // An address of NA is skipped without storing a value.
                                        if (Def.TagAddress == "NA")
                                            continue;

                                        // The local result is scaled like a device reading.
                                        // ExecuteScaling inspects the full tag address, so any
                                        // comma in the expression is treated as starting a factor.
                                        rtval = readLocal(PLC, Def);

                                        rtval = ExecuteScaling(rtval, Def.TagAddress);


                                        executedataadd(forcesync, rtval, tgthread, Def, PLC);
                                    }
                                    catch (Exception ex)
                                    {

                                        if (this.Visible)
                                            this.Invoke((MethodInvoker)delegate
                                            {
                                            });

                                    }
                                }
                            }





                        }


                        if (this.Visible)
                            this.Invoke((MethodInvoker)delegate
                            {
                            });

                        if (this.Visible)
                            this.Invoke((MethodInvoker)delegate
                            {
                                // The status bar shows the time the poll finished. Invoke is
                                // needed because this runs on the worker thread, and the Visible
                                // check skips the update while the form is hidden.
                                toolStripStatusLabel1.Text = "Last Update: " + System.DateTime.Now.ToString("HH:mm:ss tt");
                            });



                        // ReadEvent subscribers get Completed only when the poll finished without
                        // an uncaught exception.
                        if (ReadEvent != null)
                            ReadEvent("Completed");
                    }
                    catch (Exception ex)
                    {
                        // BeginInvoke does not wait for the UI thread, so busy is reset right
                        // after this.
                        if (this.Visible)
                            this.BeginInvoke((MethodInvoker)delegate
                            {
                                toolStripStatusLabel1.Text = "Error detected! ";
                            });
                    }
                    // This runs after both success and the outer catch, so an error does not leave
                    // polling blocked.
                    busy = false;
                });


                // A new Thread is a foreground thread by default, so a running poll can keep the
                // process alive until it ends.
                ThreadData.Start();
            }
        }

        /// <summary>
        /// Sends one ICMP echo with the default timeout and returns true only for a Success reply.
        /// A PingException, for example for a name that cannot be resolved, yields false.
        /// </summary>
        public bool PingHost(string nameOrAddress)
        {
            bool pingable = false;
            Ping pinger = null;

            try
            {
                pinger = new Ping();
                PingReply reply = pinger.Send(nameOrAddress);
                pingable = reply.Status == IPStatus.Success;
            }
            catch (PingException ex)
            {
                // Discard PingExceptions and return false;
            }
            finally
            {
                // The Ping is disposed in finally, whether or not Send threw.
                if (pinger != null)
                {
                    pinger.Dispose();
                }
            }

            return pingable;
        }

        /// <summary>
        /// Runs a statement against a SQL Server database and returns the first column of the first
        /// row as text. It returns NO VAL when that value is null or DBNull, or when any error
        /// occurs inside the try. Example: the address host:Plant:NA:NA connects to database Plant
        /// with Windows authentication.
        /// </summary>
        public string ExecuteSQLStatement(string Statement, string SQLIPAddress)
        {
            // Format is as follows IP:DBname:User:Password or IP:DBname:NA:NA
            string retval = "NO VAL";
            //Split the iPaddress
            string[] SQLIPsplit = SQLIPAddress.Split(':');

            // Indexes 0 to 3 are read outside the try, so fewer than four fields throw
            // IndexOutOfRangeException to the caller. A password that contains a colon is cut off
            // at that colon.
            string IPAddress = SQLIPsplit[0];
            string DB = SQLIPsplit[1];
            string Username = SQLIPsplit[2];
            string Password = SQLIPsplit[3];

            try
            {
                SqlConnection sqlconn;
                SqlConnectionStringBuilder connectionBuilder = new SqlConnectionStringBuilder();
                connectionBuilder.DataSource = IPAddress;
                connectionBuilder.InitialCatalog = DB;
                connectionBuilder.MultipleActiveResultSets = true;
                // A user name of NA switches to integrated Windows authentication, and the
                // password field is then ignored.
                if (Username == "NA")
                {
                    connectionBuilder.IntegratedSecurity = true;
                }
                else
                {
                    connectionBuilder.UserID = Username;
                    connectionBuilder.Password = Password;
                }
                // The using block disposes the connection even when Open or the query throws, and
                // the catch then turns the failure into NO VAL.
                sqlconn = new SqlConnection(connectionBuilder.ConnectionString);
                using (sqlconn)
                {

                    using (SqlCommand cmd = new SqlCommand(Statement, sqlconn))
                    {
                        sqlconn.Open();
                        object value = cmd.ExecuteScalar();
                        // ExecuteScalar gives null for an empty result set and DBNull for a SQL
                        // NULL; in both cases retval stays NO VAL.
                        if (value != null && !(value is DBNull)) retval = value.ToString();
                        sqlconn.Close();

                    }
                }

            }
            catch (Exception ex)
            {
                retval = "NO VAL";
            }

            return retval;
        }



        /// <summary>
        /// Works like PingHost but returns the round-trip time in milliseconds with an ms suffix,
        /// for example 23ms. It returns NO REPLY when the reply is not Success or when a
        /// PingException is thrown.
        /// </summary>
        public string PingHostRTT(string nameOrAddress)
        {
            bool pingable = false;
            Ping pinger = null;
            string RTTVAL = "NO REPLY";
            try
            {
                pinger = new Ping();
                PingReply reply = pinger.Send(nameOrAddress);
                pingable = reply.Status == IPStatus.Success;
                if (pingable)
                {
                    RTTVAL = reply.RoundtripTime.ToString() + "ms";
                }
            }
            catch (PingException ex)
            {
                // Discard PingExceptions and return false;
            }
            finally
            {
                if (pinger != null)
                {
                    pinger.Dispose();
                }
            }

            return RTTVAL;
        }


        /// <summary>
        /// Multiplies a reading by the factor after the first comma of the tag address. An address
        /// without a comma returns the input unchanged, with its original type. Example: an address
        /// ending in ,0.1 with a reading of 250 gives the double 25. Only the second segment is
        /// used, and double.Parse follows the current culture, so a non-numeric reading or factor
        /// throws FormatException to the caller.
        /// </summary>
        private object ExecuteScaling(object inval, string DefAddress)
        {
            object retval = inval;


            //Execute multiply
            if (DefAddress.Contains(','))
            {
                string[] DefAddressarr = DefAddress.Split(',');


                double ScalefactorMultiply = double.Parse(DefAddressarr[1]);

                double datavalue = double.Parse(inval.ToString());

                retval = datavalue * ScalefactorMultiply;

                return retval;
            }
            else return inval;
        }

        /// <summary>
        /// Builds the cloud alarm record for an alarm created locally. It stamps the record with
        /// the current time and this site, marks it as not yet synced to mobile, and appends it to
        /// cloudalarms. The lock is needed because the polling thread calls this method on the
        /// form's shared list.
        /// </summary>
        private void addAlarm(int AlarmID, string AlarmText, string AlarmStatus)
        {

            ALTAVIAWebService.SCADA_SITE_ALARMS cloudalarm = new ALTAVIAWebService.SCADA_SITE_ALARMS();

            cloudalarm.LocalAlarmID = AlarmID; 
            cloudalarm.Alarm_TimeStamp = DateTime.Now; 
            cloudalarm.Alarm_Synced_Mobile = false; 
            cloudalarm.Alarm_Status = AlarmStatus; 
            cloudalarm.SiteID = SiteID;
            cloudalarm.Alarm_Text = AlarmText;

            lock (cloudalarms) cloudalarms.Add(cloudalarm);

        }

        /// <summary>
        /// Queues the id of a cleared alarm in cloudalarmsgone, under a lock as in addAlarm.
        /// </summary>
        private void AlarmGone(int AlarmID)
        {
            lock (cloudalarmsgone) cloudalarmsgone.Add(AlarmID);
        }

        /// <summary>
        /// Appends an acknowledged alarm id to cloudalarmacked.
        /// </summary>
        private void AlarmAcked(int AlarmID)
        {
            cloudalarmacked.Add(AlarmID);
        }


        /// <summary>
        /// Records one tag reading. It can upload the value to the cloud, writes it to local
        /// history with a sync flag, updates the tag's current value and then checks alarms by tag
        /// type. Each alarm level follows the same pattern. When its condition holds and
        /// updateTagAlarmINTime returns false, addNewAlarm stores a new alarm and addAlarm queues
        /// it. When the condition does not hold, the latest alarm of that status, if there is one,
        /// is marked out and queued with AlarmGone.
        /// </summary>
        private void executedataadd(bool forcesync, object rtval, TagController tgthread, TagDefinition Def, PLCDefinition PLC)
        {
            bool isforcesync = false;

            // With immediate sending turned on, the device and tag definitions are registered with
            // the cloud service before the value is inserted, so the insert can use the cloud
            // device ID. Any failure is logged, and the local write below still happens.
            if (chkImmediateSendingToCloud.Checked)
            {
                try
                {
                    bool PLCExists = ALTAVIAService.SCADA_AddNewPLCDefinition(SiteID, PLC.PLCIP, (DateTime)PLC.EntryDate, PLC.PLCNAME, PLC.CONNECTIONTYPE);
                    // The cloud device ID comes from a lookup by site and address, not from the
                    // result of the add call.
                    ALTAVIAWebService.SCADA_PLC_DEFINITION cloudplc = ALTAVIAService.SCADA_getPLCDefinition_ByIP(SiteID,PLC.PLCIP);

                 
                    bool TagExists = ALTAVIAService.SCADA_AddNewTagDefinition(cloudplc.ID, Def.TagName, Def.TagType, Def.TagUnit, Def.TagAddress, Def.TagAlarmEnabled, Def.TagAlarmLL, Def.TagAlarmL, Def.TagAlarmH, Def.TagAlarmHH, Def.TagScaleMin, Def.TagScaleMax, Def.EnableLogging);
                    
                  
             

                    bool UploadStatus = ALTAVIAService.SCADA_InsertTagValue(cloudplc.ID, Def.TagName, rtval.ToString(), DateTime.Now);
                    // A successful upload sets the flag that is passed to InsertHistory.
                    if (UploadStatus)
                    {
                        isforcesync = true;
                    }
                }
                catch (Exception ex)
                {
                    WriteLog("Error in uploading to cloud: " + ex.Message);
                }

                
            }
            
            // forcesync from refreshdata also sets the flag, whether or not an upload took place.
            if (forcesync)
                isforcesync = true;
            // An empty-string reading, as readSNMP or readModbus return on failure or for an
            // unsupported type, is neither stored nor checked for alarms. A bool or a number never
            // equals the empty string, so it is always stored.
            if (!"".Equals(rtval))
            {
                tgthread.InsertHistory(Def.Id, rtval, isforcesync);
                // TagCurrentValue is the string form that all the alarm checks below read; a bool
                // becomes True or False.
                Def.TagCurrentValue = rtval.ToString();

                try
                {
                    if (Def.TagAlarmEnabled)
                    {
                        // Numeric types compare the value with four thresholds. A threshold that
                        // is empty or not a number parses to 0, and 0 disables that level, so a
                        // limit of exactly zero cannot be used. Levels are independent: with H at
                        // 80 and HH at 90, a value of 95 raises both, 85 raises H and clears HH,
                        // and 70 clears both.
                        if (Def.TagType == "REAL" || Def.TagType == "LONG" || Def.TagType == "LONGINV" || Def.TagType == "INT")
                        {
                            // double.Parse throws for a non-numeric value such as NO VAL. The
                            // catch below logs it, and by then the history row has already been
                            // written.
                            double valtocheck = double.Parse(Def.TagCurrentValue);

                            double.TryParse(Def.TagAlarmHH, out double alarmHH);

                            double.TryParse(Def.TagAlarmH, out double alarmH);

                            double.TryParse(Def.TagAlarmL, out double alarmL);

                            double.TryParse(Def.TagAlarmLL, out double alarmLL);


                            // The comparison is strictly greater, so a value equal to the limit
                            // does not raise an alarm and clears an active one.
                            if (valtocheck > alarmHH && alarmHH != 0)
                            {
                                if (!tgthread.updateTagAlarmINTime(Def.Id, "IN:AHH"))
                                {
                                    string alarmnametoadd = "Tag: " + Def.TagName + ", Value: " + valtocheck.ToString("0.00") + ", Alarm HH: " + alarmHH;
                                    int AlarmID = tgthread.addNewAlarm(Def.Id, alarmnametoadd, "IN:AHH");
                                    addAlarm(AlarmID, alarmnametoadd, "IN:AHH");

                                }
                            }
                            else
                            {
                                TagAlarm alarmdata = tgthread.getLastAlarmbyTagID(Def.Id, "IN:AHH");

                                if (alarmdata != null)
                                {
                                    tgthread.setTagAlarmOut(alarmdata.Id);
                                    AlarmGone(alarmdata.Id);

                                }
                            }

                            if (valtocheck > alarmH && alarmH != 0)
                            {


                                if (!tgthread.updateTagAlarmINTime(Def.Id, "IN:AH"))
                                {

                                    string alarmnametoadd = "Tag: " + Def.TagName + ", Value: " + valtocheck.ToString("0.00") + ", Alarm H: " + alarmH;

                                    int AlarmID = tgthread.addNewAlarm(Def.Id, alarmnametoadd, "IN:AH");
                                    addAlarm(AlarmID, alarmnametoadd, "IN:AH");

                                }
                            }
                            else
                            {
                                TagAlarm alarmdata = tgthread.getLastAlarmbyTagID(Def.Id, "IN:AH");
                                if (alarmdata != null)
                                {
                                    tgthread.setTagAlarmOut(alarmdata.Id);
                                    AlarmGone(alarmdata.Id);

                                }
                            }
                            // Low limits use strictly less: with L at 10, a value of 10 clears the
                            // alarm and 9.9 raises it.
                            if (valtocheck < alarmL && alarmL != 0)
                            {

                                if (!tgthread.updateTagAlarmINTime(Def.Id, "IN:AL"))
                                {

                                    string alarmnametoadd = "Tag: " + Def.TagName + ", Value: " + valtocheck.ToString("0.00") + ", Alarm L: " + alarmL;

                                    int AlarmID = tgthread.addNewAlarm(Def.Id, alarmnametoadd, "IN:AL");
                                    addAlarm(AlarmID, alarmnametoadd, "IN:AL");

                                }
                            }
                            else
                            {

                                TagAlarm alarmdata = tgthread.getLastAlarmbyTagID(Def.Id, "IN:AL");

                                if (alarmdata != null)
                                {
                                    tgthread.setTagAlarmOut(alarmdata.Id);
                                    AlarmGone(alarmdata.Id);
                                }
                            }

                            if (valtocheck < alarmLL && alarmLL != 0)
                            {


                                if (!tgthread.updateTagAlarmINTime(Def.Id, "IN:ALL"))
                                {

                                    string alarmnametoadd = "Tag: " + Def.TagName + ", Value: " + valtocheck.ToString("0.00") + ", Alarm LL: " + alarmLL;

                                    int AlarmID = tgthread.addNewAlarm(Def.Id, alarmnametoadd, "IN:ALL");
                                    addAlarm(AlarmID, alarmnametoadd, "IN:ALL");

                                }
                            }
                            else
                            {
                                TagAlarm alarmdata = tgthread.getLastAlarmbyTagID(Def.Id, "IN:ALL");
                                if (alarmdata != null)
                                {
                                    tgthread.setTagAlarmOut(alarmdata.Id);
                                    AlarmGone(alarmdata.Id);
                                }
                            }









                        }
                        // For BIT tags only the HH and LL fields matter, and they act as on/off
                        // switches. A nonzero HH raises an alarm while the value is True, and a
                        // nonzero LL while it is False. The match is exact, case-sensitive text,
                        // so 1 or true do not count.
                        if (Def.TagType == "BIT")
                        {

                            string valtocheck = Def.TagCurrentValue;

                            double.TryParse(Def.TagAlarmHH, out double alarmHH);

                            double.TryParse(Def.TagAlarmLL, out double alarmLL);





                            if (valtocheck == "True" && alarmHH != 0)
                            {


                                if (!tgthread.updateTagAlarmINTime(Def.Id, "IN:ABT"))
                                {
                                    string alarmnametoadd = "Tag: " + Def.TagName + ", Alarm Bit True";

                                    int AlarmID = tgthread.addNewAlarm(Def.Id, alarmnametoadd, "IN:ABT");




                                    addAlarm(AlarmID, alarmnametoadd, "IN:ABT");



                                }



                            }
                            else
                            {
                                TagAlarm alarmdata = tgthread.getLastAlarmbyTagID(Def.Id, "IN:ABT");

                                if (alarmdata != null)
                                {
                                    tgthread.setTagAlarmOut(alarmdata.Id);

                                    AlarmGone(alarmdata.Id);
                                }
                            }

                            if (valtocheck == "False" && alarmLL != 0)
                            {

                                if (!tgthread.updateTagAlarmINTime(Def.Id, "IN:ABF"))
                                {

                                    string alarmnametoadd = "Tag: " + Def.TagName + ", Alarm Bit False";

                                    int AlarmID = tgthread.addNewAlarm(Def.Id, alarmnametoadd, "IN:ABF");

                                    addAlarm(AlarmID, alarmnametoadd, "IN:ABF");

                                }
                            }
                            else
                            {

                                TagAlarm alarmdata = tgthread.getLastAlarmbyTagID(Def.Id, "IN:ABF");

                                if (alarmdata != null)
                                {
                                    tgthread.setTagAlarmOut(alarmdata.Id);

                                    AlarmGone(alarmdata.Id);
                                }
                            }
                        }
                        // TEXT tags raise an alarm on an exact match with each of the four
                        // threshold strings, and the text 0 disables a level. If HH and H are both
                        // set to STOP, a value of STOP raises both.
                        if (Def.TagType == "TEXT")
                        {

                            string valtocheck = Def.TagCurrentValue;


                            string valcheckHH = Def.TagAlarmHH;
                            string valcheckLL = Def.TagAlarmLL;
                            string valcheckH = Def.TagAlarmH;
                            string valcheckL = Def.TagAlarmL;

                            if (valtocheck == valcheckHH && valcheckHH != "0")
                            {


                                if (!tgthread.updateTagAlarmINTime(Def.Id, "IN:ATHH"))
                                {
                                    string alarmnametoadd = "Tag: " + Def.TagName + ", Alarm Text High High";

                                    int AlarmID = tgthread.addNewAlarm(Def.Id, alarmnametoadd, "IN:ATHH");

                                    addAlarm(AlarmID, alarmnametoadd, "IN:ATHH");

                                }



                            }
                            else
                            {
                                TagAlarm alarmdata = tgthread.getLastAlarmbyTagID(Def.Id, "IN:ATHH");

                                if (alarmdata != null)
                                {
                                    tgthread.setTagAlarmOut(alarmdata.Id);

                                    AlarmGone(alarmdata.Id);
                                }
                            }

                            if (valtocheck == valcheckH && valcheckH != "0")
                            {


                                if (!tgthread.updateTagAlarmINTime(Def.Id, "IN:ATH"))
                                {
                                    string alarmnametoadd = "Tag: " + Def.TagName + ", Alarm Text High";
                                    int AlarmID = tgthread.addNewAlarm(Def.Id, alarmnametoadd, "IN:ATH");
                                    addAlarm(AlarmID, alarmnametoadd, "IN:ATH");
                                }

                            }
                            else
                            {
                                TagAlarm alarmdata = tgthread.getLastAlarmbyTagID(Def.Id, "IN:ATH");

                                if (alarmdata != null)
                                {
                                    tgthread.setTagAlarmOut(alarmdata.Id);
                                    AlarmGone(alarmdata.Id);
                                }
                            }
                            if (valtocheck == valcheckL && valcheckL != "0")
                            {
                                if (!tgthread.updateTagAlarmINTime(Def.Id, "IN:ATL"))
                                {
                                    string alarmnametoadd = "Tag: " + Def.TagName + ", Alarm Text Low";
                                    int AlarmID = tgthread.addNewAlarm(Def.Id, alarmnametoadd, "IN:ATL");
                                    addAlarm(AlarmID, alarmnametoadd, "IN:ATL");
                                }
                            }
                            else
                            {

                                TagAlarm alarmdata = tgthread.getLastAlarmbyTagID(Def.Id, "IN:ATL");

                                if (alarmdata != null)
                                {
                                    tgthread.setTagAlarmOut(alarmdata.Id);

                                    AlarmGone(alarmdata.Id);
                                }
                            }

                            if (valtocheck == valcheckLL && valcheckLL != "0")
                            {


                                if (!tgthread.updateTagAlarmINTime(Def.Id, "IN:ATLL"))
                                {
                                    string alarmnametoadd = "Tag: " + Def.TagName + ", Alarm Text Low Low";
                                    int AlarmID = tgthread.addNewAlarm(Def.Id, alarmnametoadd, "IN:ATLL");
                                    addAlarm(AlarmID, alarmnametoadd, "IN:ATLL");
                                }
                            }
                            else
                            {
                                TagAlarm alarmdata = tgthread.getLastAlarmbyTagID(Def.Id, "IN:ATLL");

                                if (alarmdata != null)
                                {
                                    tgthread.setTagAlarmOut(alarmdata.Id);
                                    AlarmGone(alarmdata.Id);
                                }
                            }



                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only alarm evaluation is guarded here; exceptions from InsertHistory pass to
                    // the per-tag catch in refreshdata.
                    WriteLog("Error in alarm evaluation: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Sends one SNMP Get for the OID in the tag address to the agent named in the device
        /// address. That address has the form community:agent:version, with version V1, V2 or V3.
        /// The method returns the first variable's value as text, or SNMP ERROR when the agent
        /// reports an error status. It returns an empty string when no reply arrives, when the
        /// version is not recognized, or when anything throws, since the empty catch swallows all
        /// exceptions.
        /// </summary>
        private object readSNMP(PLCDefinition PLC, TagDefinition Def)
        {
            object val = "";
            UdpTarget target = null;

            try
            {
                string snmpaddress = PLC.PLCIP;
                // Example: public:agent:V2 gives community public, the agent address and version
                // V2. An address with fewer than three fields throws inside the try, and the
                // method returns an empty string.
                string communityname = snmpaddress.Split(':')[0];
                string agentaddress = snmpaddress.Split(':')[1];
                string snmpversion = snmpaddress.Split(':')[2];

                // SNMP community name
                OctetString Community = new OctetString(communityname);

                // Define agent parameters class
                AgentParameters param = new AgentParameters(Community);

                IpAddress agent = new IpAddress(agentaddress);

                // Requests go to port 161 with a 2000 ms timeout and one retry.
                target = new UdpTarget((IPAddress)agent, 161, 2000, 1);

                // Pdu class used for all requests
                Pdu pdu = new Pdu(PduType.Get);
                // Only one variable is requested, so index 0 of the reply list holds its value.
                pdu.VbList.Add(Def.TagAddress);

                if (snmpversion == "V1")
                {
                    // Set SNMP version to 1
                    param.Version = SnmpVersion.Ver1;
                    SnmpV1Packet result = (SnmpV1Packet)target.Request(pdu, param);

                    if (result != null)
                    {
                        // ErrorStatus other then 0 is an error returned by 
                        // the Agent - see SnmpConstants for error definitions
                        if (result.Pdu.ErrorStatus != 0)
                        {
                            val = "SNMP ERROR";
                        }
                        else
                        {
                            // Reply variables are returned in the same order as they were added
                            //  to the VbList
                            val = result.Pdu.VbList[0].Value.ToString();

                        }
                    }
                    else
                    {
                        // With no reply, the result stays an empty string.
                        Console.WriteLine("No response received from SNMP agent.");
                    }
                }
                if (snmpversion == "V2")
                {
                    // Set SNMP version to 2
                    param.Version = SnmpVersion.Ver2;
                    SnmpV2Packet result = (SnmpV2Packet)target.Request(pdu, param);


                    if (result != null)
                    {
                        // ErrorStatus other then 0 is an error returned by 
                        // the Agent - see SnmpConstants for error definitions
                        if (result.Pdu.ErrorStatus != 0)
                        {
                            val = "SNMP ERROR";
                        }
                        else
                        {
                            // Reply variables are returned in the same order as they were added
                            //  to the VbList
                            val = result.Pdu.VbList[0].Value.ToString();
                        }
                    }
                    else
                    {
                        Console.WriteLine("No response received from SNMP agent.");
                    }

                }
                if (snmpversion == "V3")
                {
                    // Set SNMP version to 3
                    param.Version = SnmpVersion.Ver3;

                    // Make SNMP request
                    SnmpV3Packet result = (SnmpV3Packet)target.Request(pdu, param);

                    // If result is null then agent didn't reply or we couldn't parse the reply.
                    if (result != null)
                    {
                        // ErrorStatus other then 0 is an error returned by 
                        // the Agent - see SnmpConstants for error definitions
                        if (result.Pdu.ErrorStatus != 0)
                        {
                            val = "SNMP ERROR";
                        }
                        else
                        {
                            // Reply variables are returned in the same order as they were added to the VbList
                            val = result.Pdu.VbList[0].Value.ToString();
                        }
                    }
                    else
                    {
                        Console.WriteLine("No response received from SNMP agent.");
                    }
                }
            }
            catch
            { }
            finally
            {
                // The UDP target is closed in finally, whatever the outcome.
                if (target != null)
                    target.Close();
            }

            return val;
        }

        /// <summary>
        /// Evaluates a LOCAL tag address in three steps, each working on the output of the previous
        /// one: commands in the expression are resolved, then tag references, and then the text is
        /// evaluated as a math expression.
        /// </summary>
        private object readLocal(PLCDefinition PLC, TagDefinition Def)
        {
            string ResolvedExpressionAddress = ResolveCommandsinExpression(Def.TagAddress);



            string ResolvedExpression = ResolveTagsinExpression(ResolvedExpressionAddress);




            return ParseMathExpression(ResolvedExpression);
        }

        /// <summary>
        /// Looks up a tag by name with a new TagController and returns its stored current value.
        /// When withUnit is set, a space and the unit follow the value, for example 12.5 bar.
        /// </summary>
        public string getTagValueRemote(string TagName, bool withUnit)
        {
            TagDefinition Def = new TagController().getTagDefinition_ByTagName(TagName);
            if (withUnit)
                return Def.TagCurrentValue + " " + Def.TagUnit;
            return Def.TagCurrentValue;
        }

        /// <summary>
        /// Returns the value of the last entry in the history list for the given range, or NO VAL
        /// when the range has no entries. Which entry is last depends on the order in which that
        /// query returns them.
        /// </summary>
        public string getTagValueHistoricalRemote(string TagName, DateTime from, DateTime to)
        {
            TagController tgremote = new TagController();
            TagDefinition Def = tgremote.getTagDefinition_ByTagName(TagName);
            TagHistory last = tgremote.getTagHistory_StartDate_EndDate(Def.Id, from, to).LastOrDefault();
            if (last == null)
                return "NO VAL";
            return last.Value;
        }


        /// <summary>
        /// Reads holding registers over Modbus TCP on port 502, opening one TCP connection per call
        /// that the using block disposes. The tag address is slave:register, optionally followed by
        /// a comma and a scale factor; for example, 1:100,0.5 reads slave 1 starting at register
        /// 100. LONG and LONGINV read two registers and INT reads one. Any other type returns an
        /// empty string without reading.
        /// </summary>
        private object readModbus(PLCDefinition PLC, TagDefinition Def)
        {
            object val = "";

            using (TcpClient tcpClient = new TcpClient(PLC.PLCIP, 502))
            {

                var master = ModbusIpMaster.CreateIp(tcpClient);
                string TagAddress = Def.TagAddress;

                //split according to ,
                TagAddress = TagAddress.Split(',')[0];

                string slaveAddress = TagAddress.Split(':')[0];
                string startdata = TagAddress.Split(':')[1];


                if (Def.TagType == "LONGINV")
                {

                    // LONGINV puts the second register in the low 16 bits. Example: registers
                    // 0x0001 and 0x0002 give 0x00010002, which is 65538.
                    ushort[] registers = master.ReadHoldingRegisters(byte.Parse(slaveAddress), ushort.Parse(startdata), 2);

                    byte[] reading = new byte[8];
                    reading[2] = (byte)(registers[0]);
                    reading[3] = (byte)(registers[0] >> 8);
                    reading[0] = (byte)(registers[1]);
                    reading[1] = (byte)(registers[1] >> 8);
                    // The upper four bytes stay zero, so on a little-endian machine the result is
                    // an unsigned 32-bit value from 0 to 4294967295 and is never negative.
                    reading[4] = 0;
                    reading[5] = 0;
                    reading[6] = 0;
                    reading[7] = 0;



                    long longvalue = BitConverter.ToInt64(reading, 0);

                    // A float keeps about seven significant digits, so values above 16777216 may
                    // be rounded.
                    float floatvalue = longvalue;

                    val = floatvalue;
                }

                if (Def.TagType == "LONG")
                {
                    // LONG puts the first register in the low 16 bits: registers 0x0001 and 0x0002
                    // give 0x00020001, which is 131073.
                    ushort[] registers = master.ReadHoldingRegisters(byte.Parse(slaveAddress), ushort.Parse(startdata), 2);

                    byte[] reading = new byte[8];
                    reading[0] = (byte)(registers[0]);
                    reading[1] = (byte)(registers[0] >> 8);
                    reading[2] = (byte)(registers[1]);
                    reading[3] = (byte)(registers[1] >> 8);
                    reading[4] = 0;
                    reading[5] = 0;
                    reading[6] = 0;
                    reading[7] = 0;

                    long longvalue = BitConverter.ToInt64(reading, 0);

                    float floatvalue = longvalue;

                    val = floatvalue;
                }

                if (Def.TagType == "INT")
                {
                    ushort[] registers = master.ReadHoldingRegisters(byte.Parse(slaveAddress), ushort.Parse(startdata), 1);

                    // INT returns the raw unsigned register value, from 0 to 65535, as a ushort.
                    val = registers[0];
                }




            }
            return val;
        }

        /// <summary>
        /// Each tick asks for a poll, and refreshdata drops the request while the previous poll is
        /// still running.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            refreshdata();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void refreshDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            refreshdata();
        }

        private void Selnetec_Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the log writer when the form closes.
            LogFileStreamWriter.Close();
        }

        private void Selnetec_Form_Shown(object sender, EventArgs e)
        {

        }

        private void viewLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens LogFile.txt, resolved against the current working directory, with the program
            // associated with that file type.
            Process.Start("LogFile.txt");
        }

        private void reloadDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RefreshForm();
            ClearSyncLog();
        }

        private void pLCDefinitionDataGridView_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            // New rows get the current time in their second cell.
            e.Row.Cells[1].Value = DateTime.Now;
        }

        private void tagDefinitionDataGridView_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            e.Row.Cells[1].Value = DateTime.Now;
        }

        /// <summary>
        /// Runs when the trial timer fires. Polling is stopped before the message box, so no poll
        /// starts while the box is shown, and then the application exits.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            DisablePolling();
            MessageBox.Show("Trial Ended. Quitting");
            Application.Exit();
        }

        /// <summary>
        /// Builds a history report for the tag selected in the grid over a date range chosen in a
        /// dialog. With no selection the cast yields null and reading Id throws, so the catch shows
        /// Please select a tag; other errors show their own message.
        /// </summary>
        private void generalTagReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Get selected Tag
            try
            {

                ReportViewer viewer = new ReportViewer();
                TagReport report = new TagReport();
                TagDefinition SelTag = (TagDefinition)sfDataGrid_TagDefinition.SelectedItem;

                int SelTagID = SelTag.Id;
                DatePickerForm datepicker = new DatePickerForm();
                datepicker.ShowDialog();
                // Only the date parts are kept, so both bounds fall at midnight; a To date picked
                // at 14:30 becomes 00:00 of that day.
                DateTime FromDate = new DateTime(datepicker.dateTimePicker1.Value.Year, datepicker.dateTimePicker1.Value.Month, datepicker.dateTimePicker1.Value.Day);
                DateTime ToDate = new DateTime(datepicker.dateTimePicker2.Value.Year, datepicker.dateTimePicker2.Value.Month, datepicker.dateTimePicker2.Value.Day);

                // Definitions are loaded first because FillDataSetDefinitions clears all three
                // tables, history included. Calling it after FillDataSetHistory would empty the
                // history again.
                FillDataSetDefinitions();
                FillDataSetHistory(SelTagID, FromDate, ToDate);

                viewer.setReportDoc(loggingDataSet, report);
                viewer.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(sfDataGrid_TagDefinition.SelectedItem == null ? "Please select a tag" : ex.Message);
            }
        }

        /// <summary>
        /// Clears the report dataset's history, tag and device tables, then refills the device and
        /// tag tables from the database, one device at a time followed by its tags. Only the
        /// assigned columns are copied, and the history table is left empty for FillDataSetHistory
        /// to fill.
        /// </summary>
        private void FillDataSetDefinitions()
        {
            loggingDataSet.TagHistory.Clear();
            loggingDataSet.TagDefinition.Clear();
            loggingDataSet.PLCDefinition.Clear();
            TagController tgthread = new TagController();
            List<PLCDefinition> PLCDefinitionList = tgthread.getPLCList();

            foreach (PLCDefinition PLCF in PLCDefinitionList)
            {
                DataRow newPLCRow = loggingDataSet.Tables["PLCDefinition"].NewRow();
                newPLCRow["Id"] = PLCF.Id;
                newPLCRow["PLCIP"] = PLCF.PLCIP;
                newPLCRow["PLCNAME"] = PLCF.PLCNAME;
                newPLCRow["EntryDate"] = PLCF.EntryDate;

                loggingDataSet.Tables["PLCDefinition"].Rows.Add(newPLCRow);

                //Tag definition get all and then add.

                List<TagDefinition> TagList = tgthread.getTagDefinition(PLCF.Id);

                foreach (TagDefinition TagF in TagList)
                {

                    DataRow newTagRow = loggingDataSet.Tables["TagDefinition"].NewRow();
                    newTagRow["Id"] = TagF.Id;
                    newTagRow["TagName"] = TagF.TagName;
                    newTagRow["EntryDate"] = TagF.EntryDate;
                    newTagRow["PLCID"] = TagF.PLCID;
                    newTagRow["TagAddress"] = TagF.TagAddress;
                    newTagRow["TagAlarmEnabled"] = TagF.TagAlarmEnabled;
                    newTagRow["TagAlarmH"] = TagF.TagAlarmH;
                    newTagRow["TagAlarmHH"] = TagF.TagAlarmHH;
                    newTagRow["TagAlarmL"] = TagF.TagAlarmL;
                    newTagRow["TagAlarmLL"] = TagF.TagAlarmLL;
                    newTagRow["TagScaleMax"] = TagF.TagScaleMax;
                    newTagRow["TagScaleMin"] = TagF.TagScaleMin;
                    newTagRow["TagType"] = TagF.TagType;
                    newTagRow["TagUnit"] = TagF.TagUnit;


                    loggingDataSet.Tables["TagDefinition"].Rows.Add(newTagRow);
                }

            }

        }

    }




}
