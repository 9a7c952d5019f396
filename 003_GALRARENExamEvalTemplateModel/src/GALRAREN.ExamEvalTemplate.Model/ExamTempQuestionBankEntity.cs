/*
 * A flat staging record for one question, holding its content, options, answer, scoring, audio
 * fields and ids, with no navigation properties. Its links to course, exam, parent question and
 * question type are plain strings, so reading the related record means looking it up by that id.
 */
namespace GALRAREN.ExamEvalTemplate.Model
{
    using System;
    
    /// <summary>
    /// 临时题库实体类
    /// </summary>
    public class ExamTempQuestionBankEntity
    {
        public string QuestionId { get; set; }
        public string Range { get; set; }
        public string QuestionTypeCode { get; set; }
        /// <summary>
        /// Degree is an int here but a string on ExamTemplateDetailsEntity, so matching the two
        /// needs a conversion, for example 3 against "3".
        /// </summary>
        public Nullable<int> Degree { get; set; }
        public Nullable<decimal> Score { get; set; }
        public string MainQuestion { get; set; }
        public Nullable<int> IsUse { get; set; }
        public string Operator { get; set; }
        public Nullable<System.DateTime> TimeStamp { get; set; }
        public string PictureName { get; set; }
        public string Remarks { get; set; }
        public Nullable<int> BlankNumber { get; set; }
        public Nullable<int> IsOrdinal { get; set; }
        public Nullable<int> IsComplateQuestion { get; set; }
        public string CourseId { get; set; }
        public Nullable<int> lstenLength { get; set; }
        public Nullable<int> PlayCount { get; set; }
        public string AutioName { get; set; }
        public Nullable<int> IsExample { get; set; }
        public string Option { get; set; }
        public string CorrectAnswer { get; set; }
        public string Analysis { get; set; }
        public Nullable<int> IsQuestionDetailsBank { get; set; }
        public string LittleQuestionId { get; set; }
        public Nullable<short> IsDeleteTempQuestionBank { get; set; }
        public string ExamId { get; set; }
        public Nullable<short> IsCheck { get; set; }
        public string ParentQuestionId { get; set; }
        public Nullable<short> IsListening { get; set; }
        /// <summary>
        /// Unlike the other flags, IsSingle is not nullable, so a new instance starts at 0 rather
        /// than null.
        /// </summary>
        public short IsSingle { get; set; }
        public string ExamQuestionTypeEntityQuestionTypeId { get; set; }
        public string MainQuestionNo { get; set; }

    }
}
