/*
 * Builds JSON text from DataTables and DataSets by hand with StringBuilder. Every row becomes an
 * object whose values are all strings, and the EasyUI form wraps that row array in an object along
 * with a total count. The DataSet methods join each table's JSON with commas and add square
 * brackets only when there is more than one table, so a single table gives its own JSON and an
 * empty DataSet gives an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Data;
using System.Web;

namespace GALRAREN.Library.Core.Common
{
    public class ToJson
    {
        #region 将DataSet转化为Json

        #region 将DataSet转化为适合EasyUI使用的Json
        /// <summary>
        /// 将DataSet转化为适合EasyUI使用的Json
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static string DataSetToEasyUIJson(DataSet ds)
        {
            StringBuilder json = new StringBuilder();
            foreach (DataTable dt in ds.Tables)
            {
                // A comma goes before every table after the first, judged by whether anything has
                // been written yet.
                json.Append(json.Length > 0 ? "," : "");
                json.Append(DataTableToEasyUIJson(dt));
            }
            return ds.Tables.Count > 1 ? "[" + json + "]" : json.ToString();  //多个表时为各表Json的数组
        }
        #endregion

        #region 将DataSet转化为适合正常的Json
        /// <summary>
        /// 将DataSet转化为适合正常的Json
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static string DataSetToCommonJson(DataSet ds)
        {
            StringBuilder json = new StringBuilder();
            foreach (DataTable dt in ds.Tables)
            {
                json.Append(json.Length > 0 ? "," : "");
                json.Append(DataTableToCommonJson(dt));
            }
            return ds.Tables.Count > 1 ? "[" + json + "]" : json.ToString();  //多个表时为各表Json的数组
        }
        #endregion

        #endregion

        #region 将DataTable转化为Json

        #region 将DataTable转化为适合EasyUI使用的Json

        /// <summary>
        /// 将DataTable转化为适合EasyUI使用的Json
        /// 该Json格式为total类型的：在Json中包含有所过滤的行数和row数据集合
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string DataTableToEasyUIJson(DataTable dt)
        {
            StringBuilder json = new StringBuilder();
            // For a table with 2 rows the output is {"total":2,"rows":[...]}, where the row array
            // comes from DataTableToCommonJson.
            json.Append("{\"total\":");
            //---读取该DataTable中的行数
            json.Append(dt.Rows.Count);

            json.Append(",\"rows\":");
            //---读取该DataTable的行集
            json.Append(DataTableToCommonJson(dt));
            json.Append("}");
            return json.ToString();
        }
        #endregion

        #region 将DataTable转化为正常的Json

        /// <summary>
        /// 将DataTable转化为正常的Json
        /// 该Json只包含行集集合
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string DataTableToCommonJson(DataTable dt)
        {
            StringBuilder json = new StringBuilder();
            json.Append("[");
            // Every cell is written as a quoted string, numbers included, and a DBNull's ToString
            // is empty, so nulls become "". Values pass through JavaScriptStringEncode, so quotes
            // and backslashes are escaped; column names are written as they are.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                json.Append("{");
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    json.Append("\"");
                    json.Append(dt.Columns[j].ColumnName);
                    json.Append("\":\"");
                    json.Append(HttpUtility.JavaScriptStringEncode(dt.Rows[i][j].ToString()));
                    json.Append("\",");
                }
                if (dt.Columns.Count > 0)
                {
                    // Drops the comma after the last pair; it is skipped when there are no
                    // columns, which leaves {}.
                    json.Remove(json.Length - 1, 1);
                }
                json.Append("},");
            }
            if (dt.Rows.Count > 0)
            {
                // Drops the comma after the last row object: rows Id=1,Name=a and Id=2,Name=b give
                // [{"Id":"1","Name":"a"},{"Id":"2","Name":"b"}], and an empty table gives [].
                json.Remove(json.Length - 1, 1);
            }
            json.Append("]");
            return json.ToString();
        }
        #endregion


        #endregion


    }
}
