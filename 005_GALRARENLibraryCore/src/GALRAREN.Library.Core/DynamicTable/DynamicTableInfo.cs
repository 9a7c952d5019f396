/*
 * Collects a table name and its column definitions. Adding rejects a duplicate name and deleting
 * requires a match; CreateMySelf hands the whole definition to
 * DynamicTableInfoManager.CreateTable.
 */
using System;
using System.Collections.Generic;

namespace GALRAREN.Library.Core.DynamicTable
{
    public class DynamicTableInfo
    {
        List<DynamicFieldInfo> _fieldInfos;
        string _tableName;
        public List<DynamicFieldInfo> FieldInfos
        {

            get { return _fieldInfos; }
            set { _fieldInfos = value; }
        }
        public string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }

        public DynamicTableInfo()
        {
            // Starts with an empty list so that AddFieldInfo and DeleteFieldInfo work on a new
            // instance.
            this.FieldInfos = new List<DynamicFieldInfo>();
        }

        /// <summary>
        /// 添加动态表的字段信息
        /// </summary>
        /// <param name="fieldInfo"></param>
        public void AddFieldInfo(DynamicFieldInfo fieldInfo)
        {
            this.FieldInfos.ForEach(p =>
            {
                // Names are compared case-sensitively with ==, so Name and name are both accepted;
                // the throw leaves the list unchanged.
                if (p.Name == fieldInfo.Name)
                {
                    throw new ApplicationException("不能添加重复字段");
                }
            });
            this.FieldInfos.Add(fieldInfo);
        }

        /// <summary>
        /// 根据字段名称删除该子段
        /// </summary>
        /// <param name="fieldName"></param>
        public void DeleteFieldInfo(string fieldName)
        {
            for (int i = 0; i < this.FieldInfos.Count; i++)
            {
                // Only the first field with that name is removed and the method returns at once;
                // getting past the loop means no match, which throws.
                if (this.FieldInfos[i].Name == fieldName)
                {
                    this.FieldInfos.RemoveAt(i);
                    return;
                }
            }
            throw new ApplicationException("没有该字段对象");
        }

        public void CreateMySelf()
        {
            DynamicTableInfoManager.CreateTable(this);
        }
    }
}
