/*
 * Represents a dictionary entry with its name, value, use flag and deletion flag. It also links to
 * the operation records kept for it and to its dictionary type. The constructor fills the record
 * collection with an empty HashSet, so a new object can take records at once without a null check,
 * while the type link starts as null.
 */
using System.Collections.Generic;


namespace GALRAREN.ExamEvalTemplate.Model
{
    public  class ExamDictionaryEntity
    {
        public ExamDictionaryEntity()
        {
            // Assigned through the virtual property rather than the field, so a derived class that
            // overrides the setter sees this first assignment. The HashSet keeps one copy per
            // Equals/GetHashCode, and the record class does not override these, so two distinct
            // objects with equal data both stay.
            this.ExamDictionaryOperationRecordEntity = new HashSet<ExamDictionaryOperationRecordEntity>();
        }
        private string dictionaryId;
        private string dictionaryName;
        private string dictionaryValue;
        private string remarks;
        private int? dictionaryIsUse;
        private short? isDeleteDictionary;
        private ICollection<ExamDictionaryOperationRecordEntity> examDictionaryOperationRecordEntity;
        private ExamDictionaryTypeEntity examDictionaryTypeEntity;

        public string DictionaryId
        {
            get { return dictionaryId; }
            set { dictionaryId = value; }
        }
        public string DictionaryName
        {
            get { return dictionaryName; }
            set { dictionaryName = value; }
        }
        public string DictionaryValue
        {
            get { return dictionaryValue; }
            set { dictionaryValue = value; }
        }
        public string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }
        public int? DictionaryIsUse
        {
            get { return dictionaryIsUse; }
            set { dictionaryIsUse = value; }
        }
        public short? IsDeleteDictionary
        {
            get { return isDeleteDictionary; }
            set { isDeleteDictionary = value; }
        }
        /// <summary>
        /// The setter replaces the whole collection, so storing null undoes the constructor's empty
        /// set and later Add calls would throw NullReferenceException.
        /// </summary>
        public virtual ICollection<ExamDictionaryOperationRecordEntity> ExamDictionaryOperationRecordEntity
        {
            get { return examDictionaryOperationRecordEntity; }
            set { examDictionaryOperationRecordEntity = value; }
        }
        public virtual ExamDictionaryTypeEntity ExamDictionaryTypeEntity
        {
            get { return examDictionaryTypeEntity; }
            set { examDictionaryTypeEntity = value; }
        }
    }
    
}
