/*
 * Runs SQLHelper and the dynamic-table classes against the TestDynamicTable database on a live SQL
 * Server. Each test creates its own tables with GUID-based names, so tests do not depend on each
 * other or on leftovers; the tables are never dropped. Coverage: parameterized and literal
 * commands and queries, a statement list that commits or rolls back as a whole, bulk insert of a
 * DataTable, and dynamic tables that are created, read back from the schema and filled with rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using GALRAREN.Library.Core.Common;
using GALRAREN.Library.Core.DynamicTable;
using Xunit;

namespace GALRAREN.ExamEvalTemplate.Tests
{
    /// <summary>SQLHelper and the dynamic tables on the SQL Server stand-in (stubs/start-services.sh).</summary>
    public class SqlHelperTests
    {
        private const string Db = "TestDynamicTable";

        private static string NewTable(string columns)
        {
            // The name is T plus the first 12 of the 32 hex digits of a GUID, which starts with a
            // letter and keeps it short while clashes stay unlikely. The columns text is spliced
            // in as is.
            string name = "T" + Guid.NewGuid().ToString("N").Substring(0, 12);
            new SQLHelper(Db, true).ExecuteNonQuery("create table [" + name + "](" + columns + ")", CommandType.Text);
            return name;
        }

        private static string[] Names(string table)
        {
            // Reads Name in Id order so that assertions can compare whole arrays; a NULL Name
            // would fail the string cast.
            return new SQLHelper(Db, true).ExecuteQuery("select [Name] from [" + table + "] order by [Id]", CommandType.Text)
                .Rows.Cast<DataRow>().Select(r => (string)r["Name"]).ToArray();
        }

        [Fact]
        public void ExecuteNonQueryAndQueryWithAndWithoutParameters()
        {
            string table = NewTable("[Id] int, [Name] nvarchar(50), [Score] decimal(18,2), [AddTime] datetime");
            SQLHelper helper = new SQLHelper(Db, true);
            // ExecuteNonQuery returns the count of affected rows, here 1 for the single insert.
            Assert.Equal(1, helper.ExecuteNonQuery("insert into [" + table + "]([Id],[Name],[Score],[AddTime]) values(@id,@name,@score,@time)",
                new[] { new SqlParameter("@id", 1), new SqlParameter("@name", "期末模板"), new SqlParameter("@score", 87.5m), new SqlParameter("@time", new DateTime(2013, 11, 23, 8, 30, 0)) },
                CommandType.Text));
            // The doubled quote inside the N'' literal is SQL's escape, so the stored name is
            // O'Neil, as the query below checks.
            Assert.Equal(1, helper.ExecuteNonQuery("insert [" + table + "]([Id],[Name]) values(2, N'O''Neil')", CommandType.Text));

            DataTable one = helper.ExecuteQuery("select [Name],[Score],[AddTime] from [" + table + "] where [Id] = @id",
                new[] { new SqlParameter("@id", 1) }, CommandType.Text);
            Assert.Single(one.Rows);
            Assert.Equal("期末模板", one.Rows[0]["Name"]);
            // decimal(18,2) stores 87.5 exactly, and decimal equality ignores the trailing zero
            // that the column scale adds.
            Assert.Equal(87.5m, one.Rows[0]["Score"]);
            Assert.Equal(new DateTime(2013, 11, 23, 8, 30, 0), one.Rows[0]["AddTime"]);

            DataTable all = helper.ExecuteQuery("select [Id],[Name] from [" + table + "] order by [Id]", CommandType.Text);
            Assert.Equal(new[] { "期末模板", "O'Neil" }, all.Rows.Cast<DataRow>().Select(r => (string)r["Name"]).ToArray());
            // An int column comes back boxed as int, so it compares equal to 2 without conversion.
            Assert.Equal(2, all.Rows[1]["Id"]);

            // The (object) cast selects the SqlParameter(string, object) constructor; a bare 0
            // would bind to the SqlDbType overload and leave the parameter with no value. Both
            // rows have Id > 0, so 2 rows are deleted.
            Assert.Equal(2, helper.ExecuteNonQuery("delete [" + table + "] where [Id] > @min", new[] { new SqlParameter("@min", (object)0) }, CommandType.Text));
            // An unknown column makes the server reject the query, and the SqlException reaches
            // the caller.
            Assert.Throws<SqlException>(() => helper.ExecuteQuery("select [Missing] from [" + table + "]", CommandType.Text));
        }

        [Fact]
        public void ExecuteCommandCommitsTheListOrRollsItAllBack()
        {
            string table = NewTable("[Id] int primary key, [Name] nvarchar(20)");
            // ExecuteCommand takes an ArrayList of SQL strings and runs them as one unit.
            new SQLHelper(Db, true).ExecuteCommand(new ArrayList
            {
                "insert into [" + table + "]([Id],[Name]) values(1, N'a')",
                "insert into [" + table + "]([Id],[Name]) values(2, N'b')"
            });
            Assert.Equal(new[] { "a", "b" }, Names(table));

            // The second statement breaks the primary key on Id 1. The exception propagates, and
            // Names below shows that the insert of Id 3 was undone as well.
            Assert.Throws<SqlException>(() => new SQLHelper(Db, true).ExecuteCommand(new ArrayList
            {
                "insert into [" + table + "]([Id],[Name]) values(3, N'c')",
                "insert into [" + table + "]([Id],[Name]) values(1, N'duplicate key')"
            }));
            Assert.Equal(new[] { "a", "b" }, Names(table));
        }

        [Fact]
        public void InsertTableBulkCopiesADataTable()
        {
            string table = NewTable("Id int, Name nvarchar(50)");
            DataTable rows = new DataTable(table);
            rows.Columns.Add("Id", typeof(int));
            rows.Columns.Add("Name", typeof(string));
            rows.Rows.Add(1, "张三");
            rows.Rows.Add(2, "Li Si");
            // InsertTable takes the database name as an argument, so the parameterless SQLHelper
            // is enough. The DataTable's Columns collection is passed as the list of columns to
            // copy.
            Assert.True(new SQLHelper().InsertTable(Db, rows, table, rows.Columns));
            // Both rows arrive in Id order, including the non-ASCII name in the nvarchar column.
            Assert.Equal(new[] { "张三", "Li Si" }, Names(table));
        }

        [Fact]
        public void DynamicTablesAreCreatedReadBackAndFilled()
        {
            // Dyn plus 12 hex digits of a GUID makes a table name unique to this run.
            DynamicTableInfo info = new DynamicTableInfo { TableName = "Dyn" + Guid.NewGuid().ToString("N").Substring(0, 12) };
            info.AddFieldInfo(new DynamicFieldInfo { Name = "Name", Length = 20 });
            info.AddFieldInfo(new DynamicFieldInfo { Name = "Remark", Length = 100 });
            // Creates the table in the database from the two fields added above.
            info.CreateMySelf();

            DynamicTableInfo read = DynamicTableInfoManager.GetTableStructure(info.TableName);
            Assert.Equal(info.TableName, read.TableName);
            // Each field is rendered as Name:Length and the list is sorted, so the check does not
            // depend on the order in which GetTableStructure returns the fields.
            Assert.Equal(new[] { "Name:20", "Remark:100" }, read.FieldInfos.Select(f => f.Name + ":" + f.Length).OrderBy(s => s).ToArray());

            DynamicEntityManager.AddDynamicEntities(new List<DynamicEntity>
            {
                new DynamicEntity { RowInfo = new Dictionary<string, string> { { "Name", "O'Brien" }, { "Remark", "引号'测试" } } },
                new DynamicEntity { RowInfo = new Dictionary<string, string> { { "Name", "B" }, { "Remark", null } } }
            }, info.TableName);
            // Ordered by Name, so B comes before O'Brien.
            List<DynamicEntity> rows = DynamicEntityManager.GetDynamicEntities("select Name, Remark from " + info.TableName + " order by Name");
            Assert.Equal(2, rows.Count);
            Assert.Equal("B", rows[0].RowInfo["Name"]);
            // The null Remark added above reads back as an empty string, not null.
            Assert.Equal("", rows[0].RowInfo["Remark"]);
            Assert.Equal("O'Brien", rows[1].RowInfo["Name"]);
            // Single quotes inside values survive AddDynamicEntities and come back unchanged.
            Assert.Equal("引号'测试", rows[1].RowInfo["Remark"]);
            // A table that does not exist yields an empty field list rather than an exception.
            Assert.Empty(DynamicTableInfoManager.GetTableStructure("NoSuchTable").FieldInfos);
            // a column with no character length (integer key, date) reads as length 0
            string keyed = NewTable("Id int, Name nvarchar(50), AddTime datetime");
            // Id and AddTime report 0 while Name reports its declared 50; the sort puts AddTime
            // first.
            Assert.Equal(new[] { "AddTime:0", "Id:0", "Name:50" }, DynamicTableInfoManager.GetTableStructure(keyed).FieldInfos.Select(f => f.Name + ":" + f.Length).OrderBy(s => s).ToArray());
        }
    }
}
