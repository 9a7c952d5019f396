/*
 * Holds one answer record as a plain mutable object whose properties each wrap a private field,
 * with no validation or derived values. Its property names and types match the other three
 * gailvlunyushulitongji_ classes one for one. No shared base type or interface connects them, so
 * they must be edited in step by hand.
 */
using System;

namespace GALRAREN.ExamEvalTemplate.Model
{
    public class gailvlunyushulitongji_cihuibianxing
    {

        #region 属性
        /// <summary>
        /// A new instance reads serial as 0, because int cannot be null. The value is not checked
        /// for sign or uniqueness.
        /// </summary>
        private int _serial;
        public int serial
        {
            get { return this._serial; }
            set { this._serial = value; }
        }

        private string _answerRecordId;
        public string answerRecordId
        {
            get { return this._answerRecordId; }
            set { this._answerRecordId = value; }
        }

        private string _examineeId;
        public string examineeId
        {
            get { return this._examineeId; }
            set { this._examineeId = value; }
        }

        private string _rightAnswer;
        public string rightAnswer
        {
            get { return this._rightAnswer; }
            set { this._rightAnswer = value; }
        }

        private string _examineeAnswer;
        public string examineeAnswer
        {
            get { return this._examineeAnswer; }
            set { this._examineeAnswer = value; }
        }

        /// <summary>
        /// finalScore, reJudgeScore and preScore are stored separately. Writing one leaves the
        /// other two unchanged, and they can disagree.
        /// </summary>
        private Nullable<decimal> _finalScore;
        public Nullable<decimal> finalScore
        {
            get { return this._finalScore; }
            set { this._finalScore = value; }
        }

        /// <summary>
        /// Held as int? with no range check, so 0, 1, -5 and null are all stored unchanged.
        /// </summary>
        private Nullable<int> _examineeIsJudgment;
        public Nullable<int> examineeIsJudgment
        {
            get { return this._examineeIsJudgment; }
            set { this._examineeIsJudgment = value; }
        }

        private string _questionId;
        public string questionId
        {
            get { return this._questionId; }
            set { this._questionId = value; }
        }

        /// <summary>
        /// questionNoOrder and optionNoOrder are held as text. Compared as strings, "9" sorts after
        /// "10", so numeric ordering requires parsing.
        /// </summary>
        private string _questionNoOrder;
        public string questionNoOrder
        {
            get { return this._questionNoOrder; }
            set { this._questionNoOrder = value; }
        }

        private string _optionNoOrder;
        public string optionNoOrder
        {
            get { return this._optionNoOrder; }
            set { this._optionNoOrder = value; }
        }

        private string _userId;
        public string userId
        {
            get { return this._userId; }
            set { this._userId = value; }
        }

        /// <summary>
        /// The DateTime is stored as given, including its Kind, with no time-zone adjustment.
        /// </summary>
        private Nullable<DateTime> _timeStamp;
        public Nullable<DateTime> timeStamp
        {
            get { return this._timeStamp; }
            set { this._timeStamp = value; }
        }

        private string _reUserId;
        public string reUserId
        {
            get { return this._reUserId; }
            set { this._reUserId = value; }
        }

        /// <summary>
        /// isReJudge is independent of reUserId and reJudgeScore. Setting it does not require or
        /// change either of them.
        /// </summary>
        private Nullable<int> _isReJudge;
        public Nullable<int> isReJudge
        {
            get { return this._isReJudge; }
            set { this._isReJudge = value; }
        }

        private Nullable<decimal> _reJudgeScore;
        public Nullable<decimal> reJudgeScore
        {
            get { return this._reJudgeScore; }
            set { this._reJudgeScore = value; }
        }

        private Nullable<decimal> _preScore;
        public Nullable<decimal> preScore
        {
            get { return this._preScore; }
            set { this._preScore = value; }
        }
        /// <summary>
        /// This flag is an int? here but a short? in ExamVirtualExaminees. Moving a value from here
        /// to there needs an explicit cast, and anything beyond the short range does not fit.
        /// </summary>
        private Nullable<int> _IsDeleteAnswerRecord;
        public Nullable<int> IsDeleteAnswerRecord
        {
            get { return this._IsDeleteAnswerRecord; }
            set { this._IsDeleteAnswerRecord = value; }
        }

        /// <summary>
        /// From here on the names are PascalCase and ColleageName keeps its spelling. Lookups by
        /// member name have to match these exactly.
        /// </summary>
        private string _ExamId;
        public string ExamId
        {
            get { return this._ExamId; }
            set { this._ExamId = value; }
        }

        private string _CollegeId;
        public string CollegeId
        {
            get { return this._CollegeId; }
            set { this._CollegeId = value; }
        }

        private string _OnClassId;
        public string OnClassId
        {
            get { return this._OnClassId; }
            set { this._OnClassId = value; }
        }

        private string _OnClassName;
        public string OnClassName
        {
            get { return this._OnClassName; }
            set { this._OnClassName = value; }
        }

        private string _ColleageName;
        public string ColleageName
        {
            get { return this._ColleageName; }
            set { this._ColleageName = value; }
        }
        #endregion
    }
}
