using System;
namespace GALRAREN.ExamEvalTemplate.Model
 {
    /// <summary>
    /// 试卷题库对象实体类
    /// </summary>
    public partial  class ExamPaperBankEntity
    {
        /// <summary>
        /// 试题编号
        /// </summary>
        public string QuestionId { get; set; }
        /// <summary>
        /// 题库类型编号
        /// </summary>
        public string ExamQuestionTypeEntityQuestionTypeId { get; set; }
        /// <summary>
        /// 范围
        /// </summary>
        public string  Range { get; set; }
        /// <summary>
        /// 难度
        /// </summary>
        public int?  Degree { get; set; }
        /// <summary>
        /// 主题编号
        /// </summary>
        public string  MainQuestionNo { get; set; }
        /// <summary>
        /// 小题编号
        /// </summary>
        public string  LittleQuestionId { get; set; }
        /// <summary>
        /// 主干题目
        /// </summary>
        public string  MainQuestion { get; set; }
        /// <summary>
        /// 分数
        /// </summary>
        public decimal?  Score { get; set; }
        /// <summary>
        /// 是否是单选
        /// </summary>
        public short?  IsSingle { get; set; }
        /// <summary>
        /// 选项
        /// </summary>
        public string  Option { get; set; }
        /// <summary>
        /// 空位数量
        /// </summary>
        public int?  BlankNumber { get; set; }
        /// <summary>
        /// 是否有序
        /// </summary>
        public int?  IsOrdinal { get; set; }
        /// <summary>
        /// 听力文件名称
        /// </summary>
        public string  AutioName { get; set; }
        /// <summary>
        /// 听力长度
        /// </summary>
        public int?  lstenLength { get; set; }
        /// <summary>
        /// 播放次数
        /// </summary>
        public int?  PlayCount { get; set; }
        /// <summary>
        /// 是否是例题
        /// </summary>
        public int?  IsExample { get; set; }
        /// <summary>
        /// 是否使用
        /// </summary>
        public int?  IsUse { get; set; }
        /// <summary>
        /// 正确答案
        /// </summary>
        public string  CorrectAnswer { get; set; }
        /// <summary>
        /// 解析
        /// </summary>
        public string  Analysis { get; set; }
        /// <summary>
        /// 图片名称
        /// </summary>
        public string  PictureName { get; set; }
        /// <summary>
        /// 是否听力
        /// </summary>
        public short?  IsListening { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string  Remarks { get; set; }
        /// <summary>
        /// 试题题目本身是否完善
        /// </summary>
        public int?  IsQuestionDetailsBank { get; set; }
        /// <summary>
        /// 父问题编号
        /// </summary>
        public string  ParentQuestionId { get; set; }
        /// <summary>
        /// 是否是完成的试题
        /// </summary>
        public int?  IsComplateQuestion { get; set; }
        /// <summary>
        /// 课程编号
        /// </summary>
        public string  CourseId { get; set; }
        /// <summary>
        /// 问题类型编号
        /// </summary>
        public string  QuestionTypeCode { get; set; }
        /// <summary>
        /// 操作人
        /// </summary>
        public string  Operator { get; set; }
        /// <summary>
        /// 时间戳
        /// </summary>
        public DateTime?  TimeStamp { get; set; }
        /// <summary>
        /// 考试编号
        /// </summary>
        public string  ExamId { get; set; }
        /// <summary>
        /// 是否检查
        /// </summary>
        public short?  IsCheck { get; set; }
        /// <summary>
        /// 是否删除试题库
        /// </summary>
        public short?  IsDeleteQuestionBank { get; set; }
        /// <summary>
        /// 问题大标题编号
        /// </summary>
        public int?  QuestionTypeNo { get; set; }
        /// <summary>
        /// 问题小标题编号
        /// </summary>
        public int?  QuestionNo { get; set; }
        /// <summary>
        /// 导航属性ExamPaperEntity
        /// </summary>
        public virtual ExamPaperEntity ExamPaperEntity { get; set; }
    }
}
