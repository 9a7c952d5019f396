/*
 * Holds one answer record as a plain data object, member for member the same as
 * jindaishi_duoxuanti: the examinee, the expected and given answers, the scores, the judging and
 * re-judging state, the question position and the exam Id. Properties only get and set their
 * private fields, so there is no validation, no derived value and no required order of calls. A
 * fresh object has serial 0 and every other member null.
 */
using System;

namespace GALRAREN.ExamEvalTemplate.Model
{
    /// <summary>
    /// 近代史判断题答题记录表
    /// </summary>
    public class jindaishi_puanduanti
    {
        /// <summary>
        /// This is an int, not an int?, so 0 is both the default and a possible assigned number.
        /// </summary>
        private int _serial;
		/// <summary>
		/// 自动编号
		/// </summary>
		public int serial
        {
            get { return _serial; }
            set { _serial = value; }
        }

        private string _answerrecordid;
		/// <summary>
		/// 答题记录Id
		/// </summary>
		public string answerRecordId
        {
            get { return _answerrecordid; }
            set { _answerrecordid = value; }
        }
        private string _examineeid;
		/// <summary>
		/// 学生Id
		/// </summary>
		public string examineeId
        {
            get { return _examineeid; }
            set { _examineeid = value; }
        }
        private string _rightanswer;
		/// <summary>
		/// 正确答案
		/// </summary>
		public string rightAnswer
        {
            get { return _rightanswer; }
            set { _rightanswer = value; }
        }
        /// <summary>
        /// The given answer is kept apart from rightAnswer as another string, and this class does
        /// not match the two.
        /// </summary>
        private string _examineeanswer;
		/// <summary>
		/// 考生答案
		/// </summary>
		public string examineeAnswer
        {
            get { return _examineeanswer; }
            set { _examineeanswer = value; }
        }
        private decimal? _finalscore;
		/// <summary>
		/// 最终得分
		/// </summary>
		public decimal? finalScore
        {
            get { return _finalscore; }
            set { _finalscore = value; }
        }
        /// <summary>
        /// Values outside the listed codes are stored as they are, and null differs from 0.
        /// </summary>
        private int? _examineeisjudgment;
		/// <summary>
		/// 是否已经判（公平/客观题 0未判 1已判 2部分判错 3部分对错
		/// </summary>
		public int? examineeIsJudgment
        {
            get { return _examineeisjudgment; }
            set { _examineeisjudgment = value; }
        }
        private string _questionid;
		/// <summary>
		/// 试题Id
		/// </summary>
		public string questionId
        {
            get { return _questionid; }
            set { _questionid = value; }
        }
        /// <summary>
        /// Both position fields are strings, so a numeric order such as 2 before 10 is lost if
        /// records are sorted by them as text.
        /// </summary>
        private string _questionnoorder;
		/// <summary>
		/// 试题在试卷中的位置
		/// </summary>
		public string questionNoOrder
        {
            get { return _questionnoorder; }
            set { _questionnoorder = value; }
        }
        private string _optionnoorder;
		/// <summary>
		/// 选项位置 A/B/C/D
		/// </summary>
		public string optionNoOrder
        {
            get { return _optionnoorder; }
            set { _optionnoorder = value; }
        }
        private string _userid;
		/// <summary>
		/// 判断人的UserId
		/// </summary>
		public string userId
        {
            get { return _userid; }
            set { _userid = value; }
        }
        private DateTime? _timestamp;
		/// <summary>
		/// 时间戳
		/// </summary>
		public DateTime? timeStamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        /// <summary>
        /// Setting reUserId does not touch userId, so the Ids of both the first and the re-judging
        /// user can be held at once.
        /// </summary>
        private string _reuserid;
		/// <summary>
		/// 重判人的UserId
		/// </summary>
		public string reUserId
        {
            get { return _reuserid; }
            set { _reuserid = value; }
        }
        private int? _isrejudge;
		/// <summary>
		/// 考生是否需要重判 0未重审 1需要重审
		/// </summary>
		public int? isReJudge
        {
            get { return _isrejudge; }
            set { _isrejudge = value; }
        }
        private decimal? _rejudgescore;
		/// <summary>
		/// 重审分数
		/// </summary>
		public decimal? reJudgeScore
        {
            get { return _rejudgescore; }
            set { _rejudgescore = value; }
        }
        /// <summary>
        /// preScore, finalScore and reJudgeScore are independent decimal? values, and none is
        /// computed from another here.
        /// </summary>
        private decimal? _prescore;
		/// <summary>
		/// 预分
		/// </summary>
		public decimal? preScore
        {
            get { return _prescore; }
            set { _prescore = value; }
        }
        private int? _isdeleteanswerrecord;
		/// <summary>
		/// 是否可删除答题记录0不可删除1可删除
		/// </summary>
		public int? IsDeleteAnswerRecord
        {
            get { return _isdeleteanswerrecord; }
            set { _isdeleteanswerrecord = value; }
        }
        private string _examid;
		/// <summary>
		/// 考试Id
		/// </summary>
		public string ExamId
        {
            get { return _examid; }
            set { _examid = value; }
        }

    }
}
