/*
 * Holds one answer record as a bag of settable properties: answer strings, nullable score and
 * re-judge values, and exam, college and class identifiers and names. Nothing is computed,
 * validated or kept in step between fields.
 */
using System;

namespace GALRAREN.ExamEvalTemplate.Model
{
    public class makesi_wanxingtiankong
    {
        public int serial { get; set; } // serial
        public string answerRecordId { get; set; } // answerRecordId
        public string examineeId { get; set; } // examineeId
        public string rightAnswer { get; set; } // rightAnswer
        public string examineeAnswer { get; set; } // examineeAnswer
        public decimal? finalScore { get; set; } // finalScore
        public int? examineeIsJudgment { get; set; } // examineeIsJudgment
        public string questionId { get; set; } // questionId
        public string questionNoOrder { get; set; } // questionNoOrder
        public string optionNoOrder { get; set; } // optionNoOrder
        public string userId { get; set; } // userId
        public DateTime? timeStamp { get; set; } // timeStamp
        public string reUserId { get; set; } // reUserId
        public int? isReJudge { get; set; } // isReJudge
        /// <summary>
        /// reJudgeScore, preScore and finalScore are separate nullable decimals, and a value in one
        /// does not fill or change the others.
        /// </summary>
        public decimal? reJudgeScore { get; set; } // reJudgeScore
        public decimal? preScore { get; set; } // preScore
        public int? IsDeleteAnswerRecord { get; set; } // IsDeleteAnswerRecord
        public string ExamId { get; set; } // ExamId
        public string CollegeId { get; set; } // CollegeId
        public string OnClassId { get; set; } // OnClassId
        /// <summary>
        /// OnClassName and ColleageName are stored beside OnClassId and CollegeId, with nothing
        /// tying each name to its id.
        /// </summary>
        public string OnClassName { get; set; } // OnClassName
        public string ColleageName { get; set; } // ColleageName

        public makesi_wanxingtiankong()
        {
        }
    }

}
