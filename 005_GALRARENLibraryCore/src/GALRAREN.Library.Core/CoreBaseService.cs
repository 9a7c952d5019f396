/*
 * A generic service layer that passes each call to an ICoreBaseDal<T>; for writes it follows the
 * call with one SaveChanges on an ICoreDbSession and returns true when that call returns more than
 * zero. The constructor asks the subclass for the session first and the DAL second, so a
 * SetCurrentDal override can already see MyBaseDbSession. Reads hand back the DAL's deferred
 * queries unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace GALRAREN.Library.Core
{
    public abstract class CoreBaseService<T> : ICoreBaseService<T>
       where T : class,new()
    {
        public ICoreDbSession MyBaseDbSession;
        public ICoreBaseDal<T> MyBaseCurrentDal;


        public abstract void SetDbSession();
        public abstract void SetCurrentDal();

        /// <summary>
        /// Both abstract setters run here, before any derived constructor body, so they cannot rely
        /// on fields that body sets.
        /// </summary>
        public CoreBaseService()
        {
            SetDbSession();
            SetCurrentDal();
        }



        #region  virtual
        public IQueryable<T> LoadEnities()
        {
            return MyBaseCurrentDal.LoadItems();
        }

        public IQueryable<T> LoadEnities(Expression<Func<T, bool>> whereLambda)
        {
            return MyBaseCurrentDal.LoadItems(whereLambda);
        }

        public T LoadEntityByGUID(Guid guid)
        {
            return MyBaseCurrentDal.LoadEntityByGUID(guid);
        }

        public IQueryable<T> LoadPageItems<Tkey>(Expression<Func<T, Tkey>> orderbyLambda, bool isAsc)
        {
            return MyBaseCurrentDal.LoadPageItems<Tkey>(orderbyLambda, isAsc);
        }

        public IQueryable<T> LoadPageItems<Tkey>(Expression<Func<T, bool>> whereLambda, Expression<Func<T, Tkey>> orderbyLambda, bool isAsc)
        {
            return MyBaseCurrentDal.LoadPageItems<Tkey>(whereLambda, orderbyLambda, isAsc);
        }

        public IQueryable<T> LoadPageItems<Tkey>(int pageSize, int pageIndex, out int total, Expression<Func<T, Tkey>> orderbyLambda, bool isAsc)
        {
            // total is filled by the DAL's count query before the page query is returned.
            return MyBaseCurrentDal.LoadPageItems<Tkey>(pageSize, pageIndex, out total, orderbyLambda, isAsc);
        }

        public IQueryable<T> LoadPageItems<Tkey>(int pageSize, int pageIndex, out int total, Expression<Func<T, bool>> whereLambda, Expression<Func<T, Tkey>> orderbyLambda, bool isAsc)
        {
            return MyBaseCurrentDal.LoadPageItems<Tkey>(pageSize, pageIndex, out total, whereLambda, orderbyLambda, isAsc);
        }

        public IQueryable<T> LoadItems(string strSql)
        {
            return MyBaseCurrentDal.LoadItems(strSql);
        }



        public bool Add(T entity)
        {
            MyBaseCurrentDal.Add(entity);
            // Nothing is written until this SaveChanges, and false means it reported no affected
            // rows.
            return MyBaseDbSession.SaveChanges() > 0;
        }

        public bool AddCollection(IList<T> list)
        {
            // All entities are staged first and saved by a single SaveChanges; with an empty list
            // nothing is staged before that call.
            foreach (T entity in list)
            {
                MyBaseCurrentDal.Add(entity);
            }
            return MyBaseDbSession.SaveChanges() > 0;
        }

        public bool Update(T entity)
        {
            MyBaseCurrentDal.Update(entity);
            return MyBaseDbSession.SaveChanges() > 0;
        }

        public bool Update(T entity, params string[] proNames)
        {
            MyBaseCurrentDal.Update(entity, proNames);
            return MyBaseDbSession.SaveChanges() > 0;
        }

        /// <summary>
        /// 根据过滤条件修改
        /// </summary>
        /// <param name="entity">修改实体的模型</param>
        /// <param name="whereLambda">过滤Lambda</param>
        /// <param name="modifiedProNames">要修改的属性</param>
        public bool Update(T entity, Expression<Func<T, bool>> whereLambda, params string[] modifiedProNames)
        {
            MyBaseCurrentDal.Update(entity, whereLambda, modifiedProNames);
            // The DAL loads and edits the matching entities; if none match, nothing is staged
            // before SaveChanges.
            return MyBaseDbSession.SaveChanges() > 0;
        }

        public bool Delete(T entity)
        {
            MyBaseCurrentDal.Delete(entity);
            return MyBaseDbSession.SaveChanges() > 0;
        }

        public bool DelBy(Expression<Func<T, bool>> delWhere)
        {
            MyBaseCurrentDal.DelBy(delWhere);
            return MyBaseDbSession.SaveChanges() > 0;
        }

        public bool ExecuteSqlCommand(string strSql)
        {
            MyBaseCurrentDal.ExecuteSqlCommand(strSql);
            // The SQL has already run inside the DAL, which drops its row count, so the bool comes
            // only from this SaveChanges of any other pending changes.
            return MyBaseDbSession.SaveChanges() > 0;
        }

        #endregion
    }
}
