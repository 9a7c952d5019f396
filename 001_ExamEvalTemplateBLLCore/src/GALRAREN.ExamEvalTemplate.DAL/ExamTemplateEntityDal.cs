/*
 * Data access for ExamTemplateEntity, with every member inherited from BaseDal; DbSession creates
 * it over its one shared context.
 */
using System.Data.Entity;
using GALRAREN.ExamEvalTemplate.IDAL;
using GALRAREN.ExamEvalTemplate.Model;

namespace GALRAREN.ExamEvalTemplate.DAL
{
    public class ExamTemplateEntityDal : BaseDal<ExamTemplateEntity>, IExamTemplateEntityDal
    {
        public ExamTemplateEntityDal(DbContext dbContext) : base(dbContext)
        {
        }
    }
}
