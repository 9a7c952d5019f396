/*
 * Holds eighteen values of one record as a mutable object, with a public parameterless constructor
 * and a read-write property over each private field. No member computes, checks or relates values:
 * each getter returns its field and each setter stores the given value unchanged, so callers carry
 * every consistency rule, for example between the two answer strings or among the three score
 * fields. A new instance has serial 0 and every other property null, since serial is the only
 * non-nullable field.
 */
using System;

namespace GALRAREN.ExamEvalTemplate.Model
{
  public class tongjixue_tiantuti
  {
    /// <summary>
    /// This is a plain int, so it can never be null and reads 0 until set, which means a caller
    /// cannot tell an unset serial from a real 0.
    /// </summary>
    private int _serial;
    private string _answerRecordId;
    private string _examineeId;
    private string _rightAnswer;
    private string _examineeAnswer;
    /// <summary>
    /// A nullable decimal keeps base-ten fractions such as 2.5 exactly and lets null stand apart
    /// from a score of 0.
    /// </summary>
    private Decimal? _finalScore;
    /// <summary>
    /// This is stored as int? rather than bool, so null and any integer, such as 2 or -1, are
    /// accepted, and no range is enforced here.
    /// </summary>
    private int? _examineeIsJudgment;
    private string _questionId;
    private string _questionNoOrder;
    private string _optionNoOrder;
    private string _userId;
    private DateTime? _timeStamp;
    private string _reUserId;
    private int? _isReJudge;
    private Decimal? _reJudgeScore;
    private Decimal? _preScore;
    private int? _isDeleteAnswerRecord;
    private string _examId;

    public tongjixue_tiantuti()
    {
    }

    public int serial
    {
      get
      {
        return this._serial;
      }
      set
      {
        this._serial = value;
      }
    }

    public string answerRecordId
    {
      get
      {
        return this._answerRecordId;
      }
      set
      {
        this._answerRecordId = value;
      }
    }

    public string examineeId
    {
      get
      {
        return this._examineeId;
      }
      set
      {
        this._examineeId = value;
      }
    }

    public string rightAnswer
    {
      get
      {
        return this._rightAnswer;
      }
      set
      {
        this._rightAnswer = value;
      }
    }

    public string examineeAnswer
    {
      get
      {
        return this._examineeAnswer;
      }
      set
      {
        this._examineeAnswer = value;
      }
    }

    /// <summary>
    /// Setting this leaves preScore and reJudgeScore untouched, so a caller who changes one score
    /// must update the others itself.
    /// </summary>
    public Decimal? finalScore
    {
      get
      {
        return this._finalScore;
      }
      set
      {
        this._finalScore = value;
      }
    }

    public int? examineeIsJudgment
    {
      get
      {
        return this._examineeIsJudgment;
      }
      set
      {
        this._examineeIsJudgment = value;
      }
    }

    public string questionId
    {
      get
      {
        return this._questionId;
      }
      set
      {
        this._questionId = value;
      }
    }

    public string questionNoOrder
    {
      get
      {
        return this._questionNoOrder;
      }
      set
      {
        this._questionNoOrder = value;
      }
    }

    public string optionNoOrder
    {
      get
      {
        return this._optionNoOrder;
      }
      set
      {
        this._optionNoOrder = value;
      }
    }

    public string userId
    {
      get
      {
        return this._userId;
      }
      set
      {
        this._userId = value;
      }
    }

    public DateTime? timeStamp
    {
      get
      {
        return this._timeStamp;
      }
      set
      {
        this._timeStamp = value;
      }
    }

    public string reUserId
    {
      get
      {
        return this._reUserId;
      }
      set
      {
        this._reUserId = value;
      }
    }

    public int? isReJudge
    {
      get
      {
        return this._isReJudge;
      }
      set
      {
        this._isReJudge = value;
      }
    }

    public Decimal? reJudgeScore
    {
      get
      {
        return this._reJudgeScore;
      }
      set
      {
        this._reJudgeScore = value;
      }
    }

    public Decimal? preScore
    {
      get
      {
        return this._preScore;
      }
      set
      {
        this._preScore = value;
      }
    }

    /// <summary>
    /// This property and ExamId start with a capital letter, unlike the others, so code that refers
    /// to properties by name must match that exact case.
    /// </summary>
    public int? IsDeleteAnswerRecord
    {
      get
      {
        return this._isDeleteAnswerRecord;
      }
      set
      {
        this._isDeleteAnswerRecord = value;
      }
    }

    public string ExamId
    {
      get
      {
        return this._examId;
      }
      set
      {
        this._examId = value;
      }
    }
  }
}
