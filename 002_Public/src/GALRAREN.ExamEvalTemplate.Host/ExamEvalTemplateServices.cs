/*
 * Serves the two contract calls by freeing the call context's "DbSession" slot and then passing
 * the guid to a new business object, ExamTemplateBll or ExamTemplateDetailsBll, whose result is
 * returned unchanged.
 */
using System.Runtime.Remoting.Messaging;
using GALRAREN.ExamEvalTemplate.BLL;
using GALRAREN.ExamEvalTemplate.Contracts;
using GALRAREN.ExamEvalTemplate.IBLL;
using GALRAREN.ExamEvalTemplate.ViewModel;

namespace GALRAREN.ExamEvalTemplate.Host
{
    /// <summary>
    /// 后端服务：通过业务层实现全部服务契约
    /// </summary>
    public class ExamEvalTemplateServices : IExamEvalTemplateServices
    {
        public TemplateViewModel LoadItem(string guid)
        {
            CallContext.FreeNamedDataSlot("DbSession");   // 每个请求一个新的 DbSession
            IExamTemplateBll bll = new ExamTemplateBll();
            return bll.LoadItem(guid);
        }

        public TemplateDetailsViewModel loadItem(string guid)
        {
            // Freed before the business object is created, just as in LoadItem above.
            CallContext.FreeNamedDataSlot("DbSession");
            IExamTemplateDetailsBll bll = new ExamTemplateDetailsBll();
            return bll.loadItem(guid);
        }
    }
}
