/*
 * Describes one scheduled room session of an exam: room identity, date and time window, the paper
 * and template used, and the course, classroom and user ids. It can point back to its parent
 * ExamExamEntity through a navigation property. Like the other model classes, each member is a
 * field with a pass-through getter and setter, and there is no validation.
 */
namespace GALRAREN.ExamEvalTemplate.Model
{
    using System;
    
    public class ExamExamRoomPlanEntity
    {

        private string virtualExamRoomId;
        private string virtualExamRoomName;
        /// <summary>
        /// ExamDate, StartTime and EndTime are separate nullable values; nothing checks that the
        /// start comes before the end or that either falls on ExamDate.
        /// </summary>
        private System.Nullable<System.DateTime> examDate;
        private System.Nullable<System.DateTime> startTime;
        private System.Nullable<System.DateTime> endTime;
        private string paperId;
        private string templateId;
        private string courseId;
        private string classRoomId;
        private string userId;
        /// <summary>
        /// Only a stored flag; setting it does not detach the plan from its exam's collection.
        /// </summary>
        private System.Nullable<short> isDeleteExamRoomPlan;
        private System.Nullable<System.DateTime> timeStamp;

        /// <summary>
        /// Back-reference to the owning exam. Adding a plan to
        /// ExamExamEntity.ExamExamRoomPlanEntity does not set this, and setting this does not add
        /// the plan to that collection, so callers must keep both sides in step.
        /// </summary>
        private ExamExamEntity examExamEntity;

        /// <summary>
        /// The empty constructor leaves every member null, including the parent reference.
        /// </summary>
        public ExamExamRoomPlanEntity()
        {
        }
    
        public string VirtualExamRoomId
        {
            get => virtualExamRoomId;
            set => virtualExamRoomId = value;
        }
        public string VirtualExamRoomName
        {
            get => virtualExamRoomName;
            set => virtualExamRoomName = value;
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
        public string CourseId
        {
            get => courseId;
            set => courseId = value;
        }
        public string ClassRoomId
        {
            get => classRoomId;
            set => classRoomId = value;
        }
        public string UserId
        {
            get => userId;
            set => userId = value;
        }
        public System.Nullable<short> IsDeleteExamRoomPlan
        {
            get => isDeleteExamRoomPlan;
            set => isDeleteExamRoomPlan = value;
        }
        public System.Nullable<System.DateTime> TimeStamp
        {
            get => timeStamp;
            set => timeStamp = value;
        }
    
        /// <summary>
        /// Virtual so a subclass can override it; the plain setter accepts null.
        /// </summary>
        public virtual ExamExamEntity ExamExamEntity
        {
            get => examExamEntity;
            set => examExamEntity = value;
        }
    }
}
