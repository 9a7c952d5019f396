/*
 * Holds one dynamic-configuration entry for an import as three string properties: an enable flag,
 * a field and its value. Each is a plain get/set over a private field with no checks or defaults,
 * so all start as null.
 */
namespace GALRAREN.Library.Core.ImportConfigEntity
{
    //“动态配置”相关子项

    public class ImportAvailableFieldConfigEntity
    {
        /// <summary>
        /// 动态配置是否启用
        /// </summary>
        string _isExistAvailableField;
        /// <summary>
        /// The enable flag is text, not a bool, and nothing here fixes its accepted spelling, so
        /// readers of this entity decide what counts as enabled.
        /// </summary>
        public string IsExistAvailableField
        {
            get { return _isExistAvailableField; }
            set { _isExistAvailableField = value; }
        }

        /// <summary>
        /// 动态配置字段
        /// </summary>
        string _field;
        public string Field
        {
            get { return _field; }
            set { _field = value; }
        }

        /// <summary>
        /// 动态配置的值
        /// </summary>
        string _value;
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
