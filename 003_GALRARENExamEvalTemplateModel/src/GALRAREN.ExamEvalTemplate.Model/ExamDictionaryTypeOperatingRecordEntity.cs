/*
 * Logs one change to a dictionary type, mirroring the record kept for dictionary entries. It holds
 * an id, a reason, a time, the old and new type values as strings, the acting user's id, a
 * deletion flag and a link back to the ExamDictionaryTypeEntity.
 */
using System;


namespace GALRAREN.ExamEvalTemplate.Model
{
    public  class ExamDictionaryTypeOperatingRecordEntity
    {
        private string dictionaryTypeOperationId;
        private string operatingReason;
        /// <summary>
        /// Nullable, so a record built without a time keeps null rather than DateTime.MinValue.
        /// </summary>
        private DateTime? operatingTime;
        private string oldDictionaryType;
        private string newDictionaryType;
        private string userId;
        private short? isDeleteDictionaryTypeOperatingRecord;
        private ExamDictionaryTypeEntity examDictionaryTypeEntity;

        public string DictionaryTypeOperationId
        {
            get { return dictionaryTypeOperationId; }
            set { dictionaryTypeOperationId = value; }
        }
        public string OperatingReason
        {
            get { return operatingReason; }
            set { operatingReason = value; }
        }
        public DateTime? OperatingTime
        {
            get { return operatingTime; }
            set { operatingTime = value; }
        }
        public string OldDictionaryType
        {
            get { return oldDictionaryType; }
            set { oldDictionaryType = value; }
        }
        public string NewDictionaryType
        {
            get { return newDictionaryType; }
            set { newDictionaryType = value; }
        }
        public string UserId
        {
            get { return userId; }
            set { userId = value; }
        }
        public short? IsDeleteDictionaryTypeOperatingRecord
        {
            get { return isDeleteDictionaryTypeOperatingRecord; }
            set { isDeleteDictionaryTypeOperatingRecord = value; }
        }
        /// <summary>
        /// Assigning this does not add the record to the type's
        /// ExamDictionaryTypeOperatingRecordEntity set, so callers must set both ends for the two
        /// views to agree.
        /// </summary>
        public virtual ExamDictionaryTypeEntity ExamDictionaryTypeEntity
        {
            get { return examDictionaryTypeEntity; }
            set { examDictionaryTypeEntity = value; }
        }
    }
}
