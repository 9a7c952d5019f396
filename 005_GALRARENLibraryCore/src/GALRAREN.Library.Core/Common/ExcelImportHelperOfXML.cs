/*
 * Loads an XML import configuration chosen by strXMLName and uses it to turn each configured Excel
 * sheet into a DataTable that can be inserted into the database. The configuration's Column
 * elements set per-column rules: required values, duplicate checks against lookups from the
 * database, default values, value conversion maps, replacement of foreign-key names with IDs, and
 * splitting of many-to-many values into rows of link tables. A row that breaks any rule is copied
 * into a per-sheet error table with a reason and removed from the source table. The cleaned main
 * tables are returned, keyed by sheet position. The link tables and error tables are added to the
 * base class's dicThirdTable and dicErrorTable, which callers read after this method returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Data;
using System.Configuration;
using GALRAREN.Library.Core.ImportConfigEntity;

namespace GALRAREN.Library.Core.Common
{
    /// <summary>
    /// Configuration-driven implementation of ExcelImportHelper, selected by ExcelImportOperator
    /// when isBasicOnXML is true.
    /// </summary>
    public class ExcelImportHelperOfXML : ExcelImportHelper
    {
        /// <summary>
        /// strPath is the workbook handed to ExcelToDataTable. strXMLName picks the configuration
        /// file. strDBConn is passed to each database lookup helper. dicDefaultColumn must hold an
        /// entry for every isDefault column, every default ThirdColumns field and every
        /// default-related SecondPK, otherwise its indexer throws KeyNotFoundException.
        /// Configuration errors throw and stop the whole import, and tables already built for
        /// earlier sheets stay in the base dictionaries.
        /// </summary>
        public override Dictionary<int, DataTable> GetImportTable(string strPath, string strXMLName, Dictionary<string, string> dicDefaultColumn
            , string strDBConn)
        {
            Dictionary<int, DataTable> dicSheetTable = new Dictionary<int, DataTable>();
            // Both counters advance once per sheet element, so a sheet's main table and its error
            // table share the same key, starting from 0.
            int intSheetIndex = 0;
            int intTableIndex = 0;

            XmlDocument xmlDoc = new XmlDocument();
            string strFile = ConfigurationManager.AppSettings["ExcelImportXMLPath"].ToString();
            // The file path is the application base directory, then the folder from the
            // ExcelImportXMLPath app setting, then the name plus ".xml". For example, setting
            // "Config" and name "Staff" give <base>Config/Staff.xml.
            string rootPath = AppDomain.CurrentDomain.BaseDirectory + strFile + "/" + strXMLName + ".xml";

            xmlDoc.Load(rootPath);
            XmlElement rootNode = xmlDoc.DocumentElement;
            //sheet遍历
            for (int i = 0; i < rootNode.SelectNodes("*").Count; i++)  //只遍历元素，跳过注释
            {
                // Every child element of the root counts as a sheet, and it is fetched again by
                // position under "/Excel". The root element therefore has to be named Excel, or
                // SelectSingleNode returns null and this line throws.
                XmlNode sheetNode = xmlDoc.SelectSingleNode("/Excel").SelectNodes("*")[i];
                ImportSheetConfigEntity sheetConfig = new ImportSheetConfigEntity();
                // Without a name attribute the sheet is read by position. For example, the third
                // element (i = 2) reads the sheet "Sheet3".
                sheetConfig.Name = sheetNode.Attributes["name"] != null ? sheetNode.Attributes["name"].Value : ("Sheet" + (i + 1));
                sheetConfig.TableName = sheetNode.Attributes["table"] != null ? sheetNode.Attributes["table"].Value : null;
                sheetConfig.PrimaryKey = sheetNode.Attributes["primaryKey"] != null ? sheetNode.Attributes["primaryKey"].Value : null;
                sheetConfig.PkType = sheetNode.Attributes["pkType"] != null ? sheetNode.Attributes["pkType"].Value : null;
                // The sheet is read by its sheet name. The source table is then renamed to the
                // configured database table, and ImportExcel later uses that name as the insert
                // target.
                DataTable sourceDataTable = ExcelToDataTable(strPath, sheetConfig.Name);  //导入数据集
                // The clone is taken before this method adds any generated columns to the source.
                // The error table therefore has the sheet's original columns plus the reason
                // column added below.
                DataTable errorDataTable = sourceDataTable.Clone();   //错误数据集
                sourceDataTable.TableName = sheetConfig.TableName;
                errorDataTable.TableName = sheetConfig.Name;  //错误数据集的名称
                errorDataTable.Columns.Add("错误原因");  //添加错误原因列
                // The primaryKey attribute is required. Without it the import stops before any
                // column or row of this sheet is processed.
                if (sheetConfig.PrimaryKey == null)
                {
                    throw new Exception("配置文件错误，请联系系统管理员！");
                }
                //字段遍历
                XmlNodeList columns = sheetNode.SelectNodes("./Column");
                // Both message strings are only appended to, and any non-empty value throws at
                // once, so each holds at most one message.
                string strInformation = "";
                string strRepeatInformation = "";
                // Field-to-Name map of required columns. Name is used only to build the error
                // message.
                Dictionary<string, string> dicVerifyNecessaryColumn = new Dictionary<string, string>();  //IsNecessary='true' 验证数据必填       
                // Its keys are walked in the row loop with a running index into
                // listDBColumnString, so both collections are filled together, one entry per
                // repeat-checked column.
                Dictionary<string, string> dicVerifyRepeatColumn = new Dictionary<string, string>();   //IsVerifyRepeat='true',验证唯一性数据
                IList<ImportColumnConfigEntity> listMultiColumn = new List<ImportColumnConfigEntity>();  //IsForeignKey='true',要查找替换的列  一对多
                Dictionary<string, string> dicM2MColumn = new Dictionary<string, string>();
                // One lookup per repeat-checked column, returned by QueryRepeatDataInfo. Only its
                // keys are used, matched against the trimmed cell text.
                IList<Dictionary<string, int>> listDBColumnString = new List<Dictionary<string, int>>();
                // Filled in step with listMultiColumn, so index n holds the name-to-Guid map for
                // the n-th foreign-key column.
                IList<Dictionary<string, Guid>> listForeignKeyData = new List<Dictionary<string, Guid>>();  //存储导入的一对多列数据中，anme-ID键值对
                // Filled in step with dicM2MColumn. A default-related column gets a null entry so
                // the indexes still line up.
                IList<Dictionary<string, Guid>> listThirdTableSecondPK = new List<Dictionary<string, Guid>>();  //存储导入的第二主键Name-ID键值对
                // Keyed by the column configuration object, and each value maps the text found in
                // the sheet to the value that gets stored.
                Dictionary<ImportColumnConfigEntity, Dictionary<string, string>> dicConversionValue = new Dictionary<ImportColumnConfigEntity, Dictionary<string, string>>();
                // Keyed by field, so the row loop can get the link-table settings for each
                // many-to-many column it walks in dicM2MColumn.
                Dictionary<string, ImportThirdTableConfigEntity> dicThirdTableConfig = new Dictionary<string, ImportThirdTableConfigEntity>();
                Dictionary<string, string> dicDefaultValueColumn = new Dictionary<string, string>();             //导入默认值            
                // When the primary key field is one of the configured columns, the key values come
                // from the sheet. Otherwise PKNode is null, and a key column is generated and
                // filled for each row.
                string strAllUniqueFieldXPath = string.Format("Column[@field='{0}']", sheetConfig.PrimaryKey);
                XmlNode PKNode = sheetNode.SelectSingleNode(strAllUniqueFieldXPath);
                if (PKNode == null)
                {
                    Type pkdataType;
                    try
                    {
                        // Any exception while resolving pkType is rethrown as the same
                        // configuration error used for a missing primaryKey.
                        pkdataType = GetTypeByString(sheetConfig.PkType);
                    }
                    catch (Exception)
                    {
                        throw new Exception("配置文件错误，请联系系统管理员！");
                    }
                    sourceDataTable.Columns.Add(sheetConfig.PrimaryKey, pkdataType);
                }
                // Recorded before this sheet adds any link tables, so the row loop finds this
                // sheet's link tables at thirdTableStart + m2mIndex. For example, if an earlier
                // sheet added two link tables, this sheet's first one is key 2.
                int thirdTableStart = dicThirdTable.Count;  //本Sheet的第一个中间表在dicThirdTable中的索引
                // 遍历主表字段
                for (int j = 0; j < columns.Count; j++)
                {
                    XmlNode column = columns[j];
                    ImportColumnConfigEntity columnConfig = new ImportColumnConfigEntity();
                    // A missing attribute becomes "". Later checks compare with the exact strings
                    // "true" and "false", so "True" or a missing flag counts as not set.
                    columnConfig.Name = column.Attributes["name"] != null ? column.Attributes["name"].Value : "";
                    columnConfig.Field = column.Attributes["field"] != null ? column.Attributes["field"].Value : "";
                    columnConfig.IsNecessary = column.Attributes["isNecessary"] != null ? column.Attributes["isNecessary"].Value : "";
                    columnConfig.IsVerifyRepeat = column.Attributes["isVerifyRepeat"] != null ? column.Attributes["isVerifyRepeat"].Value : "";
                    columnConfig.IsForeignKey = column.Attributes["isForeignKey"] != null ? column.Attributes["isForeignKey"].Value : "";
                    columnConfig.IsM2N = column.Attributes["isM2N"] != null ? column.Attributes["isM2N"].Value : "";
                    columnConfig.IsActive = column.Attributes["isActive"] != null ? column.Attributes["isActive"].Value : "";
                    columnConfig.IsDefault = column.Attributes["isDefault"] != null ? column.Attributes["isDefault"].Value : "";
                    columnConfig.DataType = column.SelectSingleNode("./DataType") != null ? column.SelectSingleNode("./DataType").InnerText : "";
                    // The conversionValue format is pairs separated by ';', each written as
                    // sheetText-storedValue. For example, "Yes-1;No-0" stores "1" for a cell
                    // containing "Yes".
                    if (column.Attributes["conversionValue"] != null)
                    {
                        string valueArea = column.Attributes["conversionValue"].Value;
                        string[] vas = valueArea.Split(';');
                        Dictionary<string, string> values = new Dictionary<string, string>();
                        for (int a = 0; a < vas.Length; a++)
                        {
                            // Only the first two parts are used. A pair without '-' throws
                            // IndexOutOfRangeException, and a repeated sheet text makes Add throw
                            // ArgumentException.
                            string[] valueLevel = vas[a].Split('-');
                            values.Add(valueLevel[0], valueLevel[1]);
                        }
                        dicConversionValue.Add(columnConfig, values);
                    }
                    // ColumnNameOperate receives the source table by reference. Any non-empty text
                    // it returns names a missing column and stops the import.
                    strInformation += ColumnNameOperate(columnConfig, ref sourceDataTable); //确保必须字段存在
                    if (strInformation != "")
                    {
                        throw new Exception("导入Excel文件数据中必须存在" + strInformation + "列！");
                    }
                    // An inactive column is dropped from the source table by its Name and skips
                    // every rule that follows.
                    if (columnConfig.IsActive == "false")  //如果IsActive='false'则忽略该字段
                    {
                        sourceDataTable.Columns.Remove(columnConfig.Name);
                        continue;
                    }
                    if (columnConfig.IsNecessary == "true")   //如果IsNecessa='true'进行加入到必填字段集合
                    {
                        dicVerifyNecessaryColumn.Add(columnConfig.Field, columnConfig.Name);
                    }
                    if (columnConfig.IsDefault == "true")   //如果IsDefault=true'将其加入到默认值集合
                    {
                        // The default replaces the sheet's value for every row that reaches the
                        // default-value stage. The column is added below if the sheet lacks it, so
                        // that the assignment has a target.
                        dicDefaultValueColumn.Add(columnConfig.Field, dicDefaultColumn[columnConfig.Field]);
                        if (!sourceDataTable.Columns.Contains(columnConfig.Field))  //Excel中没有该列时添加，以便赋默认值
                        {
                            sourceDataTable.Columns.Add(columnConfig.Field);
                        }
                    }
                    if (columnConfig.IsVerifyRepeat == "true") //IsVerifyRepeat='true'进行加入唯一字段集合
                    {
                        // A non-empty result throws. Duplicates inside the sheet therefore fail
                        // the whole import instead of single rows.
                        strRepeatInformation += VerifyExcelRepeatData(columnConfig, ref sourceDataTable);
                        if (strRepeatInformation != "")
                        {
                            throw new Exception("Excel中有相同的" + strRepeatInformation);
                        }
                        XmlNode availableFieldNode = column.SelectSingleNode("./AvailableField");     //获取可用字段
                        ImportAvailableFieldConfigEntity availableField = null;
                        // When an AvailableField element is present it must carry
                        // isExistAvailableField, otherwise the attribute indexer returns null and
                        // this line throws.
                        if (availableFieldNode != null && availableFieldNode.Attributes["isExistAvailableField"].Value == "true")
                        {
                            availableField = new ImportAvailableFieldConfigEntity();
                            availableField.IsExistAvailableField = "true";
                            availableField.Field = availableFieldNode.InnerText;
                            availableField.Value = availableFieldNode.Attributes["enableValue"] != null ? availableFieldNode.Attributes["enableValue"].Value : "";
                        }
                        dicVerifyRepeatColumn.Add(columnConfig.Field, columnConfig.Name);
                        // The column's AvailableField settings, if any, and the target table are
                        // passed to the lookup that supplies the existing values.
                        listDBColumnString.Add(QueryRepeatDataInfo(columnConfig, availableField, sheetConfig.TableName, strDBConn));
                    }
                    if (columnConfig.IsForeignKey == "true")  //IsForeignKey='true' 进行加入要替换的特定列-- 一对多
                    {
                        ImportForeignKeyConfigEntity forKey = new ImportForeignKeyConfigEntity();
                        XmlNode foreignKeyNode = column.SelectSingleNode("./ForeignKey");
                        // A foreign-key column needs a ForeignKey element with TableName,
                        // FieldName and PrimaryKey children, or these lookups throw
                        // NullReferenceException.
                        forKey.TableName = foreignKeyNode.SelectSingleNode("./TableName").InnerText;
                        forKey.FieldName = foreignKeyNode.SelectSingleNode("./FieldName").InnerText;
                        forKey.PrimaryKey = foreignKeyNode.SelectSingleNode("./PrimaryKey").InnerText;
                        XmlNode availableFieldNode = foreignKeyNode.SelectSingleNode("./AvailableField");     //获取可用字段
                        ImportAvailableFieldConfigEntity availableField = null;
                        if (availableFieldNode != null && availableFieldNode.Attributes["isExistAvailableField"].Value == "true")
                        {
                            availableField = new ImportAvailableFieldConfigEntity();
                            availableField.IsExistAvailableField = "true";
                            availableField.Field = availableFieldNode.InnerText;
                            availableField.Value = availableFieldNode.Attributes["enableValue"] != null ? availableFieldNode.Attributes["enableValue"].Value : "";
                        }
                        columnConfig.enForeignKey = forKey;
                        listMultiColumn.Add(columnConfig);
                        // Loads a map from the text shown in the sheet to the Guid of the
                        // referenced row. The row loop matches trimmed cell text against it.
                        listForeignKeyData.Add(QueryForeignInfo(forKey, availableField, strDBConn));
                        // A shadow column "F" + Field of the configured DataType receives the
                        // looked-up ID. For example, DeptId gets FDeptId, which replaces DeptId
                        // after all rows are processed.
                        sourceDataTable.Columns.Add("F" + columnConfig.Field, GetTypeByString(columnConfig.DataType));
                    }
                    // The next free key in the base dictionary. Using Count keeps link-table keys
                    // contiguous from 0 across sheets, which ImportExcel relies on when it reads
                    // keys 0 to Count-1.
                    int thirdTableIndex = dicThirdTable.Count;
                    if (columnConfig.IsM2N == "true")  //IsM2N='true'将其加入到多对多字段集合
                    {
                        ImportThirdTableConfigEntity thirdTable = new ImportThirdTableConfigEntity();
                        thirdTable.ThirdTable = column.SelectSingleNode("./ThirdTable").InnerText;
                        thirdTable.PrimaryKey = column.SelectSingleNode("./ThirdTablePrimaryKey").InnerText;
                        // The type names are lowercased, so the row loop's comparisons with "guid"
                        // and "string" ignore case in the configuration.
                        thirdTable.PrimaryKeyType = column.SelectSingleNode("./ThirdTablePrimaryKey").Attributes["dataType"].Value.ToLower();
                        thirdTable.FirstPK = column.SelectSingleNode("./ThirdTableFirstPK").InnerText;
                        thirdTable.FirstPKType = column.SelectSingleNode("./ThirdTableFirstPK").Attributes["dataType"].Value.ToLower();
                        thirdTable.SecondPK = column.SelectSingleNode("./ThirdTableSecondPK").InnerText;
                        thirdTable.SecondPKType = column.SelectSingleNode("./ThirdTableSecondPK").Attributes["dataType"].Value.ToLower();
                        // The RelatedTable element is required. Its isDefault attribute is
                        // optional and decides whether SecondPK comes from dicDefaultColumn or
                        // from a name lookup.
                        thirdTable.isDefaultRelated = column.SelectSingleNode("./RelatedTable").Attributes["isDefault"] != null ? column.SelectSingleNode("./RelatedTable").Attributes["isDefault"].Value : "";
                        thirdTable.RelatedTable = column.SelectSingleNode("./RelatedTable").InnerText;
                        thirdTable.RelatedKey = column.SelectSingleNode("./RelatedKey").InnerText;
                        thirdTable.RelatedName = column.SelectSingleNode("./RelatedName").InnerText;
                        // With no separator attribute the value is "", and splitting on an empty
                        // char array makes String.Split break on whitespace.
                        thirdTable.Separator = column.Attributes["separator"] != null ? column.Attributes["separator"].Value : "";
                        thirdTable.dicField = new Dictionary<string, string>();
                        thirdTable.dicDefaultField = new Dictionary<string, string>();
                        // ThirdColumns children marked isDefault="true" go to dicDefaultField and
                        // get values from dicDefaultColumn. All others go to dicField and become
                        // typed columns that this code leaves empty.
                        XmlNode thridColumnNode = column.SelectSingleNode("./ThirdColumns");
                        if (thridColumnNode != null)
                        {
                            thirdTable.dicDefaultField = new Dictionary<string, string>();
                            thirdTable.dicField = new Dictionary<string, string>();
                            for (int a = 0; a < thridColumnNode.SelectNodes("*").Count; a++)
                            {
                                XmlNode thirdColu = thridColumnNode.SelectNodes("*")[a];
                                if (thirdColu.Attributes["isDefault"] != null && thirdColu.Attributes["isDefault"].Value == "true")
                                {
                                    string field = thirdColu.Attributes["field"].Value;
                                    string dataType = thirdColu.Attributes["dataType"].Value;
                                    thirdTable.dicDefaultField.Add(field, dataType);
                                }
                                else
                                {
                                    string field = thirdColu.Attributes["field"].Value;
                                    string dataType = thirdColu.Attributes["dataType"].Value;
                                    thirdTable.dicField.Add(field, dataType);
                                }
                            }
                        }
                        // Optional filter passed to QueryThirdRelateInfo. It follows the same
                        // attribute rules as the repeat and foreign-key cases.
                        XmlNode availableFieldNode = column.SelectSingleNode("./AvailableField");     //获取可用字段
                        ImportAvailableFieldConfigEntity availableField = null;
                        if (availableFieldNode != null && availableFieldNode.Attributes["isExistAvailableField"].Value == "true")
                        {
                            availableField = new ImportAvailableFieldConfigEntity();
                            availableField.IsExistAvailableField = "true";
                            availableField.Field = availableFieldNode.InnerText;
                            availableField.Value = availableFieldNode.Attributes["enableValue"] != null ? availableFieldNode.Attributes["enableValue"].Value : "";
                        }
                        dicM2MColumn.Add(columnConfig.Field, columnConfig.Name);
                        // The link table is named after ThirdTable and holds its own key, the main
                        // row's key (FirstPK) and the related row's key (SecondPK).
                        DataTable dataTable = new DataTable(thirdTable.ThirdTable);
                        dataTable.Columns.Add(thirdTable.PrimaryKey, GetTypeByString(thirdTable.PrimaryKeyType));
                        dataTable.Columns.Add(thirdTable.FirstPK, GetTypeByString(thirdTable.FirstPKType));
                        dataTable.Columns.Add(thirdTable.SecondPK, GetTypeByString(thirdTable.SecondPKType));
                        if (thirdTable.isDefaultRelated == "true")
                        {
                            // Set as a DefaultValue, so every row made with NewRow already holds
                            // the default SecondPK.
                            dataTable.Columns[thirdTable.SecondPK].DefaultValue = dicDefaultColumn[thirdTable.SecondPK];
                            // This entry is never read, because the row loop checks
                            // isDefaultRelated before indexing listThirdTableSecondPK.
                            listThirdTableSecondPK.Add(null);  //占位，使索引与多对多列一致
                        }
                        else
                        {
                            // Maps related names to Guids. Each separated part of the cell must be
                            // a key here, or the row is rejected.
                            listThirdTableSecondPK.Add(QueryThirdRelateInfo(thirdTable, availableField, strDBConn));
                        }
                        foreach (string mkey in thirdTable.dicField.Keys)
                        {
                            string field = mkey;
                            dataTable.Columns.Add(field).DataType = GetTypeByString(thirdTable.dicField[field]);
                        }
                        foreach (string dkey in thirdTable.dicDefaultField.Keys)
                        {
                            string field = dkey;
                            dataTable.Columns.Add(field).DataType = GetTypeByString(thirdTable.dicDefaultField[field]);
                            // Default fields also rely on DefaultValue, so every link row receives
                            // them without per-row code.
                            dataTable.Columns[field].DefaultValue = dicDefaultColumn[field];
                        }
                        // The link table goes into the shared base dictionary, and its settings
                        // are kept by field for the row loop.
                        dicThirdTable.Add(thirdTableIndex, dataTable);
                        dicThirdTableConfig.Add(columnConfig.Field, thirdTable);
                    }
                }
                //行遍历
                int dataCount = sourceDataTable.Rows.Count;
                // Whenever a row is removed, dataCount and j both go down by one, so the same
                // index is checked again and now holds the next row. For example, with 5 rows,
                // failing row 1 leaves 4 rows, and j returns to 1 to check the row that used to be
                // row 2.
                for (int j = 0; j < dataCount; j++)
                {
                    // bol stays true only while the row passes. Each later stage is guarded by it,
                    // so a rejected row is never touched again.
                    bool bol = true;
                    // For a generated key, pkType "string" gets the Guid as text and "guid" gets
                    // the Guid value. Any other pkType leaves the key empty.
                    if (PKNode == null)
                    {
                        //添加主键
                        if (sheetConfig.PkType.ToLower() == "string")
                        {
                            sourceDataTable.Rows[j][sheetConfig.PrimaryKey] = Guid.NewGuid().ToString();
                        }
                        else if (sheetConfig.PkType.ToLower() == "guid")
                        {
                            sourceDataTable.Rows[j][sheetConfig.PrimaryKey] = Guid.NewGuid();
                        }
                    }
                    //验证数据的必填项，并将验证错误数据转入错误内容集合并移除该行 放在dataTable循环第一位
                    foreach (string key in dicVerifyNecessaryColumn.Keys)
                    {
                        // DBNull.ToString() is "", so both empty cells and whitespace-only cells
                        // fail. This check runs first, so later stages only see rows that have
                        // their required values.
                        if (sourceDataTable.Rows[j][key].ToString().Trim() == "")
                        {
                            AddErrorRow(ref errorDataTable, dicVerifyNecessaryColumn[key] + "为必填数据!", sourceDataTable.Rows[j]);
                            // The row has already been copied into the error table by AddErrorRow.
                            // Removing it shifts every later row down one index.
                            sourceDataTable.Rows.RemoveAt(j);
                            dataCount--;
                            j--;
                            bol = false;
                            break;
                        }
                    }
                    if (bol)
                    {
                        // repeatIndex moves in step with the keys, so each field is checked
                        // against its own database lookup.
                        int repeatIndex = 0;
                        foreach (string key in dicVerifyRepeatColumn.Keys)
                        {
                            // The trimmed cell text is compared with the keys of that column's
                            // lookup. A match means the value already exists in the database, and
                            // the row is rejected.
                            if (listDBColumnString[repeatIndex].ContainsKey(sourceDataTable.Rows[j][key].ToString().Trim()))
                            {
                                AddErrorRow(ref errorDataTable, "该行的" + dicVerifyRepeatColumn[key] + "值在系统中已经存在！",
                                       sourceDataTable.Rows[j]);
                                sourceDataTable.Rows.Remove(sourceDataTable.Rows[j]);
                                dataCount--;
                                j--;
                                bol = false;
                                break;
                            }
                            repeatIndex++;
                        }
                    }
                    //将默认字段赋值进去
                    if (bol)
                    {
                        // Runs after validation, so a default value is never itself checked for
                        // being required or a repeat.
                        foreach (string key in dicDefaultValueColumn.Keys)
                        {
                            sourceDataTable.Rows[j][key] = dicDefaultValueColumn[key];
                        }
                    }
                    if (bol)
                    {
                        // The allowed sheet texts are collected only for the error message. For
                        // example, "Yes-1;No-0" lists "Yes No ".
                        foreach (ImportColumnConfigEntity column in dicConversionValue.Keys)
                        {
                            StringBuilder sb = new StringBuilder();
                            foreach (string key in dicConversionValue[column].Keys)
                            {
                                sb.Append(key + " ");
                            }
                            // Unlike the other checks, the cell text is not trimmed here, so "
                            // Yes" does not match "Yes".
                            string convKey = sourceDataTable.Rows[j][column.Field].ToString();
                            if (!dicConversionValue[column].ContainsKey(convKey))
                            {
                                AddErrorRow(ref errorDataTable, "列" + column.Name + "的值只允许填入" + sb.ToString(),
                                       sourceDataTable.Rows[j]);
                                sourceDataTable.Rows.Remove(sourceDataTable.Rows[j]);
                                dataCount--;
                                j--;
                                bol = false;
                                break;
                            }
                            // After a match the cell is overwritten with the stored value. For
                            // example, "No" becomes "0".
                            sourceDataTable.Rows[j][column.Field] = dicConversionValue[column][convKey];
                        }
                    }
                    /***********查找并且替换相关 一对多 列数据开始**********/
                    if (bol)
                    {
                        // foreignIndex moves in step with listMultiColumn to pick each column's
                        // name-to-ID map.
                        int foreignIndex = 0;
                        foreach (ImportColumnConfigEntity columnConfig in listMultiColumn)
                        {
                            ImportColumnConfigEntity column = columnConfig;
                            // The trimmed sheet text is used as the lookup key.
                            string multiName = sourceDataTable.Rows[j][column.Field].ToString().Trim();//获取导入文件中的"一对多"列中的数据
                            // A found name puts its Guid into the shadow column. An unknown name
                            // on an optional column leaves the shadow cell empty, so that field
                            // ends up null after the column swap.
                            if (listForeignKeyData[foreignIndex].ContainsKey(multiName))
                            {
                                sourceDataTable.Rows[j]["F" + column.Field] = listForeignKeyData[foreignIndex][multiName];
                            }
                            else if (column.IsNecessary == "true")  //导入列中的数据如果不存在系统中，则判断是否为必填
                            {
                                // The row is rejected only when the column is required and its
                                // name was not found.
                                AddErrorRow(ref errorDataTable, "指定的" + column.Name + "在系统中不存在！", sourceDataTable.Rows[j]);
                                sourceDataTable.Rows.Remove(sourceDataTable.Rows[j]);
                                dataCount--;
                                j--;
                                bol = false;
                                break;
                            }
                            foreignIndex++;
                        }
                    }
                    /***********查找并且替换相关 列数据 结束 **********/
                    //多对多关系
                    if (bol)
                    {
                        int m2mIndex = 0;
                        // Link rows are only buffered here. A row that fails on a later
                        // many-to-many column therefore adds no link rows for any of its columns.
                        IList<DataRow> listThirdRow = new List<DataRow>();  //该行的中间表数据，全部对应成功后才加入
                        foreach (string key in dicM2MColumn.Keys)
                        {
                            ImportThirdTableConfigEntity thirdTableConfig = dicThirdTableConfig[key];
                            // Each separated part becomes one link row. For example, "Admin,Sales"
                            // with separator "," gives two rows. An empty cell still gives one
                            // part, "".
                            string[] strs = sourceDataTable.Rows[j][key].ToString().Split(thirdTableConfig.Separator.ToCharArray());
                            for (int x = 0; x < strs.Length; x++)
                            {
                                // The break leaves only the part loop. The check of bol after it
                                // also leaves the column loop.
                                if (thirdTableConfig.isDefaultRelated != "true" && !listThirdTableSecondPK[m2mIndex].ContainsKey(strs[x]))
                                {
                                    AddErrorRow(ref errorDataTable, "指定的" + dicM2MColumn[key] + "在系统中不存在！", sourceDataTable.Rows[j]);
                                    sourceDataTable.Rows.Remove(sourceDataTable.Rows[j]);
                                    dataCount--;
                                    j--;
                                    bol = false;
                                    break;
                                }
                                // NewRow creates a row of this sheet's link table that is not yet
                                // attached to it. Only the Rows.Add below puts it into the table.
                                DataRow dr = dicThirdTable[thirdTableStart + m2mIndex].NewRow();
                                if (thirdTableConfig.PrimaryKeyType == "guid")
                                {
                                    dr[thirdTableConfig.PrimaryKey] = Guid.NewGuid();
                                }
                                else if (thirdTableConfig.PrimaryKeyType == "string")
                                {
                                    dr[thirdTableConfig.PrimaryKey] = Guid.NewGuid().ToString();
                                }
                                if (thirdTableConfig.FirstPKType == "guid")
                                {
                                    // For a guid FirstPK the main row's key is parsed as text. A
                                    // key from the sheet that is not in Guid format throws
                                    // FormatException.
                                    dr[thirdTableConfig.FirstPK] = new Guid(sourceDataTable.Rows[j][sheetConfig.PrimaryKey].ToString());
                                }
                                else if (thirdTableConfig.FirstPKType == "string")
                                {
                                    dr[thirdTableConfig.FirstPK] = sourceDataTable.Rows[j][sheetConfig.PrimaryKey].ToString();
                                }
                                if (thirdTableConfig.isDefaultRelated != "true")
                                {
                                    // A default-related column skips this, because its SecondPK
                                    // already comes from the column's DefaultValue.
                                    dr[thirdTableConfig.SecondPK] = listThirdTableSecondPK[m2mIndex][strs[x]];
                                }
                                listThirdRow.Add(dr);
                            }
                            // Stops the remaining many-to-many columns once the row has been
                            // rejected.
                            if (!bol)
                            {
                                break;
                            }
                            m2mIndex++;
                        }
                        if (bol)
                        {
                            // Each buffered row is added to the table that created it, and only
                            // after every many-to-many column of the row has passed.
                            foreach (DataRow dr in listThirdRow)
                            {
                                dr.Table.Rows.Add(dr);
                            }
                        }
                    }
                }
                // The name column is replaced by its ID column under the original field name. For
                // example, DeptId holding names is dropped and FDeptId holding Guids is renamed to
                // DeptId.
                foreach (ImportColumnConfigEntity column in listMultiColumn)
                {
                    sourceDataTable.Columns.Remove(column.Field);
                    sourceDataTable.Columns["F" + column.Field].ColumnName = column.Field;
                }
                //将无用的多对多字段如"Modules"移除
                foreach (String key in dicM2MColumn.Keys)
                {
                    // The many-to-many text columns are dropped because their data now lives in
                    // the link tables and does not belong to the main table's insert.
                    sourceDataTable.Columns.Remove(key);
                }
                // The main table and the error table are stored under the same sheet position.
                dicSheetTable.Add(intSheetIndex, sourceDataTable);
                intSheetIndex++;
                dicErrorTable.Add(intTableIndex, errorDataTable);
                intTableIndex++;
            }
            // Only the main tables are returned. Link and error tables are read from the helper
            // afterwards.
            return dicSheetTable;
        }
    }
}
