/*
 * Service contract for ExamTemplateDetailsEntity: the core service members, plus loadItem, which
 * returns a TemplateDetailsViewModel for a guid.
 */
using GALRAREN.ExamEvalTemplate.Model;
using GALRAREN.ExamEvalTemplate.ViewModel;
using GALRAREN.Library.Core;

namespace GALRAREN.ExamEvalTemplate.IBLL
{
    public interface IExamTemplateDetailsBll : ICoreBaseService<ExamTemplateDetailsEntity>
    {
        //加载数据
        TemplateDetailsViewModel loadItem(string guid);
    }
}
