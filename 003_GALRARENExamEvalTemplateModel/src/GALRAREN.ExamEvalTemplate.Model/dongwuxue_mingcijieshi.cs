/*
 * Stores twenty-two separate values, each property reading and writing its own private field with
 * no check, conversion or side effect. No property depends on another, so they may be set in any
 * order, and a partly filled instance is accepted like a full one. No constructor is declared, so
 * a new instance has serial at 0 and every string and nullable member at null.
 */
using System;

namespace GALRAREN.ExamEvalTemplate.Model {
    /// <summary>
    /// This is a class, so an instance is shared by reference: changing a property after handing
    /// the object on changes it for every holder.
    /// </summary>
    public class dongwuxue_mingcijieshi {
        /// <summary>
        /// serial
        /// </summary>
        private int serial_dongwuxue_mingcijieshi;
        /// <summary>
        /// A plain int, so an unset value and an explicit 0 read the same; negative values are
        /// stored as given.
        /// </summary>
        public int serial {
            get { return serial_dongwuxue_mingcijieshi; }
            set { serial_dongwuxue_mingcijieshi = value; }
        }

        /// <summary>
        /// answerRecordId
        /// </summary>
        private string answerRecordId_dongwuxue_mingcijieshi;
        /// <summary>
        /// Stored exactly as assigned, so null, "" and padded text such as " x" stay distinct.
        /// </summary>
        public string answerRecordId {
            get { return answerRecordId_dongwuxue_mingcijieshi; }
            set { answerRecordId_dongwuxue_mingcijieshi = value; }
        }

        /// <summary>
        /// examineeId
        /// </summary>
        private string examineeId_dongwuxue_mingcijieshi;
        public string examineeId {
            get { return examineeId_dongwuxue_mingcijieshi; }
            set { examineeId_dongwuxue_mingcijieshi = value; }
        }

        /// <summary>
        /// rightAnswer
        /// </summary>
        private string rightAnswer_dongwuxue_mingcijieshi;
        /// <summary>
        /// Nothing here compares this with examineeAnswer; any equality, trimming or case rule
        /// belongs to the code that reads both.
        /// </summary>
        public string rightAnswer {
            get { return rightAnswer_dongwuxue_mingcijieshi; }
            set { rightAnswer_dongwuxue_mingcijieshi = value; }
        }

        /// <summary>
        /// examineeAnswer
        /// </summary>
        private string examineeAnswer_dongwuxue_mingcijieshi;
        /// <summary>
        /// An empty string set here stays empty rather than turning into null.
        /// </summary>
        public string examineeAnswer {
            get { return examineeAnswer_dongwuxue_mingcijieshi; }
            set { examineeAnswer_dongwuxue_mingcijieshi = value; }
        }

        /// <summary>
        /// finalScore
        /// </summary>
        private decimal? finalScore_dongwuxue_mingcijieshi;
        /// <summary>
        /// Nullable, so HasValue separates "never set" from 0m; decimal also keeps scale, so 2.50m
        /// reads back as 2.50.
        /// </summary>
        public decimal? finalScore {
            get { return finalScore_dongwuxue_mingcijieshi; }
            set { finalScore_dongwuxue_mingcijieshi = value; }
        }

        /// <summary>
        /// examineeIsJudgment
        /// </summary>
        private int? examineeIsJudgment_dongwuxue_mingcijieshi;
        /// <summary>
        /// Any int is accepted, not just 0 or 1, and null stays distinct from 0.
        /// </summary>
        public int? examineeIsJudgment {
            get { return examineeIsJudgment_dongwuxue_mingcijieshi; }
            set { examineeIsJudgment_dongwuxue_mingcijieshi = value; }
        }

        /// <summary>
        /// questionId
        /// </summary>
        private string questionId_dongwuxue_mingcijieshi;
        /// <summary>
        /// Held as text, so leading zeros such as "007" survive.
        /// </summary>
        public string questionId {
            get { return questionId_dongwuxue_mingcijieshi; }
            set { questionId_dongwuxue_mingcijieshi = value; }
        }

        /// <summary>
        /// questionNoOrder
        /// </summary>
        private string questionNoOrder_dongwuxue_mingcijieshi;
        /// <summary>
        /// Held as text: in ordinal string order "10" sorts before "2", so convert to a number
        /// first if numeric order is wanted.
        /// </summary>
        public string questionNoOrder {
            get { return questionNoOrder_dongwuxue_mingcijieshi; }
            set { questionNoOrder_dongwuxue_mingcijieshi = value; }
        }

        /// <summary>
        /// optionNoOrder
        /// </summary>
        private string optionNoOrder_dongwuxue_mingcijieshi;
        public string optionNoOrder {
            get { return optionNoOrder_dongwuxue_mingcijieshi; }
            set { optionNoOrder_dongwuxue_mingcijieshi = value; }
        }

        /// <summary>
        /// userId
        /// </summary>
        private string userId_dongwuxue_mingcijieshi;
        public string userId {
            get { return userId_dongwuxue_mingcijieshi; }
            set { userId_dongwuxue_mingcijieshi = value; }
        }

        /// <summary>
        /// timeStamp
        /// </summary>
        private DateTime? timeStamp_dongwuxue_mingcijieshi;
        /// <summary>
        /// The assigned DateTime, including its Kind, is kept as is, with no conversion to local or
        /// UTC time.
        /// </summary>
        public DateTime? timeStamp {
            get { return timeStamp_dongwuxue_mingcijieshi; }
            set { timeStamp_dongwuxue_mingcijieshi = value; }
        }

        /// <summary>
        /// reUserId
        /// </summary>
        private string reUserId_dongwuxue_mingcijieshi;
        /// <summary>
        /// Independent of userId, and still null by default even when isReJudge holds a value.
        /// </summary>
        public string reUserId {
            get { return reUserId_dongwuxue_mingcijieshi; }
            set { reUserId_dongwuxue_mingcijieshi = value; }
        }

        /// <summary>
        /// isReJudge
        /// </summary>
        private int? isReJudge_dongwuxue_mingcijieshi;
        /// <summary>
        /// Nothing ties this flag to reJudgeScore, so either may be set while the other stays null.
        /// </summary>
        public int? isReJudge {
            get { return isReJudge_dongwuxue_mingcijieshi; }
            set { isReJudge_dongwuxue_mingcijieshi = value; }
        }

        /// <summary>
        /// reJudgeScore
        /// </summary>
        private decimal? reJudgeScore_dongwuxue_mingcijieshi;
        /// <summary>
        /// None of finalScore, preScore and this value is derived from the others; each must be
        /// assigned on its own.
        /// </summary>
        public decimal? reJudgeScore {
            get { return reJudgeScore_dongwuxue_mingcijieshi; }
            set { reJudgeScore_dongwuxue_mingcijieshi = value; }
        }

        /// <summary>
        /// preScore
        /// </summary>
        private decimal? preScore_dongwuxue_mingcijieshi;
        public decimal? preScore {
            get { return preScore_dongwuxue_mingcijieshi; }
            set { preScore_dongwuxue_mingcijieshi = value; }
        }

        /// <summary>
        /// IsDeleteAnswerRecord
        /// </summary>
        private int? IsDeleteAnswerRecord_dongwuxue_mingcijieshi;
        /// <summary>
        /// A nullable int with no range check; setting it changes no other property.
        /// </summary>
        public int? IsDeleteAnswerRecord {
            get { return IsDeleteAnswerRecord_dongwuxue_mingcijieshi; }
            set { IsDeleteAnswerRecord_dongwuxue_mingcijieshi = value; }
        }

        /// <summary>
        /// ExamId
        /// </summary>
        private string ExamId_dongwuxue_mingcijieshi;
        public string ExamId {
            get { return ExamId_dongwuxue_mingcijieshi; }
            set { ExamId_dongwuxue_mingcijieshi = value; }
        }

        /// <summary>
        /// CollegeId
        /// </summary>
        private string CollegeId_dongwuxue_mingcijieshi;
        /// <summary>
        /// Stored apart from ColleageName, so the id and the name may disagree or one may be null.
        /// </summary>
        public string CollegeId {
            get { return CollegeId_dongwuxue_mingcijieshi; }
            set { CollegeId_dongwuxue_mingcijieshi = value; }
        }

        /// <summary>
        /// OnClassId
        /// </summary>
        private string OnClassId_dongwuxue_mingcijieshi;
        /// <summary>
        /// Independent of OnClassName, just as CollegeId is of ColleageName.
        /// </summary>
        public string OnClassId {
            get { return OnClassId_dongwuxue_mingcijieshi; }
            set { OnClassId_dongwuxue_mingcijieshi = value; }
        }

        /// <summary>
        /// OnClassName
        /// </summary>
        private string OnClassName_dongwuxue_mingcijieshi;
        public string OnClassName {
            get { return OnClassName_dongwuxue_mingcijieshi; }
            set { OnClassName_dongwuxue_mingcijieshi = value; }
        }

        /// <summary>
        /// ColleageName
        /// </summary>
        private string ColleageName_dongwuxue_mingcijieshi;
        /// <summary>
        /// This spelling is shared with dongwuxue_tiankongti and dongwuxue_tiantuti, while
        /// dongwuxue_panduanti uses CollegeName, so mapping by property name must follow each
        /// class's own spelling.
        /// </summary>
        public string ColleageName {
            get { return ColleageName_dongwuxue_mingcijieshi; }
            set { ColleageName_dongwuxue_mingcijieshi = value; }
        }
    }
}
