/*
 * Declares an attribute that maps a property to a column name and a DbType. It may be applied once
 * per property and is not inherited, and the values come from the constructors or the setters.
 */
using System;
using System.Data;

namespace GALRAREN.ExamEvalTemplate.ViewModel
{
      [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
      public class ColumAttribute : Attribute
      {
          //属性映射数据表的列名
          private string _columName;

          //类型
          private DbType _dbType;
   
          /// <summary>
          /// Leaves ColumName null and DbType at its zero value, AnsiString, until they are set.
          /// </summary>
          public ColumAttribute()
          {
          }
   
          public ColumAttribute(string columName) : this()
          {
              _columName = columName;
          }
   
          public ColumAttribute(string columName,DbType dbType) : this(columName)
          {
             
              _columName = columName;
              _dbType = dbType;
          }
          
          /// <summary>
          /// Virtual, so derived attributes can override how the column name is read or stored.
          /// </summary>
          public virtual string ColumName
          {
              get { return _columName; }
              set { _columName = value; }
          }
          public DbType DbType
          {
              get { return _dbType; }
              set { _dbType = value; }
          }
      }
}
