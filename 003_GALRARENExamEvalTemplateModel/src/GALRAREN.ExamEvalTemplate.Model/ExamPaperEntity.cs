using System;
using System.Collections.Generic;
namespace GALRAREN.ExamEvalTemplate.Model
 {
    /// <summary>
    /// 试卷表对象实体类
    /// </summary>
    public partial  class ExamPaperEntity
    {
    	    public ExamPaperEntity()
        {
            // Creates an empty set so a new paper can take questions right away without a null
            // check. A paper with no questions keeps an empty collection, not null, until
            // something assigns the property.
            this.ExamPaperBankEntity = new HashSet<ExamPaperBankEntity>();
        }
        /// <summary>
        /// 试卷编号
        /// </summary>
        public string PaperId { get; set; }
        /// <summary>
        /// 试卷名
        /// </summary>
        public string  PaperName { get; set; }
        /// <summary>
        /// 总分
        /// </summary>
        public decimal?  TotalScore { get; set; }
        /// <summary>
        /// 是否使用
        /// </summary>
        public int?  IsUse { get; set; }
        /// <summary>
        /// 试卷类型
        /// </summary>
        public string  PaperType { get; set; }
        /// <summary>
        /// 时间戳
        /// </summary>
        public DateTime?  TimeStamp { get; set; }
        /// <summary>
        /// 课程编号
        /// </summary>
        public string  CourseId { get; set; }
        /// <summary>
        /// 用户编号
        /// </summary>
        public string  UserId { get; set; }
        /// <summary>
        /// 题目类型编号集合
        /// </summary>
        public string  QuestionTypeIdList { get; set; }
        /// <summary>
        /// 是否删除试卷
        /// </summary>
        public short?  IsDeletePaper { get; set; }
        /// <summary>
        /// 是否完成
        /// </summary>
        public short?  IsDone { get; set; }
        /// <summary>
        /// 课程名称
        /// </summary>
        public string  CourseName { get; set; }
        /// <summary>
        /// 院系名称
        /// </summary>
        public string  CollegeName { get; set; }
        /// <summary>
        /// 审核状态
        /// </summary>
        public string  AuditStatus { get; set; }
    	/// <summary>
    	/// Questions that belong to this paper. It is virtual, like the other navigation
    	/// properties, so a derived proxy can override it. Replacing it with null brings back the
    	/// null check that the constructor avoids.
    	/// </summary>
    	public virtual ICollection<ExamPaperBankEntity> ExamPaperBankEntity { get; set; }
    }
}
