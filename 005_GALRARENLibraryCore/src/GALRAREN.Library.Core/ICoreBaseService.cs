using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace GALRAREN.Library.Core
{
    /// <summary>
    /// Service counterpart of ICoreBaseDal&lt;T&gt;, with the same constraint on T. Write
    /// operations report a bool instead of returning nothing. The LoadPageItems overloads without
    /// pageSize and pageIndex have no paging inputs, so they can only filter and order, and Skip
    /// and Take are left to the caller. SetDbSession and SetCurrentDal take no arguments, so each
    /// implementation chooses its own session and DAL.
    /// </summary>
    public interface ICoreBaseService<T> where T : class, new() {

        /// <summary>
        /// 设置数据访问层实体
        /// </summary>
        void SetDbSession();
        /// <summary>
        /// 设置当前的数据访问层对象－工厂方法
        /// </summary>
        void SetCurrentDal();

        /// <summary>
        /// 读取实体集
        /// </summary>
        /// <returns></returns>
        IQueryable<T> LoadEnities();

        /// <summary>
        /// 按条件读取实体集
        /// </summary>
        /// <param name="whereLambda">查询条件</param>
        /// <returns>实体集</returns>
        IQueryable<T> LoadEnities(Expression<Func<T, bool>> whereLambda);
        /// <summary>
        /// 根据ID获取单个实体对象
        /// </summary>
        /// <param name="id">ID值</param>
        /// <returns>实体对象</returns>
        T LoadEntityByGUID(Guid guid);
        /// <summary>
        /// 获得分页数据
        /// </summary>
        /// <typeparam name="Tkey"></typeparam>
        /// <param name="orderbyLambda">查询结果排序键</param>
        /// <param name="isAsc">加载顺序或倒序加载</param>
        /// <returns>查询结果集</returns>
        IQueryable<T> LoadPageItems<Tkey>( Expression<Func<T, Tkey>> orderbyLambda, bool isAsc);

        /// <summary>
        /// 获得分页数据
        /// </summary>
        /// <typeparam name="Tkey"></typeparam>
        /// <param name="whereLambda">查询条件</param>
        /// <param name="orderbyLambda">查询结果排序键</param>
        /// <param name="isAsc">加载顺序或倒序加载</param>
        /// <returns>查询结果集</returns>
        IQueryable<T> LoadPageItems<Tkey>(Expression<Func<T, bool>> whereLambda, Expression<Func<T, Tkey>> orderbyLambda, bool isAsc);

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
        IQueryable<T> LoadPageItems<Tkey>(int pageSize, int pageIndex, out int total, Expression<Func<T, Tkey>> orderbyLambda, bool isAsc);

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

        /// <summary>
        /// 加载集合
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        IQueryable<T> LoadItems(string strSql);

        /// <summary>
        /// 添加实体
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>成功/失败</returns>
        bool Add(T entity);

        /// <summary>
        /// One bool covers the whole list, so a false result doesn't tell which item failed.
        /// </summary>
        bool AddCollection(IList<T> list);

        /// <summary>
        /// 修改实体
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>成功/失败</returns>
         bool Update(T entity);


         /// <summary>
         /// Property names are passed as strings and aren't checked against T by the compiler.
         /// </summary>
         bool Update(T entity,params string[] proNames);
        /// <summary>
        /// 更新数据库
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="whereLambda"></param>
        /// <param name="modifiedProNames"></param>
        /// <returns></returns>
        bool Update(T entity, System.Linq.Expressions.Expression<Func<T, bool>> whereLambda, params string[] modifiedProNames);

        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>成功/失败</returns>
        bool Delete(T entity);

        /// <summary>
        /// Deletes by predicate rather than by instance, and the bool result doesn't report how
        /// many rows matched.
        /// </summary>
        bool DelBy(Expression<Func<T, bool>> delWhere);

        /// <summary>
        /// Raw SQL text. The success value is decided at this level, since the DAL method returns
        /// nothing.
        /// </summary>
        bool ExecuteSqlCommand(string strSql);

    }
}
