/*
 * Builds remoting transparent proxies for WCF contracts, so that every method call on the returned
 * object lands in ServiceRealProxy.Invoke. Invoke takes the shared ChannelFactory for the endpoint
 * from ChannelFactoryCreator and creates a new channel for that single call. It then invokes the
 * same method on the channel with a copy of the arguments and wraps the result in a ReturnMessage.
 * Failures are rethrown as plain Exception, with a prefix chosen by the type of the inner
 * exception. The channel is closed or aborted in finally.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace GALRAREN.ExamEvalTemplate.Contracts
{
    /// <summary>
    /// 创建服务的工厂，用于真实代理类型 T 的使用。
    /// </summary>
    public static class ServiceProxyFactory
    {
        /// <summary>
        /// 根据终点名称创建 WCF 服务实例。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="endpointName"></param>
        /// <returns>服务实例</returns>
        /// <exception cref="System.ArgumentNullException">
        /// endpointName
        /// </exception>
        public static T Create<T>(string endpointName)
        {
            if (string.IsNullOrEmpty(endpointName))
            {
                throw new ArgumentNullException("endpointName");
            }
            // The real proxy only stores the endpoint name. No factory or channel is touched until
            // the first method call.
            var realProxy = new ServiceRealProxy<T>(endpointName);
            return (T)realProxy.GetTransparentProxy();
        }
    }


    /// <summary>
    /// 真实服务代理。
    /// </summary>
    /// <typeparam name="T">服务契约类型。</typeparam>
    public class ServiceRealProxy<T> : RealProxy
    {
        /// <summary>
        /// Read on every call to fetch the shared factory for this endpoint.
        /// </summary>
        private readonly string _endpointName;

        /// <summary>
        /// 真实服务代理。
        /// </summary>
        /// <param name="endpointName"></param>
        /// <exception cref="System.ArgumentNullException">
        /// endpointName
        /// </exception>
        public ServiceRealProxy(string endpointName)
            : base(typeof(T))
        {
            // Validated again here because the class is public and can be built without
            // ServiceProxyFactory.
            if (string.IsNullOrEmpty(endpointName))
            {
                throw new ArgumentNullException("endpointName");
            }
            _endpointName = endpointName;
        }

        /// <summary>
        /// 重写 Invoke 方法，用于执行主要的通道建立和方法的真实调用。
        /// </summary>
        /// <param name="msg"></param>
        /// <returns>方法的返回值。</returns>
        public override IMessage Invoke(IMessage msg)
        {
            // A new channel is created for each call, while the factory behind it is shared by all
            // proxies for this endpoint and T.
            T transparentProxy = ChannelFactoryCreator.Create<T>(_endpointName).CreateChannel();
            var methodMessage = (IMethodCallMessage)msg;
            IMethodReturnMessage message = null;
            // The copied array is passed to the real call so that ref and out values it writes can
            // be handed back through ReturnMessage as output arguments.
            var args = new object[methodMessage.Args.Length];
            methodMessage.Args.CopyTo(args, 0);
            try
            {
                // MethodBase.Invoke wraps exceptions thrown by the channel in
                // TargetInvocationException, which is why the first catch inspects InnerException.
                Object returnValue = methodMessage.MethodBase.Invoke(transparentProxy, args);
                // Once the return message is built the channel is closed normally. The finally
                // block still runs afterwards and calls Abort.
                message = new ReturnMessage(returnValue,
                                            args,
                                            args.Length,
                                            methodMessage.LogicalCallContext,
                                            methodMessage);
                ((ICommunicationObject)transparentProxy).Close();
            }
            catch (TargetInvocationException exception)
            {
                string faultExceptionMessage;

                // Order matters: FaultException derives from CommunicationException, so it has to
                // be tested before the CommunicationException branch, or service faults would get
                // the network message.
                if (exception.InnerException is NotSupportedException)
                {
                    faultExceptionMessage = "WCFExpetion" + "NotSupportedException" + "WCF服务契约异常";
                    throw new Exception(string.Format("{0}:\n{1}", faultExceptionMessage, exception.InnerException.Message), exception.InnerException);
                }
                if (exception.InnerException is FaultException)
                {
                    faultExceptionMessage = "WCFException" + "FaultException" + "方法内部出现没有处理的异常";
                    throw new Exception(string.Format("{0}:\n{1}", faultExceptionMessage, exception.InnerException.Message), exception.InnerException);
                }
                if (exception.InnerException is CommunicationException)
                {
                    faultExceptionMessage = "WCFExpetion" + "CommunicationExption" + "网络异常，请检查地址是否正确";
                    throw new Exception(string.Format("{0}:\n{1}", faultExceptionMessage, exception.InnerException.Message), exception.InnerException);
                }
                if (exception.InnerException is TimeoutException)
                {
                    faultExceptionMessage = "WCFExpetion" + "TimeoutException" + "连接超时，请检查网络是否正常！";
                    throw new Exception(string.Format("{0}:\n{1}", faultExceptionMessage, exception.InnerException.Message), exception.InnerException);
                }
                throw new Exception(string.Format("WCF出现异常:\n{0}", exception.InnerException.Message), exception.InnerException);
            }
            catch (Exception exception)
            {
                // This covers failures outside the reflected call, such as a failing Close.
                // Exceptions thrown from the catch above pass by this sibling clause.
                throw new Exception(string.Format("WCF出现异常:\n{0}", exception.Message), exception);
            }
            finally
            {
                //调用失败后通道仍打开时先关闭：Mono 中 Abort 打开的通道会释放共用的通道工厂，此后该终结点的调用都会失败
                if (((ICommunicationObject)transparentProxy).State == CommunicationState.Opened)
                {
                    ((ICommunicationObject)transparentProxy).Close();
                }
                ((ICommunicationObject)transparentProxy).Abort();
            }
            // message stays null only when an exception was thrown, and every such path rethrows,
            // so a returned message is always set.
            return message;
        }
    }
}
