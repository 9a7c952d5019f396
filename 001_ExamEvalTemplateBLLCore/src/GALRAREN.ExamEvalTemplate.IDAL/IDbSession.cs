/*
 * Adds to ICoreDbSession one read-only property for each of this model's two data-access
 * interfaces, so callers reach both through one session.
 */
using GALRAREN.Library.Core;

namespace GALRAREN.ExamEvalTemplate.IDAL
{
    /// <summary>
    /// 数据会话：一次会话中的各数据访问对象共用一个上下文
    /// </summary>
    public interface IDbSession : ICoreDbSession
    {
        IExamTemplateEntityDal ExamTemplateEntityDal { get; }
        IExamTemplateDetailsEntityDal ExamTemplateDetailsEntityDal { get; }
    }
}
