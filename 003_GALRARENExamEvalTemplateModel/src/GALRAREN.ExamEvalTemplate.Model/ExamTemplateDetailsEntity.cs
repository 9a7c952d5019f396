/*
 * One row of an evaluation template, holding order, scores, degree and type code, and pointing at
 * both its template and its question type.
 */
namespace GALRAREN.ExamEvalTemplate.Model
{
    using System;
    
    /// <summary>
    /// 评估模板明细表实体类
    /// </summary>
    
    public class ExamTemplateDetailsEntity
    {
        public string TemplateDetailsId { get; set; }
        public string ChapterID { get; set; }
        public string QuestionOrder { get; set; }
        public Nullable<decimal> Score { get; set; }
        public Nullable<decimal> QuestionTypeScore { get; set; }
        public string Degree { get; set; }
        public string QuestionTypeCode { get; set; }
        /// <summary>
        /// ScorePercent is a string while Score and QuestionTypeScore are decimals, so any
        /// arithmetic that mixes them has to parse it first.
        /// </summary>
        public string ScorePercent { get; set; }
        public string DetailType { get; set; }
        public Nullable<System.DateTime> AddTime { get; set; }
        public Nullable<short> IsDeleteTemplateDetails { get; set; }
    
        public virtual ExamQuestionTypeEntity ExamQuestionTypeEntity { get; set; }
        public virtual ExamTemplateEntity ExamTemplateEntity { get; set; }
    }
}
