/*
 * Holds settings tied to one exam by its ExamID string: a web address, an OffTime integer, a
 * warning text, a time stamp and a deletion flag. The properties store and return values without
 * checks.
 */
using System;


namespace GALRAREN.ExamEvalTemplate.Model
{
    public  class ExamEndTestSettingEntity
    {
        private string examEndingId;
        private string webAddresss;
        /// <summary>
        /// Nullable, so an absent value (null) stays distinct from 0; no range check is applied, so
        /// negative numbers are kept too.
        /// </summary>
        private int? offTime;
        private string warnText;
        private string examID;
        private DateTime? timeStamp;
        private short? isDeleteEndTestSetting;

        public string ExamEndingId
        {
            get { return examEndingId; }
            set { examEndingId = value; }
        }
        public string WebAddresss
        {
            get { return webAddresss; }
            set { webAddresss = value; }
        }
        public int? OffTime
        {
            get { return offTime; }
            set { offTime = value; }
        }
        public string WarnText
        {
            get { return warnText; }
            set { warnText = value; }
        }
        public string ExamID
        {
            get { return examID; }
            set { examID = value; }
        }
        public DateTime? TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }
        public short? IsDeleteEndTestSetting
        {
            get { return isDeleteEndTestSetting; }
            set { isDeleteEndTestSetting = value; }
        }
    }
}
