/*
 * Records one weighted score against examinee, course and user ids, with a delete flag, a
 * timestamp and a link to an ExamExamEntity.
 */
namespace GALRAREN.ExamEvalTemplate.Model
{
    using System;
    
    /// <summary>
    /// 试题考分记录实体类
    /// </summary>
    
    public class ExamScoreLogEntity
    {
        public string WeightedScoreId { get; set; }
        /// <summary>
        /// This is nullable, so an unset score reads as null, not 0.
        /// </summary>
        public Nullable<decimal> WeightedScore { get; set; }
        public string ExamineeId { get; set; }
        public string CourseId { get; set; }
        public string UserId { get; set; }
        public Nullable<short> IsDeleteScoreLog { get; set; }
        public Nullable<System.DateTime> TimeStamp { get; set; }
    
        public virtual ExamExamEntity ExamExamEntity { get; set; }
    }
}
