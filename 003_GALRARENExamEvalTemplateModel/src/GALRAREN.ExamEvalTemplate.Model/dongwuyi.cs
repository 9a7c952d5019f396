/*
 * Defines four mutable data holders, dongwuyi_danxuanti, dongwuyi_duoxuanti, dongwuyi_jiandati and
 * dongwuyi_panduanti, each carrying the same twenty-two values: identifiers, the right and given
 * answers, two ordering strings, three scores, judgment, re-judge and deletion flags, user ids, a
 * time stamp, and exam, college and class ids and names. Every public property reads and writes
 * its own private field directly, so values go in and out unchanged and no member depends on
 * another. The classes share no base type or interface, hold no static state and need no order of
 * calls; a caller may set any subset of properties in any order. Because the four types are
 * unrelated to the compiler, code that handles them alike must be written per type or go through
 * reflection.
 */
using System;

namespace GALRAREN.ExamEvalTemplate.Model
{
    /// <summary>
    /// Has only the implicit parameterless constructor, so a new instance starts with serial at 0
    /// and every other field null until assigned. Equals and GetHashCode are not overridden, so two
    /// instances holding identical values still compare unequal and count as separate keys in a
    /// dictionary or set.
    /// </summary>
    public class dongwuyi_danxuanti
    {
        #region Model
        /// <summary>
        /// serial is a plain int, unlike the nullable members, so it cannot be left empty: an unset
        /// instance and one deliberately given 0 both read back 0.
        /// </summary>
        private int _serial;
        private string _answerrecordid;
        private string _examineeid;
        /// <summary>
        /// The right and given answers are independent strings; nothing here compares them or
        /// recomputes any score when either changes.
        /// </summary>
        private string _rightanswer;
        private string _examineeanswer;
        /// <summary>
        /// The three decimal? scores are separate fields: setting reJudgeScore leaves finalScore
        /// and preScore untouched, and null stays distinct from 0m, so a consumer must choose how
        /// to treat null, for example GetValueOrDefault() turns it into 0.
        /// </summary>
        private decimal? _finalscore;
        /// <summary>
        /// The int? flags accept any integer or null; no range such as 0 or 1 is enforced, and
        /// reading .Value while the flag is null throws InvalidOperationException, so HasValue
        /// should be checked first.
        /// </summary>
        private int? _examineeisjudgment;
        private string _questionid;
        private string _questionnoorder;
        private string _optionnoorder;
        private string _userid;
        /// <summary>
        /// The DateTime? is stored exactly as assigned, Kind included; a local and a UTC value with
        /// the same clock reading stay distinct and nothing here converts between them.
        /// </summary>
        private DateTime? _timestamp;
        private string _reuserid;
        private int? _isrejudge;
        private decimal? _rejudgescore;
        private decimal? _prescore;
        private int? _isDeleteAnswerRecord;
        private string _examId;
        private string _collegeId;
        private string _onClassId;
        private string _onClassName;
        private string _colleageName;


        /// <summary>
        /// Each property is a pass-through: the setter assigns the field with no validation, null
        /// check or trimming, so empty or whitespace strings read back exactly as written.
        /// </summary>
        public int serial
        {
            set { _serial = value; }
            get { return _serial; }
        }
        public string answerRecordId
        {
            set { _answerrecordid = value; }
            get { return _answerrecordid; }
        }
        public string examineeId
        {
            set { _examineeid = value; }
            get { return _examineeid; }
        }
        public string rightAnswer
        {
            set { _rightanswer = value; }
            get { return _rightanswer; }
        }
        public string examineeAnswer
        {
            set { _examineeanswer = value; }
            get { return _examineeanswer; }
        }
        public decimal? finalScore
        {
            set { _finalscore = value; }
            get { return _finalscore; }
        }
        public int? examineeIsJudgment
        {
            set { _examineeisjudgment = value; }
            get { return _examineeisjudgment; }
        }
        public string questionId
        {
            set { _questionid = value; }
            get { return _questionid; }
        }
        public string questionNoOrder
        {
            set { _questionnoorder = value; }
            get { return _questionnoorder; }
        }
        public string optionNoOrder
        {
            set { _optionnoorder = value; }
            get { return _optionnoorder; }
        }
        public string userId
        {
            set { _userid = value; }
            get { return _userid; }
        }
        public DateTime? timeStamp
        {
            set { _timestamp = value; }
            get { return _timestamp; }
        }
        public string reUserId
        {
            set { _reuserid = value; }
            get { return _reuserid; }
        }
        public int? isReJudge
        {
            set { _isrejudge = value; }
            get { return _isrejudge; }
        }
        public decimal? reJudgeScore
        {
            set { _rejudgescore = value; }
            get { return _rejudgescore; }
        }
        public decimal? preScore
        {
            set { _prescore = value; }
            get { return _prescore; }
        }
        /// <summary>
        /// Public names mix casing, lower-first up to preScore and upper-first from here on, and
        /// differ again from the private field names, so renaming a property changes the name
        /// callers compile against while the field stays as it is.
        /// </summary>
        public int? IsDeleteAnswerRecord
        {
            set { _isDeleteAnswerRecord = value; }
            get { return _isDeleteAnswerRecord; }
        }
        public string ExamId
        {
            set { _examId = value; }
            get { return _examId; }
        }
        public string CollegeId
        {
            set { _collegeId = value; }
            get { return _collegeId; }
        }
        public string OnClassId
        {
            set { _onClassId = value; }
            get { return _onClassId; }
        }
        public string OnClassName
        {
            set { _onClassName = value; }
            get { return _onClassName; }
        }
        /// <summary>
        /// ColleageName and CollegeId sit in unrelated fields, as do OnClassName and OnClassId, so
        /// nothing keeps a name matched to its id.
        /// </summary>
        public string ColleageName
        {
            set { _colleageName = value; }
            get { return _colleageName; }
        }
        #endregion Model

    }





    /// <summary>
    /// Same twenty-two members as dongwuyi_danxuanti, with the same names, types and order, yet a
    /// separate type with no conversion between them: moving values across means copying each
    /// property, and a member added to one class is absent from the others until added there too.
    /// </summary>
    public class dongwuyi_duoxuanti
    {
        #region Model
        private int _serial;
        private string _answerrecordid;
        private string _examineeid;
        private string _rightanswer;
        private string _examineeanswer;
        private decimal? _finalscore;
        private int? _examineeisjudgment;
        private string _questionid;
        /// <summary>
        /// The two ordering values are strings, so sorting by them is lexical: under ordinal
        /// comparison "10" sorts before "9", and numeric order needs parsing first.
        /// </summary>
        private string _questionnoorder;
        private string _optionnoorder;
        private string _userid;
        private DateTime? _timestamp;
        private string _reuserid;
        private int? _isrejudge;
        private decimal? _rejudgescore;
        private decimal? _prescore;
        private int? _isDeleteAnswerRecord;
        private string _examId;
        private string _collegeId;
        private string _onClassId;
        private string _onClassName;
        private string _colleageName;


        public int serial
        {
            set { _serial = value; }
            get { return _serial; }
        }
        public string answerRecordId
        {
            set { _answerrecordid = value; }
            get { return _answerrecordid; }
        }
        public string examineeId
        {
            set { _examineeid = value; }
            get { return _examineeid; }
        }
        public string rightAnswer
        {
            set { _rightanswer = value; }
            get { return _rightanswer; }
        }
        /// <summary>
        /// Comparing this with rightAnswer through == is ordinal and case-sensitive, so "A" and "a"
        /// differ, and a null answer equals only another null.
        /// </summary>
        public string examineeAnswer
        {
            set { _examineeanswer = value; }
            get { return _examineeanswer; }
        }
        public decimal? finalScore
        {
            set { _finalscore = value; }
            get { return _finalscore; }
        }
        public int? examineeIsJudgment
        {
            set { _examineeisjudgment = value; }
            get { return _examineeisjudgment; }
        }
        public string questionId
        {
            set { _questionid = value; }
            get { return _questionid; }
        }
        public string questionNoOrder
        {
            set { _questionnoorder = value; }
            get { return _questionnoorder; }
        }
        public string optionNoOrder
        {
            set { _optionnoorder = value; }
            get { return _optionnoorder; }
        }
        public string userId
        {
            set { _userid = value; }
            get { return _userid; }
        }
        public DateTime? timeStamp
        {
            set { _timestamp = value; }
            get { return _timestamp; }
        }
        public string reUserId
        {
            set { _reuserid = value; }
            get { return _reuserid; }
        }
        public int? isReJudge
        {
            set { _isrejudge = value; }
            get { return _isrejudge; }
        }
        public decimal? reJudgeScore
        {
            set { _rejudgescore = value; }
            get { return _rejudgescore; }
        }
        public decimal? preScore
        {
            set { _prescore = value; }
            get { return _prescore; }
        }
        public int? IsDeleteAnswerRecord
        {
            set { _isDeleteAnswerRecord = value; }
            get { return _isDeleteAnswerRecord; }
        }
        public string ExamId
        {
            set { _examId = value; }
            get { return _examId; }
        }
        public string CollegeId
        {
            set { _collegeId = value; }
            get { return _collegeId; }
        }
        public string OnClassId
        {
            set { _onClassId = value; }
            get { return _onClassId; }
        }
        public string OnClassName
        {
            set { _onClassName = value; }
            get { return _onClassName; }
        }
        public string ColleageName
        {
            set { _colleageName = value; }
            get { return _colleageName; }
        }
        #endregion Model

    }



    /// <summary>
    /// Another copy of the same member set; a method typed to take dongwuyi_danxuanti or
    /// dongwuyi_duoxuanti will not accept an instance of this class.
    /// </summary>
    public class dongwuyi_jiandati
    {
        #region Model
        private int _serial;
        private string _answerrecordid;
        private string _examineeid;
        private string _rightanswer;
        private string _examineeanswer;
        private decimal? _finalscore;
        private int? _examineeisjudgment;
        private string _questionid;
        private string _questionnoorder;
        private string _optionnoorder;
        private string _userid;
        private DateTime? _timestamp;
        private string _reuserid;
        private int? _isrejudge;
        /// <summary>
        /// Arithmetic on these nullable scores is lifted: preScore + reJudgeScore gives null when
        /// either is null, so 5m plus an unset score yields null rather than 5m.
        /// </summary>
        private decimal? _rejudgescore;
        private decimal? _prescore;
        private int? _isDeleteAnswerRecord;
        private string _examId;
        private string _collegeId;
        private string _onClassId;
        private string _onClassName;
        private string _colleageName;


        public int serial
        {
            set { _serial = value; }
            get { return _serial; }
        }
        public string answerRecordId
        {
            set { _answerrecordid = value; }
            get { return _answerrecordid; }
        }
        public string examineeId
        {
            set { _examineeid = value; }
            get { return _examineeid; }
        }
        public string rightAnswer
        {
            set { _rightanswer = value; }
            get { return _rightanswer; }
        }
        public string examineeAnswer
        {
            set { _examineeanswer = value; }
            get { return _examineeanswer; }
        }
        public decimal? finalScore
        {
            set { _finalscore = value; }
            get { return _finalscore; }
        }
        public int? examineeIsJudgment
        {
            set { _examineeisjudgment = value; }
            get { return _examineeisjudgment; }
        }
        public string questionId
        {
            set { _questionid = value; }
            get { return _questionid; }
        }
        public string questionNoOrder
        {
            set { _questionnoorder = value; }
            get { return _questionnoorder; }
        }
        public string optionNoOrder
        {
            set { _optionnoorder = value; }
            get { return _optionnoorder; }
        }
        public string userId
        {
            set { _userid = value; }
            get { return _userid; }
        }
        /// <summary>
        /// Lifted comparisons on the nullable time stamp return false when either side is null, so
        /// sorting or filtering with &lt; or &gt; silently drops unset values unless they are
        /// handled first.
        /// </summary>
        public DateTime? timeStamp
        {
            set { _timestamp = value; }
            get { return _timestamp; }
        }
        public string reUserId
        {
            set { _reuserid = value; }
            get { return _reuserid; }
        }
        public int? isReJudge
        {
            set { _isrejudge = value; }
            get { return _isrejudge; }
        }
        public decimal? reJudgeScore
        {
            set { _rejudgescore = value; }
            get { return _rejudgescore; }
        }
        public decimal? preScore
        {
            set { _prescore = value; }
            get { return _prescore; }
        }
        public int? IsDeleteAnswerRecord
        {
            set { _isDeleteAnswerRecord = value; }
            get { return _isDeleteAnswerRecord; }
        }
        public string ExamId
        {
            set { _examId = value; }
            get { return _examId; }
        }
        public string CollegeId
        {
            set { _collegeId = value; }
            get { return _collegeId; }
        }
        public string OnClassId
        {
            set { _onClassId = value; }
            get { return _onClassId; }
        }
        public string OnClassName
        {
            set { _onClassName = value; }
            get { return _onClassName; }
        }
        public string ColleageName
        {
            set { _colleageName = value; }
            get { return _colleageName; }
        }
        #endregion Model

    }


    /// <summary>
    /// Mirrors the other three classes member for member. Being a class, assigning an instance to a
    /// second variable shares the one object, so a change made through either variable is seen
    /// through both.
    /// </summary>
    public class dongwuyi_panduanti
    {
        #region Model
        private int _serial;
        private string _answerrecordid;
        private string _examineeid;
        private string _rightanswer;
        private string _examineeanswer;
        private decimal? _finalscore;
        private int? _examineeisjudgment;
        private string _questionid;
        private string _questionnoorder;
        private string _optionnoorder;
        private string _userid;
        private DateTime? _timestamp;
        private string _reuserid;
        private int? _isrejudge;
        private decimal? _rejudgescore;
        private decimal? _prescore;
        /// <summary>
        /// Setting this flag only stores the value; the instance stays fully readable and writable,
        /// and any filtering of flagged records must be done by the caller.
        /// </summary>
        private int? _isDeleteAnswerRecord;
        private string _examId;
        private string _collegeId;
        private string _onClassId;
        private string _onClassName;
        private string _colleageName;


        public int serial
        {
            set { _serial = value; }
            get { return _serial; }
        }
        public string answerRecordId
        {
            set { _answerrecordid = value; }
            get { return _answerrecordid; }
        }
        public string examineeId
        {
            set { _examineeid = value; }
            get { return _examineeid; }
        }
        public string rightAnswer
        {
            set { _rightanswer = value; }
            get { return _rightanswer; }
        }
        public string examineeAnswer
        {
            set { _examineeanswer = value; }
            get { return _examineeanswer; }
        }
        public decimal? finalScore
        {
            set { _finalscore = value; }
            get { return _finalscore; }
        }
        public int? examineeIsJudgment
        {
            set { _examineeisjudgment = value; }
            get { return _examineeisjudgment; }
        }
        public string questionId
        {
            set { _questionid = value; }
            get { return _questionid; }
        }
        public string questionNoOrder
        {
            set { _questionnoorder = value; }
            get { return _questionnoorder; }
        }
        public string optionNoOrder
        {
            set { _optionnoorder = value; }
            get { return _optionnoorder; }
        }
        public string userId
        {
            set { _userid = value; }
            get { return _userid; }
        }
        public DateTime? timeStamp
        {
            set { _timestamp = value; }
            get { return _timestamp; }
        }
        public string reUserId
        {
            set { _reuserid = value; }
            get { return _reuserid; }
        }
        /// <summary>
        /// With null, isReJudge == 1 is false and isReJudge != 1 is true, so an unset flag falls
        /// into the "not 1" branch of such a test.
        /// </summary>
        public int? isReJudge
        {
            set { _isrejudge = value; }
            get { return _isrejudge; }
        }
        public decimal? reJudgeScore
        {
            set { _rejudgescore = value; }
            get { return _rejudgescore; }
        }
        public decimal? preScore
        {
            set { _prescore = value; }
            get { return _prescore; }
        }
        public int? IsDeleteAnswerRecord
        {
            set { _isDeleteAnswerRecord = value; }
            get { return _isDeleteAnswerRecord; }
        }
        public string ExamId
        {
            set { _examId = value; }
            get { return _examId; }
        }
        public string CollegeId
        {
            set { _collegeId = value; }
            get { return _collegeId; }
        }
        public string OnClassId
        {
            set { _onClassId = value; }
            get { return _onClassId; }
        }
        public string OnClassName
        {
            set { _onClassName = value; }
            get { return _onClassName; }
        }
        /// <summary>
        /// Last member of the last class. With no ToString override, printing an instance gives
        /// only the type's full name, GALRAREN.ExamEvalTemplate.Model.dongwuyi_panduanti, and none
        /// of these values.
        /// </summary>
        public string ColleageName
        {
            set { _colleageName = value; }
            get { return _colleageName; }
        }
        #endregion Model

    }
}
