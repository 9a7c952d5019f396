/*
 * Holds one answer record with the same property set as makesi_yuedulijie, all public
 * auto-properties without validation or defaults; being partial, other declarations of this class
 * may add members.
 */
namespace GALRAREN.ExamEvalTemplate.Model
{
    using System;
    
    public partial class makesi_yuedulijietiankong
    {
        public int serial { get; set; }
        public string answerRecordId { get; set; }
        public string examineeId { get; set; }
        public string rightAnswer { get; set; }
        /// <summary>
        /// May be null or empty; nothing here compares it with rightAnswer or sets a score from it.
        /// </summary>
        public string examineeAnswer { get; set; }
        public Nullable<decimal> finalScore { get; set; }
        public Nullable<int> examineeIsJudgment { get; set; }
        public string questionId { get; set; }
        public string questionNoOrder { get; set; }
        public string optionNoOrder { get; set; }
        public string userId { get; set; }
        public Nullable<System.DateTime> timeStamp { get; set; }
        public string reUserId { get; set; }
        /// <summary>
        /// Null means unset, distinct from 0; the class enforces no allowed values.
        /// </summary>
        public Nullable<int> isReJudge { get; set; }
        public Nullable<decimal> reJudgeScore { get; set; }
        public Nullable<decimal> preScore { get; set; }
        public Nullable<int> IsDeleteAnswerRecord { get; set; }
        public string ExamId { get; set; }
        public string CollegeId { get; set; }
        public string OnClassId { get; set; }
    }
}
