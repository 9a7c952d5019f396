using System.Collections;

namespace GALRAREN.Library.Data.DataObjects
{
    /// <summary>
    /// 只读数据对象集合基类
    /// </summary>
    /// <typeparam name="T">对象类型</typeparam>
    public abstract class ReadOnlyDataObjectCollectionBase<T> : ReadOnlyCollectionBase
    {
    }
}
