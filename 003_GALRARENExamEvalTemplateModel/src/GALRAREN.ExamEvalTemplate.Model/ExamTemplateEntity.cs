/*
 * An evaluation template header with target and total scores, owner ids and a delete flag. Its
 * detail rows live in the ExamTemplateDetailsEntity set, which the constructor starts empty.
 */
namespace GALRAREN.ExamEvalTemplate.Model
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// 评估模板实体类
    /// </summary>
    
    public class ExamTemplateEntity
    {
        public ExamTemplateEntity()
        {
            // The set uses reference equality because ExamTemplateDetailsEntity does not override
            // Equals. Adding the same object twice keeps one entry, but two separate rows with
            // equal values are both kept.
            this.ExamTemplateDetailsEntity = new HashSet<ExamTemplateDetailsEntity>();
        }
    
        public string TemplateId { get; set; }
        public string TemplateName { get; set; }
        public Nullable<decimal> HopeScore { get; set; }
        public Nullable<int> DegreeNum { get; set; }
        public Nullable<decimal> TotalScore { get; set; }
        public Nullable<int> IsUse { get; set; }
        public Nullable<System.DateTime> AddTime { get; set; }
        public Nullable<int> Count { get; set; }
        public string UserId { get; set; }
        public string ListenType { get; set; }
        public string ListenName { get; set; }
        public string CourseId { get; set; }
        public string CollegeId { get; set; }
        public Nullable<short> IsDeleteTemplate { get; set; }
    
        public virtual ICollection<ExamTemplateDetailsEntity> ExamTemplateDetailsEntity { get; set; }
    }
}
