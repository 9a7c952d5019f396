/*
 * Drives ExamTemplateBll and ExamTemplateDetailsBll against the database: adding, loading by id,
 * whole and partial updates, filtered bulk updates, deletes, paging, filtering and raw SQL.
 * Freeing the CallContext slot named DbSession makes the next BLL call start a new session, and
 * the tests do this wherever a step must not reuse the session of the previous step. Rows get
 * fresh GUID ids or course ids, so each test filters down to its own rows in a shared table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using GALRAREN.ExamEvalTemplate.BLL;
using GALRAREN.ExamEvalTemplate.Model;
using GALRAREN.ExamEvalTemplate.ViewModel;
using Xunit;

namespace GALRAREN.ExamEvalTemplate.Tests
{
    /// <summary>The template BLL through BaseService, SpringHelper and DbSession, on the SQL Server stand-in.</summary>
    public class TemplateBllTests
    {
        public TemplateBllTests()
        {
            // each test is one unit of work: a new DbSession, as a new request would get
            CallContext.FreeNamedDataSlot("DbSession");
        }

        private static string NewId()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Builds an entity with every column set, so whole-row updates overwrite all columns.
        /// ListenName and Count both follow count; for example, 3 gives "Unit 3" and Count 3.
        /// </summary>
        private static ExamTemplateEntity Template(string id, string name, string course, int count)
        {
            return new ExamTemplateEntity
            {
                TemplateId = id, TemplateName = name, ListenType = "听力", ListenName = "Unit " + count, CourseId = course,
                Count = count, HopeScore = 85.5m, AddTime = new DateTime(2013, 11, 23, 9, 0, 0), IsDeleteTemplate = 0
            };
        }

        /// <summary>
        /// Frees the slot before reading, so each reload starts a new session the way a new request
        /// would. Returns null when no row has the id.
        /// </summary>
        private static ExamTemplateEntity Reload(string id)
        {
            CallContext.FreeNamedDataSlot("DbSession");
            return new ExamTemplateBll().LoadEnities(t => t.TemplateId == id).SingleOrDefault();
        }

        [Fact]
        public void LoadItemReturnsTheStoredTemplate()
        {
            string id = NewId();
            Assert.True(new ExamTemplateBll().Add(Template(id, "期末评估模板", "C1", 3)));
            TemplateViewModel view = new ExamTemplateBll().LoadItem(id);
            Assert.Equal("期末评估模板", view.TemplateName);
            Assert.Equal("听力", view.ListenType);
            Assert.Equal("Unit 3", view.ListenName);
            // An id with no row throws InvalidOperationException instead of returning null.
            Assert.Throws<InvalidOperationException>(() => new ExamTemplateBll().LoadItem(NewId()));
        }

        [Fact]
        public void DetailsLoadItemReturnsTheStoredDetail()
        {
            string id = NewId();
            Assert.True(new ExamTemplateDetailsBll().Add(new ExamTemplateDetailsEntity
            {
                TemplateDetailsId = id, ScorePercent = "30%", Score = 12.5m, AddTime = new DateTime(2013, 11, 23, 10, 15, 30)
            }));
            TemplateDetailsViewModel view = new ExamTemplateDetailsBll().loadItem(id);
            Assert.Equal("30%", view.ScorePercent);
            Assert.Equal(new DateTime(2013, 11, 23, 10, 15, 30), view.AddTime);
            Assert.Throws<InvalidOperationException>(() => new ExamTemplateDetailsBll().loadItem(NewId()));
        }

        [Fact]
        public void AddCollectionUpdatesAndDeletes()
        {
            string course = NewId();
            string a = NewId(), b = NewId(), c = NewId();
            ExamTemplateBll bll = new ExamTemplateBll();
            // AddCollection saves all three rows in one call and reports true.
            Assert.True(bll.AddCollection(new List<ExamTemplateEntity> { Template(a, "A", course, 1), Template(b, "B", course, 2), Template(c, "C", course, 3) }));

            ExamTemplateEntity whole = Template(a, "A2", course, 10);
            // Update gets a newly built object carrying a's key rather than a loaded one, and it
            // runs in a fresh session. All of its columns overwrite the row, so Count goes from 1
            // to 10.
            CallContext.FreeNamedDataSlot("DbSession");
            Assert.True(new ExamTemplateBll().Update(whole));
            Assert.Equal("A2", Reload(a).TemplateName);
            Assert.Equal(10, Reload(a).Count);

            CallContext.FreeNamedDataSlot("DbSession");
            // With a property name given, only TemplateName is written: Count 99 is dropped and b
            // keeps its Count of 2.
            Assert.True(new ExamTemplateBll().Update(new ExamTemplateEntity { TemplateId = b, TemplateName = "B2", Count = 99 }, "TemplateName"));
            ExamTemplateEntity partly = Reload(b);
            Assert.Equal("B2", partly.TemplateName);
            Assert.Equal(2, partly.Count);

            CallContext.FreeNamedDataSlot("DbSession");
            // Updates every row that matches the predicate but writes only IsUse. TemplateName
            // "ignored" is not applied, so c still reads C.
            Assert.True(new ExamTemplateBll().Update(new ExamTemplateEntity { IsUse = 1, TemplateName = "ignored" }, t => t.CourseId == course, "IsUse"));
            Assert.Equal(new int?[] { 1, 1, 1 }, new[] { a, b, c }.Select(id => Reload(id).IsUse).ToArray());
            Assert.Equal("C", Reload(c).TemplateName);

            CallContext.FreeNamedDataSlot("DbSession");
            ExamTemplateBll deleting = new ExamTemplateBll();
            // The entity is loaded through the same BLL instance that deletes it.
            Assert.True(deleting.Delete(deleting.LoadEnities(t => t.TemplateId == a).Single()));
            Assert.Null(Reload(a));

            CallContext.FreeNamedDataSlot("DbSession");
            // Removes b and c, the rows left for the course. Run again with nothing to match,
            // DelBy returns false.
            Assert.True(new ExamTemplateBll().DelBy(t => t.CourseId == course));
            Assert.Null(Reload(b));
            Assert.Null(Reload(c));
            Assert.False(new ExamTemplateBll().DelBy(t => t.CourseId == course));
        }

        [Fact]
        public void LoadsPagesFiltersAndSql()
        {
            string course = NewId();
            // Each TemplateId is the first 8 characters of the course id followed by -1 to -5.
            string[] ids = Enumerable.Range(1, 5).Select(i => course.Substring(0, 8) + "-" + i).ToArray();
            ExamTemplateBll bll = new ExamTemplateBll();
            Assert.True(bll.AddCollection(ids.Select((id, i) => Template(id, "P" + (i + 1), course, i + 1)).ToList()));

            Assert.Equal(5, bll.LoadEnities(t => t.CourseId == course).Count());
            Assert.Contains(bll.LoadEnities(), t => t.TemplateId == ids[0]);

            int total;
            // Page size 2, page 2, Count ascending within the course: Counts 1 and 2 fill page 1,
            // so page 2 holds Counts 3 and 4, which are P3 and P4. total counts all 5 matching
            // rows.
            List<ExamTemplateEntity> page = bll.LoadPageItems(2, 2, out total, t => t.CourseId == course, t => t.Count, true).ToList();
            Assert.Equal(5, total);
            Assert.Equal(new[] { "P3", "P4" }, page.Select(t => t.TemplateName).ToArray());
            // Arguments (2, 1) return two rows, so the first argument is the page size and the
            // second the page index; descending by Count gives P5, then P4.
            Assert.Equal(new[] { "P5", "P4" }, bll.LoadPageItems(2, 1, out total, t => t.CourseId == course, t => t.Count, false).Select(t => t.TemplateName).ToArray());
            Assert.True(total >= 5);
            int all;
            // With no filter the page spans the whole table, so only a lower bound on the total
            // can be checked.
            Assert.True(bll.LoadPageItems(3, 1, out all, t => t.Count, true).Count() == 3 && all >= 5);
            // The overloads without paging return the whole sorted sequence; ascending by Count
            // puts P1 first.
            Assert.Equal("P1", bll.LoadPageItems(t => t.CourseId == course, t => t.Count, true).First().TemplateName);
            // This overload takes no filter, so the course is selected in memory after all rows
            // are sorted descending.
            Assert.Equal("P5", bll.LoadPageItems(t => t.Count, false).Where(t => t.CourseId == course).First().TemplateName);

            // Raw SQL rows come back as entities. Count > 3 keeps P4 and P5, and sorting the names
            // removes any dependence on row order.
            List<ExamTemplateEntity> bySql = bll.LoadItems("select * from ExamTemplateEntity where CourseId = '" + course + "' and Count > 3").ToList();
            Assert.Equal(new[] { "P4", "P5" }, bySql.Select(t => t.TemplateName).OrderBy(n => n).ToArray());

            // ExecuteSqlCommand returns false here even though the update ran, as the reload below
            // shows IsUse 7.
            Assert.False(bll.ExecuteSqlCommand("update ExamTemplateEntity set IsUse = 7 where CourseId = '" + course + "'"));
            Assert.Equal(7, Reload(ids[0]).IsUse);

            // LoadEntityByGUID throws ArgumentException for a random GUID.
            Assert.Throws<ArgumentException>(() => new ExamTemplateBll().LoadEntityByGUID(Guid.NewGuid()));
        }
    }
}
