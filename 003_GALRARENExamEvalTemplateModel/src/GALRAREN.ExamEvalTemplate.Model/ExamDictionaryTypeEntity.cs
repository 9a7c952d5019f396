/*
 * Groups dictionary entries under one type and keeps the log of changes made to that type. The
 * constructor starts both collections as empty HashSets, so adding to either on a new object needs
 * no null check. Each entry holds a link back to its type, but nothing here fills it in. Code that
 * adds an entry to ExamDictionaryEntity must therefore also set that entry's
 * ExamDictionaryTypeEntity.
 */
using System;
using System.Collections.Generic;


namespace GALRAREN.ExamEvalTemplate.Model
{
    public  class ExamDictionaryTypeEntity
    {
        public ExamDictionaryTypeEntity()
        {
            // Goes through the virtual setters, so a derived class that overrides them receives
            // these empty sets during construction.
            this.ExamDictionaryEntity = new HashSet<ExamDictionaryEntity>();
            this.ExamDictionaryTypeOperatingRecordEntity = new HashSet<ExamDictionaryTypeOperatingRecordEntity>();
        }
        private string dictionaryTypeId;
        private string dictionaryTypeValue;
        private DateTime? operatingTime;
        private string dictionaryTypeName;
        private short? isDeleteDictionaryType;
        private ICollection<ExamDictionaryEntity> examDictionaryEntity;
        private ICollection<ExamDictionaryTypeOperatingRecordEntity> examDictionaryTypeOperatingRecordEntity;

        public string DictionaryTypeId
        {
            get { return dictionaryTypeId; }
            set { dictionaryTypeId = value; }
        }
        public string DictionaryTypeValue
        {
            get { return dictionaryTypeValue; }
            set { dictionaryTypeValue = value; }
        }
        public DateTime? OperatingTime
        {
            get { return operatingTime; }
            set { operatingTime = value; }
        }
        public string DictionaryTypeName
        {
            get { return dictionaryTypeName; }
            set { dictionaryTypeName = value; }
        }
        public short? IsDeleteDictionaryType
        {
            get { return isDeleteDictionaryType; }
            set { isDeleteDictionaryType = value; }
        }
        /// <summary>
        /// A whole-collection setter, so assigning null replaces the empty set and later Add calls
        /// would throw NullReferenceException.
        /// </summary>
        public virtual ICollection<ExamDictionaryEntity> ExamDictionaryEntity
        {
            get { return examDictionaryEntity; }
            set { examDictionaryEntity = value; }
        }
        public virtual ICollection<ExamDictionaryTypeOperatingRecordEntity> ExamDictionaryTypeOperatingRecordEntity
        {
            get { return examDictionaryTypeOperatingRecordEntity; }
            set { examDictionaryTypeOperatingRecordEntity = value; }
        }
    }
}
