using System.ServiceModel;
using GALRAREN.ExamEvalTemplate.ViewModel;

namespace GALRAREN.ExamEvalTemplate.Contracts
{
    /// <summary>
    /// 评估模板明细服务契约
    /// </summary>
    [ServiceContract]
    public interface IExamTemplateDetailsService
    {
        //加载数据
        [OperationContract]
        TemplateDetailsViewModel loadItem(string guid);
    }
}
