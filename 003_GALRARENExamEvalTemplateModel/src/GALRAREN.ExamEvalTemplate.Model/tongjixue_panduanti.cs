/*
 * Represents one answer record with twenty-two public properties, with the same names and types as
 * in makesi_zuowenti, each a get and set over a private field with nothing in between. Values are
 * neither checked nor derived: finalScore, preScore and reJudgeScore are stored separately, and
 * the flag fields hold whatever integer is given. The System import is needed for the DateTime in
 * timeStamp.
 */
using System;

namespace GALRAREN.ExamEvalTemplate.Model
{
	/// <summary>
	/// A new instance has serial 0 and every other property null until assigned.
	/// </summary>
	public class tongjixue_panduanti
	{
        /// <summary>
        /// serial is a plain int, so its default 0 cannot signal an unset value the way null does
        /// for the other properties.
        /// </summary>
        private int _serial;
        public int serial
        {
            get { return _serial; }
            set { _serial = value; }
        }

        private string _answerRecordId;
        public string answerRecordId
        {
            get { return _answerRecordId; }
            set { _answerRecordId = value; }
        }

        private string _examineeId;
        public string examineeId
        {
            get { return _examineeId; }
            set { _examineeId = value; }
        }

        private string _rightAnswer;
        public string rightAnswer
        {
            get { return _rightAnswer; }
            set { _rightAnswer = value; }
        }

        private string _examineeAnswer;
        public string examineeAnswer
        {
            get { return _examineeAnswer; }
            set { _examineeAnswer = value; }
        }

        /// <summary>
        /// Stored as decimal?, so a score like 2.5 is exact; null is the only marker for no score.
        /// </summary>
        private decimal? _finalScore;
        public decimal? finalScore
        {
            get { return _finalScore; }
            set { _finalScore = value; }
        }

        /// <summary>
        /// Accepts any int or null; nothing limits it to 0 and 1.
        /// </summary>
        private int? _examineeIsJudgment;
        public int? examineeIsJudgment
        {
            get { return _examineeIsJudgment; }
            set { _examineeIsJudgment = value; }
        }

        private string _questionId;
        public string questionId
        {
            get { return _questionId; }
            set { _questionId = value; }
        }

        /// <summary>
        /// String ordering of this value places "10" ahead of "2".
        /// </summary>
        private string _questionNoOrder;
        public string questionNoOrder
        {
            get { return _questionNoOrder; }
            set { _questionNoOrder = value; }
        }

        private string _optionNoOrder;
        public string optionNoOrder
        {
            get { return _optionNoOrder; }
            set { _optionNoOrder = value; }
        }

        private string _userId;
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        /// <summary>
        /// The assigned DateTime keeps its Kind; nothing converts between local time and UTC.
        /// </summary>
        private DateTime? _timeStamp;
        public DateTime? timeStamp
        {
            get { return _timeStamp; }
            set { _timeStamp = value; }
        }

        private string _reUserId;
        public string reUserId
        {
            get { return _reUserId; }
            set { _reUserId = value; }
        }

        private int? _isReJudge;
        public int? isReJudge
        {
            get { return _isReJudge; }
            set { _isReJudge = value; }
        }

        private decimal? _reJudgeScore;
        public decimal? reJudgeScore
        {
            get { return _reJudgeScore; }
            set { _reJudgeScore = value; }
        }

        private decimal? _preScore;
        public decimal? preScore
        {
            get { return _preScore; }
            set { _preScore = value; }
        }

        /// <summary>
        /// IsDeleteAnswerRecord is another int? flag whose null, 0 and other values are all kept
        /// distinct.
        /// </summary>
        private int? _isDeleteAnswerRecord;
        public int? IsDeleteAnswerRecord
        {
            get { return _isDeleteAnswerRecord; }
            set { _isDeleteAnswerRecord = value; }
        }

        private string _examId;
        public string ExamId
        {
            get { return _examId; }
            set { _examId = value; }
        }

        /// <summary>
        /// CollegeId, OnClassId, OnClassName and ColleageName exist here and in makesi_zuowenti
        /// only, among these five classes; ColleageName must be written with that exact spelling.
        /// </summary>
        private string _collegeId;
        public string CollegeId
        {
            get { return _collegeId; }
            set { _collegeId = value; }
        }

        private string _onClassId;
        public string OnClassId
        {
            get { return _onClassId; }
            set { _onClassId = value; }
        }

        private string _onClassName;
        public string OnClassName
        {
            get { return _onClassName; }
            set { _onClassName = value; }
        }

        private string _colleageName;
        public string ColleageName
        {
            get { return _colleageName; }
            set { _colleageName = value; }
        }
	}
}
