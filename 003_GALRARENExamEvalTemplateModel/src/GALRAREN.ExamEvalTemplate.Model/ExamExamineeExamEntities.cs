/*
 * Records one examinee's attempt at an exam: who sat it and from which address, which paper and
 * template they got, and their login and completion times. It also holds the exam window and the
 * class they belong to. The exam and room plan are referenced only through string ids, not object
 * references, so this class has no navigation properties and nothing here resolves or checks those
 * ids. All members are pass-through properties with no logic.
 */
namespace GALRAREN.ExamEvalTemplate.Model
{
    using System;
    
    /// <summary>
    /// Declares no constructor, so the default one leaves every field null.
    /// </summary>
    public class ExamExamineeExamEntities
    {

        private string examineeExamId;
        private string courseId;
        private string examineeIp;
        private string examineeId;
        private string paperId;
        private string templateId;
        /// <summary>
        /// LoginTime and CompleteTime are strings while ExamDate, StartTime and EndTime are
        /// DateTime?, so the two groups need different handling when they are compared or sorted.
        /// </summary>
        private string loginTime;
        private string completeTime;
        /// <summary>
        /// Any int or null is accepted; nothing restricts it to a login/no-login pair.
        /// </summary>
        private System.Nullable<int> isLogin;
        private System.Nullable<System.DateTime> examDate;
        private System.Nullable<System.DateTime> startTime;
        private System.Nullable<System.DateTime> endTime;
        /// <summary>
        /// These two strings stand alone; changing the exam's ExamId or the plan's
        /// VirtualExamRoomId elsewhere leaves them as they were.
        /// </summary>
        private string examExamEntityExamId;
        private string examExamRoomPlanEntityVirtualExamRoomId;
        /// <summary>
        /// Stored beside ExamineeId and never derived from it, so the two can drift apart.
        /// </summary>
        private string examineeName;
        private System.Nullable<short> isDeleteExamineeExam;
        /// <summary>
        /// Stored verbatim; this class sets no format for the order it records.
        /// </summary>
        private string questionTypeOrder;
        /// <summary>
        /// OnClassId and OnClassName are independent strings; nothing keeps the name in step with
        /// the id.
        /// </summary>
        private string onClassId;
        private string onClassName;
        private System.Nullable<System.DateTime> timeStamp;
    
        public string ExamineeExamId
        {
            get => examineeExamId;
            set => examineeExamId = value;
        }
        public string CourseId
        {
            get => courseId;
            set => courseId = value;
        }
        public string ExamineeIp
        {
            get => examineeIp;
            set => examineeIp = value;
        }
        public string ExamineeId
        {
            get => examineeId;
            set => examineeId = value;
        }
        public string PaperId
        {
            get => paperId;
            set => paperId = value;
        }
        public string TemplateId
        {
            get => templateId;
            set => templateId = value;
        }
        public string LoginTime
        {
            get => loginTime;
            set => loginTime = value;
        }
        public string CompleteTime
        {
            get => completeTime;
            set => completeTime = value;
        }
        public System.Nullable<int> IsLogin
        {
            get => isLogin;
            set => isLogin = value;
        }
        public System.Nullable<System.DateTime> ExamDate
        {
            get => examDate;
            set => examDate = value;
        }
        public System.Nullable<System.DateTime> StartTime
        {
            get => startTime;
            set => startTime = value;
        }
        public System.Nullable<System.DateTime> EndTime
        {
            get => endTime;
            set => endTime = value;
        }
        public string ExamExamEntityExamId
        {
            get => examExamEntityExamId;
            set => examExamEntityExamId = value;
        }
        public string ExamExamRoomPlanEntityVirtualExamRoomId
        {
            get => examExamRoomPlanEntityVirtualExamRoomId;
            set => examExamRoomPlanEntityVirtualExamRoomId = value;
        }
        public string ExamineeName
        {
            get => examineeName;
            set => examineeName = value;
        }
        public System.Nullable<short> IsDeleteExamineeExam
        {
            get => isDeleteExamineeExam;
            set => isDeleteExamineeExam = value;
        }
        public string QuestionTypeOrder
        {
            get => questionTypeOrder;
            set => questionTypeOrder = value;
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
