/*
 * Stores the values of one answer record as independent public properties with no constructor,
 * methods or checks, leaving all filling and reading to outside code.
 */
using System;

namespace GALRAREN.ExamEvalTemplate.Model
{
	//gailvlunyushulitongji_youheiyanquanliao
	public  class gailvlunyushulitongji_youheiyanquanliao
    {
        /// <summary>
        /// Not nullable, so an unassigned serial reads 0, while all other members read null until
        /// set.
        /// </summary>
        public int serial { get; set; }
        public string answerRecordId { get; set; }
        public string examineeId { get; set; }
        public string rightAnswer { get; set; }
        public string examineeAnswer { get; set; }
        public Decimal? finalScore { get; set; }
        public Int32? examineeIsJudgment { get; set; }
        public string questionId { get; set; }
        public string questionNoOrder { get; set; }
        public string optionNoOrder { get; set; }
        public string userId { get; set; }
        /// <summary>
        /// A nullable DateTime, so no time is filled in automatically and an unset record keeps
        /// null here.
        /// </summary>
        public DateTime? timeStamp { get; set; }
        public string reUserId { get; set; }
        public Int32? isReJudge { get; set; }
        public Decimal? reJudgeScore { get; set; }
        public Decimal? preScore { get; set; }
        public Int32? IsDeleteAnswerRecord { get; set; }
        public string ExamId { get; set; }
        public string CollegeId { get; set; }
        public string OnClassId { get; set; }
        public string OnClassName { get; set; }
        public string ColleageName { get; set; }
    }
}
