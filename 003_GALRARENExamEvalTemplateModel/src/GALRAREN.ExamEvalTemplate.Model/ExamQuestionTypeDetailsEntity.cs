/*
 * Holds one structure row of a question type, with string fields, a delete flag and a timestamp,
 * linked back to its owning ExamQuestionTypeEntity.
 */
namespace GALRAREN.ExamEvalTemplate.Model
{
    using System;
    
    /// <summary>
    /// 试卷题型结构信息实体类
    /// </summary>
    public class ExamQuestionTypeDetailsEntity
    {
        public string QuestionTypeDetailsId { get; set; }
        public string Compenent { get; set; }
        public string QuestionCode { get; set; }
        /// <summary>
        /// CompenentOrder is a string, so sorting by it is text order, and "10" comes before "2".
        /// </summary>
        public string CompenentOrder { get; set; }
        public string Fidlds { get; set; }
        public Nullable<short> IsDeleteQuestionTypeDetails { get; set; }
        public Nullable<System.DateTime> TimeStamp { get; set; }
    
        public virtual ExamQuestionTypeEntity ExamQuestionTypeEntity { get; set; }
    }
}
