/*
 * Writes an entity list as a PDF table into the web application's ~/Content/ folder and returns
 * the physical file path produced by MapPath. Headers and cell values are read by reflection from
 * a Hashtable of property names and captions. The method needs HttpContext.Current, so it only
 * works during a web request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Collections;
using System.Reflection;

namespace GALRAREN.Library.Core.Common
{
    public class ExportPdfMgr
    {
        /// <summary>
        /// 使用此打印可以实现分割长度特别长的某一行
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entityList"></param>
        /// <param name="headNames"></param>
        /// <returns></returns>
        public static string ExportPdf<T>(List<T> entityList, Hashtable headNames)
        {
            // For example, a name looks like "Export" + 32 hex digits + ".pdf". The "N" format has
            // no hyphens.
            String pdfName = "Export" + Guid.NewGuid().ToString("N") + ".pdf";  //每次导出各用一个文件
            //generate the pdf file according to the data in the page
            string pdfUrl = HttpContext.Current.Server.MapPath("~/Content/") + pdfName;
            using (FileStream file = new FileStream(pdfUrl, FileMode.Create))   //使用新的文件流，导出出错时也关闭
            {
                Document doc = new Document(iTextSharp.text.PageSize.A4, 10, 10, 10, 0);  //创建一个doc对象
                PdfWriter pdfwriter = PdfWriter.GetInstance(doc, file);   //实例化一个PDF写入对象
                doc.Open();  //打开文档流
                // The font is loaded from a fixed Windows font file with Identity-H encoding so
                // Chinese text can be drawn. On a machine without that file, CreateFont throws.
                BaseFont bfChinese = BaseFont.CreateFont(@"c:\windows\fonts\simsun.ttc,0", BaseFont.IDENTITY_H, true);//设置创建PDF对象字体
                iTextSharp.text.Font chFont = new iTextSharp.text.Font(bfChinese);

                PropertyInfo[] properties = typeof(T).GetProperties(); //获取实体的属性
                // Cells fill the table left to right across headNames.Count columns. Each key must
                // match a property for the data cells to line up under their headers.
                Table mTable = new Table(headNames.Count);  //创建表格列数
                ArrayList headers = new ArrayList();
                ArrayList Keys = new ArrayList();
                // Captions and keys are read in one pass, so their orders agree. A NoSortHashTable
                // makes that order the order of Add.
                foreach (string key in headNames.Keys) //keep the header and key in head in sequence key is property name and head is the header
                {
                    Keys.Add(key);
                    headers.Add(headNames[key]);
                }
                //colunms
                for (int i = 0; i < headers.Count; i++)
                {
                    string cell_str = headers[i].ToString();
                    Phrase p = new Phrase(cell_str, chFont);
                    Cell c = new Cell(p);
                    mTable.AddCell(c);
                }
                //content
                for (int i = 0; i < entityList.Count; i++)
                {
                    for (int j = 0; j < Keys.Count; j++)
                    {
                        // Property names are unique, so each key adds at most one cell per entity.
                        for (int k = 0; k < properties.Length; k++)
                        {
                            if (properties[k].Name == Keys[j].ToString())
                            {

                                object obj = properties[k].GetValue(entityList[i], null);
                                Phrase p = new Phrase(obj == null ? "" : obj.ToString(), chFont);
                                Cell c = new Cell(p);
                                mTable.AddCell(c);
                            }
                        }

                    }

                }
                //will the content append to the doc object
                Paragraph paragraph = new Paragraph("", new Font(bfChinese));
                paragraph.Add(mTable);
                doc.Add(paragraph);
                // The document and writer are closed before returning. The return sits inside the
                // using block, so the file stream is disposed afterwards.
                doc.Close();
                pdfwriter.Close();
                return pdfUrl;
            }
        }
    }
}
