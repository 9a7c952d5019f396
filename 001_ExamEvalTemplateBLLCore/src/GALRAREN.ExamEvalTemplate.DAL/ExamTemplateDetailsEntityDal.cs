/*
 * Data access for ExamTemplateDetailsEntity: every member comes from BaseDal, over the context
 * passed in, such as DbSession's shared one.
 */
using System.Data.Entity;
using GALRAREN.ExamEvalTemplate.IDAL;
using GALRAREN.ExamEvalTemplate.Model;

namespace GALRAREN.ExamEvalTemplate.DAL
{
    public class ExamTemplateDetailsEntityDal : BaseDal<ExamTemplateDetailsEntity>, IExamTemplateDetailsEntityDal
    {
        public ExamTemplateDetailsEntityDal(DbContext dbContext) : base(dbContext)
        {
        }
    }
}
