/*
 * Holds one exam's settings as plain data, together with three child collections for its room
 * plans, report cards and score logs. Every scalar is a field behind a get/set pair that stores
 * and returns the value as given, with no checks, conversion or change notification. The
 * constructor is the only logic: it gives each collection an empty set, so a new exam can take
 * children at once. Dates, times and several modes are kept as strings, so any parsing and
 * validation happens wherever the values are used.
 */
namespace GALRAREN.ExamEvalTemplate.Model
{
    using System;
    using System.Collections.Generic;
    
    public class ExamExamEntity
    {

        private string examId;
        private string examName;
        /// <summary>
        /// Stored exactly as assigned; nothing here limits it to known values.
        /// </summary>
        private string extractingQuesionsWay;
        private string college;
        private string examType;
        private string timeModel;
        /// <summary>
        /// Nullable, so "not set" (null) stays distinct from an explicit 0; TimeModel is a free
        /// string and is never read here to decide how TimeSet applies.
        /// </summary>
        private System.Nullable<int> timeSet;
        /// <summary>
        /// StartDate and EndDate are strings, so nothing parses them or checks their order; an end
        /// before the start is accepted as given.
        /// </summary>
        private string startDate;
        private string endDate;
        /// <summary>
        /// These int? flags take any integer or null; nothing limits them to 0 and 1.
        /// </summary>
        private System.Nullable<int> bindingState;
        private System.Nullable<int> isStartTest;
        private string courseId;
        private string orderSituation;
        /// <summary>
        /// Setting this flag only changes the stored value; it removes nothing and leaves the three
        /// child collections untouched.
        /// </summary>
        private System.Nullable<short> isDeleteExam;
        private System.Nullable<short> isCount;
        private System.Nullable<System.DateTime> timeStamp;
        /// <summary>
        /// Held beside CourseId but never looked up from it, so the two can disagree if only one is
        /// updated.
        /// </summary>
        private string courseName;

        private ICollection<ExamExamRoomPlanEntity> examExamRoomPlanEntity;
        private ICollection<ExamPapeReportCardEntity> examPapeReportCardEntity;
        private ICollection<ExamScoreLogEntity> examScoreLogEntity;

        public ExamExamEntity()
        {
            // HashSet compares items by Equals; ExamExamRoomPlanEntity does not override it, so
            // adding the same plan object twice keeps one entry, but two distinct plan objects
            // with equal ids are both kept.
            this.ExamExamRoomPlanEntity = new HashSet<ExamExamRoomPlanEntity>();
            this.ExamPapeReportCardEntity = new HashSet<ExamPapeReportCardEntity>();
            this.ExamScoreLogEntity = new HashSet<ExamScoreLogEntity>();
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
        public string ExtractingQuesionsWay
        {
            get => extractingQuesionsWay;
            set => extractingQuesionsWay = value;
        }
        public string College
        {
            get => college;
            set => college = value;
        }
        public string ExamType
        {
            get => examType;
            set => examType = value;
        }
        public string TimeModel
        {
            get => timeModel;
            set => timeModel = value;
        }
        public System.Nullable<int> TimeSet
        {
            get => timeSet;
            set => timeSet = value;
        }
        public string StartDate
        {
            get => startDate;
            set => startDate = value;
        }
        public string EndDate
        {
            get => endDate;
            set => endDate = value;
        }
        public System.Nullable<int> BindingState
        {
            get => bindingState;
            set => bindingState = value;
        }
        public System.Nullable<int> IsStartTest
        {
            get => isStartTest;
            set => isStartTest = value;
        }
        public string CourseId
        {
            get => courseId;
            set => courseId = value;
        }
        public string OrderSituation
        {
            get => orderSituation;
            set => orderSituation = value;
        }
        public System.Nullable<short> IsDeleteExam
        {
            get => isDeleteExam;
            set => isDeleteExam = value;
        }
        public System.Nullable<short> IsCount
        {
            get => isCount;
            set => isCount = value;
        }
        public System.Nullable<System.DateTime> TimeStamp
        {
            get => timeStamp;
            set => timeStamp = value;
        }
        public string CourseName
        {
            get => courseName;
            set => courseName = value;
        }
    
        /// <summary>
        /// Virtual, so a subclass can override these accessors; the setter accepts any collection
        /// or null, which undoes the constructor's guarantee of a non-null set.
        /// </summary>
        public virtual ICollection<ExamExamRoomPlanEntity> ExamExamRoomPlanEntity
        {
            get => examExamRoomPlanEntity;
            set => examExamRoomPlanEntity = value;
        }
        public virtual ICollection<ExamPapeReportCardEntity> ExamPapeReportCardEntity
        {
            get => examPapeReportCardEntity;
            set => examPapeReportCardEntity = value;
        }
        public virtual ICollection<ExamScoreLogEntity> ExamScoreLogEntity
        {
            get => examScoreLogEntity;
            set => examScoreLogEntity = value;
        }
    }
}
