/*
 * Provides an abstract base for importing Excel sheets into database tables, where each subclass
 * implements GetImportTable and returns its tables keyed by sheet index. ExcelToDataTable reads
 * one sheet into a DataTable through OLE DB. ColumnNameOperate renames configured headers to
 * database field names and reports required columns that are missing. The renamed column is then
 * checked for in-sheet duplicates, and existing keys, foreign keys and many-to-many relations are
 * loaded from the database into name lookups. Rows that fail are copied into an error table with a
 * reason, and the two public dictionaries hold per-sheet error and intermediate tables for
 * callers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace GALRAREN.Library.Core.Common
{
    /// <summary>
    /// Excel数据导入的基类
    /// </summary>
    public abstract class ExcelImportHelper
    {
        #region key为Excel Sheet的索引和value对应的Excel中索引的数据
        //以下两个字段主要用于存储导入数据和三级表（中间表）目的是输出Excel中可能存在的错误数据

        /// <summary>
        /// 错误数据
        /// </summary>
        public Dictionary<int, DataTable> dicErrorTable = new Dictionary<int, DataTable>();

        /// <summary>
        /// 三级表（中间表）数据
        /// </summary>
        public Dictionary<int, DataTable> dicThirdTable = new Dictionary<int, DataTable>();
        #endregion

        /// <summary>
        /// 获得要导入的数据
        /// </summary>
        /// <param name="strPath">导入文件在硬盘上的物理地址</param>
        /// <param name="strXMLName">导入配置文件中节点的名称</param>
        /// <param name="dicDefaultColumn">默认要导入的列上的数据（列名，值）</param>
        /// <param name="strDBConn">数据库连接</param>
        /// <returns>返回要导入表的信息</returns>
        public abstract Dictionary<int, DataTable> GetImportTable(string strPath, string strXMLName, Dictionary<string, string> dicDefaultColumn,string strDBConn );

        /// <summary>
        /// Reads every row of one worksheet, with the first row taken as column names, and returns
        /// null when the path has no extension.
        /// </summary>
        protected DataTable ExcelToDataTable(string strSavePath, string strSheetName)
        {

            string connStr;
            string fileType = System.IO.Path.GetExtension(strSavePath);
            if (string.IsNullOrEmpty(fileType))
                return null;

            // The comparison is case-sensitive: only ".xls" uses the Jet 4.0 provider, and every
            // other extension, including ".XLS", uses ACE 12.0. IMEX=1 makes columns of mixed type
            // come back as text.
            if (fileType == ".xls")
                connStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strSavePath + ";" + ";Extended Properties=\"Excel 8.0;HDR=YES;IMEX=1\"";
            else
                connStr = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + strSavePath + ";" + ";Extended Properties=\"Excel 12.0;HDR=YES;IMEX=1\"";

            OleDbConnection objConn = new OleDbConnection(connStr);
            objConn.Open();
            // A worksheet is addressed as [Name$], so sheet "Sheet1" becomes select * from
            // [Sheet1$]. This adapter is given the connection string rather than objConn, so it
            // opens and closes its own connection during Fill.
            OleDbDataAdapter MyCommand = new OleDbDataAdapter("select * from [" + strSheetName + "$]", connStr);
            DataSet myDataSet = new DataSet();
            try
            {
                MyCommand.Fill(myDataSet, "ExcelInfo");
            }
            catch 
            {
                // Any failure in Fill, such as a sheet name that does not exist, surfaces as this
                // single message, and the inner exception is not attached.
                throw new Exception("配置文件的Sheet名称配置错误！");
            }
            finally
            {
                if (objConn.State == System.Data.ConnectionState.Open)
                {
                    objConn.Close();
                    MyCommand.Dispose();
                    objConn.Dispose();
                }
            }

            // The view has no filter or sort, so ToTable returns a new table with all filled rows
            // in sheet order.
            return myDataSet.Tables["ExcelInfo"].DefaultView.ToTable();
        }

        /// <summary>
        /// 校验列存在操作
        /// </summary>
        /// <param name="enColumnConfig">列的配置信息</param>
        /// <param name="dtExcel">当前操作的Excel表对象</param>
        /// <returns>校验通过后返回为空</returns>
        protected string ColumnNameOperate(ImportConfigEntity.ImportColumnConfigEntity enColumnConfig, ref DataTable dtExcel)
        {
            //如果列存在　并且是激活状态　，更改此表的列名为数据库的名称
            if (dtExcel.Columns.Contains(enColumnConfig.Name) && enColumnConfig.IsActive != "false")
            {
                // The column is found by its Excel header Name and renamed in place to Field, so
                // later checks must use Field. IsActive is compared to the exact text "false", so
                // null or "False" still counts as active.
                dtExcel.Columns[enColumnConfig.Name].ColumnName = enColumnConfig.Field;
            }
            else if (enColumnConfig.IsNecessary == "true") //如果列不存在或未激活，校验其是否是必要列，若是则返回给用户
            {
                // IsNecessary must be exactly "true". The quoted name, e.g. "Code" with its
                // quotes, lets callers join several missing names into one message.
                return "\"" + enColumnConfig.Name + "\"";
            }

            return "";
        }

        /// <summary>
        /// 验证Excel列中的数据是否存在重复数据操作对其进行校验
        /// </summary>
        /// <param name="enColumnConfig">列的配置信息</param>
        /// <param name="dtExcel">当前操作的Excel表对象</param>
        /// <returns>校验通过后返回为空</returns>
        protected string VerifyExcelRepeatData(ImportConfigEntity.ImportColumnConfigEntity enColumnConfig, ref DataTable dtExcel)
        {
            DataView dataView = new DataView(dtExcel);
            // ToTable(true, Field) keeps distinct values of that column only. For values A, B, A
            // there are 3 rows but 2 distinct, so the column's Excel Name is returned. An empty
            // table gives 0 = 0 and passes. Field must already exist, so ColumnNameOperate has to
            // run first.
            if (dataView.Count != dataView.ToTable(true, enColumnConfig.Field).Rows.Count)
            {
                return enColumnConfig.Name;
            }

            return "";
        }

        /// <summary>
        /// 查询库里已存在的数据的信息进行校验(例如：编号不能相同操作),同时存入内存供导入时更新使用
        /// </summary>
        /// <param name="enColumnConfig">列的配置信息</param>
        /// <param name="enAvailable">数据状态的信息</param>
        /// <param name="strSheetTable">当前操作的Excel的表名</param>
        /// <returns>返回类似于主键的已存在数据的列表（编号，编号所在的行号）</returns>
        protected Dictionary<string, int> QueryRepeatDataInfo(ImportConfigEntity.ImportColumnConfigEntity enColumnConfig, ImportConfigEntity.ImportAvailableFieldConfigEntity enAvailable, string strSheetTable,string strDBConnKey)
        {
            string strField = enColumnConfig.Field;
            string strQuery;
            // The filter is added only when IsExistAvailableField is exactly "true". Field and
            // Value are put into the SQL text as configured, without quoting.
            if (enAvailable != null && enAvailable.IsExistAvailableField == "true")
            {
                strQuery = "select " + enColumnConfig.Field + " from " + strSheetTable + " where " + enAvailable.Field + "=" + enAvailable.Value;
            }
            else
            {
                strQuery = "select " + enColumnConfig.Field + " from " + strSheetTable;
            }

            DataTable dtInfo = new SQLHelper(strDBConnKey, false).ExecuteQuery(strQuery, CommandType.Text);
            Dictionary<string, int> dicRepeatInfo = new Dictionary<string, int>();
            for (int i = 0; i < dtInfo.Rows.Count; i++)
            {
                // DBNull.ToString() gives "", so all null values share the key "". The stored int
                // is the row's position in the query result, not an Excel row number. Rows "A",
                // "B", "A" give {A:0, B:1}.
                string keyName = dtInfo.Rows[i][strField].ToString();
                if (!dicRepeatInfo.ContainsKey(keyName))
                {
                    dicRepeatInfo.Add(keyName, i);
                }
            }

            return dicRepeatInfo;
        }

        /// <summary>
        /// 查询外键的值并存入内存供导入时的更新使用
        /// </summary>
        /// <param name="enForeignConfig">外键的配置信息</param>
        /// <param name="enAvailable">数据状态的信息</param>
        /// <returns>返回外键名称与主键值的对应列表</returns>
        protected Dictionary<string, Guid> QueryForeignInfo(ImportConfigEntity.ImportForeignKeyConfigEntity enForeignConfig, ImportConfigEntity.ImportAvailableFieldConfigEntity enAvailable,string strDBConnKey)
        {
            string strQuery;
            if (enAvailable != null && enAvailable.IsExistAvailableField == "true")
            {
                // Selects the display name and the primary key of the referenced table, so an
                // Excel cell holding a name can later be turned into its key.
                strQuery = "select " + enForeignConfig.FieldName + ", " + enForeignConfig.PrimaryKey + " from " + enForeignConfig.TableName + " where " + enAvailable.Field + "=" + enAvailable.Value;
            }
            else
            {
                strQuery = "select " + enForeignConfig.FieldName + ", " + enForeignConfig.PrimaryKey + " from " + enForeignConfig.TableName;
            }

            DataTable dtInfo = new SQLHelper(strDBConnKey, false).ExecuteQuery(strQuery, CommandType.Text);
            Dictionary<string, Guid> dicInfo = new Dictionary<string, Guid>();
            for (int i = 0; i < dtInfo.Rows.Count; i++)
            {
                // When several rows share a name, the first row's key is kept and the later ones
                // are skipped.
                string keyName = dtInfo.Rows[i][enForeignConfig.FieldName].ToString();
                if (!dicInfo.ContainsKey(keyName))
                {
                    // new Guid(string) throws FormatException when the text is not a GUID, so
                    // PrimaryKey must name a GUID column. A null key turns into "" and also
                    // throws.
                    dicInfo.Add(keyName, new Guid(dtInfo.Rows[i][enForeignConfig.PrimaryKey].ToString()));
                }
            }

            return dicInfo;
        }

        /// <summary>
        /// 查询多对多的对应关系存入内存供导入时的更新使用
        /// </summary>
        /// <param name="enThirdTable">多对多的配置信息</param>
        /// <param name="enAvailable">数据状态的信息</param>
        /// <returns>返回关联名称与关联主键值的对应列表</returns>
        protected Dictionary<string, Guid> QueryThirdRelateInfo(ImportConfigEntity.ImportThirdTableConfigEntity enThirdTable, ImportConfigEntity.ImportAvailableFieldConfigEntity enAvailable,string strDBConnKey)
        {
            string strQuery;
            if (enAvailable != null && enAvailable.IsExistAvailableField == "true")
            {
                // Same pattern as the foreign-key query, but it reads the related table of a
                // many-to-many link and maps RelatedName to RelatedKey.
                strQuery = "select " + enThirdTable.RelatedName + ", " + enThirdTable.RelatedKey + " from " + enThirdTable.RelatedTable + " where " + enAvailable.Field + "=" + enAvailable.Value;
            }
            else
            {
                strQuery = "select " + enThirdTable.RelatedName + ", " + enThirdTable.RelatedKey + " from " + enThirdTable.RelatedTable;
            }

            Dictionary<string, Guid> dicInfo = new Dictionary<string, Guid>();
            DataTable dtInfo = new SQLHelper(strDBConnKey, false).ExecuteQuery(strQuery, CommandType.Text);
            for (int i = 0; i < dtInfo.Rows.Count; i++)
            {
                string keyName = dtInfo.Rows[i][enThirdTable.RelatedName].ToString();
                if (!dicInfo.ContainsKey(keyName))
                {
                    // The first occurrence of a related name wins, and a key that does not parse
                    // as a GUID throws.
                    dicInfo.Add(keyName, new Guid(dtInfo.Rows[i][enThirdTable.RelatedKey].ToString()));
                }
            }

            return dicInfo;
        }

        /// <summary>
        /// 增加表格行并填充值
        /// </summary>
        /// <param name="dtError">错误数据的表格</param>
        /// <param name="reason">错误的原因</param>
        /// <param name="drError">错误的行数据</param>
        protected void AddErrorRow(ref DataTable dtError, string reason, DataRow drError)
        {
            DataRow newRow = dtError.NewRow();
            // Copies columns by position and skips the last one, so dtError must hold the source
            // columns in the same order followed by the reason column. With 4 columns, indices 0
            // to 2 are copied from drError, and drError needs at least that many columns.
            for (int i = 0; i < dtError.Columns.Count - 1; i++)
            {
                newRow[i] = drError[i];
            }

            // Written by name, so the final column of dtError is expected to be called 错误原因.
            newRow["错误原因"] = reason;
            dtError.Rows.Add(newRow);
        }

        /// <summary>
        /// 根据传入的类型字符串返回类型
        /// </summary>
        /// <param name="type">类型名称</param>
        /// <returns>对应的类型</returns>
        protected Type GetTypeByString(string type)
        {
            // A null type throws here. Matching is case-insensitive, so "Int" and "INT" both map
            // to System.Int32.
            switch (type.ToLower())
            {
                case "bool":
                    return Type.GetType("System.Boolean", true, true);
                case "byte":
                    return Type.GetType("System.Byte", true, true);
                case "sbyte":
                    return Type.GetType("System.SByte", true, true);
                case "char":
                    return Type.GetType("System.Char", true, true);
                case "decimal":
                    return Type.GetType("System.Decimal", true, true);
                case "double":
                    return Type.GetType("System.Double", true, true);
                case "float":
                    return Type.GetType("System.Single", true, true);
                case "int":
                    return Type.GetType("System.Int32", true, true);
                case "uint":
                    return Type.GetType("System.UInt32", true, true);
                case "long":
                    return Type.GetType("System.Int64", true, true);
                case "ulong":
                    return Type.GetType("System.UInt64", true, true);
                case "object":
                    return Type.GetType("System.Object", true, true);
                case "short":
                    return Type.GetType("System.Int16", true, true);
                case "ushort":
                    return Type.GetType("System.UInt16", true, true);
                case "string":
                    return Type.GetType("System.String", true, true);
                case "date":
                // "date" and "datetime" both give DateTime, since the import config may spell it
                // either way.
                case "datetime":
                    return Type.GetType("System.DateTime", true, true);
                case "guid":
                    return Type.GetType("System.Guid", true, true);
                default:
                    // The original text is passed on, so full names such as "System.Guid" also
                    // resolve. With throwOnError true, an unknown name throws TypeLoadException
                    // instead of returning null.
                    return Type.GetType(type, true, true);//其它
            }
        }
    }
}
