/*
 * Keeps twenty-two unrelated values, each exposed through a property that simply reads or writes
 * one private field, with no validation and no effect on any other member. No call order is needed
 * and no state is shared between instances. No constructor is declared, so a fresh object has
 * serial equal to 0 and all string, decimal?, int? and DateTime? members null until assigned.
 */
using System;

namespace GALRAREN.ExamEvalTemplate.Model {
    /// <summary>
    /// Instances are reference objects, so two variables pointing at one object see each other's
    /// property changes.
    /// </summary>
    public class dongwuxue_panduanti {
        /// <summary>
        /// serial
        /// </summary>
        private int serial_dongwuxue_panduanti;
        /// <summary>
        /// Non-nullable int: reading it before assignment gives 0, which cannot be told apart from
        /// a real 0.
        /// </summary>
        public int serial {
            get { return serial_dongwuxue_panduanti; }
            set { serial_dongwuxue_panduanti = value; }
        }

        /// <summary>
        /// answerRecordId
        /// </summary>
        private string answerRecordId_dongwuxue_panduanti;
        /// <summary>
        /// No format or emptiness rule; whatever reference was last assigned, null included, is
        /// returned.
        /// </summary>
        public string answerRecordId {
            get { return answerRecordId_dongwuxue_panduanti; }
            set { answerRecordId_dongwuxue_panduanti = value; }
        }

        /// <summary>
        /// examineeId
        /// </summary>
        private string examineeId_dongwuxue_panduanti;
        public string examineeId {
            get { return examineeId_dongwuxue_panduanti; }
            set { examineeId_dongwuxue_panduanti = value; }
        }

        /// <summary>
        /// rightAnswer
        /// </summary>
        private string rightAnswer_dongwuxue_panduanti;
        /// <summary>
        /// Compared with nothing in this class; examineeAnswer is stored separately and may hold
        /// any text or null.
        /// </summary>
        public string rightAnswer {
            get { return rightAnswer_dongwuxue_panduanti; }
            set { rightAnswer_dongwuxue_panduanti = value; }
        }

        /// <summary>
        /// examineeAnswer
        /// </summary>
        private string examineeAnswer_dongwuxue_panduanti;
        public string examineeAnswer {
            get { return examineeAnswer_dongwuxue_panduanti; }
            set { examineeAnswer_dongwuxue_panduanti = value; }
        }

        /// <summary>
        /// finalScore
        /// </summary>
        private decimal? finalScore_dongwuxue_panduanti;
        /// <summary>
        /// decimal? keeps null distinct from 0m, and values such as 1.5m are stored exactly,
        /// without binary rounding.
        /// </summary>
        public decimal? finalScore {
            get { return finalScore_dongwuxue_panduanti; }
            set { finalScore_dongwuxue_panduanti = value; }
        }

        /// <summary>
        /// examineeIsJudgment
        /// </summary>
        private int? examineeIsJudgment_dongwuxue_panduanti;
        /// <summary>
        /// Any int, negative or large, is accepted; null means only that nothing was assigned.
        /// </summary>
        public int? examineeIsJudgment {
            get { return examineeIsJudgment_dongwuxue_panduanti; }
            set { examineeIsJudgment_dongwuxue_panduanti = value; }
        }

        /// <summary>
        /// questionId
        /// </summary>
        private string questionId_dongwuxue_panduanti;
        public string questionId {
            get { return questionId_dongwuxue_panduanti; }
            set { questionId_dongwuxue_panduanti = value; }
        }

        /// <summary>
        /// questionNoOrder
        /// </summary>
        private string questionNoOrder_dongwuxue_panduanti;
        /// <summary>
        /// A string, so "2" and "02" count as different values and ordinal sorting puts "10" before
        /// "9".
        /// </summary>
        public string questionNoOrder {
            get { return questionNoOrder_dongwuxue_panduanti; }
            set { questionNoOrder_dongwuxue_panduanti = value; }
        }

        /// <summary>
        /// optionNoOrder
        /// </summary>
        private string optionNoOrder_dongwuxue_panduanti;
        /// <summary>
        /// Also text, and not checked against questionNoOrder.
        /// </summary>
        public string optionNoOrder {
            get { return optionNoOrder_dongwuxue_panduanti; }
            set { optionNoOrder_dongwuxue_panduanti = value; }
        }

        /// <summary>
        /// userId
        /// </summary>
        private string userId_dongwuxue_panduanti;
        public string userId {
            get { return userId_dongwuxue_panduanti; }
            set { userId_dongwuxue_panduanti = value; }
        }

        /// <summary>
        /// timeStamp
        /// </summary>
        private DateTime? timeStamp_dongwuxue_panduanti;
        /// <summary>
        /// Null until set; the DateTime is stored unchanged, with no time zone adjustment.
        /// </summary>
        public DateTime? timeStamp {
            get { return timeStamp_dongwuxue_panduanti; }
            set { timeStamp_dongwuxue_panduanti = value; }
        }

        /// <summary>
        /// reUserId
        /// </summary>
        private string reUserId_dongwuxue_panduanti;
        /// <summary>
        /// Set separately from userId; neither assignment touches the other.
        /// </summary>
        public string reUserId {
            get { return reUserId_dongwuxue_panduanti; }
            set { reUserId_dongwuxue_panduanti = value; }
        }

        /// <summary>
        /// isReJudge
        /// </summary>
        private int? isReJudge_dongwuxue_panduanti;
        /// <summary>
        /// No link to reJudgeScore is enforced, so a flag without a score, or the reverse, is
        /// possible.
        /// </summary>
        public int? isReJudge {
            get { return isReJudge_dongwuxue_panduanti; }
            set { isReJudge_dongwuxue_panduanti = value; }
        }

        /// <summary>
        /// reJudgeScore
        /// </summary>
        private decimal? reJudgeScore_dongwuxue_panduanti;
        /// <summary>
        /// Not computed from preScore or finalScore; each score is only what was last assigned.
        /// </summary>
        public decimal? reJudgeScore {
            get { return reJudgeScore_dongwuxue_panduanti; }
            set { reJudgeScore_dongwuxue_panduanti = value; }
        }

        /// <summary>
        /// preScore
        /// </summary>
        private decimal? preScore_dongwuxue_panduanti;
        public decimal? preScore {
            get { return preScore_dongwuxue_panduanti; }
            set { preScore_dongwuxue_panduanti = value; }
        }

        /// <summary>
        /// IsDeleteAnswerRecord
        /// </summary>
        private int? IsDeleteAnswerRecord_dongwuxue_panduanti;
        /// <summary>
        /// Takes any int or null; no other property changes when it is set.
        /// </summary>
        public int? IsDeleteAnswerRecord {
            get { return IsDeleteAnswerRecord_dongwuxue_panduanti; }
            set { IsDeleteAnswerRecord_dongwuxue_panduanti = value; }
        }

        /// <summary>
        /// ExamId
        /// </summary>
        private string ExamId_dongwuxue_panduanti;
        public string ExamId {
            get { return ExamId_dongwuxue_panduanti; }
            set { ExamId_dongwuxue_panduanti = value; }
        }

        /// <summary>
        /// CollegeId
        /// </summary>
        private string CollegeId_dongwuxue_panduanti;
        /// <summary>
        /// Independent of CollegeName; the two may hold values that do not match.
        /// </summary>
        public string CollegeId {
            get { return CollegeId_dongwuxue_panduanti; }
            set { CollegeId_dongwuxue_panduanti = value; }
        }

        /// <summary>
        /// OnClassId
        /// </summary>
        private string OnClassId_dongwuxue_panduanti;
        public string OnClassId {
            get { return OnClassId_dongwuxue_panduanti; }
            set { OnClassId_dongwuxue_panduanti = value; }
        }

        /// <summary>
        /// OnClassName
        /// </summary>
        private string OnClassName_dongwuxue_panduanti;
        /// <summary>
        /// No length or content limit; "" and null are both stored as given.
        /// </summary>
        public string OnClassName {
            get { return OnClassName_dongwuxue_panduanti; }
            set { OnClassName_dongwuxue_panduanti = value; }
        }

        /// <summary>
        /// CollegeName
        /// </summary>
        private string CollegeName_dongwuxue_panduanti;
        /// <summary>
        /// Named CollegeName here, while the other three classes spell this property ColleageName,
        /// so code that binds by property name must use this spelling for this class.
        /// </summary>
        public string CollegeName {
            get { return CollegeName_dongwuxue_panduanti; }
            set { CollegeName_dongwuxue_panduanti = value; }
        }
    }
}
