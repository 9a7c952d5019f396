/*
 * Turns the query string into TemplateViewModel rows and a header table, then passes both to
 * ExportManager (xls, written here) or ExportPdfMgr (any other format value, or none).
 * ExportPdfMgr returns its own path, and columns follow the order GetProperties gives.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Web;
using GALRAREN.ExamEvalTemplate.ViewModel;
using GALRAREN.Library.Core.Common;

namespace ExportExample
{
    /// <summary>
    /// export.axd?format=pdf|xls&amp;TemplateName=..&amp;ListenType=..&amp;ListenName=..: the n-th value of each
    /// property makes the n-th row; the answer is the path of the file written under Content/.
    /// </summary>
    public class ExportHandler : IHttpHandler
    {
        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            NoSortHashTable headNames = new NoSortHashTable();
            List<TemplateViewModel> rows = new List<TemplateViewModel>();
            foreach (PropertyInfo property in typeof(TemplateViewModel).GetProperties())
            {
                // Every public property needs a DisplayNameAttribute; without one, DisplayName is
                // read on null and throws.
                headNames.Add(property.Name, property.GetCustomAttribute<DisplayNameAttribute>().DisplayName);
                string[] values = context.Request.QueryString.GetValues(property.Name) ?? new string[0];
                for (int i = 0; i < values.Length; i++)
                {
                    // Rows grow to the longest value list, and values go in as strings, so every
                    // property must be a string. Example: two TemplateName values and one
                    // ListenName give two rows, the second with ListenName unset.
                    if (rows.Count <= i) rows.Add(new TemplateViewModel());
                    property.SetValue(rows[i], values[i], null);
                }
            }

            string path;
            if (context.Request.QueryString["format"] == "xls")
            {
                // A new GUID in each name keeps concurrent exports apart.
                path = context.Server.MapPath("~/Content/") + "Export" + System.Guid.NewGuid().ToString("N") + ".xls";
                File.WriteAllBytes(path, ExportManager.ExportExcel(rows, headNames));
            }
            else
            {
                path = ExportPdfMgr.ExportPdf(rows, headNames);
            }
            context.Response.ContentType = "text/plain";
            context.Response.Write(path);
        }
    }
}
