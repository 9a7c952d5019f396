/*
 * Typed data access over CoreBaseDal for any entity class: the constructor hands a given context
 * to the base, and SetDbContext sets MyBaseDbContext to a new GALRARENExamEntities.
 */
using System.Data.Entity;
using GALRAREN.ExamEvalTemplate.Model;
using GALRAREN.Library.Core;

namespace GALRAREN.ExamEvalTemplate.DAL
{
    public class BaseDal<T> : CoreBaseDal<T> where T : class, new()
    {
        /// <summary>
        /// 使用数据会话的上下文
        /// </summary>
        public BaseDal(DbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// 没有数据会话时自建上下文
        /// </summary>
        public override void SetDbContext()
        {
            MyBaseDbContext = new GALRARENExamEntities();
        }
    }
}
