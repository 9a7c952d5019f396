/*
 * Links an exam and a course to a class group, keeping copies of their ids and names as plain
 * strings. None of these is tied to ExamExamEntity, so renaming an exam or course elsewhere leaves
 * them stale. Members are pass-through properties with no logic.
 */
namespace GALRAREN.ExamEvalTemplate.Model
{
    using System;
    
    public class ExamOnClassEntity
    {

        /// <summary>
        /// Inside this class the unqualified name Guid resolves to this string property, so code
        /// here that needs the System type must write System.Guid.
        /// </summary>
        private string guid;
        private string courseId;
        private string courseName;
        /// <summary>
        /// Takes any short or null; nothing here links it to ExamExamEntity.IsCount.
        /// </summary>
        private System.Nullable<short> isCount;
        private string examId;
        private string examName;
        private string onClassId;
        private string onClassName;
        private System.Nullable<System.DateTime> timeStamp;

        public ExamOnClassEntity()
        {
        }
    
        public string Guid
        {
            get => guid;
            set => guid = value;
        }
        public string CourseId
        {
            get => courseId;
            set => courseId = value;
        }
        public string CourseName
        {
            get => courseName;
            set => courseName = value;
        }
        public System.Nullable<short> IsCount
        {
            get => isCount;
            set => isCount = value;
        }
        public string ExamId
        {
            get => examId;
            set => examId = value;
        }
        public string ExamName
        {
            get => examName;
            set => examName = value;
        }
        public string OnClassId
        {
            get => onClassId;
            set => onClassId = value;
        }
        public string OnClassName
        {
            get => onClassName;
            set => onClassName = value;
        }
        public System.Nullable<System.DateTime> TimeStamp
        {
            get => timeStamp;
            set => timeStamp = value;
        }
    }
}
