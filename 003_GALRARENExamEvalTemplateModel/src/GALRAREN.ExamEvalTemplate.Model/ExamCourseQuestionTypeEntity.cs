/*
 * Carries one course question type record: string keys and names, a nullable deletion flag and
 * time stamp, and a reference to an ExamQuestionTypeEntity object. Every property passes straight
 * through to its private field with no validation, so nothing here keeps QuestionTypeCode in step
 * with the linked object's data.
 */
using System;


namespace GALRAREN.ExamEvalTemplate.Model
{
    public  class ExamCourseQuestionTypeEntity
    {
        private string courseQuestionTypeId;
        private string chapterName;
        private string answerRecordMappingTableName;
        private string courseId;
        private string collegeId;
        private string questionTypeCode;
        private short? isDeleteCourseQuestionType;
        private DateTime? timeStamp;
        /// <summary>
        /// Starts as null because no constructor creates it, so readers must handle a missing
        /// linked object.
        /// </summary>
        private ExamQuestionTypeEntity examQuestionTypeEntity;

        public string CourseQuestionTypeId
        {
            get { return courseQuestionTypeId; }
            set { courseQuestionTypeId = value; }
        }
        public string ChapterName
        {
            get { return chapterName; }
            set { chapterName = value; }
        }
        public string AnswerRecordMappingTableName
        {
            get { return answerRecordMappingTableName; }
            set { answerRecordMappingTableName = value; }
        }
        public string CourseId
        {
            get { return courseId; }
            set { courseId = value; }
        }
        public string CollegeId
        {
            get { return collegeId; }
            set { collegeId = value; }
        }
        public string QuestionTypeCode
        {
            get { return questionTypeCode; }
            set { questionTypeCode = value; }
        }
        public short? IsDeleteCourseQuestionType
        {
            get { return isDeleteCourseQuestionType; }
            set { isDeleteCourseQuestionType = value; }
        }
        public DateTime? TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }
        /// <summary>
        /// Virtual, so a derived class may override the getter and setter; the base versions only
        /// read and write the field.
        /// </summary>
        public virtual ExamQuestionTypeEntity ExamQuestionTypeEntity
        {
            get { return examQuestionTypeEntity; }
            set { examQuestionTypeEntity = value; }
        }
    }
}
