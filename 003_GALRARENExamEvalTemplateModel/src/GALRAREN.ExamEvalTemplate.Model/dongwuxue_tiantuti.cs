/*
 * Carries twenty-two values, each through a property that stores and returns one private field
 * with no validation, conversion or side effect on other members. The properties do not depend on
 * one another, so any assignment order works and partly filled objects are allowed. With no
 * declared constructor, new objects begin with serial at 0 and every other member null.
 */
using System;

namespace GALRAREN.ExamEvalTemplate.Model {
    /// <summary>
    /// Passed by reference like any class, so a change made through one variable is seen through
    /// every other variable holding the same object.
    /// </summary>
    public class dongwuxue_tiantuti {
        /// <summary>
        /// serial
        /// </summary>
        private int serial_dongwuxue_tiantuti;
        /// <summary>
        /// A plain int that starts at 0, so an untouched value cannot be told from a deliberate 0.
        /// </summary>
        public int serial {
            get { return serial_dongwuxue_tiantuti; }
            set { serial_dongwuxue_tiantuti = value; }
        }

        /// <summary>
        /// answerRecordId
        /// </summary>
        private string answerRecordId_dongwuxue_tiantuti;
        /// <summary>
        /// Any string or null is stored unchanged, with no format rule.
        /// </summary>
        public string answerRecordId {
            get { return answerRecordId_dongwuxue_tiantuti; }
            set { answerRecordId_dongwuxue_tiantuti = value; }
        }

        /// <summary>
        /// examineeId
        /// </summary>
        private string examineeId_dongwuxue_tiantuti;
        public string examineeId {
            get { return examineeId_dongwuxue_tiantuti; }
            set { examineeId_dongwuxue_tiantuti = value; }
        }

        /// <summary>
        /// rightAnswer
        /// </summary>
        private string rightAnswer_dongwuxue_tiantuti;
        /// <summary>
        /// This class never compares it with examineeAnswer; both are stored exactly as assigned.
        /// </summary>
        public string rightAnswer {
            get { return rightAnswer_dongwuxue_tiantuti; }
            set { rightAnswer_dongwuxue_tiantuti = value; }
        }

        /// <summary>
        /// examineeAnswer
        /// </summary>
        private string examineeAnswer_dongwuxue_tiantuti;
        /// <summary>
        /// "" stays "" and null stays null; no normalising happens on set.
        /// </summary>
        public string examineeAnswer {
            get { return examineeAnswer_dongwuxue_tiantuti; }
            set { examineeAnswer_dongwuxue_tiantuti = value; }
        }

        /// <summary>
        /// finalScore
        /// </summary>
        private decimal? finalScore_dongwuxue_tiantuti;
        /// <summary>
        /// decimal? lets HasValue separate an unassigned score from 0m, and decimal keeps trailing
        /// zeros, so 4.50m reads back as 4.50.
        /// </summary>
        public decimal? finalScore {
            get { return finalScore_dongwuxue_tiantuti; }
            set { finalScore_dongwuxue_tiantuti = value; }
        }

        /// <summary>
        /// examineeIsJudgment
        /// </summary>
        private int? examineeIsJudgment_dongwuxue_tiantuti;
        /// <summary>
        /// Stores any int or null; values other than 0 and 1 are not rejected.
        /// </summary>
        public int? examineeIsJudgment {
            get { return examineeIsJudgment_dongwuxue_tiantuti; }
            set { examineeIsJudgment_dongwuxue_tiantuti = value; }
        }

        /// <summary>
        /// questionId
        /// </summary>
        private string questionId_dongwuxue_tiantuti;
        public string questionId {
            get { return questionId_dongwuxue_tiantuti; }
            set { questionId_dongwuxue_tiantuti = value; }
        }

        /// <summary>
        /// questionNoOrder
        /// </summary>
        private string questionNoOrder_dongwuxue_tiantuti;
        /// <summary>
        /// Kept as a string, so ordinal sorting places "10" before "2"; convert it first when
        /// numeric order is wanted.
        /// </summary>
        public string questionNoOrder {
            get { return questionNoOrder_dongwuxue_tiantuti; }
            set { questionNoOrder_dongwuxue_tiantuti = value; }
        }

        /// <summary>
        /// optionNoOrder
        /// </summary>
        private string optionNoOrder_dongwuxue_tiantuti;
        /// <summary>
        /// Also a string, with no check that it fits questionNoOrder.
        /// </summary>
        public string optionNoOrder {
            get { return optionNoOrder_dongwuxue_tiantuti; }
            set { optionNoOrder_dongwuxue_tiantuti = value; }
        }

        /// <summary>
        /// userId
        /// </summary>
        private string userId_dongwuxue_tiantuti;
        public string userId {
            get { return userId_dongwuxue_tiantuti; }
            set { userId_dongwuxue_tiantuti = value; }
        }

        /// <summary>
        /// timeStamp
        /// </summary>
        private DateTime? timeStamp_dongwuxue_tiantuti;
        /// <summary>
        /// The DateTime is kept exactly as assigned, including its Kind, and starts as null.
        /// </summary>
        public DateTime? timeStamp {
            get { return timeStamp_dongwuxue_tiantuti; }
            set { timeStamp_dongwuxue_tiantuti = value; }
        }

        /// <summary>
        /// reUserId
        /// </summary>
        private string reUserId_dongwuxue_tiantuti;
        /// <summary>
        /// Independent of userId; assigning one leaves the other unchanged.
        /// </summary>
        public string reUserId {
            get { return reUserId_dongwuxue_tiantuti; }
            set { reUserId_dongwuxue_tiantuti = value; }
        }

        /// <summary>
        /// isReJudge
        /// </summary>
        private int? isReJudge_dongwuxue_tiantuti;
        /// <summary>
        /// Setting this flag does not fill in reJudgeScore, which stays null until assigned.
        /// </summary>
        public int? isReJudge {
            get { return isReJudge_dongwuxue_tiantuti; }
            set { isReJudge_dongwuxue_tiantuti = value; }
        }

        /// <summary>
        /// reJudgeScore
        /// </summary>
        private decimal? reJudgeScore_dongwuxue_tiantuti;
        /// <summary>
        /// Not derived from finalScore or preScore; every score holds only its last assigned value.
        /// </summary>
        public decimal? reJudgeScore {
            get { return reJudgeScore_dongwuxue_tiantuti; }
            set { reJudgeScore_dongwuxue_tiantuti = value; }
        }

        /// <summary>
        /// preScore
        /// </summary>
        private decimal? preScore_dongwuxue_tiantuti;
        public decimal? preScore {
            get { return preScore_dongwuxue_tiantuti; }
            set { preScore_dongwuxue_tiantuti = value; }
        }

        /// <summary>
        /// IsDeleteAnswerRecord
        /// </summary>
        private int? IsDeleteAnswerRecord_dongwuxue_tiantuti;
        /// <summary>
        /// Accepts any int or null, and changing it affects nothing else in the object.
        /// </summary>
        public int? IsDeleteAnswerRecord {
            get { return IsDeleteAnswerRecord_dongwuxue_tiantuti; }
            set { IsDeleteAnswerRecord_dongwuxue_tiantuti = value; }
        }

        /// <summary>
        /// ExamId
        /// </summary>
        private string ExamId_dongwuxue_tiantuti;
        public string ExamId {
            get { return ExamId_dongwuxue_tiantuti; }
            set { ExamId_dongwuxue_tiantuti = value; }
        }

        /// <summary>
        /// CollegeId
        /// </summary>
        private string CollegeId_dongwuxue_tiantuti;
        /// <summary>
        /// Not kept in step with ColleageName; either may be null while the other is set.
        /// </summary>
        public string CollegeId {
            get { return CollegeId_dongwuxue_tiantuti; }
            set { CollegeId_dongwuxue_tiantuti = value; }
        }

        /// <summary>
        /// OnClassId
        /// </summary>
        private string OnClassId_dongwuxue_tiantuti;
        public string OnClassId {
            get { return OnClassId_dongwuxue_tiantuti; }
            set { OnClassId_dongwuxue_tiantuti = value; }
        }

        /// <summary>
        /// OnClassName
        /// </summary>
        private string OnClassName_dongwuxue_tiantuti;
        /// <summary>
        /// Stored separately from OnClassId, with no length or content rule.
        /// </summary>
        public string OnClassName {
            get { return OnClassName_dongwuxue_tiantuti; }
            set { OnClassName_dongwuxue_tiantuti = value; }
        }

        /// <summary>
        /// ColleageName
        /// </summary>
        private string ColleageName_dongwuxue_tiantuti;
        /// <summary>
        /// Spelled as in dongwuxue_mingcijieshi and dongwuxue_tiankongti, while dongwuxue_panduanti
        /// uses CollegeName, so mapping by property name must follow each class.
        /// </summary>
        public string ColleageName {
            get { return ColleageName_dongwuxue_tiantuti; }
            set { ColleageName_dongwuxue_tiantuti = value; }
        }
    }
}
