/*
 * Holds twenty-two independent values, each behind a property that only gets or sets one private
 * field, with no checks or conversions. The properties share no logic, so their order of
 * assignment does not matter and an object with most members unset is still usable. A new
 * instance, built by the implicit parameterless constructor, starts with serial at 0 and all other
 * members null.
 */
using System;

namespace GALRAREN.ExamEvalTemplate.Model {
    /// <summary>
    /// A reference type: copying a variable copies the reference, so edits through either copy
    /// reach the same object.
    /// </summary>
    public class dongwuxue_tiankongti {
        /// <summary>
        /// serial
        /// </summary>
        private int serial_dongwuxue_tiankongti;
        /// <summary>
        /// As an int it defaults to 0, so 0 also stands for never assigned; negative values are
        /// kept as given.
        /// </summary>
        public int serial {
            get { return serial_dongwuxue_tiankongti; }
            set { serial_dongwuxue_tiankongti = value; }
        }

        /// <summary>
        /// answerRecordId
        /// </summary>
        private string answerRecordId_dongwuxue_tiankongti;
        /// <summary>
        /// Accepted without any format check; null, "" and whitespace stay distinct.
        /// </summary>
        public string answerRecordId {
            get { return answerRecordId_dongwuxue_tiankongti; }
            set { answerRecordId_dongwuxue_tiankongti = value; }
        }

        /// <summary>
        /// examineeId
        /// </summary>
        private string examineeId_dongwuxue_tiankongti;
        public string examineeId {
            get { return examineeId_dongwuxue_tiankongti; }
            set { examineeId_dongwuxue_tiankongti = value; }
        }

        /// <summary>
        /// rightAnswer
        /// </summary>
        private string rightAnswer_dongwuxue_tiankongti;
        /// <summary>
        /// Stored apart from examineeAnswer; this class never compares the two.
        /// </summary>
        public string rightAnswer {
            get { return rightAnswer_dongwuxue_tiankongti; }
            set { rightAnswer_dongwuxue_tiankongti = value; }
        }

        /// <summary>
        /// examineeAnswer
        /// </summary>
        private string examineeAnswer_dongwuxue_tiankongti;
        /// <summary>
        /// Text is kept exactly, including case and surrounding spaces.
        /// </summary>
        public string examineeAnswer {
            get { return examineeAnswer_dongwuxue_tiankongti; }
            set { examineeAnswer_dongwuxue_tiankongti = value; }
        }

        /// <summary>
        /// finalScore
        /// </summary>
        private decimal? finalScore_dongwuxue_tiankongti;
        /// <summary>
        /// Nullable decimal: null shows no value was assigned, while 0m is a real zero, and scale
        /// is kept, so 3.0m reads back as 3.0.
        /// </summary>
        public decimal? finalScore {
            get { return finalScore_dongwuxue_tiankongti; }
            set { finalScore_dongwuxue_tiankongti = value; }
        }

        /// <summary>
        /// examineeIsJudgment
        /// </summary>
        private int? examineeIsJudgment_dongwuxue_tiankongti;
        /// <summary>
        /// No restriction to 0 or 1; any int or null is stored.
        /// </summary>
        public int? examineeIsJudgment {
            get { return examineeIsJudgment_dongwuxue_tiankongti; }
            set { examineeIsJudgment_dongwuxue_tiankongti = value; }
        }

        /// <summary>
        /// questionId
        /// </summary>
        private string questionId_dongwuxue_tiankongti;
        public string questionId {
            get { return questionId_dongwuxue_tiankongti; }
            set { questionId_dongwuxue_tiankongti = value; }
        }

        /// <summary>
        /// questionNoOrder
        /// </summary>
        private string questionNoOrder_dongwuxue_tiankongti;
        /// <summary>
        /// String ordering applies, so "11" sorts before "3" under ordinal comparison; parse it
        /// when numeric order matters.
        /// </summary>
        public string questionNoOrder {
            get { return questionNoOrder_dongwuxue_tiankongti; }
            set { questionNoOrder_dongwuxue_tiankongti = value; }
        }

        /// <summary>
        /// optionNoOrder
        /// </summary>
        private string optionNoOrder_dongwuxue_tiankongti;
        /// <summary>
        /// Text as well, with no consistency check against questionNoOrder.
        /// </summary>
        public string optionNoOrder {
            get { return optionNoOrder_dongwuxue_tiankongti; }
            set { optionNoOrder_dongwuxue_tiankongti = value; }
        }

        /// <summary>
        /// userId
        /// </summary>
        private string userId_dongwuxue_tiankongti;
        public string userId {
            get { return userId_dongwuxue_tiankongti; }
            set { userId_dongwuxue_tiankongti = value; }
        }

        /// <summary>
        /// timeStamp
        /// </summary>
        private DateTime? timeStamp_dongwuxue_tiankongti;
        /// <summary>
        /// Stored as given, Kind included, with no conversion between local and UTC time.
        /// </summary>
        public DateTime? timeStamp {
            get { return timeStamp_dongwuxue_tiankongti; }
            set { timeStamp_dongwuxue_tiankongti = value; }
        }

        /// <summary>
        /// reUserId
        /// </summary>
        private string reUserId_dongwuxue_tiankongti;
        /// <summary>
        /// Not tied to userId; each is assigned and read on its own.
        /// </summary>
        public string reUserId {
            get { return reUserId_dongwuxue_tiankongti; }
            set { reUserId_dongwuxue_tiankongti = value; }
        }

        /// <summary>
        /// isReJudge
        /// </summary>
        private int? isReJudge_dongwuxue_tiankongti;
        /// <summary>
        /// Assigning this flag sets nothing else, so reJudgeScore stays null unless set too.
        /// </summary>
        public int? isReJudge {
            get { return isReJudge_dongwuxue_tiankongti; }
            set { isReJudge_dongwuxue_tiankongti = value; }
        }

        /// <summary>
        /// reJudgeScore
        /// </summary>
        private decimal? reJudgeScore_dongwuxue_tiankongti;
        /// <summary>
        /// Independent of finalScore and preScore, none derived from another.
        /// </summary>
        public decimal? reJudgeScore {
            get { return reJudgeScore_dongwuxue_tiankongti; }
            set { reJudgeScore_dongwuxue_tiankongti = value; }
        }

        /// <summary>
        /// preScore
        /// </summary>
        private decimal? preScore_dongwuxue_tiankongti;
        public decimal? preScore {
            get { return preScore_dongwuxue_tiankongti; }
            set { preScore_dongwuxue_tiankongti = value; }
        }

        /// <summary>
        /// IsDeleteAnswerRecord
        /// </summary>
        private int? IsDeleteAnswerRecord_dongwuxue_tiankongti;
        /// <summary>
        /// Any nullable int; no other member reacts when it changes.
        /// </summary>
        public int? IsDeleteAnswerRecord {
            get { return IsDeleteAnswerRecord_dongwuxue_tiankongti; }
            set { IsDeleteAnswerRecord_dongwuxue_tiankongti = value; }
        }

        /// <summary>
        /// ExamId
        /// </summary>
        private string ExamId_dongwuxue_tiankongti;
        public string ExamId {
            get { return ExamId_dongwuxue_tiankongti; }
            set { ExamId_dongwuxue_tiankongti = value; }
        }

        /// <summary>
        /// CollegeId
        /// </summary>
        private string CollegeId_dongwuxue_tiankongti;
        /// <summary>
        /// Not kept in step with ColleageName; the id and name may hold unrelated values.
        /// </summary>
        public string CollegeId {
            get { return CollegeId_dongwuxue_tiankongti; }
            set { CollegeId_dongwuxue_tiankongti = value; }
        }

        /// <summary>
        /// OnClassId
        /// </summary>
        private string OnClassId_dongwuxue_tiankongti;
        public string OnClassId {
            get { return OnClassId_dongwuxue_tiankongti; }
            set { OnClassId_dongwuxue_tiankongti = value; }
        }

        /// <summary>
        /// OnClassName
        /// </summary>
        private string OnClassName_dongwuxue_tiankongti;
        /// <summary>
        /// Stored independently of OnClassId, with no length limit.
        /// </summary>
        public string OnClassName {
            get { return OnClassName_dongwuxue_tiankongti; }
            set { OnClassName_dongwuxue_tiankongti = value; }
        }

        /// <summary>
        /// ColleageName
        /// </summary>
        private string ColleageName_dongwuxue_tiankongti;
        /// <summary>
        /// Same spelling as in dongwuxue_mingcijieshi and dongwuxue_tiantuti, while
        /// dongwuxue_panduanti uses CollegeName, so name-based mapping must follow each class.
        /// </summary>
        public string ColleageName {
            get { return ColleageName_dongwuxue_tiankongti; }
            set { ColleageName_dongwuxue_tiankongti = value; }
        }
    }
}
