/*
 * A generic Entity Framework repository for one entity type, working over a DbContext that a
 * subclass supplies either by implementing SetDbContext or through the constructor. Read methods
 * build IQueryable queries that run only when enumerated, and the paging methods add a separate
 * Count query for the total. Write methods only change the context's change tracking: added,
 * modified, unchanged with some properties flagged, or deleted. Nothing reaches the database until
 * the context saves, which CoreBaseService does through its session right after each call;
 * ExecuteSqlCommand is the exception and runs at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System.Linq.Expressions;
using System.Reflection;
using System.Data.Entity.Infrastructure;

namespace GALRAREN.Library.Core
{
    public abstract class CoreBaseDal<T> : ICoreBaseDal<T>//为代码生成器添加
         where T : class,new()
    {
        protected DbContext MyBaseDbContext;

        /// <summary>
        /// Called from the parameterless constructor, so an override runs before the derived
        /// class's constructor body and must assign MyBaseDbContext itself.
        /// </summary>
        abstract public void SetDbContext();

        public CoreBaseDal()
        {
            SetDbContext();
        }

        /// <summary>
        /// Takes the context directly and does not call SetDbContext.
        /// </summary>
        public CoreBaseDal(DbContext MyBaseDbContext)
        {
            this.MyBaseDbContext = MyBaseDbContext;
        }


        #region virtual
        /// <summary>
        /// 加载所有数据
        /// </summary>
        /// <returns>IQueryable<T></returns>
        public IQueryable<T> LoadItems()
        {
            // Returns the whole set as a query that has not run yet, so callers can keep adding
            // filters that EF translates into SQL.
            return MyBaseDbContext.Set<T>().AsQueryable();
        }
        /// <summary>
        /// 加载某一表数据
        /// </summary>
        /// <remarks>为代码生成器添加
        /// </remarks>
        /// <param name="strSql">sql语句</param>
        /// <returns></returns>
        public IQueryable<T> LoadItems(string strSql)
        {
            // SqlQuery runs raw SQL whose columns must match T, and the entities come back
            // tracked; AsQueryable only wraps the result, so any operators added later run in
            // memory after the SQL executes.
            return MyBaseDbContext.Set<T>().SqlQuery(strSql).AsQueryable();
        }

        public IQueryable<T> LoadItems(Expression<Func<T, bool>> whereLambda)
        {
            return MyBaseDbContext.Set<T>().Where(whereLambda).AsQueryable();
        }

        /// <summary>
        /// 加载某一条数据
        /// </summary>
        /// <remarks>为代码生成器添加
        /// </remarks>
        /// <param name="guid">主键GUID</param>
        /// <returns>本体表记录</returns>
        public T LoadEntityByGUID(Guid guid)
        {
            // Find looks among entities the context already tracks before it queries, and returns
            // null when no row has that key; T's key must be a single Guid.
            return MyBaseDbContext.Set<T>().Find(guid);
        }

        public IQueryable<T> LoadPageItems<Tkey>(Expression<Func<T, Tkey>> orderbyLambda, bool isAsc)
        {
            // These two overloads only filter and sort; no Skip or Take is applied.
            if (isAsc)
            {
                return MyBaseDbContext.Set<T>().OrderBy<T, Tkey>(orderbyLambda).AsQueryable();
            }
            else
            {
                return MyBaseDbContext.Set<T>().OrderByDescending<T, Tkey>(orderbyLambda).AsQueryable();
            }
        }

        public IQueryable<T> LoadPageItems<Tkey>(Expression<Func<T, bool>> whereLambda, Expression<Func<T, Tkey>> orderbyLambda, bool isAsc)
        {
            if (isAsc)
            {
                return MyBaseDbContext.Set<T>().Where(whereLambda).OrderBy<T, Tkey>(orderbyLambda).AsQueryable();
            }
            else
            {
                return MyBaseDbContext.Set<T>().Where(whereLambda).OrderByDescending<T, Tkey>(orderbyLambda).AsQueryable();
            }
        }

        public IQueryable<T> LoadPageItems<Tkey>(int pageSize, int pageIndex, out int total, Expression<Func<T, Tkey>> orderbyLambda, bool isAsc)
        {
            // The total counts every row and runs now as its own query. pageIndex starts at 1:
            // pageSize 10 with pageIndex 3 skips 20 rows and takes rows 21 to 30.
            total = MyBaseDbContext.Set<T>().Count();
            if (isAsc)
            {
                return MyBaseDbContext.Set<T>().OrderBy<T, Tkey>(orderbyLambda).Skip<T>(pageSize * (pageIndex - 1)).Take<T>(pageSize).AsQueryable();
            }
            else
            {
                return MyBaseDbContext.Set<T>().OrderByDescending<T, Tkey>(orderbyLambda).Skip<T>(pageSize * (pageIndex - 1)).Take<T>(pageSize).AsQueryable();
            }
        }

        public IQueryable<T> LoadPageItems<Tkey>(int pageSize, int pageIndex, out int total, Expression<Func<T, bool>> whereLambda, Expression<Func<T, Tkey>> orderbyLambda, bool isAsc)
        {
            // The total counts only rows that match whereLambda, so it agrees with the filtered
            // pages, and it is read before the page query runs.
            total = MyBaseDbContext.Set<T>().Where<T>(whereLambda).Count();
            if (isAsc)
            {
                return MyBaseDbContext.Set<T>().Where<T>(whereLambda).OrderBy<T, Tkey>(orderbyLambda).Skip<T>(pageSize * (pageIndex - 1)).Take<T>(pageSize).AsQueryable();
            }
            else
            {
                return MyBaseDbContext.Set<T>().Where<T>(whereLambda).OrderByDescending<T, Tkey>(orderbyLambda).Skip<T>(pageSize * (pageIndex - 1)).Take<T>(pageSize).AsQueryable();
            }
        }
        #endregion

        #region abstract
        /// <summary>
        /// 添加记录
        /// </summary>
        /// <remarks>为代码生成器添加
        /// </remarks>
        /// <param name="entity">要添加的对象</param>
        public void Add(T entity)
        {
            MyBaseDbContext.Set<T>().Add(entity);
        }

        /// <summary>
        /// 修改操作
        /// </summary>
        /// <remarks>为代码生成器添加
        /// </remarks>
        /// <param name="entity">要修改的记录</param>
        public void Update(T entity)
        {
            //对类型模型实体对象进行标记：已修改！
            MyBaseDbContext.Entry<T>(entity).State = EntityState.Modified;
        }

        /// <summary>
        /// 修改操作
        /// </summary>
        /// <remarks>为代码生成器添加
        /// </remarks>
        /// <param name="entity">要修改的记录</param>
        /// <param name="proNames">属性名称数组</param>
        public void Update(T entity, params String[] proNames)
        {
            // Setting the entry to Unchanged attaches a detached entity without flagging anything;
            // then only the named properties are flagged, so saving writes just those columns and
            // ignores the other values on entity.
            DbEntityEntry ent = MyBaseDbContext.Entry<T>(entity);
            ent.State = EntityState.Unchanged;
            foreach (string proName in proNames)
            {
                ent.Property(proName).IsModified = true;
            }
        }

        /// <summary>
        /// 根据过滤条件修改
        /// </summary>
        /// <param name="model">修改实体的模型</param>
        /// <param name="whereLambda">过滤Lambda</param>
        /// <param name="modifiedProNames">要修改的属性</param>
        public void Update(T model, Expression<Func<T, bool>> whereLambda, params string[] modifiedProNames)
        {
            // Loads every matching row now and tracks it; the property changes below are saved as
            // tracked changes when the context saves.
            List<T> entList = MyBaseDbContext.Set<T>().Where<T>(whereLambda).ToList<T>();
            Type type = typeof(T);
            List<PropertyInfo> proInfos = type.GetProperties(BindingFlags.Instance | BindingFlags.Public).ToList<PropertyInfo>();
            Dictionary<string, PropertyInfo> dictPros = new Dictionary<string, PropertyInfo>();
            //把需要修改的属性过滤出来，放到dictPros字典中

            proInfos.ForEach(p =>
            {
                // Keeps only public instance properties whose names appear in modifiedProNames;
                // each property is visited once, so a repeated name cannot add a key twice.
                if (modifiedProNames.Contains<string>(p.Name))
                {
                    dictPros.Add(p.Name, p);
                }
            });

            //循环dictPros，看是否包含需要修改的属性名称，

            //查询的集合中的实体对象逐个修改相关属性！

            foreach (string proName in modifiedProNames)
            {
                // Names that match no public property are skipped without error. Each value is
                // read once from model and copied into every loaded entity, so Name="x" with three
                // matching rows sets all three to "x".
                if (dictPros.ContainsKey(proName))
                {
                    PropertyInfo propertyInfo = dictPros[proName];//获取到要修改的属性反射对象

                    object newvalue = propertyInfo.GetValue(model, null);//获取到该属性反射对象的新值

                    entList.ForEach(ent => propertyInfo.SetValue(ent, newvalue, null));//逐个修改相关属性的值

                }
            }
        }

        /// <summary>
        /// 删除一个实体
        /// </summary>
        /// <remarks>为代码生成器添加
        /// </remarks>
        public void Delete(T entity)
        {
            // Setting Deleted attaches a detached entity first; the row is removed when the
            // context saves.
            MyBaseDbContext.Entry<T>(entity).State = EntityState.Deleted;
        }


        /// <summary>
        /// 批量删除（根据传入的Lambda条件删除）
        /// </summary>
        /// <param name="delWhere">委托语句</param>
        public void DelBy(Expression<Func<T, bool>> delWhere)
        {
            //先过滤出要删除的实体集合

            List<T> entList = MyBaseDbContext.Set<T>().Where<T>(delWhere).ToList<T>();
            //循环过来，将每个实体状态设置为“删除”
            entList.ForEach(u =>
            {
                // The entities came from this context's own query and are already tracked, so
                // Remove marks each one for deletion; when nothing matches, nothing is deleted.
                MyBaseDbContext.Set<T>().Attach(u);
                MyBaseDbContext.Set<T>().Remove(u);
            });
        }
        /// <summary>
        /// 执行一段sql命令的操作
        /// </summary>
        /// <param name="strSql">The string SQL.</param>
        public void ExecuteSqlCommand(string strSql)
        {
            // Runs the SQL against the database at once, outside change tracking, and discards the
            // affected-row count it returns.
            MyBaseDbContext.Database.ExecuteSqlCommand(strSql);
        }
        #endregion

    }
}
