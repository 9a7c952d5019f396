using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity;

namespace GALRAREN.Library.Core
{
    /// <summary>
    /// Data access contract for entity type T. The class and new() constraint lets implementations
    /// create T with new T(). Queries return IQueryable, so they run only when the caller
    /// enumerates them.
    /// </summary>
    public interface ICoreBaseDal<T> where T:class,new() {

       IQueryable<T> LoadItems();

       /// <summary>
       /// The filter here is raw SQL text, so unlike the lambda overloads nothing ties it to T's
       /// members at compile time.
       /// </summary>
       IQueryable<T> LoadItems(string strSql);

       //条件查询
       IQueryable<T> LoadItems(Expression<Func<T, bool>> whereLambda);

       /// <summary>
       /// 根据ID获取单个实体对象
       /// </summary>
       /// <param name="id">ID值</param>
       /// <returns>实体对象</returns>
       T LoadEntityByGUID(Guid guid);

       //泛型方法
       /// <summary>
       /// 我来个多个条件排序的方法
       /// </summary>
       /// <param name="pageSize">每页的大小</param>
       /// <param name="pageIndex">当前多少页</param>
       /// <param name="total">总共多少条记录</param>
       /// <param name="orderbyLambda">排序字段</param>
       /// <param name="isAsc">升序还是降序  true升序，false降序</param>
       /// <returns>返回的是查询结果IQueryable,Linq的分页还是挺简单的，skip和take就可搞定</returns>
       IQueryable<T> LoadPageItems<Tkey>(Expression<Func<T, Tkey>> orderbyLambda, bool isAsc);

       /// <summary>
       /// 带条件的排序分页查询
       /// </summary>
       /// <typeparam name="Tkey"></typeparam>
       /// <param name="pageSize"></param>
       /// <param name="pageIndex"></param>
       /// <param name="whereLambda">条件</param>
       /// <param name="orderbyLambda">排序字段</param>
       /// <param name="isAsc">升序还是降序  true升序，false降序</param>
       /// <returns></returns>
       IQueryable<T> LoadPageItems<Tkey>(Expression<Func<T, bool>> whereLambda, Expression<Func<T, Tkey>> orderbyLambda, bool isAsc);

       /// <summary>
       /// 按条件查询并分页
       /// </summary>
       /// <typeparam name="TKey"></typeparam>  
       /// <param name="pageSize">每页多少条记录</param>
       /// <param name="pageIndex">页码</param>
       /// <param name="total">总记录数</param>
       /// <param name="orderbyLambda">排序属性</param>
       /// <param name="isAsc">升序 OR 降序</param>
       /// <returns>分页返回对象</returns>
      IQueryable<T> LoadPageItems<Tkey>(int pageSize,int pageIndex,out int total,Expression<Func<T, Tkey>> orderbyLambda, bool isAsc);

       /// <summary>
       /// 获得查询分页数据
       /// </summary>
       /// <typeparam name="Tkey"></typeparam>
       /// <param name="pageSize">每页记录数</param>
       /// <param name="pageIndex">当前页码</param>
       /// <param name="total">返回记录总数</param>
       /// <param name="whereLambda">获得查询分页数据</param>
       /// <param name="orderbyLambda">查询结果排序键</param>
       /// <param name="isAsc">加载顺序或倒序加载</param>
       /// <returns>查询结果集</returns>
        IQueryable<T> LoadPageItems<Tkey>(int pageSize, int pageIndex, out int total, Expression<Func<T, bool>> whereLambda, Expression<Func<T, Tkey>> orderbyLambda, bool isAsc);

       
        //添加
        void Add(T entity);
        //修改
        void Update(T entity);
        
        /// <summary>
        /// Property names are plain strings, so renaming a member of T won't flag these callers at
        /// compile time.
        /// </summary>
        void Update(T entity, params string[] proNames);
        void Update(T model, System.Linq.Expressions.Expression<Func<T, bool>> whereLambda, params string[] modifiedProNames);

        //删除
        void Delete(T entity);

        //删除
        void DelBy(Expression<Func<T, bool>> delWhere);

        /// <summary>
        /// Unlike the service version, this gives the caller no success result.
        /// </summary>
        void ExecuteSqlCommand(string strSql);

    }
}
