/*
 * Records one change made to a dictionary entry: reason, time, user id, and the values before and
 * after, together with a reference back to the ExamDictionaryEntity it belongs to. Old and new
 * values are held as their own strings, so later edits to the entry do not alter this record.
 */
using System;
using System.Collections.Generic;


namespace GALRAREN.ExamEvalTemplate.Model
{
    public  class ExamDictionaryOperationRecordEntity
    {
        private string dictionary;
        private string operationReason;
        private DateTime? operationTime;
        private string oldDictionary;
        private string newDictionary;
        private string userId;
        private short? isDeleteDictionaryOperationRecord;
        /// <summary>
        /// Back reference to the owning entry. Setting it does not add this record to that entry's
        /// ExamDictionaryOperationRecordEntity collection, so both sides must be set to keep them
        /// in step.
        /// </summary>
        private ExamDictionaryEntity examDictionaryEntity;

        public string Dictionary
        {
            get { return dictionary; }
            set { dictionary = value; }
        }
        public string OperationReason
        {
            get { return operationReason; }
            set { operationReason = value; }
        }
        public DateTime? OperationTime
        {
            get { return operationTime; }
            set { operationTime = value; }
        }
        public string OldDictionary
        {
            get { return oldDictionary; }
            set { oldDictionary = value; }
        }
        public string NewDictionary
        {
            get { return newDictionary; }
            set { newDictionary = value; }
        }
        public string UserId
        {
            get { return userId; }
            set { userId = value; }
        }
        public short? IsDeleteDictionaryOperationRecord
        {
            get { return isDeleteDictionaryOperationRecord; }
            set { isDeleteDictionaryOperationRecord = value; }
        }
        public virtual ExamDictionaryEntity ExamDictionaryEntity
        {
            get { return examDictionaryEntity; }
            set { examDictionaryEntity = value; }
        }
    }
}
