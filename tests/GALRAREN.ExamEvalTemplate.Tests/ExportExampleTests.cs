/*
 * Runs the built ExportExample.exe under mono with a two-row query and reads the written file
 * back, the PDF through pdftotext and the workbook through NPOI. Query gives each field twice, so
 * row 1 takes the first values and row 2 the second.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace GALRAREN.ExamEvalTemplate.Tests
{
    /// <summary>The README's example: ExportPdfMgr and ExportManager inside an ASP.NET request.</summary>
    public class ExportExampleTests
    {
        private const string Query = "TemplateName=期末模板&ListenType=听力&ListenName=Unit 1&TemplateName=Midterm&ListenType=Dialog&ListenName=第二单元";

        /// <summary>
        /// Reads both streams to the end before WaitForExit. A nonzero exit code fails the test
        /// with the process's stderr; otherwise the trimmed stdout comes back, which for the
        /// example is the exported file's path.
        /// </summary>
        private static string Run(string file, string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo(file, arguments)
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true,
                StandardOutputEncoding = System.Text.Encoding.UTF8
            };
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                Assert.True(process.ExitCode == 0, file + " failed: " + error);
                return output.Trim();
            }
        }

        private static string Export(string format, string query = Query)
        {
            // Walks up from the test's base directory to the folder that holds
            // example/Site/bin/ExportExample.exe.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "example", "Site", "bin", "ExportExample.exe"))) dir = Path.GetDirectoryName(dir);
            string path = Run("mono", "\"" + Path.Combine(dir, "example", "Site", "bin", "ExportExample.exe") + "\" \"format=" + format + "&" + query + "\"");
            // The answer must name an existing file directly inside the site's Content folder.
            Assert.True(File.Exists(path), path);
            Assert.Equal(Path.Combine(dir, "example", "Site", "Content"), Path.GetDirectoryName(path));
            return path;
        }

        private static string[] PdfLines(string path)
        {
            // With -layout each table row stays on one line. Runs of spaces collapse to one and
            // blank lines are dropped, so a row reads as its cells joined by single spaces.
            return Run("pdftotext", "-layout \"" + path + "\" -").Split('\n')
                .Select(l => string.Join(" ", l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))).Where(l => l != "").ToArray();
        }

        [Fact]
        public void PdfHoldsTheRowsInHeaderOrder()
        {
            string path = Export("pdf");
            // another user's export writes a file of its own
            Assert.NotEqual(path, Export("pdf", "TemplateName=Other"));
            Assert.Equal(new[] { "模板名称 听力类型 听力名称", "期末模板 听力 Unit 1", "Midterm Dialog 第二单元" }, PdfLines(path));
        }

        [Fact]
        public void WorkbookHoldsTheRowsInHeaderOrder()
        {
            ISheet sheet;
            using (FileStream file = File.OpenRead(Export("xls")))
            {
                sheet = new HSSFWorkbook(file).GetSheetAt(0);
            }
            // Reads every row from 0 to LastRowNum as strings; the header plus the two query rows
            // make three.
            string[][] rows = Enumerable.Range(0, sheet.LastRowNum + 1)
                .Select(i => sheet.GetRow(i).Cells.Select(c => c.StringCellValue).ToArray()).ToArray();
            Assert.Equal(new[] { "模板名称", "听力类型", "听力名称" }, rows[0]);
            Assert.Equal(new[] { "期末模板", "听力", "Unit 1" }, rows[1]);
            Assert.Equal(new[] { "Midterm", "Dialog", "第二单元" }, rows[2]);
            Assert.Equal(3, rows.Length);
        }
    }
}
