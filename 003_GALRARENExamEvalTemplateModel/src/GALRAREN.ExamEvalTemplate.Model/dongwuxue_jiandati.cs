using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALRAREN.ExamEvalTemplate.Model
{
    /// <summary>
    /// This class has the same twenty-two property names and types as dongwuxue_danxuanti and
    /// dongwuxue_lunshuti. timeStamp is DateTime? with no Kind enforced, so whether it holds local
    /// or UTC time depends on whoever sets it. Apart from serial, which starts at 0, every property
    /// starts as null. The string ids are not checked here for format or emptiness.
    /// </summary>
    public class dongwuxue_jiandati
    {
         ///<summary>
        ///序列
        ///</summary>
        public int serial{get;set;}
        ///<summary>
        ///考生答题标识
        ///</summary>
        public string answerRecordId{get;set;}
        ///<summary>
        ///考生ID
        ///</summary>
        public string examineeId{get;set;}
        ///<summary>
        ///题目参考答案
        ///</summary>
        public string rightAnswer{get;set;}
        ///<summary>
        ///考生答案
        ///</summary>
        public string examineeAnswer{get;set;}
        ///<summary>
        ///考生得分
        ///</summary>
        public decimal?finalScore{get;set;}
        ///<summary>
        ///是否批改完成
        ///</summary>
        public int?examineeIsJudgment{get;set;}
        ///<summary>
        ///题目ID
        ///</summary>
        public string questionId{get;set;}
        ///<summary>
        ///题目编号
        ///</summary>
        public string questionNoOrder{get;set;}
        ///<summary>
        ///题目选项编号
        ///</summary>
        public string optionNoOrder{get;set;}
        ///<summary>
        ///评卷员ID
        ///</summary>
        public string userId{get;set;}
        ///<summary>
        ///完成时间
        ///</summary>
        public DateTime?timeStamp{get;set;}
        ///<summary>
        ///重评评卷员ID
        ///</summary>
        public string reUserId{get;set;}
        ///<summary>
        ///是否重评
        ///</summary>
        public int?isReJudge{get;set;}
        ///<summary>
        ///重评分数
        ///</summary>
        public decimal?reJudgeScore{get;set;}
        ///<summary>
        ///预分数
        ///</summary>
        public decimal?preScore{get;set;}
        ///<summary>
        ///是否重新考试
        ///</summary>
        public int?IsDeleteAnswerRecord{get;set;}
        ///<summary>
        ///考试ID
        ///</summary>
        public string ExamId{get;set;}
        ///<summary>
        ///学院Id
        ///</summary>
        public string CollegeId{get;set;}
        ///<summary>
        ///班级ID
        ///</summary>
        public string OnClassId{get;set;}
        ///<summary>
        ///班级名称
        ///</summary>
        public string OnClassName{get;set;}
        ///<summary>
        ///学院名称
        ///</summary>
        public string CollegeName{get;set;}
    }
}
