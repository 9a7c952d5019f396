using System.ServiceModel;
using GALRAREN.ExamEvalTemplate.ViewModel;

namespace GALRAREN.ExamEvalTemplate.Contracts
{
    /// <summary>
    /// 评估模板服务契约
    /// </summary>
    [ServiceContract]
    public interface IExamTemplateService
    {
        //查询试卷详细信息
        [OperationContract]
        TemplateViewModel LoadItem(string guid);
    }
}
