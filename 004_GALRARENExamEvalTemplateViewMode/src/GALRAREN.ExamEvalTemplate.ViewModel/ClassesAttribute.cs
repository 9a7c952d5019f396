/*
 * Declares an attribute that names the database table for a class. It may be applied once per
 * class and is not inherited, and the name comes from the constructor or the TableName setter.
 */
using System;

namespace GALRAREN.ExamEvalTemplate.ViewModel
{
       /// <summary>
       ///指定实体类对应的数据库表
       /// </summary>
       [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
       public class ClassesAttribute : Attribute
       {
           //实体类对应的表名
           private string _tableName;
   
           /// <summary>
           /// Leaves TableName null until it is set.
           /// </summary>
           public ClassesAttribute()
           {
   
           }
           
           public ClassesAttribute(string tableName)
          {
               _tableName = tableName;
           }
   
           public string TableName
           {
               get { return _tableName; }
               set { _tableName = value; }
           }
       }
}
