/*
 * Moves rows between the database and DynamicEntity objects, using SQLHelper with the name
 * TestDynamicTable. Reading runs an SQL text query and copies each row into a map from column to
 * text. Writing builds one INSERT per entity, with bracket-quoted names and quoted string
 * literals, and runs the whole list as one transaction through SQLHelper.ExecuteCommand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Collections;
using GALRAREN.Library.Core.Common;

namespace GALRAREN.Library.Core.DynamicTable
{
    public class DynamicEntityManager
    {
        /// <summary>
        /// 获取动态实体集合信息
        /// </summary>
        /// <param name="sql">执行的sql</param>
        /// <returns></returns>
        public static List<DynamicEntity> GetDynamicEntities(string sql)
        {
            List<DynamicEntity> dynamicEntities = new List<DynamicEntity>();
            SQLHelper helper = new SQLHelper("TestDynamicTable", false);
            DataTable dt = helper.ExecuteQuery(sql, System.Data.CommandType.Text);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DynamicEntity entity = new DynamicEntity();
                entity.RowInfo = new Dictionary<string, string>();
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    // Every value becomes text, with DBNull giving an empty string; Add throws if
                    // two result columns share a name.
                    entity.RowInfo.Add(dt.Columns[j].ColumnName, dt.Rows[i][j].ToString());
                }
                dynamicEntities.Add(entity);
            }
            return dynamicEntities;
        }

        /// <summary>
        /// 动态插入实体集合信息
        /// </summary>
        /// <param name="dynamicEntities">动态实体集合</param>
        /// <param name="TableName">动态实体集合对应数据库的动态表名称</param>
        public static void AddDynamicEntities(List<DynamicEntity> dynamicEntities, string TableName)
        {
            ArrayList sqlList = new ArrayList();
            foreach (DynamicEntity entity in dynamicEntities)
            {
                StringBuilder sb = new StringBuilder("insert into " + QuoteName(TableName));
                sb.Append("(");
                StringBuilder ColumnName = new StringBuilder();
                StringBuilder ColumnValue = new StringBuilder();
                foreach (KeyValuePair<string, string> keyValue in entity.RowInfo)
                {
                    ColumnName.Append(QuoteName(keyValue.Key) + ",");
                    // Names and values are appended in the same loop, so they stay in step in the
                    // dictionary's order. Quotes inside values are doubled and null becomes an
                    // empty string rather than NULL, so O'Neil is written as 'O''Neil'.
                    ColumnValue.Append("'" + (keyValue.Value ?? "").Replace("'", "''") + "',");
                }
                // Removes the trailing commas; a RowInfo with no pairs leaves nothing to remove,
                // and this throws. Table T with Name=O'Neil gives insert into [T]([Name])
                // values('O''Neil').
                ColumnName.Remove(ColumnName.Length - 1, 1);
                ColumnValue.Remove(ColumnValue.Length - 1, 1);
                sb.Append(ColumnName.ToString());
                sb.Append(") values(");
                sb.Append(ColumnValue.ToString());
                sb.Append(")");
                sqlList.Add(sb.ToString());
            }
            SQLHelper helper = new SQLHelper("TestDynamicTable", false);
            // All inserts commit together or roll back together; an empty list commits nothing.
            helper.ExecuteCommand(sqlList);//执行sql语句

        }

        private static string QuoteName(string name)
        {
            // Wraps a name in brackets and doubles any ] inside it, so a]b becomes [a]]b] and null
            // becomes [].
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }
    }
}
