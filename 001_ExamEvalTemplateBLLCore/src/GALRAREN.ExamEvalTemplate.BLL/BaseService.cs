/*
 * Shares one database session across a logical call context and exposes it as the typed
 * IDbSession, which subclasses read when choosing their data-access object.
 */
using GALRAREN.Library.Core;
using GALRAREN.Library.Core.AOP;
using GALRAREN.ExamEvalTemplate.IDAL;
using GALRAREN.ExamEvalTemplate.IBLL;
using System.Runtime.Remoting.Messaging;

namespace GALRAREN.ExamEvalTemplate.BLL
{
    public class BaseService<T> : CoreBaseService<T> where T : class,new()
    {
        public IDbSession DbSession
        {
            get;
            set;
        }
        /// <summary>
        /// 设置当前数据库访问对象
        /// </summary>
        public override void SetCurrentDal()
        {
        }
        public override void SetDbSession()
        {
            // A session already stored under "DbSession" is reused, so services on the same call
            // share it; otherwise one is taken from Spring and stored for later calls.
            ICoreDbSession idbsession = CallContext.GetData("DbSession") as ICoreDbSession;
            if (idbsession == null)
            {
                idbsession = SpringHelper.GetObject<ICoreDbSession>("DbSession");
                CallContext.SetData("DbSession", idbsession);
            }
            MyBaseDbSession = idbsession;
            this.DbSession = (IDbSession)MyBaseDbSession;
        }


    }
}
