/*
 * Builds objects from configuration: appSettings[objName] names a type, which is loaded (an
 * unknown name throws), created through its public parameterless constructor and cast to T; a
 * missing or empty setting throws ConfigurationErrorsException.
 */
using System;
using System.Configuration;

namespace GALRAREN.Library.Core.AOP
{
    /// <summary>
    /// 按配置创建对象：appSettings 中以对象名为键、以类型全名（含程序集）为值
    /// </summary>
    public static class SpringHelper
    {
        public static T GetObject<T>(string objName)
        {
            string typeName = ConfigurationManager.AppSettings[objName];
            if (string.IsNullOrEmpty(typeName))
            {
                throw new ConfigurationErrorsException("appSettings 中没有对象 " + objName + " 的类型配置");
            }
            return (T)Activator.CreateInstance(Type.GetType(typeName, true));
        }
    }
}
