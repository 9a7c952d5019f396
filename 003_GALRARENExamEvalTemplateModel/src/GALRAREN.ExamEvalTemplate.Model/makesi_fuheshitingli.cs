/*
 * Holds the data for one answer record in read-write properties, each wrapping its own private
 * field, with no validation, conversion or side effects. Whatever is assigned is returned
 * unchanged, and no property updates another, so fields can be set in any order. Members left
 * unset are null, except serial, which is 0. It has the same properties and types as
 * makesi_danxiangxuanzeti and makesi_duanduihua.
 */
namespace GALRAREN.ExamEvalTemplate.Model
{
	
	
	    	  
	//答案记录--复合式听力
	public class makesi_fuheshitingli 
    {
	        		
		private int _serial;
        public int serial
        {
            get{ return _serial; }
            set{ _serial = value; }
        }        
		/// <summary>			
        /// 答案记录表Id
        /// </summary>
		private string _answerRecordId;
        public string answerRecordId
        {
            get{ return _answerRecordId; }
            set{ _answerRecordId = value; }
        }        
		/// <summary>			
        /// 学生Id
        /// </summary>
		private string _examineeId;
        public string examineeId
        {
            get{ return _examineeId; }
            set{ _examineeId = value; }
        }        
		/// <summary>			
        /// 题目正确答案（排好序的ABCD）
        /// </summary>
		private string _rightAnswer;
        /// <summary>
        /// The value is kept as written. Ordering the letters, for example turning "CB" into "BC",
        /// is left to the caller.
        /// </summary>
        public string rightAnswer
        {
            get{ return _rightAnswer; }
            set{ _rightAnswer = value; }
        }        
		/// <summary>			
        /// 学生答案
        /// </summary>
		private string _examineeAnswer;
        public string examineeAnswer
        {
            get{ return _examineeAnswer; }
            set{ _examineeAnswer = value; }
        }        
		/// <summary>			
        /// 题目总分值
        /// </summary>
		private decimal? _finalScore;
        /// <summary>
        /// Null here means no total is stored, which differs from 0.
        /// </summary>
        public decimal? finalScore
        {
            get{ return _finalScore; }
            set{ _finalScore = value; }
        }        
		/// <summary>			
        /// 学生是否选择。1是选择，0是未选择
        /// </summary>
		private int? _examineeIsJudgment;
        /// <summary>
        /// Nothing restricts this to 1 and 0. Null and other integers are stored as given.
        /// </summary>
        public int? examineeIsJudgment
        {
            get{ return _examineeIsJudgment; }
            set{ _examineeIsJudgment = value; }
        }        
		/// <summary>			
        /// 题目Id
        /// </summary>
		private string _questionId;
        public string questionId
        {
            get{ return _questionId; }
            set{ _questionId = value; }
        }        
		/// <summary>			
        /// 题号(题目顺序编号)
        /// </summary>
		private string _questionNoOrder;
        /// <summary>
        /// Stored as a string, so ordering compares text: "10" sorts before "2" unless converted to
        /// numbers.
        /// </summary>
        public string questionNoOrder
        {
            get{ return _questionNoOrder; }
            set{ _questionNoOrder = value; }
        }        
		/// <summary>			
        /// 选项顺序编号
        /// </summary>
		private string _optionNoOrder;
        public string optionNoOrder
        {
            get{ return _optionNoOrder; }
            set{ _optionNoOrder = value; }
        }        
		/// <summary>			
        /// 评阅老师Id
        /// </summary>
		private string _userId;
        public string userId
        {
            get{ return _userId; }
            set{ _userId = value; }
        }        
		/// <summary>			
        /// 评阅时间
        /// </summary>
		private System.DateTime? _timeStamp;
        /// <summary>
        /// The nullable DateTime is stored exactly as passed, with its Kind unchanged and no
        /// default time filled in.
        /// </summary>
        public System.DateTime? timeStamp
        {
            get{ return _timeStamp; }
            set{ _timeStamp = value; }
        }        
		/// <summary>			
        /// 复核老师Id
        /// </summary>
		private string _reUserId;
        public string reUserId
        {
            get{ return _reUserId; }
            set{ _reUserId = value; }
        }        
		/// <summary>			
        /// 是否复核。0是未复核，1是复核
        /// </summary>
		private int? _isReJudge;
        /// <summary>
        /// Any int or null is accepted. A new object holds null, which is neither of the two
        /// documented values.
        /// </summary>
        public int? isReJudge
        {
            get{ return _isReJudge; }
            set{ _isReJudge = value; }
        }        
		/// <summary>			
        /// 复核得分
        /// </summary>
		private decimal? _reJudgeScore;
        public decimal? reJudgeScore
        {
            get{ return _reJudgeScore; }
            set{ _reJudgeScore = value; }
        }        
		/// <summary>			
        /// 修改前得分
        /// </summary>
		private decimal? _preScore;
        /// <summary>
        /// Setting finalScore never fills preScore. The earlier score survives only if it is copied
        /// here first.
        /// </summary>
        public decimal? preScore
        {
            get{ return _preScore; }
            set{ _preScore = value; }
        }        
		/// <summary>			
        /// 是否删除record记录
        /// </summary>
		private int? _IsDeleteAnswerRecord;
        public int? IsDeleteAnswerRecord
        {
            get{ return _IsDeleteAnswerRecord; }
            set{ _IsDeleteAnswerRecord = value; }
        }        
		/// <summary>			
        /// 该考试Id
        /// </summary>
		private string _ExamId;
        public string ExamId
        {
            get{ return _ExamId; }
            set{ _ExamId = value; }
        }        
		/// <summary>			
        /// 专业Id
        /// </summary>
		private string _CollegeId;
        /// <summary>
        /// Stored as plain text with no format check. CollegeId and OnClassId stay null until
        /// assigned.
        /// </summary>
        public string CollegeId
        {
            get{ return _CollegeId; }
            set{ _CollegeId = value; }
        }        
		/// <summary>			
        /// 班级Id
        /// </summary>
		private string _OnClassId;
        public string OnClassId
        {
            get{ return _OnClassId; }
            set{ _OnClassId = value; }
        }        
		   
	}
}
