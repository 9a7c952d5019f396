/*
 * Runs a full Excel import through an ExcelImportHelper. GetImportTable builds the main, link and
 * error tables, then every non-empty main table and then every non-empty link table is inserted
 * inside one new transaction. Rejected rows are returned as error tables, or null when nothing was
 * rejected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;

namespace GALRAREN.Library.Core.Common
{
    /// <summary>
    /// 通过excel导入相关表的数据操作类
    /// </summary>
    public class ExcelImportOperator
    {
        /// <summary>
        /// Holds the helper state built by GetImportTable, which GetThirdTable and GetErrorTable
        /// read later.
        /// </summary>
        private ExcelImportHelper excelImportHelper;
        /// <summary>
        /// The default uses the XML-configured helper, and false selects ExcelImportHelperOfExcel.
        /// </summary>
        public ExcelImportOperator(bool isBasicOnXML = true)
        {
            if (isBasicOnXML)
            {
                excelImportHelper = new ExcelImportHelperOfXML();
            }
            else
            {
                excelImportHelper = new ExcelImportHelperOfExcel();
            }
        }
        /// <summary>
        /// 导入excel来的数据，该方法厚主要用于导入表
        /// </summary>
        /// <param name="strPath">文件所在路径</param>
        /// <param name="strXMLName">根据文件名称查找xml的节点</param>
        /// <returns></returns>
        public Dictionary<int, DataTable> ImportExcel(string strPath, string strXMLName, Dictionary<string, string> dicDefaultColumn, string strDBKey)
        {
            // GetImportTable has to run first, because the link and error tables are only filled
            // by that call.
            Dictionary<int, DataTable> dicMainTable = GetImportTable(strPath, strXMLName, dicDefaultColumn, strDBKey);
            Dictionary<int, DataTable> dicThirdTable = GetThirdTable();
            Dictionary<int, System.Data.DataTable> errorTable = GetErrorTable();
            SQLHelper sqlHelper = new SQLHelper();
            try
            {
                // RequiresNew starts a separate transaction. If an insert throws, Complete is
                // never reached and disposal rolls back every earlier insert.
                using (TransactionScope ts = new TransactionScope(TransactionScopeOption.RequiresNew))
                {
                    // Main tables are written before link tables, whose FirstPK values are the
                    // main rows' keys.
                    for (int i = 0; i < dicMainTable.Count; i++)
                    {
                        if (dicMainTable[i].Rows.Count > 0)
                        {
                            DataTable dataTable = dicMainTable[i];
                            sqlHelper.InsertTable(strDBKey, dataTable, dataTable.TableName, dataTable.Columns);
                        }
                    }
                    for (int i = 0; i < dicThirdTable.Count; i++)
                    {
                        if (dicThirdTable[i].Rows.Count > 0)
                        {
                            DataTable dataTable = dicThirdTable[i];
                            sqlHelper.InsertTable(strDBKey, dataTable, dataTable.TableName, dataTable.Columns);
                        }
                    }
                    // Commits main and link rows together. The error tables are not written.
                    ts.Complete();
                }
            }
            catch (Exception ex)
            {
                // Only the message is kept, not the inner exception.
                throw new Exception(ex.Message);
            }
            //如果没有错误数据则返回空
            bool isHaveErrorData = false;
            // Error tables are returned as a whole if any one of them has rows, so the caller may
            // also get empty tables for sheets with no errors.
            foreach (int i in errorTable.Keys)
            {
                if (errorTable[i].Rows.Count > 0) isHaveErrorData = true;
            }
            if (isHaveErrorData)
            {
                return errorTable;
            }
            // Null means every row of every sheet was imported.
            return null;

        }

        public Dictionary<int, DataTable> GetImportTable(string strPath, string strXMLName, Dictionary<string, string> dicDefaultColumn
            , string strDBConn)
        {
            return this.excelImportHelper.GetImportTable(strPath, strXMLName, dicDefaultColumn, strDBConn);
        }

        public Dictionary<int, DataTable> GetErrorTable()
        {
            return this.excelImportHelper.dicErrorTable;
        }

        public Dictionary<int, DataTable> GetThirdTable()
        {
            return this.excelImportHelper.dicThirdTable;
        }
    }
}
