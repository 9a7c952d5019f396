/*
 * Builds .xls workbooks in memory with NPOI's HSSF model and returns them as byte arrays. It makes
 * header-only templates, with one sheet or several named sheets, and data exports from either an
 * entity list read by reflection or a DataTable read by column position. Each sheet has its header
 * in row 0 and data from row 1, and every value is written as text.
 */
using NPOI.HSSF.UserModel;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System;
using System.Reflection;
using NPOI.SS.UserModel;
namespace GALRAREN.Library.Core.Common
{
    public static class ExportManager
    {
        /// <summary>
        /// Writes a one-sheet template with only the header row, taken in list order.
        /// </summary>
        public static byte[] ExportExcelTemplate(ArrayList headNames)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet();
            IRow Row = sheet.CreateRow(0);
            MemoryStream stream = new MemoryStream();
            for (int i = 0; i < headNames.Count; i++)
            {
                Row.CreateCell(i).SetCellValue(headNames[i].ToString());
            }
            book.Write(stream);
            byte[] bufferValue = stream.ToArray();
            // The bytes are taken with ToArray before the stream is closed, so they survive
            // disposal.
            book = null;
            stream.Close();
            stream.Dispose();
            return bufferValue;
        }
        /// <summary>
        /// usually be use
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entityList"></param>
        /// <param name="headNames"></param>
        /// <returns></returns>
        public static byte[] ExportExcel<T>(List<T> entityList, Hashtable headNames)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet();
            IRow row = sheet.CreateRow(0);
            MemoryStream stream = new MemoryStream();
            PropertyInfo[] properties = typeof(T).GetProperties();
            ArrayList headers = new ArrayList();
            ArrayList Keys = new ArrayList();
            // Captions are gathered in the same key order as the keys, so header column j always
            // matches data column j.
            foreach (string key in headNames.Keys) //keep the header and key in head in sequence key is property name and head is the header
            {
                Keys.Add(key);
                headers.Add(headNames[key]);
            }
            //set the excel head
            for (int i = 0; i < headers.Count; i++)
            {
                row.CreateCell(i).SetCellValue(headers[i].ToString());
            }
            //set the data in  the excel
            try
            {
                // Data starts at row 1 because row 0 holds the header.
                for (int i = 0; i < entityList.Count; i++)
                {
                    IRow temprow = sheet.CreateRow(i + 1);
                    for (int j = 0; j < Keys.Count; j++)
                    {
                        for (int k = 0; k < properties.Length; k++)
                        {
                            // A key that matches no property creates no cell, and that column
                            // stays blank for the row.
                            if (properties[k].Name == Keys[j].ToString())
                            {
                                object obj = properties[k].GetValue(entityList[i], null);
                                // Null property values are written as empty strings.
                                if (obj == null)
                                {
                                    obj = "";
                                }
                                temprow.CreateCell(j).SetCellValue(obj.ToString());
                                break;
                            }
                        }

                    }
                }
            }
            catch (Exception error)
            {
                // Any failure while filling the sheet is rethrown with an export-failed prefix and
                // the original message.
                throw new Exception("导出失败,原因:" + error.Message);
            }

            book.Write(stream);
            byte[] bufferValue = stream.ToArray();
            book = null;
            stream.Close();
            stream.Dispose();
            return bufferValue;
        }
        /// <summary>
        /// used to export Excel template ,which has multiple sheets
        /// </summary>
        /// <param name="listSheetName">store all sheet names</param>
        /// <param name="listColumns">store all sheet columns</param>
        public static byte[] ExportExcelTemplate(ArrayList listSheetName, List<ArrayList> listColumns)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            for (int i = 1; i <= listSheetName.Count; i++)
            {
                string sheetName = listSheetName[i - 1].ToString();
                ISheet sheet = book.CreateSheet(sheetName);
                IRow Row = sheet.CreateRow(0);
                for (int j = 1; j <= listColumns[i-1].Count; j++)
                {
                    Row.CreateCell(j - 1).SetCellValue(listColumns[i-1][j-1].ToString());
                }
            }
            MemoryStream stream = new MemoryStream();
            book.Write(stream);
            byte[] bufferValue = stream.ToArray();
            book = null;
            stream.Close();
            stream.Dispose();
            return bufferValue;
        }
        /// <summary>
        /// Cells are read by position with dr[i], so HeadName[i] has to describe DataTable column
        /// i. A header with no matching column throws IndexOutOfRangeException.
        /// </summary>
        public static byte[] ExportExcel(DataTable ExcelData, string[] HeadName)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet();
            IRow Row = sheet.CreateRow(0);
            MemoryStream stream = new MemoryStream();
            for (int i = 0; i < HeadName.Length; i++)
            {
                Row.CreateCell(i).SetCellValue(HeadName[i]);
            }
            int RowCount = 1;
            foreach (DataRow dr in ExcelData.Rows)
            {
                IRow tempRow = sheet.CreateRow(RowCount);
                for (int i = 0; i < HeadName.Length; i++)
                {
                    // Each value is written with ToString, so numbers and dates become text cells.
                    tempRow.CreateCell(i).SetCellValue(dr[i].ToString());
                }
                RowCount++;

            }
            book.Write(stream);
            byte[] bufferValue = stream.ToArray();
            book = null;
            stream.Close();
            stream.Dispose();
            return bufferValue;
        }
    }
}
