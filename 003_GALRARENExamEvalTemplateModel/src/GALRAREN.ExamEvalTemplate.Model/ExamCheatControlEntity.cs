/*
 * Holds one cheat-control record as a plain mutable object. It has six private fields, and each
 * public property's getter returns its field while its setter stores the value without any check,
 * so nulls and any string are kept as given.
 */
using System;


namespace GALRAREN.ExamEvalTemplate.Model
{
    public  class ExamCheatControlEntity
    {
        private string cheapId;
        private string stopCheatName;
        private string remarks;
        private string status;
        private DateTime? timeStamp;
        /// <summary>
        /// Nullable, so an unset flag stays null rather than 0; nothing in this class assigns a
        /// default.
        /// </summary>
        private short? isDeleteCheatControl;

        public string CheapId
        {
            get { return cheapId; }
            set { cheapId = value; }
        }
        public string StopCheatName
        {
            get { return stopCheatName; }
            set { stopCheatName = value; }
        }
        public string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        public DateTime? TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }
        public short? IsDeleteCheatControl
        {
            get { return isDeleteCheatControl; }
            set { isDeleteCheatControl = value; }
        }
    }
}
