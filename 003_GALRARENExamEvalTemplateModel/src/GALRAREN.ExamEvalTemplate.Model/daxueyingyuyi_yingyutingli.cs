/*
 * Stores one answer record in public auto-properties with no behaviour of its own. Any rule about
 * which fields must be set, or how the scores relate, lives in the code that fills and reads these
 * objects.
 */
using System;

// ReSharper disable once CheckNamespace
namespace GALRAREN.ExamEvalTemplate.Model
{
    public class daxueyingyuyi_yingyutingli
    {
        public int serial { get; set; }
        public string answerRecordId { get; set; }
        public string examineeId { get; set; }
        public string rightAnswer { get; set; }
        public string examineeAnswer { get; set; }
        /// <summary>
        /// finalScore, reJudgeScore and preScore are independent; none is derived from another
        /// here.
        /// </summary>
        public decimal? finalScore { get; set; }
        public int? examineeIsJudgment { get; set; }
        public string questionId { get; set; }
        public string questionNoOrder { get; set; }
        public string optionNoOrder { get; set; }
        public string userId { get; set; }
        /// <summary>
        /// timeStamp stays null until set; a non-nullable DateTime would default to
        /// DateTime.MinValue instead.
        /// </summary>
        public DateTime? timeStamp { get; set; }
        public string reUserId { get; set; }
        public int? isReJudge { get; set; }
        public decimal? reJudgeScore { get; set; }
        public decimal? preScore { get; set; }
        public int? IsDeleteAnswerRecord { get; set; }
        public string ExamId { get; set; }
        public string CollegeId { get; set; }
        public string OnClassId { get; set; }
    }
}
