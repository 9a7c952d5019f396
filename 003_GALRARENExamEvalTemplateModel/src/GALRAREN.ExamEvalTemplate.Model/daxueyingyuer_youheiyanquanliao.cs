/*
 * Stores the fields of a single record as twenty get/set properties over private fields. Nothing
 * validates, converts or ties the values together, so the class is a passive container whose
 * contents depend entirely on whoever assigns them. Its members match, name for name and type for
 * type, those of the other classes in this namespace shown here.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace GALRAREN.ExamEvalTemplate.Model
{
    public class daxueyingyuer_youheiyanquanliao
    {
        /// <summary>
        /// Fields change only through the matching property below and otherwise keep their
        /// defaults, so a newly created object holds 0 in _serial and null everywhere else.
        /// </summary>
        private int _serial;
        private string _answerRecordId;
        private string _examineeId;
        private string _rightAnswer;
        private string _examineeAnswer;
        private decimal? _finalScore;
        private int? _examineeIsJudgment;
        private string _questionId;
        private string _questionNoOrder;
        private string _optionNoOrder;
        private string _userId;
        /// <summary>
        /// _timeStamp is nullable, so an unassigned record reads null rather than
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _timeStamp;
        private string _reUserId;
        private int? _isReJudge;
        private decimal? _reJudgeScore;
        private decimal? _preScore;
        private int? _IsDeleteAnswerRecord;
        private string _ExamId;
        private string _CollegeId;
        private string _OnClassId;

        public int serial { get { return _serial; } set { _serial = value; } }
        public string answerRecordId { get { return _answerRecordId; } set { _answerRecordId = value; } }
        public string examineeId { get { return _examineeId; } set { _examineeId = value; } }
        public string rightAnswer { get { return _rightAnswer; } set { _rightAnswer = value; } }
        public string examineeAnswer { get { return _examineeAnswer; } set { _examineeAnswer = value; } }
        public decimal? finalScore { get { return _finalScore; } set { _finalScore = value; } }
        public int? examineeIsJudgment { get { return _examineeIsJudgment; } set { _examineeIsJudgment = value; } }
        public string questionId { get { return _questionId; } set { _questionId = value; } }
        public string questionNoOrder { get { return _questionNoOrder; } set { _questionNoOrder = value; } }
        public string optionNoOrder { get { return _optionNoOrder; } set { _optionNoOrder = value; } }
        public string userId { get { return _userId; } set { _userId = value; } }
        public DateTime? timeStamp { get { return _timeStamp; } set { _timeStamp = value; } }
        public string reUserId { get { return _reUserId; } set { _reUserId = value; } }
        /// <summary>
        /// isReJudge, reJudgeScore and preScore are stored independently of finalScore. For
        /// example, setting reJudgeScore to 5 and preScore to 3 leaves finalScore null unless
        /// finalScore itself is assigned.
        /// </summary>
        public int? isReJudge { get { return _isReJudge; } set { _isReJudge = value; } }
        public decimal? reJudgeScore { get { return _reJudgeScore; } set { _reJudgeScore = value; } }
        public decimal? preScore { get { return _preScore; } set { _preScore = value; } }
        /// <summary>
        /// IsDeleteAnswerRecord is an int? with no range check, so any integer or null is accepted.
        /// </summary>
        public int? IsDeleteAnswerRecord { get { return _IsDeleteAnswerRecord; } set { _IsDeleteAnswerRecord = value; } }
        public string ExamId { get { return _ExamId; } set { _ExamId = value; } }
        public string CollegeId { get { return _CollegeId; } set { _CollegeId = value; } }
        public string OnClassId { get { return _OnClassId; } set { _OnClassId = value; } }
    }
}
