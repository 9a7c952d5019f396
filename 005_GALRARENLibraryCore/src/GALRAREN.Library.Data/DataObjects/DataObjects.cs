namespace GALRAREN.Library.Data.DataObjects
{
    /// <summary>
    /// 数据对象更改事件处理委托
    /// </summary>
    /// <typeparam name="T">对象类型</typeparam>
    /// <param name="sender">数据对象</param>
    /// <param name="index">对象索引位置</param>
    /// <param name="data">对象</param>
    public delegate void DataObjectCollectionDataInsertedHandler<T>(ReadOnlyDataObjectCollectionBase<T> sender, int index, T data);

    /// <summary>
    /// 数据对象间对象比较委托
    /// </summary>
    /// <typeparam name="T">对象类型</typeparam>
    /// <param name="srcData">数据对象Source</param>
    /// <param name="destData">数据对象Dest</param>
    /// <returns>true为相同</returns>
    public delegate bool DistinctComparison<T>(T srcData, T destData);
}
