/*
 * Wraps ADO.NET calls to SQL Server around one SqlConnection chosen in the constructor, which gets
 * it by name from ConnectionFactory, either the current one or a new one. Each Execute method
 * builds a SqlCommand on that connection, reopening it through GetConnection when it is closed,
 * and stores the command in the shared cmd field, so an instance should serve one caller at a
 * time. The query methods close the connection when their reader is disposed; the non-query and
 * transaction methods leave it open. InsertTable works apart from that connection and bulk-loads a
 * DataTable through a connection string it reads itself.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Collections;
using System.Transactions;
namespace GALRAREN.Library.Core.Common
{
    /// <summary>
    /// Transact-SQL数据库操作助手类
    /// </summary>
    public class SQLHelper
    {
        #region 私有变量

        /// <summary>
        /// 执行命令
        /// </summary>
        private SqlCommand cmd = null;

        /// <summary>
        /// 连接
        /// </summary>
        private SqlConnection conn = null;

        /// <summary>
        /// 数据读取器
        /// </summary>
        private SqlDataReader sdr = null;
        #endregion
        #region 构造函数
        /// <summary>
        /// 带参构造
        /// </summary>
        public SQLHelper(string strDatabaseName, bool IsGetNewConnection = false)
        {
            // The default false takes ConnectionFactory's current connection for strDatabaseName,
            // and true asks it for a new one; either way the result is kept in conn and every
            // Execute method uses it.
            if (!IsGetNewConnection)
            {
                conn = ConnectionFactory.GetCurrentConn(strDatabaseName);
            }
            else
            {
                conn = ConnectionFactory.GetNewConn(strDatabaseName);
            }
        }

        /// <summary>
        /// Leaves conn null, so on an instance built this way only InsertTable can be used, because
        /// it builds its own connection from a name while the Execute methods reach conn through
        /// GetConnection.
        /// </summary>
        public SQLHelper()
        { }


        #endregion

        #region 方法 



        SqlConnection GetConnection(string strDatabaseName)
        {
            // Treats the app setting stored under this key as a connection string and wraps it in
            // a new, unopened connection; only InsertTable calls this, and it uses only the
            // ConnectionString.
            string strConn = ConfigHelper.ReadAppSetting(strDatabaseName);
            return new SqlConnection(strConn);
        }

        /// <summary>
        /// 用以获取连接
        /// </summary>
        /// <returns></returns>
        SqlConnection GetConnection()
        {
            // Reopens the shared connection only when it is Closed; ExecuteQuery closes it through
            // CommandBehavior.CloseConnection, so the next call comes back here and opens it
            // again.
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            return conn;
        }
        /// <summary>
        /// 关闭连接
        /// </summary>
        /// <remarks>该方法用以关闭连接</remarks>
        /// <param name="conn"></param>
        public static void Close(SqlConnection conn)
        {
            // A null connection is ignored; a SqlException from Close is rethrown to the caller.
            if (conn != null)
            {
                try
                {
                    conn.Close();
                }
                catch (SqlException e)
                {
                    throw e;
                }
            }
        }
        /// <summary>
        /// 公共方法[sql语句、参数、查询类型]-无返回类型
        /// </summary>
        /// <remarks>所有添加修改删除的sql语句</remarks>
        /// <param name="cmmText">sql文本</param>
        /// <param name="para">参数</param>
        /// <param name="cmmType">类型</param>
        /// <returns>影响的行数</returns>
        public int ExecuteNonQuery(string cmmText, SqlParameter[] para,
            CommandType cmmType)
        {
            // The new command replaces whatever cmd held before, and GetConnection opens the
            // connection if needed; the connection stays open after this call returns.
            cmd = new SqlCommand(cmmText, GetConnection());
            cmd.CommandType = cmmType;
            try
            {
                // Parameters are added inside the try, so a SqlException from adding them or from
                // executing is rethrown; the value returned is the affected-row count the server
                // reports.
                cmd.Parameters.AddRange(para);
                return cmd.ExecuteNonQuery();
            }
            catch (SqlException e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 公共方法[sql语句、查询类型]-无返回类型
        /// </summary>
        /// <remarks>所有添加修改删除的sql语句</remarks>
        /// <param name="cmmText">sql文本</param>
        /// <param name="cmmType">类型</param>
        /// <returns>影响的行数</returns>
        public int ExecuteNonQuery(string cmmText,
            CommandType cmmType)
        {
            // Same flow as the overload above, but with no parameters, so the command text must be
            // complete on its own.
            cmd = new SqlCommand(cmmText, GetConnection());
            cmd.CommandType = cmmType;
            try
            {
                return cmd.ExecuteNonQuery();
            }
            catch (SqlException e)
            {
                throw e;
            }
        }


        /// <summary>
        /// 公共方法[sql语句、参数、查询类型]-有返回类型-只含一张表
        /// </summary>
        /// <remarks>select语句折返DataTable</remarks>
        /// <param name="cmmText">sql文本</param>
        /// <param name="para">参数</param>
        /// <param name="cmmType">类型</param>
        /// <returns>DataTable</returns>
        public DataTable ExecuteQuery(string cmmText, SqlParameter[] para,
            CommandType cmmType)
        {
            DataTable dt = new DataTable();
            // CloseConnection ties the connection to the reader: when the using block disposes
            // sdr, the shared connection closes, and the next GetConnection reopens it.
            cmd = new SqlCommand(cmmText, GetConnection());
            cmd.CommandType = cmmType;
            // Parameters are added before the try, so errors while adding them reach the caller
            // without passing through the catch.
            cmd.Parameters.AddRange(para);
            try
            {
                using (sdr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    // Load copies the rows into dt, so the returned table no longer depends on the
                    // reader or the connection.
                    dt.Load(sdr);
                    return dt;
                }
            }
            catch (SqlException ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// 公共方法[sql语句、查询类型]-有返回类型-只含一张表
        /// </summary>
        /// <remarks>select语句折返DataTable</remarks>
        /// <param name="cmmText">sql文本</param>
        /// <param name="cmmType">类型</param>
        /// <returns>DataTable</returns>
        public DataTable ExecuteQuery(string cmmText, CommandType cmmType)
        {
            DataTable dt = new DataTable();

            // Same flow as the parameterized overload, without a try block; the reader is disposed
            // and the connection closed before dt is returned.
            cmd = new SqlCommand(cmmText, GetConnection());
            cmd.CommandType = cmmType;
            using (sdr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
            {
                dt.Load(sdr);
            }

            return dt;
        }

        #region
        /// <summary>
        /// 执行多条SQL语句，实现数据库事务。
        /// </summary>
        /// <param name="varSqlList">SQL语句列表</param>
        public void ExecuteCommand(ArrayList varSqlList)
        {

            // Opens the connection if needed and starts a transaction on it; the second
            // GetConnection returns the same connection, now open, so cmd runs inside myTrans, and
            // the connection is left open afterwards.
            SqlTransaction myTrans = GetConnection().BeginTransaction();
            cmd = new SqlCommand();
            cmd.Connection = GetConnection();
            cmd.Transaction = myTrans;
            try
            {
                // Each item is cast to string as it is read, and all statements run in list order
                // on one command and one transaction; an empty list commits an empty transaction.
                foreach (string varSqlValue in varSqlList)
                {
                    cmd.CommandText = varSqlValue;
                    cmd.ExecuteNonQuery();
                }
                myTrans.Commit();
            }
            catch (Exception ex)
            {
                // Any exception, including a failed cast or an SQL error partway through, rolls
                // back every statement already run and is then rethrown, so the list applies all
                // or nothing.
                myTrans.Rollback();
                throw ex;
            }
        }
        /// <summary>
        /// 将DATATABLE2表导入数据库【使用工具类为SqlBulkCopy类】
        /// 列名与数据库列名一一对应即可！
        /// 注意：不能一次性插入太多，一次只能插入10000例，否则速率慢！
        /// </summary>
        public bool InsertTable(string strDatabaseName, DataTable dt, string tableName, DataColumnCollection dtColum)
        {
            //创建事务
            using (TransactionScope trans = new TransactionScope(TransactionScopeOption.Required))
            {
                //创建实例化类【参数：目的连接源】
                using (SqlBulkCopy sqlBC = new SqlBulkCopy(GetConnection(strDatabaseName).ConnectionString, SqlBulkCopyOptions.KeepIdentity))
                {
                    //设置单位时间进行数据传输
                    sqlBC.BatchSize = 1000;
                    //设置目的表
                    sqlBC.DestinationTableName = tableName;
                    //设置传输列！
                    //for循环遍历导入对应列！
                    for (int i = 0; i < dtColum.Count; i++)
                    {
                        ///ColumnMappings 属性，在源表列和目标表列之间创建映射关系，
                        ///具体格式：ColumnMappings.Add（SqlColumnName，DataColumnName）；
                        ///例子：1:ColumnMappings.Add(“ID”,ID)
                        ///不对应例子：2:ColumnMappings.Add(“ID”，SalId);
                        ///3:ColumnMappings.Add(0,1); 按顺序对表中列进行匹配 
                        ///备注：（1）关系为1对1，不能将2个或多个列绑定到同一个目标表中。
                        ///如果源和目标的行数不相等，程序抛出异常
                        ///（2）如果源数据表列数是目标表列数的一个子集，在列标记中，需要指定列的标记方式和数据表达的顺序一致
                        sqlBC.ColumnMappings.Add(dtColum[i].ColumnName, dtColum[i].ColumnName);
                    }
                    // Column mappings come from dtColum, not from dt.Columns, and map each name to
                    // the same destination name. WriteToServer sends dt in batches of 1000 rows,
                    // so 2500 rows go as 1000, 1000 and 500, and KeepIdentity keeps the source
                    // identity values. Complete is reached only after the write returns.
                    try
                    {
                        //启动事物，开始批量复制！
                        sqlBC.WriteToServer(dt);
                        //指定提交
                        trans.Complete();
                        // Returns true only on success; no path returns false, because every
                        // failure throws.
                        return true;
                    }
                    catch
                    {
                        // Any failure is replaced by a general exception that carries only a fixed
                        // message; the scope is then disposed without Complete, so the transaction
                        // is not committed.
                        throw new Exception("导入数据失败！");
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
