/*
 * Exercises the shared library from the outside. Each test builds its input in memory or in a
 * throwaway database table, then compares the output (JSON text, workbooks read back with NPOI,
 * dictionaries, key order) with exact expected values. Scores is the shared two-row table, and
 * Sheet with Row turns an .xls byte array back into string cells. The import tests stop at OLE DB,
 * which Mono lacks, and reach the database under the name TestDynamicTable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using GALRAREN.ExamEvalTemplate.ViewModel;
using GALRAREN.Library.Core.Common;
using GALRAREN.Library.Core.DynamicTable;
using GALRAREN.Library.Core.ImportConfigEntity;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace GALRAREN.ExamEvalTemplate.Tests
{
    public class LibraryCoreTests
    {
        /// <summary>
        /// Name is a string column and Score an int; one name is CJK, which the JSON below must
        /// carry unescaped.
        /// </summary>
        private static DataTable Scores()
        {
            DataTable dt = new DataTable("Scores");
            dt.Columns.Add("Name");
            dt.Columns.Add("Score", typeof(int));
            dt.Rows.Add("张三", 90);
            dt.Rows.Add("Li", 75);
            return dt;
        }

        [Fact]
        public void ToJsonWritesEasyUIAndCommonJson()
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(Scores());
            // Both writers quote every value, so the int 90 comes out as "90"; the EasyUI form
            // wraps the rows with their count in total.
            Assert.Equal("{\"total\":2,\"rows\":[{\"Name\":\"张三\",\"Score\":\"90\"},{\"Name\":\"Li\",\"Score\":\"75\"}]}", ToJson.DataSetToEasyUIJson(ds));
            Assert.Equal("[{\"Name\":\"张三\",\"Score\":\"90\"},{\"Name\":\"Li\",\"Score\":\"75\"}]", ToJson.DataSetToCommonJson(ds));
            // Clone copies the columns but no rows, which gives the empty form.
            Assert.Equal("{\"total\":0,\"rows\":[]}", ToJson.DataTableToEasyUIJson(Scores().Clone()));

            // several tables: an array of the tables' JSON
            DataTable empty = Scores().Clone();
            // A DataSet refuses two tables of the same name, so the second one is renamed before
            // it is added.
            empty.TableName = "Empty";
            ds.Tables.Add(empty);
            Assert.Equal("[{\"total\":2,\"rows\":[{\"Name\":\"张三\",\"Score\":\"90\"},{\"Name\":\"Li\",\"Score\":\"75\"}]},{\"total\":0,\"rows\":[]}]", ToJson.DataSetToEasyUIJson(ds));
            Assert.Equal("[[{\"Name\":\"张三\",\"Score\":\"90\"},{\"Name\":\"Li\",\"Score\":\"75\"}],[]]", ToJson.DataSetToCommonJson(ds));

            DataTable text = new DataTable();
            text.Columns.Add("Remark");
            text.Rows.Add("He said \"hi\"\\\n");
            // Quote, backslash and newline in a value are each escaped with a backslash.
            Assert.Equal("[{\"Remark\":\"He said \\\"hi\\\"\\\\\\n\"}]", ToJson.DataTableToCommonJson(text));
        }

        private static ISheet Sheet(byte[] workbook, int index = 0)
        {
            return new HSSFWorkbook(new MemoryStream(workbook)).GetSheetAt(index);
        }

        private static string[] Row(ISheet sheet, int row)
        {
            return sheet.GetRow(row).Cells.Select(c => c.StringCellValue).ToArray();
        }

        [Fact]
        public async Task ExportManagerWritesAllFourWorkbooks()
        {
            // A template with headers only: row 0 holds the captions in list order.
            ISheet template = Sheet(ExportManager.ExportExcelTemplate(new ArrayList { "模板名称", "听力类型" }));
            Assert.Equal(new[] { "模板名称", "听力类型" }, Row(template, 0));

            NoSortHashTable head = new NoSortHashTable();
            head.Add("ListenName", "听力名称");
            head.Add("TemplateName", "模板名称");
            List<TemplateViewModel> rows = new List<TemplateViewModel>
            {
                new TemplateViewModel { TemplateName = "期末", ListenName = "Unit 1" },
                new TemplateViewModel { TemplateName = "Mid" }
            };
            ISheet entities = Sheet(ExportManager.ExportExcel(rows, head));
            // Columns follow the head table's insertion order, not the entity's property order;
            // ListenName was added first.
            Assert.Equal(new[] { "听力名称", "模板名称" }, Row(entities, 0));
            Assert.Equal(new[] { "Unit 1", "期末" }, Row(entities, 1));
            // A null ListenName still yields a cell holding the empty string, so the row keeps two
            // entries.
            Assert.Equal(new[] { "", "Mid" }, Row(entities, 2));

            // One sheet for each list of captions, named by the matching entry of the first list,
            // so the second sheet is named 明细.
            byte[] multi = ExportManager.ExportExcelTemplate(new ArrayList { "模板", "明细" },
                new List<ArrayList> { new ArrayList { "A", "B" }, new ArrayList { "C" } });
            Assert.Equal("明细", Sheet(multi, 1).SheetName);
            Assert.Equal(new[] { "A", "B" }, Row(Sheet(multi, 0), 0));
            Assert.Equal(new[] { "C" }, Row(Sheet(multi, 1), 0));

            ISheet table = Sheet(ExportManager.ExportExcel(Scores(), new[] { "姓名", "分数" }));
            Assert.Equal(new[] { "姓名", "分数" }, Row(table, 0));
            Assert.Equal(new[] { "张三", "90" }, Row(table, 1));
            // LastRowNum is zero-based: a header and two data rows give 2.
            Assert.Equal(2, table.LastRowNum);

            // lists of two entity types exported at once each read their own properties
            List<TemplateViewModel> templates = Enumerable.Repeat(rows[0], 500).ToList();
            List<TemplateDetailsViewModel> details = Enumerable.Repeat(new TemplateDetailsViewModel { ScorePercent = "40%" }, 500).ToList();
            NoSortHashTable detailsHead = new NoSortHashTable();
            detailsHead.Add("ScorePercent", "分数百分比");
            // Row 500 is the last of 500 data rows under the header at row 0. LongRunning gives
            // each loop its own thread, so the 20 rounds of both exports can run at the same time.
            await Task.WhenAll(
                Task.Factory.StartNew(() => { for (int i = 0; i < 20; i++) Assert.Equal(new[] { "Unit 1", "期末" }, Row(Sheet(ExportManager.ExportExcel(templates, head)), 500)); }, TaskCreationOptions.LongRunning),
                Task.Factory.StartNew(() => { for (int i = 0; i < 20; i++) Assert.Equal(new[] { "40%" }, Row(Sheet(ExportManager.ExportExcel(details, detailsHead)), 500)); }, TaskCreationOptions.LongRunning));
        }

        [Fact]
        public void ExcelImportReadsWorkbookAndConfigurationUpToOleDb()
        {
            // Both helpers read the workbook's sheets through OLE DB (Jet/ACE), which Mono does not implement:
            // the import runs here up to that point, past the workbook and the XML configuration.
            string workbook = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            File.WriteAllBytes(workbook, ExportManager.ExportExcelTemplate(new ArrayList { "模板名称" }));
            // Both modes, XML-based or not, must fail the same way, at OLE DB.
            foreach (bool basedOnXml in new[] { true, false })
            {
                NotImplementedException oleDb = Assert.Throws<NotImplementedException>(() =>
                    new ExcelImportOperator(basedOnXml).ImportExcel(workbook, "TemplateImport", new Dictionary<string, string>(), "TestDynamicTable"));
                Assert.Contains("OleDb", oleDb.Message);
            }
            // An unknown configuration name fails earlier, with FileNotFoundException, before the
            // null dictionary comes into play.
            Assert.Throws<FileNotFoundException>(() => new ExcelImportOperator(false).ImportExcel(workbook, "NoSuchConfig", null, "TestDynamicTable"));
        }

        /// <summary>The import's look-ups of the values already in the database (past the workbook).</summary>
        private class ImportLookUps : ExcelImportHelperOfXML
        {
            /// <summary>
            /// Keys are the table's Name values, as the database-side check for repeats sees them.
            /// </summary>
            public Dictionary<string, int> Existing(string table)
            {
                return QueryRepeatDataInfo(new ImportColumnConfigEntity { Field = "Name" }, null, table, "TestDynamicTable");
            }

            /// <summary>
            /// Maps each Name in the table to its Id, read as a Guid.
            /// </summary>
            public Dictionary<string, Guid> Related(string table)
            {
                return QueryThirdRelateInfo(new ImportThirdTableConfigEntity { RelatedTable = table, RelatedKey = "Id", RelatedName = "Name" }, null, "TestDynamicTable");
            }
        }

        [Fact]
        public void ExcelImportLooksUpRepeatedNamesAndNulls()
        {
            // A random suffix gives each run a table of its own.
            string table = "T" + Guid.NewGuid().ToString("N").Substring(0, 12);
            SQLHelper sql = new SQLHelper("TestDynamicTable", true);
            sql.ExecuteNonQuery("create table " + table + " (Id nvarchar(36), Name nvarchar(20))", CommandType.Text);
            Guid first = Guid.NewGuid(), second = Guid.NewGuid();
            // Two rows share the name 数学 with different Ids, yet the related look-up keeps one key
            // for it.
            sql.ExecuteNonQuery("insert into " + table + " (Id, Name) values ('" + first + "', N'数学'), ('" + second + "', N'数学')", CommandType.Text);
            Assert.Equal(new[] { "数学" }, new ImportLookUps().Related(table).Keys.ToArray());
            sql.ExecuteNonQuery("insert into " + table + " (Id, Name) values (null, null), (null, null)", CommandType.Text);
            // Null names come back under the empty-string key, once, beside 数学; the keys are
            // sorted because dictionary order is not part of the check.
            Assert.Equal(new[] { "", "数学" }, new ImportLookUps().Existing(table).Keys.OrderBy(k => k).ToArray());
        }

        [Fact]
        public void FuzzySearchJoinsTheNamedProperties()
        {
            List<TemplateViewModel> rows = new List<TemplateViewModel>
            {
                new TemplateViewModel { TemplateName = "A", ListenType = "x" },
                new TemplateViewModel { TemplateName = "B", ListenType = "y" }
            };
            // Values are joined with commas, row after row, each row in the order of the names
            // given.
            Assert.Equal("A,x,B,y", new FuzzySearch().GetLikeStr(rows, new[] { "TemplateName", "ListenType" }).ToString());
            Assert.Equal("", new FuzzySearch().GetLikeStr(new List<TemplateViewModel>(), new[] { "TemplateName" }).ToString());
            // A null ListenType contributes an empty value after its comma, giving "C,".
            Assert.Equal("C,", new FuzzySearch().GetLikeStr(new List<TemplateViewModel> { new TemplateViewModel { TemplateName = "C" } },
                new[] { "TemplateName", "ListenType" }).ToString());
        }

        [Fact]
        public void NoSortHashTableKeepsInsertionOrder()
        {
            NoSortHashTable table = new NoSortHashTable();
            string[] keys = { "z", "a", "m", "b", "y" };
            foreach (string key in keys) table.Add(key, key.ToUpper());
            // Removing a middle key leaves the rest in insertion order, not in hash or sorted
            // order.
            table.Remove("m");
            Assert.Equal(new[] { "z", "a", "b", "y" }, table.Keys.Cast<string>().ToArray());
            Assert.Equal("B", table["b"]);
            table.Clear();
            Assert.Empty(table.Keys);
        }

        [Fact]
        public void DynamicTableInfoAddsAndDeletesFields()
        {
            DynamicTableInfo info = new DynamicTableInfo();
            info.AddFieldInfo(new DynamicFieldInfo { Name = "a", Length = 10 });
            info.AddFieldInfo(new DynamicFieldInfo { Name = "b", Length = 20 });
            // A name already present is refused with ApplicationException whatever its length;
            // deleting an absent name throws the same type.
            Assert.Throws<ApplicationException>(() => info.AddFieldInfo(new DynamicFieldInfo { Name = "a", Length = 5 }));
            info.DeleteFieldInfo("a");
            Assert.Equal(new[] { "b" }, info.FieldInfos.Select(f => f.Name).ToArray());
            Assert.Throws<ApplicationException>(() => info.DeleteFieldInfo("a"));
        }
    }
}
