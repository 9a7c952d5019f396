/*
 * Hands out one service proxy per endpoint name, created on first request through
 * ServiceProxyFactory and cached in a static sorted list. The lookup and the insert happen under
 * the same lock. The generic Create overloads cast the cached proxy to the type the caller asks
 * for. The two named getters return the same "WsHttpBinding_Services" proxy, typed as narrower
 * contract interfaces.
 */
using System.Collections.Generic;

namespace GALRAREN.ExamEvalTemplate.Contracts
{
    /// <summary>
    ///服务工厂
    /// </summary>
    public class ServiceFactory
    {
		private static readonly SortedList<string, IExamEvalTemplateServices> _serviceBusiness
            = new SortedList<string, IExamEvalTemplateServices>();
        /// <summary>
		/// 的服务业务功能。
		/// </summary>
		/// <param name="endpointName">The name of the endpoint.</param>
		/// <returns></returns>
        public static IExamEvalTemplateServices GetServiceBusiness(string endpointName)
        {
            IExamEvalTemplateServices channelService;
            // The whole check-then-add runs under the lock because SortedList.Add throws on a
            // duplicate key, which two racing callers would otherwise cause.
            lock (_serviceBusiness)
            {
                if (_serviceBusiness.ContainsKey(endpointName))
                {
                    channelService = _serviceBusiness[endpointName];
                }
                else
                {
                    channelService = CreateWCFInterface(endpointName);
                    _serviceBusiness.Add(endpointName, channelService);
                }
            }
            return channelService;
        }
        #region Private Method

        /// <summary>
        /// 创建WCF服务接口。
        /// </summary>
        /// <param name="endpointName">The name of the endpoint.</param>
        /// <returns></returns>
        private static IExamEvalTemplateServices CreateWCFInterface(string endpointName)
        {
            // Creating the proxy opens no channel. A channel is created and closed inside
            // ServiceRealProxy.Invoke on each method call.
            return ServiceProxyFactory.Create<IExamEvalTemplateServices>(endpointName);
        }
        #endregion 

        #region 泛型方式调用
        /// <summary>
        /// 泛型方式调用。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static T Create<T>()
        {
            // The endpoint name is fixed to "Service". The cached proxy was built for
            // IExamEvalTemplateServices, so T must be a type that proxy can be cast to.
            return (T)GetServiceBusiness("Service");
        }
        /// <summary>
        /// 泛型方式调用。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="endpointName">The name of the endpoint.</param>
        /// <returns></returns>
        public static T Create<T>(string endpointName)
        {
            return (T)GetServiceBusiness(endpointName);
        }
        #endregion 


        #region IExamEvalTemplateServices 的接口实现
        /// <summary>
        /// IExamTemplateDetailsService接口  的实现。
        /// </summary>
        /// <returns></returns>
        public static IExamTemplateDetailsService GetExamTemplateDetailsService()
        {
            // This getter and GetExamTemplateService share one cached proxy, so both go to the
            // same endpoint.
            return GetServiceBusiness("WsHttpBinding_Services");
        }
        /// <summary>
        /// ExamTemplateService接口的实现。
        /// </summary>
        /// <returns></returns>
        public static IExamTemplateService GetExamTemplateService()
        {
            return GetServiceBusiness("WsHttpBinding_Services");
        }
        #endregion 
      
    }
}
