using System;
namespace GALRAREN.ExamEvalTemplate.Model
 {
    /// <summary>
    /// 成绩单对象实体类
    /// </summary>
    public partial  class ExamPapeReportCardEntity
    {
        /// <summary>
        /// 成绩单编号
        /// </summary>
        public string PapeReportCardId { get; set; }
        /// <summary>
        /// 总分
        /// </summary>
        public decimal?  TotalScore { get; set; }
        /// <summary>
        /// 考生编号
        /// </summary>
        public string  ExamineeId { get; set; }
        /// <summary>
        /// 课程编号
        /// </summary>
        public string  CourseId { get; set; }
        /// <summary>
        /// 是否删除成绩单
        /// </summary>
        public short?  IsDeletePapeReportCard { get; set; }
        /// <summary>
        /// 试卷编号
        /// </summary>
        public string  PaperId { get; set; }
        /// <summary>
        /// 时间戳
        /// </summary>
        public DateTime?  TimeStamp { get; set; }
        /// <summary>
        /// 教务管理背景编号
        /// </summary>
        public string  OnClassId { get; set; }
        /// <summary>
        /// 班级名
        /// </summary>
        public string  OnClassName { get; set; }
        /// <summary>
        /// 导航属性ExamExamEntity
        /// </summary>
        public virtual ExamExamEntity ExamExamEntity { get; set; }
    }
}
