/*
 * Plain configuration holders for an Excel import: one maps a sheet to its table, one describes a
 * foreign-key reference, and one describes a third-table link with field-mapping dictionaries.
 * Every property is a direct get/set over a private field with no validation and no default, so
 * unset strings and dictionaries stay null and callers must check them before use.
 */
namespace GALRAREN.Library.Core.ImportConfigEntity
{
    /// <summary>
    /// 类型描述<see cref="ImportForeignKeyConfigEntity"/>
    /// 外键引用实体
    /// </summary>
    public class ImportForeignKeyConfigEntity
    {
        /// <summary>
        /// Backing field for TableName; the setter stores whatever is passed, including null or an
        /// empty string.
        /// </summary>
        private string _TableName;

        /// <summary>
        /// 引用表名
        /// </summary>
        public string TableName
        {
            get { return _TableName; }
            set { _TableName = value; }
        }

        /// <summary>
        /// The field name is kept as free text, and nothing here checks that it exists in the table
        /// named by TableName.
        /// </summary>
        private string _FieldName;
        /// <summary>
        /// 字段名
        /// </summary>
        public string FieldName
        {
            get { return _FieldName; }
            set { _FieldName = value; }
        }

        /// <summary>
        /// PrimaryKey is stored separately from TableName, so a caller can set one without the
        /// other and the two are not kept in step.
        /// </summary>
        private string _PrimaryKey;
        /// <summary>
        /// 外键关联的表主键
        /// </summary>
        public string PrimaryKey
        {
            get { return _PrimaryKey; }
            set { _PrimaryKey = value; }
        }

        /// <summary>
        /// 引用表字段可配置字段实体
        /// </summary>
        private ImportAvailableFieldConfigEntity _enAvailableFieldConfig;
        /// <summary>
        /// 引用表字段可配置字段实体
        /// </summary>
        public ImportAvailableFieldConfigEntity enAvailableFieldConfig {
            // The getter hands back the stored value directly, so null here means no
            // available-field configuration was assigned.
            get{ return _enAvailableFieldConfig; }
            set { _enAvailableFieldConfig= value; }
        }
    }
    /// <summary>
    /// 类型描述<see cref="ImportSheetConfigEntity"/>
    /// EXCEL布局中表实体
    /// </summary>
    public class ImportSheetConfigEntity
    {

        /// <summary>
        /// Sheet name and table name are separate strings, so mapping a sheet to its table relies
        /// on the caller filling both.
        /// </summary>
        private string _Name;
        /// <summary>
        /// sheet名称
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private string _TableName;
        /// <summary>
        /// sheet对应表名
        /// </summary>
        public string TableName
        {
            get { return _TableName; }
            set { _TableName = value; }
        }


        private string _PrimaryKey;
        /// <summary>
        /// sheet对应表主键
        /// </summary>
        public string PrimaryKey
        {
            get { return _PrimaryKey; }
            set { _PrimaryKey = value; }
        }

       
        /// <summary>
        /// The key type is held as text rather than as a System.Type, so any conversion of key
        /// values based on it happens outside this class.
        /// </summary>
        private string _PkType;
        /// <summary>
        /// sheet对应表主键类型
        /// </summary>
        /// <value>The pk type.</value>
       public string PkType
        {
            get { return _PkType; }
            set { _PkType = value; }
        }
    }
    /// <summary>
    /// 类型描述<see cref="ImportThirdTableConfigEntity"/>
    /// 对应第三方表实体
    /// </summary>
    public class ImportThirdTableConfigEntity
    {

        /// <summary>
        /// The third table's name, its key and the key's type are three independent strings with no
        /// link enforced between them.
        /// </summary>
        private string _ThirdTable;
        /// <summary>
        /// 第三方表名
        /// </summary>
        public string ThirdTable
        {
            get { return _ThirdTable; }
            set { _ThirdTable = value; }
        }

        private string _PrimaryKey;
        /// <summary>
        /// 第三方表主键
        /// </summary>
        public string PrimaryKey
        {
            get { return _PrimaryKey; }
            set { _PrimaryKey = value; }
        }

        private string _PrimaryKeyType;
        /// <summary>
        /// 第三方表主键类型
        /// </summary>
        public string PrimaryKeyType
        {
            get { return _PrimaryKeyType; }
            set { _PrimaryKeyType = value; }
        }

        /// <summary>
        /// FirstPK and SecondPK each have their own type string beside PrimaryKey and
        /// PrimaryKeyType, and all four are set and read independently.
        /// </summary>
        private string _FirstPK;
        /// <summary>
        /// 第三方表主键
        /// </summary>
        public string FirstPK
        {
            get { return _FirstPK; }
            set { _FirstPK = value; }
        }

        private string _FirstPKType;
        /// <summary>
        /// 第三方表主键类型
        /// </summary>
        public string FirstPKType
        {
            get { return _FirstPKType; }
            set { _FirstPKType = value; }
        }
        private string _SecondPK;
        /// <summary>
        /// 第三方表主键
        /// </summary>
        public string SecondPK
        {
            get { return _SecondPK; }
            set { _SecondPK = value; }
        }
        private string _SecondPKType;
        /// <summary>
        /// 第三方表主键类型
        /// </summary>
       public string SecondPKType
        {
            get { return _SecondPKType; }
            set { _SecondPKType = value; }
        }
        /// <summary>
        /// RelatedTable, RelatedKey and RelatedName together point at the related table, but each
        /// is an independent string and may be left null.
        /// </summary>
        private string _RelatedTable;
        /// <summary>
        /// 第三方表对应表名
        /// </summary>
       public string RelatedTable
        {
            get { return _RelatedTable; }
            set { _RelatedTable = value; }
        }
        private string _RelatedKey;
        /// <summary>
        /// 第三方表对应主键
        /// </summary>
       public string RelatedKey
        {
            get { return _RelatedKey; }
            set { _RelatedKey = value; }
        }
        private string _RelatedName;
        /// <summary>
        /// 第三方表主表，获取字段
        /// </summary>
       public string RelatedName
        {
            get { return _RelatedName; }
            set { _RelatedName = value; }
        }

        /// <summary>
        /// isDefaultRelated is a string, not a bool, so any test of it compares text, and by its
        /// own summary it may be empty.
        /// </summary>
        private string _isDefaultRelated;

        /// <summary>
        /// 第三方表 第二字段 （相同表的情况下的判断，默认值可为空）
        /// </summary>
        public string isDefaultRelated
        {
            get { return _isDefaultRelated; }
            set { _isDefaultRelated = value; }
        }

        private ImportAvailableFieldConfigEntity _enAvailableField;
        /// <summary>
        /// 引用表可用字段
        /// </summary>
        public ImportAvailableFieldConfigEntity enAvailableField
        {
            get { return _enAvailableField; }
            set { _enAvailableField = value; }
        }
        /// <summary>
        /// Separator is a string, so it can be longer than one character or null, and nothing in
        /// this class splits values with it.
        /// </summary>
        private string _Separator;
        /// <summary>
        /// 分隔符
        /// </summary>
       public string Separator
        {
            get { return _Separator; }
            set { _Separator = value; }
        }

       /// <summary>
       /// dicField stays null until a dictionary is assigned; after that, keys must be unique and
       /// non-null, and lookups are case-sensitive unless the assigned dictionary was built with
       /// another comparer.
       /// </summary>
       private System.Collections.Generic.Dictionary<string, string> _dicField;
        /// <summary>
        /// 第三方表字段和引用表字段匹配字典
        /// </summary>
       public System.Collections.Generic.Dictionary<string, string> dicField
        {
            get { return _dicField; }
            set { _dicField = value; }
        }
        /// <summary>
        /// 第三方表可使用引用表字段（用于导入）
        /// </summary>
       private System.Collections.Generic.Dictionary<string, string> _dicDefaultField;
       /// <summary>
       /// 第三方表可使用引用表字段（用于导入）
       /// </summary>
       public System.Collections.Generic.Dictionary<string, string> dicDefaultField
        {
            // The setter replaces the whole dictionary instead of merging entries, and the getter
            // returns that same instance, so edits through it change the stored configuration.
            get { return _dicDefaultField; }
            set { _dicDefaultField = value; }
        }
    }
}
