/*
 * Service contract for ExamTemplateEntity: the core service members, plus LoadItem, which returns
 * a TemplateViewModel for a guid.
 */
using GALRAREN.ExamEvalTemplate.Model;
using GALRAREN.ExamEvalTemplate.ViewModel;
using GALRAREN.Library.Core;

namespace GALRAREN.ExamEvalTemplate.IBLL
{
    public interface IExamTemplateBll : ICoreBaseService<ExamTemplateEntity>
    {
        //查询试卷详细信息
        TemplateViewModel LoadItem(string guid);
    }
}
