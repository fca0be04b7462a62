using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using JalbeTra.MainForm;

namespace BririVex
{
    /// <summary>
    /// Calls that a runtime in Remote mode makes to the server's SCADA service
    /// </summary>
    [ServiceContract]
    public interface ISCADAService
    {
        [OperationContract]
        string getTagValueRemote(string TagName, bool withUnit);
        [OperationContract]
        List<TagAlarm> getAlarmsIn();
        [OperationContract]
        void AckAlarm(int AlarmID, string AckedBy, string Password);
        [OperationContract]
        string AuthenticateUser(string Username, string Password);
        [OperationContract]
        TagDefinition getTagDefinition(string TagName);
        [OperationContract]
        List<DateTime> getstart_end_date();
        [OperationContract]
        List<TagHistory> gettaghistory(string TagName, DateTime from, DateTime to);
    }

    /// <summary>
    /// SCADA service, answers from this server's database (also used directly in Local mode)
    /// </summary>
    [ServiceBehavior(AddressFilterMode = AddressFilterMode.Any)]
    public class SCADAService : ISCADAService
    {
        /// <summary>
        /// Binding of the service and its clients, tag histories are larger than the default message size
        /// </summary>
        public static BasicHttpBinding Binding()
        {
            // In buffered transfer mode WCF requires MaxBufferSize to equal
            // MaxReceivedMessageSize, so both are raised together.
            return new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, MaxBufferSize = int.MaxValue };
        }

        public string getTagValueRemote(string TagName, bool withUnit)
        {
            TagDefinition def = new TagController().getTagDefinition_ByTagName(TagName);
            // An unknown tag gives the text "NO VAL" instead of null, so callers can always show
            // the result.
            if (def == null) return "NO VAL";
            return withUnit ? def.TagCurrentValue + " " + def.TagUnit : def.TagCurrentValue;
        }

        public List<TagAlarm> getAlarmsIn()
        {
            return new TagController().getTagAlarmsIn();
        }

        /// <summary>
        /// Acknowledges the alarm for a site user, refused when the user and password don't sign in
        /// </summary>
        public void AckAlarm(int AlarmID, string AckedBy, string Password)
        {
            TagController tg = new TagController();
            // Only the answer "NA" counts as a refused sign-in. A refused acknowledge returns
            // without an error, so the caller can't tell it was ignored.
            if (tg.AuthenticateUser(AckedBy, Password) != "NA")
                tg.setTagAlarmAck(AlarmID, AckedBy);
        }

        public string AuthenticateUser(string Username, string Password)
        {
            return new TagController().AuthenticateUser(Username, Password);
        }

        public TagDefinition getTagDefinition(string TagName)
        {
            return new TagController().getTagDefinition_ByTagName(TagName);
        }

        /// <summary>
        /// First and last time of the stored readings
        /// </summary>
        public List<DateTime> getstart_end_date()
        {
            TagController tg = new TagController();
            List<DateTime> dates = new List<DateTime>();
            // With no stored readings, Min and Max give null and both dates fall back to the
            // current time.
            dates.Add(tg.db.TagHistories.Min(h => h.TimeStamp) ?? DateTime.Now);
            dates.Add(tg.db.TagHistories.Max(h => h.TimeStamp) ?? DateTime.Now);
            return dates;
        }

        public List<TagHistory> gettaghistory(string TagName, DateTime from, DateTime to)
        {
            TagController tg = new TagController();
            // History is looked up by the definition's Id, so the tag name must match a
            // definition.
            return tg.getTagHistory_StartDate_EndDate(tg.getTagDefinition_ByTagName(TagName).Id, from, to);
        }
    }
}
