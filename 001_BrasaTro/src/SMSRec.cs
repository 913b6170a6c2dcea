namespace BrasaTro
{
    /// <summary>
    /// One outgoing SMS queued for sending (a row of the SMS queue table).
    /// </summary>
    public class SMSRec
    {
        public string sms_id = "";
        public string sms_classid = "";
        public string sms_distinctid = "";
        public string sms_loginid = "";
        public string sms_note = "";
        public string sms_createtime = "";
        public string sms_sendtime = "";
        public string user_id = "";
        public string route_id = "";
        public string sms_status = "";
        public string sms_creator = "";
    }
}
