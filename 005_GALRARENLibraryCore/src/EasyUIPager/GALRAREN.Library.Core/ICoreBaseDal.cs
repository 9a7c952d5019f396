using System;
using System.Linq;
using System.Linq.Expressions;

namespace GALRAREN.Library.Core
{
    public interface ICoreBaseDal<T>
    {
        IQueryable<T> LoadItems();
        IQueryable<T> LoadItems(Expression<Func<T, Boolean>> whereLambda);

        /// <summary>
        /// 加载某一表数据
        /// </summary>
        /// <remarks>为代码生成器添加
        /// </remarks>
        /// <param name="strSql">sql语句</param>
        /// <returns></returns>
        IQueryable<T> LoadItems(string strSql);

        T LoadEntityByGUID(Guid guid);

        IQueryable<T> LoadPageItems<Tkey>(Expression<Func<T, Tkey>> orderbyLambda, bool isAsc);//默认无条件查询
        IQueryable<T> LoadPageItems<Tkey>(Expression<Func<T, Boolean>> whereLambda, Expression<Func<T, Tkey>> orderbyLambda, bool isAsc);//附加条件查询
        IQueryable<T> LoadPageItems<Tkey>(int pageSize, int pageIndex, out int total, Expression<Func<T, Tkey>> orderbyLambda, bool isAsc);//默认无条件查询
        IQueryable<T> LoadPageItems<Tkey>(int pageSize, int pageIndex, out int total, Expression<Func<T, Boolean>> whereLambda, Expression<Func<T, Tkey>> orderbyLambda, bool isAsc);//附加条件查询
        void Add(T entity);
        void Update(T entity);
        void Update(T entity, params string[] proNames);
        void Update(T model, Expression<Func<T, bool>> whereLambda, params string[] modifiedProNames);
        void Delete(T entity);
        void DelBy(Expression<Func<T, Boolean>> delWhere);
        void ExecuteSqlCommand(string strSql);
    }
}
