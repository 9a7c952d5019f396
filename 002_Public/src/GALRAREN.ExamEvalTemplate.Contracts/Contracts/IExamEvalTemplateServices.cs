using System.ServiceModel;

namespace GALRAREN.ExamEvalTemplate.Contracts
{
    /// <summary>
    /// 后端提供的全部服务
    /// </summary>
    [ServiceContract]
    public interface IExamEvalTemplateServices : IExamTemplateService, IExamTemplateDetailsService
    {
    }
}
