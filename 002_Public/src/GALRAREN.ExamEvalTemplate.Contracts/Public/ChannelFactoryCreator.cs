/*
 * Keeps one WCF ChannelFactory per endpoint name in a static Hashtable so that channels for the
 * same endpoint reuse one configured factory. Create looks up the name and, if nothing usable is
 * there, builds a factory from configuration and stores it under a lock.
 */
using System;
using System.Collections;
using System.ServiceModel;

namespace GALRAREN.ExamEvalTemplate.Contracts
{
    /// <summary>
    /// 创建 WCF 通道的 ChannelFactory。
    /// </summary>
    internal static class ChannelFactoryCreator
    {
        private static readonly Hashtable channelFactories = new Hashtable();
        /// <summary>
		/// 根据终点名称获取
        /// 通道工厂的实例
		/// </summary>
		/// <param name="endpointName">终点名称
        /// </param>
		/// <returns></returns>
        /// <exception cref="System.ArgumentNullException">
        /// endpointName
        /// </exception>
        public static ChannelFactory<T> Create<T>(string endpointName)
        {
            if (string.IsNullOrEmpty(endpointName))
            {
                throw new ArgumentNullException("endpointName");
            }
            ChannelFactory<T> channelFactory = null;
            if (channelFactories.ContainsKey(endpointName))
            {
                // The "as" cast yields null when the cached factory was built for a different
                // contract type, so that entry is replaced by a factory for the current T.
                channelFactory = channelFactories[endpointName] as ChannelFactory<T>;
            }
            if (channelFactory == null)
            {
                channelFactory = new ChannelFactory<T>(endpointName);
                lock (channelFactories.SyncRoot)
                {
                    channelFactories[endpointName] = channelFactory;
                }
            }
            return channelFactory;
        }

    }

}
