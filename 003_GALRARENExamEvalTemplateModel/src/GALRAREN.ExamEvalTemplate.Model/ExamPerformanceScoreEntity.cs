namespace GALRAREN.ExamEvalTemplate.Model
 {
    /// <summary>
    /// 平时成绩对象实体类
    /// </summary>
    public partial  class ExamPerformanceScoreEntity
    {
        /// <summary>
        /// 平时成绩编号
        /// </summary>
        public string PerformanceScoreId { get; set; }
        /// <summary>
        /// 平时成绩
        /// </summary>
        public decimal?  PerformanceScore { get; set; }
        /// <summary>
        /// 考生编号
        /// </summary>
        public string  ExamineeId { get; set; }
        /// <summary>
        /// 课程编号
        /// </summary>
        public string  CourseId { get; set; }
        /// <summary>
        /// 是否删除平时成绩
        /// </summary>
        public short?  IsDeletePerformanceScore { get; set; }
    }
}
