/*
 * Creates tables from DynamicTableInfo definitions and reads a table's columns back into one,
 * using SQLHelper with the name TestDynamicTable. Creation turns every field into a varchar column
 * of that field's length. Reading queries information_schema.columns by table name, passing the
 * name as an SQL parameter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using GALRAREN.Library.Core.Common;

namespace GALRAREN.Library.Core.DynamicTable
{
    public class DynamicTableInfoManager
    {
        public static void CreateTable(DynamicTableInfo dynamicTableInfo)
        {
            string sql = CreateSql(dynamicTableInfo);
            // No definition, or one with no fields, gives no SQL, and the method returns without
            // touching the database.
            if (sql == null || sql == "")
            {
                return;
            }
            SQLHelper helper = new SQLHelper("TestDynamicTable", false);
            helper.ExecuteNonQuery(sql, System.Data.CommandType.Text);

        }
        public static DynamicTableInfo GetTableStructure(string tableName)
        {
            string sql = "select Table_Name,column_name,data_type,character_maximum_length from information_schema.columns where table_name = @tableName";
            // The name is passed as a parameter, not pasted into the text; a null tableName throws
            // at ToString before any query runs.
            SqlParameter[] paras = new SqlParameter[] { new SqlParameter("@tableName", tableName.ToString()) };
            SQLHelper helper = new SQLHelper("TestDynamicTable", false);
            DataTable dt = helper.ExecuteQuery(sql, paras, System.Data.CommandType.Text);
            return TableToDynamicTableInfo(dt);
        }

        private static string CreateSql(DynamicTableInfo dynamicTableInfo)
        {
            if (dynamicTableInfo == null || dynamicTableInfo.FieldInfos.Count == 0)
            {
                return null;
            }

            StringBuilder sb = new StringBuilder();
            sb.Append("create table " + QuoteName(dynamicTableInfo.TableName));
            sb.Append("(");
            foreach (DynamicFieldInfo fieldInfo in dynamicTableInfo.FieldInfos)
            {
                // For TableName People with Name 50 and Age 10 this builds create table
                // [People]([Name] varchar(50),[Age] varchar(10)); the Remove drops the last comma,
                // which exists because the field list is not empty here.
                sb.Append(QuoteName(fieldInfo.Name) + " varchar(" + fieldInfo.Length + "),");
            }
            sb.Remove(sb.Length - 1, 1);
            sb.Append(")");
            return sb.ToString();
        }

        private static string QuoteName(string name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }
        private static DynamicTableInfo TableToDynamicTableInfo(DataTable dt)
        {
            DynamicTableInfo dynamicTableInfo = new DynamicTableInfo();
            if (dt.Rows.Count > 0)
            {
                // With no rows the result keeps a null TableName and no fields; otherwise the name
                // comes from the first row.
                dynamicTableInfo.TableName = dt.Rows[0]["Table_Name"].ToString();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DynamicFieldInfo fieldInfo = new DynamicFieldInfo();
                    fieldInfo.Name = dt.Rows[i]["column_name"].ToString();
                    fieldInfo.Length = dt.Rows[i].IsNull("character_maximum_length") ? 0 : int.Parse(dt.Rows[i]["character_maximum_length"].ToString());  //非字符列没有长度
                    // Fields are added to the list directly, not through AddFieldInfo, so no
                    // duplicate check runs.
                    dynamicTableInfo.FieldInfos.Add(fieldInfo);
                }
            }
            return dynamicTableInfo;
        }
    }
}
