/*
 * Thin read of one appSettings value; a key that is not configured yields null.
 */
using System.Configuration;

namespace GALRAREN.Library.Core.Common
{
    /// <summary>
    /// 配置读取助手类
    /// </summary>
    public static class ConfigHelper
    {
        public static string ReadAppSetting(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}
