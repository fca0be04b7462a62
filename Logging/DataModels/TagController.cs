/*
 * Reads and writes the logging database for PLC tags through the inherited db context and
 * Update(): tag definitions, history rows, alarms, cloud credentials and site users. Most queries
 * run on db, so the entities they return stay tracked, and later edits to them go through
 * Update(). getPLCList, getTagDefinition and getTagDefinition_ByTagName instead open and dispose
 * their own LoggingEntities1, so their results are detached. Alarms are created by addNewAlarm and
 * changed by setTagAlarmOut and setTagAlarmAck; getTagAlarmsIn returns only those still marked
 * "IN:" and not acknowledged. Many readers swallow exceptions and return an empty list, null,
 * false, -1 or "NA".
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalbeTra.MainForm
{
    class TagController : DBConnector
    {

        /// <summary>
        /// Returns every history row of the tag, unsorted; getHistoryList_All and getTagHistory run
        /// the same query.
        /// </summary>
        public List<TagHistory> getList(int TagID)
        {

            var list = (from Hist in db.TagHistories where Hist.TagId == TagID select Hist).ToList();
            return list;
        }

        public List<TagHistory> getHistoryList_Start_End_Date(int TagID, System.DateTime startdate, System.DateTime enddate)
        {
            // Both ends are inclusive, so a row stamped exactly at enddate is kept; rows are
            // ordered by Id, unlike getTagHistory_StartDate_EndDate, which orders by TimeStamp.
            var list = (from Hist in db.TagHistories where (Hist.TagId == TagID && Hist.TimeStamp >= startdate && Hist.TimeStamp <= enddate) orderby Hist.Id select Hist).ToList();
            return list;
        }

        public List<TagHistory> getHistoryList_All(int TagID)
        {

            var list = (from Hist in db.TagHistories where Hist.TagId == TagID select Hist).ToList();
            return list;
        }
     

        public void InsertHistory(int TagId, object value, bool Synced)
        {
            // The tag must exist and value must be non-null, or the dereference below or
            // value.ToString() throws; the tag is reloaded first, so the values set here overwrite
            // fresh database values.
            TagDefinition tag = getTagDefinition_ByID(TagId);

            tag.TagCurrentValue = value.ToString();
            tag.TagLastUpdate = System.DateTime.Now;

            // The current value and last-update time are set on every call, but a history row is
            // added only when logging is enabled for the tag; Update() runs in both cases.
            if (tag.EnableLogging)
            {
                TagHistory hist = new TagHistory();
                hist.TagId = TagId;
                hist.TimeStamp = System.DateTime.Now;
                hist.Value = value.ToString();
                hist.Synced = Synced;
                db.TagHistories.Add(hist);
               
            }
             Update();
       

        }


        /// <summary>
        /// Unlike InsertHistory, keeps the caller's timestamp, marks the row Synced, and neither
        /// reads the tag definition nor checks EnableLogging.
        /// </summary>
        public void InsertHistory_Old(int TagId, object value, System.DateTime timestamp)
        {
            TagHistory hist = new TagHistory();
            hist.TagId = TagId;
            hist.TimeStamp = timestamp;
            hist.Value = value.ToString();
            hist.Synced = true;
            db.TagHistories.Add(hist);

           
            Update();

        }

            
        /// <summary>
        /// Alarm thresholds and scale limits are stored as the given strings; note the parameter
        /// order LL, L, H, HH. Returns td.Id as read after Update().
        /// </summary>
        public int InsertTagDefintion(System.DateTime entrydate, int PLCID, string tagname, string tagunit, string tagaddress, string tagtype, bool TagAlarmEnabled, string TagAlarmLL, string TagAlarmL, string TagAlarmH, string TagAlarmHH, string ScaleMin,string ScaleMax, bool EnableLogging)
        {
            TagDefinition td = new TagDefinition();
            td.PLCID = PLCID;
            td.TagName = tagname;
            td.TagUnit = tagunit;
            td.TagAddress = tagaddress;
            td.TagType = tagtype;
            td.EntryDate = entrydate;
            
             
            td.TagAlarmEnabled = TagAlarmEnabled;
            td.TagAlarmHH = TagAlarmHH;
            td.TagAlarmH = TagAlarmH;
            td.TagAlarmL = TagAlarmL;
            td.TagAlarmLL = TagAlarmLL;
			td.TagScaleMin=ScaleMin;
			td.TagScaleMax=ScaleMax;

            td.EnableLogging = EnableLogging;

            db.TagDefinitions.Add(td);
            Update();
            return td.Id;
        }
		
        public int InsertPLCDefintion(System.DateTime entrydate, string PLCIP,string PLCNAME,string CONNECTIONTYPE)
        {
            PLCDefinition plc = new PLCDefinition();
            plc.PLCIP = PLCIP;
            plc.EntryDate = entrydate;

           plc.PLCNAME = PLCNAME;
           plc.CONNECTIONTYPE = CONNECTIONTYPE;
           
            db.PLCDefinitions.Add(plc);
            Update();
            return plc.Id;
        }


        /// <summary>
        /// Removes only rows whose Value is exactly "WrongVarFormat" and leaves the rest; entries
        /// must already be tracked by db, as those from getTagHistory are, because no Attach is
        /// done before Remove.
        /// </summary>
        public void FixHistData(List<TagHistory> Histories)
        {

            foreach (TagHistory hist in Histories)
            {
				if (hist.Value=="WrongVarFormat")
                db.TagHistories.Remove(hist);
            }

                Update();
        }

        public void RemoveHistData(List<TagHistory> Histories)
        {

            foreach (TagHistory hist in Histories)
            {
                db.TagHistories.Remove(hist);
            }

            Update();
        }

        /// <summary>
        /// PLCs and tag definitions come from separate disposed contexts, so they are attached to
        /// db before removal, while histories come from db itself. Each tag's histories go before
        /// the tag, and each PLC's tags before the PLC. Update() runs after every single removal,
        /// so a PLC with 2 tags of 100 rows each costs 200 + 2 + 1 = 203 calls. CloudInfo and
        /// TagAlarm rows are not touched.
        /// </summary>
        public void DeleteAllData()
        {

            List<PLCDefinition> PLCs = getPLCList();

            for (int i = 0; i < PLCs.Count; i++)
            {
                List<TagDefinition> TagDefs = getTagDefinition(PLCs[i].Id);
                for (int j = 0; j < TagDefs.Count; j++)
                {
                    TagDefinition Tagdef = TagDefs[j];
                    List<TagHistory> TagHists = getTagHistory(Tagdef.Id);
                    for (int t = 0; t < TagHists.Count; t++)
                    {
                        db.TagHistories.Attach(TagHists[t]);
                        db.TagHistories.Remove(TagHists[t]);
                        Update();
                    }

                    db.TagDefinitions.Attach(Tagdef);
                    db.TagDefinitions.Remove(Tagdef);

                    Update();
                }

                db.PLCDefinitions.Attach(PLCs[i]);
                db.PLCDefinitions.Remove(PLCs[i]);
                Update();
            }

            // Site users are removed together, with a single Update() afterwards.
            List<SiteSecurity> SS =getSiteSecurityList();

            foreach (SiteSecurity s in SS)
            {
                db.SiteSecurities.Remove(s);
            }

            Update();
        }
        /// <summary>
        /// Runs FixHistData tag by tag under every PLC, so tags whose PLCID matches no PLC are not
        /// visited.
        /// </summary>
        public void FixAllHistories()
        {
            List<PLCDefinition> PLCs = getPLCList();

            for (int i = 0; i < PLCs.Count; i++)
            {
                List<TagDefinition> TagDefs = getTagDefinition(PLCs[i].Id);
                for (int j = 0; j <TagDefs.Count; j++)
                {
                    TagDefinition Tagdef =TagDefs[j];
                    List<TagHistory> TagHists = getTagHistory(Tagdef.Id);
                    FixHistData (TagHists );
                }

            }


        }


        public List<PLCDefinition> getPLCList()
        {
            // The fresh context is disposed before returning, so these PLCs are detached from db
            // and must be attached to db before they can be removed or changed through it.
            using (var context = new LoggingEntities1())
            {
                var list = (from PLCs in context.PLCDefinitions select PLCs).ToList();
                return list;
            }
        }

        public List<PLCDefinition> getPLCListLocal()
        {


                // This query loads the PLCs into db so that Local holds them; its result is then
                // replaced by Local, which also includes entities added but not yet saved and
                // leaves out those marked deleted.
                var list = (from PLCs in db.PLCDefinitions select PLCs).ToList();

                list=db.PLCDefinitions.Local.Select(PLCs => PLCs).ToList();
                return list;
            
        }


        public PLCDefinition getPLCList_ByID(int PLCID)
        {
            PLCDefinition list;

            // Ids above 0 are queried in the database; 0 or below is looked up only among entities
            // already tracked in Local, such as ones added and not yet saved. SingleOrDefault
            // throws if two tracked entries share that id.
            if (PLCID > 0)
            {
                list = (from PLCs in db.PLCDefinitions where PLCs.Id == PLCID select PLCs).SingleOrDefault();
               

            }
            else
            {
                list = db.PLCDefinitions.Local.Where(PLCs => PLCs.Id == PLCID).SingleOrDefault();


            }

       

                return list;
            
        }

        public List<TagDefinition> getTagDefinition(int PLCID)
        {
            // Like getPLCList, this uses its own disposed context, so the returned tags are
            // detached from db.
            using (var context = new LoggingEntities1())
            {
                var list = (from TagDefs in context.TagDefinitions where TagDefs.PLCID == PLCID select TagDefs).ToList();
                return list;
            }
        }

        public List<TagDefinition> getTagDefinitionLocal(int PLCID)
        {
            var list = (from TagDefs in db.TagDefinitions where TagDefs.PLCID == PLCID select TagDefs).ToList();

            // Same two-step load-then-Local as getPLCListLocal, filtered by PLCID.
            list = db.TagDefinitions.Local.Where(TagDefs => TagDefs.PLCID == PLCID).ToList();

            return list;
        }

        public TagDefinition getTagDefinition_ByID(int TagID)
        {
            TagDefinition  list;
            if (TagID > 0)
            {
                list = (from TagDefs in db.TagDefinitions where TagDefs.Id == TagID select TagDefs).SingleOrDefault();
                // Reload overwrites the tracked copy with the current database values, discarding
                // any unsaved edits to it.
                if (list != null) db.Entry(list).Reload();
            }
            else
            {
                list = db.TagDefinitions.Local.Where(TagDefs => TagDefs.Id == TagID).SingleOrDefault();
            }

            return list;
        }

        public TagDefinition getTagDefinition_ByTagName(string TagName)
        {
            using (var context = new LoggingEntities1())
            {
                // Throws if more than one tag has this name and returns null if none does; the
                // result is detached because its context is disposed.
                TagDefinition list = (from TagDefs in context.TagDefinitions where TagDefs.TagName == TagName select TagDefs).SingleOrDefault();
               
            
                return list;
            }
        }

        public int  getTagDefinitionCount_ByTagName (string TagName)
        {
                // Counts only tags already tracked by db, without querying the database, so a name
                // that is saved but never loaded into db counts as 0.
                List<TagDefinition> list = db.TagDefinitions.Local.Where(TagDefs =>  TagDefs.TagName == TagName).ToList();
                return list.Count();
        }

        public List<TagHistory> getTagHistory(int tagID)
        {
            var list = (from TagHist in db.TagHistories where TagHist.TagId == tagID select TagHist).ToList();
            return list;
        }


        public List<TagHistory> getTagHistory_LastTenReadings(int tagID)
        {
            // Returns up to 20 rows, highest Id first.
            var list = (from TagHist in db.TagHistories where TagHist.TagId == tagID orderby TagHist.Id descending  select TagHist).Take (20).ToList();
            return list;
        }


        public List<TagHistory> getTagHistory_StartDate_EndDate(int tagID, DateTime StartDate, DateTime EndDate)
        {
            // Inclusive range, ordered by TimeStamp ascending.
            var list = (from TagHist in db.TagHistories where TagHist.TagId == tagID && TagHist.TimeStamp >= StartDate && TagHist.TimeStamp <= EndDate orderby TagHist.TimeStamp select TagHist).ToList();
            return list;
        }

        

        public TagHistory getTagHistoryLast(int tagID)
        {
             // Loads every row of the tag and keeps the one with the latest TimeStamp, or null
             // when the tag has none.
             var list =(from TagHist in db.TagHistories where  TagHist.TagId == tagID  orderby TagHist.TimeStamp descending select TagHist ).ToList();
             if (list.Count > 0) return list[0]; else return null;
        }

        public TagHistory getTagHistory_ByID(int Id)
        {
            var list = (from TagHist in db.TagHistories where TagHist.Id == Id select TagHist ).SingleOrDefault();
            return list;
        }

        /// <summary>
        /// Replaces all CloudInfo rows with one new row; the removals go through Update() before
        /// the new row is added.
        /// </summary>
        public void updateCloudSecurity(string username, string password, int SiteID, string WritePassword)
        {
            List<CloudInfo> list = new List<CloudInfo>();
            list = (from info in db.CloudInfoes select info).ToList();
            foreach (CloudInfo c in list)
            {
                db.CloudInfoes.Remove(c);
            }

            Update();

            CloudInfo item = new CloudInfo();
            item.Username = username;
            item.Password = password;
            item.SiteID = SiteID;
            item.WritePassword = WritePassword;
            db.CloudInfoes.Add(item);

            Update();
        }

        public CloudInfo getCloudSecurity()
        {
            CloudInfo list;

            try
            {
                 // SingleOrDefault throws when more than one row exists. Any exception resets the
                 // table to a single blank record through updateCloudSecurity and returns null, so
                 // the next call finds one row.
                 list = (from info in db.CloudInfoes select info).SingleOrDefault();
            }
            catch
            {
                updateCloudSecurity("", "", 0,"");
                return null;
            }


            return list;
        }


        public List<TagHistory> getNotSyncedTagHistory()
        {
            List<TagHistory> result = new List<TagHistory>();
            try
            {
                // Any exception yields an empty list, the same result as having no unsynced rows.
                result = (from hist in db.TagHistories where hist.Synced == false select hist).ToList();
            }
            catch { }

            return result;
        }


        public List<TagDefinition> getTagDefinitionsList()
        {
            List<TagDefinition> result = new List<TagDefinition>();
            try
            {
                result = (from tag in db.TagDefinitions select tag).ToList();
            }
            catch { }

            return result;
        }



        /// <summary>
        /// There is no try here, so errors propagate; every unsynced row is loaded only to be
        /// counted.
        /// </summary>
        public int getNotSyncedTagHistoryCount()
        {
            List<TagHistory> list = new List<TagHistory>(); ;
            list = (from hist in db.TagHistories where hist.Synced == false select hist).ToList();
            return list.Count();
        }

        public List<SiteSecurity> getSiteSecurityList()
        {
            List<SiteSecurity> result = new List<SiteSecurity>();
            try
            {
                result = (from user in db.SiteSecurities select user).ToList();
            }
            catch { }

            return result;
        }

       

        public SiteSecurity getSiteSecurity_ByID(int ID)
        {
            SiteSecurity list;

            // Same lookup rule as getPLCList_ByID: positive ids query the database, and others
            // search only Local.
            if (ID > 0)
            {
                list = (from secs in db.SiteSecurities where secs.Id == ID select secs).SingleOrDefault();


            }
            else
            {
                list = db.SiteSecurities.Local.Where(secs => secs.Id == ID).SingleOrDefault();


            }



            return list;

        }

        public string AuthenticateUser(string Username, string Password)
        {
            List<SiteSecurity> list = new List<SiteSecurity>();
            try
            {

                // Username and password are matched exactly in the query. All matches are reloaded
                // and the first one's Role is returned; no match or any exception returns "NA".
                list = (from user in db.SiteSecurities where user.Username == Username && user.Password == Password select user).ToList();


                if (list.Count() > 0)
                {

                    foreach (SiteSecurity s in list)  db.Entry(s).Reload();
                    return list[0].Role;
                }
            }
            catch
            { }

            return ("NA");
        }


        /// <summary>
        /// Returns the new alarm's Id as read after Update(), or -1 if anything throws; OutTime,
        /// AckTime and AckBy are left unset.
        /// </summary>
        public int addNewAlarm(int TagID, string AlarmText, string Status)
        {
            try
            {
                TagAlarm alarm = new TagAlarm();
                        alarm.TagID = TagID;
                        alarm.InTime = System.DateTime.Now;

                        alarm.Status = Status;
                        alarm.AlarmText = AlarmText;
                        db.TagAlarms.Add(alarm);
                        Update();
                        return alarm.Id;
            
            }
            catch { }

            return -1;
        }

        /// <summary>
        /// Restamps InTime on the newest alarm of the tag whose Status equals the given one
        /// exactly; returns false when there is none or on error.
        /// </summary>
        public bool updateTagAlarmINTime(int TagID, string Status)
        {
            try
            {
                TagAlarm TA = getLastAlarmbyTagID(TagID, Status);
                if (TA != null)
                {
                    TA.InTime = System.DateTime.Now;
                    Update();
                    return true;
                }
                else return false;

            }

            catch
            {
                return false;
            }
        }


        public List<TagAlarm> getTagAlarmsIn()
        {

            List<TagAlarm> list = new List<TagAlarm>();
            try
            {
                // Unacknowledged alarms whose Status contains "IN:", newest first. The "OUT"
                // status from setTagAlarmOut and the AckTime from setTagAlarmAck each drop an
                // alarm from this list, and rows are reloaded so database changes to tracked
                // alarms show.
                list = (from alarm in db.TagAlarms where alarm.Status.Contains("IN:") && alarm.AckTime ==null  orderby alarm.InTime descending select alarm).ToList();

                if (list.Count > 0)
                {
                    foreach (TagAlarm s in list) db.Entry(s).Reload();
                }
            }
            catch
            { }

            return list;

        }


        
        public TagAlarm getLastAlarmbyTagID(int TagID, string Status)
        {
            TagAlarm list=null;
            try
            {
                 // Status must match exactly; the newest by InTime wins, or null if none matches
                 // or the query throws.
                 list = (from alarm in db.TagAlarms where alarm.TagID == TagID && alarm.Status == Status orderby alarm.InTime descending select alarm).FirstOrDefault();

                
                    
                
            }
            catch
            { }

            return list;

        }


        public TagAlarm getAlarmbyID(int AlarmID)
        {
            TagAlarm list;
            try
            {
                // Null when no alarm has this id or the query throws.
                list = (from alarm in db.TagAlarms  where alarm.Id == AlarmID   select alarm).SingleOrDefault();



            }
            catch
            {return null; }

            return list;

        }


        public bool setTagAlarmOut(int AlarmID)
        {
            TagAlarm TA;

            try
            {
                // A missing alarm comes back as null, so the dereference throws and the catch
                // returns false.
                TA = getAlarmbyID(AlarmID);
                TA.Status = "OUT";
                TA.OutTime = System.DateTime.Now;
                Update();

            }
            catch
            {
                return false;
            }
            return true;

        }

        public bool setTagAlarmAck(int AlarmID, string AckedBy)
        {
            TagAlarm TA;

            try
            {
                // As in setTagAlarmOut, a missing alarm ends in the catch and returns false.
                TA = getAlarmbyID(AlarmID);
                TA.AckTime= System.DateTime.Now;
                TA.AckBy = AckedBy;
                Update();

            }
            catch
            {
                return false;
            }
            return true;

        }

        public List<TagAlarm> getTagAlarmsAll()
        {

            List<TagAlarm> list = new List<TagAlarm>();
            try
            {
                // Every alarm, newest InTime first, each reloaded from the database.
                list = (from alarm in db.TagAlarms orderby alarm.InTime descending  select alarm).ToList();

                if (list.Count > 0)
                {
                    foreach (TagAlarm s in list) db.Entry(s).Reload();
                }
            }
            catch
            { }

            return list;

        }


    }
}
