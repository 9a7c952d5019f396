/*
 * Core data-access members over ExamTemplateDetailsEntity; the interface adds none of its own.
 */
using GALRAREN.ExamEvalTemplate.Model;
using GALRAREN.Library.Core;

namespace GALRAREN.ExamEvalTemplate.IDAL
{
    public interface IExamTemplateDetailsEntityDal : ICoreBaseDal<ExamTemplateDetailsEntity>
    {
    }
}
