/*
 * Describes a question type and hangs related course, question bank, structure-detail and
 * template-detail records off it as collections, plus two references to other question types. The
 * constructor fills every collection with an empty HashSet, so a new instance accepts Add calls at
 * once. The scalar fields stay null until they are set.
 */
namespace GALRAREN.ExamEvalTemplate.Model
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// 题型实体类
    /// </summary>
    
    public class ExamQuestionTypeEntity
    {
        /// <summary>
        /// The setters are public and can later replace any collection, even with null, so the
        /// empty-set starting state lasts only until a setter runs.
        /// </summary>
        public ExamQuestionTypeEntity()
        {
            this.ExamCourseQuestionTypeEntity = new HashSet<ExamCourseQuestionTypeEntity>();
            this.ExamQuestionBankEntity = new HashSet<ExamQuestionBankEntity>();
            this.ExamQuestionTypeDetailsEntity = new HashSet<ExamQuestionTypeDetailsEntity>();
            this.ExamTemplateDetailsEntity = new HashSet<ExamTemplateDetailsEntity>();
        }
    
        public string QuestionTypeId { get; set; }
        public string QuestionTypeName { get; set; }
        public string QuestionTypeCode { get; set; }
        public Nullable<int> QuestionTypeIsUse { get; set; }
        public string QuestionTypeIntroduce { get; set; }
        public string Remarks { get; set; }
        public string Type { get; set; }
        public Nullable<short> IsDeleteQuestionType { get; set; }
        public Nullable<System.DateTime> TimeStamp { get; set; }
    
        public virtual ICollection<ExamCourseQuestionTypeEntity> ExamCourseQuestionTypeEntity { get; set; }
        public virtual ICollection<ExamQuestionBankEntity> ExamQuestionBankEntity { get; set; }
        public virtual ICollection<ExamQuestionTypeDetailsEntity> ExamQuestionTypeDetailsEntity { get; set; }
        /// <summary>
        /// ExamQuestionTypeEntity1 and ExamQuestionTypeEntity2 are independent references, and
        /// nothing here keeps them consistent with each other.
        /// </summary>
        public virtual ExamQuestionTypeEntity ExamQuestionTypeEntity1 { get; set; }
        public virtual ExamQuestionTypeEntity ExamQuestionTypeEntity2 { get; set; }
        public virtual ICollection<ExamTemplateDetailsEntity> ExamTemplateDetailsEntity { get; set; }
    }
}
