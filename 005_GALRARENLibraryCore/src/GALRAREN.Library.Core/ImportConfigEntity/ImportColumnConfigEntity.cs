/*
 * Describes one column of an import configuration: its name, target field, data type, several
 * string-valued options and an optional foreign-key description. Every property is a plain get/set
 * over a private field with no validation, so any value left unset stays null.
 */
namespace GALRAREN.Library.Core.ImportConfigEntity
{
    //列相关信息子项

    public class ImportColumnConfigEntity
    {
        /// <summary>
        /// The empty constructor leaves every field null; no defaults are filled in here.
        /// </summary>
        public ImportColumnConfigEntity()
        {
        }

        /// <summary>
        /// 列名称
        /// </summary>
        string _name;
        public string Name
        {
            get { return _name; }
            set { this._name = value; }
        }

        /// <summary>
        /// 列字段
        /// </summary>
        string _field;
        public string Field
        {
            get { return _field; }
            set { _field = value; }
        }

        /// <summary>
        /// 是否必填
        /// </summary>
        string _isNecessary;
        /// <summary>
        /// This and the other option flags are strings rather than bools, so the accepted
        /// true/false spellings are up to whoever reads them.
        /// </summary>
        public string IsNecessary
        {
            get { return _isNecessary; }
            set { _isNecessary = value; }
        }

        /// <summary>
        /// 是否需要验证重复
        /// </summary>
        string _isVerifyRepeat;
        public string IsVerifyRepeat
        {
            get { return _isVerifyRepeat; }
            set { _isVerifyRepeat = value; }
        }

        /// <summary>
        /// 是否为其他表的外键
        /// </summary>
        string _isForeignKey;
        public string IsForeignKey
        {
            get { return _isForeignKey; }
            set { _isForeignKey = value; }
        }

        string _isM2N;
        public string IsM2N
        {
            get { return _isM2N; }
            set { _isM2N = value; }
        }

        /// <summary>
        /// 该字段是否需要导入
        /// </summary>
        string _isActive;
        public string IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        /// <summary>
        /// 默认值
        /// </summary>
        string _isDefault;
        public string IsDefault
        {
            get { return _isDefault; }
            set { _isDefault = value; }
        }

        /// <summary>
        /// 列的实体数据类型
        /// </summary>
        string _dataType;
        /// <summary>
        /// The data type is free text; nothing here checks it against a real type name.
        /// </summary>
        public string DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }
        /// <summary>
        /// Foreign-key settings are not tied to IsForeignKey, so this reference may be null even
        /// when that flag is set, or set when it is not.
        /// </summary>
        ImportForeignKeyConfigEntity _ForeignKey;

        public ImportForeignKeyConfigEntity enForeignKey
        {
            get { return _ForeignKey; }
            set { _ForeignKey = value; }
        }



    }
}
