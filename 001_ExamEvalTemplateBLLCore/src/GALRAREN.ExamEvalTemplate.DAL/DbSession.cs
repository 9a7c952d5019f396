/*
 * Hands out two data-access objects that share one context. Each property builds its object on
 * first read, passes it the same dbContext and keeps it for later reads. A single SaveChanges call
 * therefore covers what both objects did to that context, and it returns the count that
 * DbContext.SaveChanges reports.
 */
using System.Data.Entity;
using GALRAREN.ExamEvalTemplate.IDAL;
using GALRAREN.ExamEvalTemplate.Model;

namespace GALRAREN.ExamEvalTemplate.DAL
{
    /// <summary>
    /// 数据会话：一个上下文，由各数据访问对象和 SaveChanges 共用
    /// </summary>
    public class DbSession : IDbSession
    {
        private readonly DbContext dbContext = new GALRARENExamEntities();
        private IExamTemplateEntityDal examTemplateEntityDal;
        private IExamTemplateDetailsEntityDal examTemplateDetailsEntityDal;

        public IExamTemplateEntityDal ExamTemplateEntityDal
        {
            get { return examTemplateEntityDal ?? (examTemplateEntityDal = new ExamTemplateEntityDal(dbContext)); }
        }

        public IExamTemplateDetailsEntityDal ExamTemplateDetailsEntityDal
        {
            get { return examTemplateDetailsEntityDal ?? (examTemplateDetailsEntityDal = new ExamTemplateDetailsEntityDal(dbContext)); }
        }

        public int SaveChanges()
        {
            return dbContext.SaveChanges();
        }
    }
}
