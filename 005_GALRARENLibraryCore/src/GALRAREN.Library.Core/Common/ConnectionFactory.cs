/*
 * Builds SqlConnections from the appSettings value named by a database name, without opening them.
 * GetCurrentConn keeps one per name in the CallContext slot "SqlConnection_" plus that name, so
 * later calls in the same call context get the same object. GetNewConn always creates another.
 */
using System.Data.SqlClient;
using System.Runtime.Remoting.Messaging;

namespace GALRAREN.Library.Core.Common
{
    /// <summary>
    /// 数据库连接工厂：连接字符串取自以数据库名为键的 appSettings
    /// </summary>
    public static class ConnectionFactory
    {
        /// <summary>
        /// 当前调用上下文中该数据库的连接（没有则新建）
        /// </summary>
        public static SqlConnection GetCurrentConn(string strDatabaseName)
        {
            string slot = "SqlConnection_" + strDatabaseName;
            SqlConnection conn = CallContext.GetData(slot) as SqlConnection;
            if (conn == null)
            {
                conn = GetNewConn(strDatabaseName);
                CallContext.SetData(slot, conn);
            }
            return conn;
        }

        public static SqlConnection GetNewConn(string strDatabaseName)
        {
            return new SqlConnection(ConfigHelper.ReadAppSetting(strDatabaseName));
        }
    }
}
