/*
 * Converts an .xls or .xlsx workbook into DataTables for import, with every step driven by an XML
 * mapping file whose Sheet nodes are matched to the workbook's sheets by position. For each mapped
 * sheet the rows are read, the configured columns are checked and reshaped, and then each row
 * passes through these stages in order: required values, database duplicates, defaults,
 * foreign-key lookup, allowed-value mapping, many-to-many splitting and column merging. A row that
 * fails a stage is copied with its reason into a parallel error table and removed from the main
 * table, so later stages never see it. Main tables are returned keyed by sheet ordinal. Error
 * tables go into dicErrorTable and many-to-many link tables into dicThirdTable, where callers read
 * them after the method returns.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Xml;
using GALRAREN.Library.Core.ImportConfigEntity;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace GALRAREN.Library.Core.Common
{
    /// <summary>
    /// Supplies the Excel-specific GetImportTable. Lookups, column checks, row copying and type
    /// conversion come from helper methods called on this same instance: ColumnNameOperate,
    /// VerifyExcelRepeatData, the Query*Info methods, AddErrorRow, GetTypeByString and
    /// ExcelToDataTable.
    /// </summary>
    public class ExcelImportHelperOfExcel : ExcelImportHelper
    {
        /// <summary>
        /// strPath is the workbook file and strXMLName is the mapping file name without its
        /// extension. dicDefaultColumn holds values, keyed by field name, for fields marked
        /// isDefault, and strDBConn is passed to every database lookup. Configuration errors,
        /// missing required columns and duplicates inside the sheet throw and abort the whole
        /// import instead of producing error rows.
        /// </summary>
        public override Dictionary<int, DataTable> GetImportTable(string strPath, string strXMLName, Dictionary<string, string> dicDefaultColumn, string strDBConn)
        {
            Dictionary<int, DataTable> dicTable = new Dictionary<int, DataTable>();
            // Both counters advance together once per mapped sheet, so a main table and its error
            // table share the same key.
            int nTableIndex = 0, nErrorTableIndex = 0;

            IWorkbook book = null;

            // The workbook is opened here only to count sheets and read their names; the row data
            // is read from the file again by ExcelToDataTable.
            using (FileStream fs = new FileStream(strPath, FileMode.Open, FileAccess.Read))
            {
                string strSuffix = Path.GetExtension(strPath);
                // Only an .xls extension, in any letter case, selects the HSSF reader for the
                // binary format; every other extension goes to the XSSF reader, which expects the
                // .xlsx format.
                if (strSuffix.Equals(".xls", StringComparison.OrdinalIgnoreCase))
                {
                    book = new HSSFWorkbook(fs);
                }
                else
                {
                    book = new XSSFWorkbook(fs);
                }
                fs.Close();
            }

            #region

            XmlDocument xmlCofig = new XmlDocument();
            string strImportXMLPath = ConfigurationManager.AppSettings["ExcelImportXMLPath"].ToString();
            // The path is the application base directory, then the ExcelImportXMLPath app setting,
            // then "/" and the name plus ".xml". For example, setting "Config/Import" and name
            // "Staff" give "<base>Config/Import/Staff.xml". A missing app setting makes ToString
            // throw NullReferenceException.
            string strXMLPath = AppDomain.CurrentDomain.BaseDirectory + strImportXMLPath + "/" + strXMLName + ".xml";
            xmlCofig.Load(strXMLPath);
            XmlElement root = xmlCofig.DocumentElement;
            #endregion

            // One iteration per worksheet. Each iteration builds its own configuration maps, so
            // only the output dictionaries carry over from one sheet to the next.
            for (int i = 0; i < book.NumberOfSheets; i++)
            {
                // Sheet nodes are matched to worksheets by position, not by name. When the
                // workbook has more sheets than the mapping, the loop stops at the first unmapped
                // one.
                XmlNode sheetNode = root.SelectNodes("./Sheet")[i];
                if (sheetNode == null)  //工作簿中多于配置的Sheet不导入
                {
                    break;
                }
                ImportSheetConfigEntity entity = new ImportSheetConfigEntity();
                XmlNodeList listNormalColumn = sheetNode.SelectNodes("./Column");
                XmlNodeList listCombinationColumn = sheetNode.SelectNodes("./CombinationColumn");

                // A name attribute overrides the worksheet's own name, and it is this chosen name,
                // not the sheet index, that is passed to ExcelToDataTable.
                entity.Name = sheetNode.Attributes["name"] != null ? sheetNode.Attributes["name"].Value : book.GetSheetAt(i).SheetName;
                entity.TableName = sheetNode.Attributes["table"] != null ? sheetNode.Attributes["table"].Value : null;
                entity.PrimaryKey = sheetNode.Attributes["primaryKey"] != null ? sheetNode.Attributes["primaryKey"].Value : null;
                entity.PkType = sheetNode.Attributes["pkType"] != null ? sheetNode.Attributes["pkType"].Value : null;

                // The table returned here is the one that is validated, reshaped and returned for
                // this sheet.
                DataTable table = ExcelToDataTable(strPath, entity.Name);
                // The clone copies the schema without rows and is taken before any default, key or
                // lookup column is added. The error table therefore keeps only the sheet's own
                // columns, plus the added reason column.
                DataTable errorTable = table.Clone();
                table.TableName = entity.TableName;
                errorTable.TableName = entity.Name;
                errorTable.Columns.Add("错误原因");

                string strColumnError = "";
                string strDupError = "";

                // The collections below are filled by the column pass and read by the row pass,
                // and several of them run in parallel. The k-th entry of lisColumnRepeatInfo
                // belongs to the k-th key of dicVerifyRepeatColumnOfExcel, listForeignInfo follows
                // lisForeignKeyColumn, and listRelateInfo follows the keys of dicM2NColumn.
                Dictionary<string, string> dicNecessaryColumn = new Dictionary<string, string>();
                Dictionary<string, string> dicVerifyRepeatColumnOfExcel = new Dictionary<string, string>();
                IList<ImportColumnConfigEntity> lisForeignKeyColumn = new List<ImportColumnConfigEntity>();
                Dictionary<string, string> dicSpeParseInfo = new Dictionary<string, string>();
                Dictionary<string, IList<string>> dicCombinationColumn = new Dictionary<string, IList<string>>();
                Dictionary<string, string> dicSeparatorColumn = new Dictionary<string, string>();
                #region 验证数据库中是否存在重复
                IList<Dictionary<string, int>> lisColumnRepeatInfo = new List<Dictionary<string, int>>();
                IList<Dictionary<string, Guid>> listForeignInfo = new List<Dictionary<string, Guid>>();
                IList<Dictionary<string, Guid>> listRelateInfo = new List<Dictionary<string, Guid>>();
                Dictionary<ImportColumnConfigEntity, Dictionary<string, string>> dicSpeConversionValue = new Dictionary<ImportColumnConfigEntity, Dictionary<string, string>>();
                #endregion

                Dictionary<string, ImportThirdTableConfigEntity> dicM2NColumn = new Dictionary<string, ImportThirdTableConfigEntity>();
                Dictionary<string, string> dicDefaultColumnOfExcel = new Dictionary<string, string>();

                // A Sheet node without a primaryKey attribute is rejected before any column work
                // is done.
                if (entity.PrimaryKey == null)
                {
                    throw new Exception("配置文件错误，请联系系统管理员！");
                }

                #region 对需要导入的表设置默认数据
                // First pass: each Column node marked isDefault="true" gets a new table column
                // named after its field, and every existing row is filled with the caller's value
                // from dicDefaultColumn.
                for (int j = 0; j < listNormalColumn.Count; j++)
                {
                    XmlNode node = listNormalColumn[j];
                    ImportColumnConfigEntity colEntity = new ImportColumnConfigEntity();
                    colEntity.Field = node.Attributes["field"] != null ? node.Attributes["field"].Value : "";
                    colEntity.IsDefault = node.Attributes["isDefault"] != null ? node.Attributes["isDefault"].Value : "";
                    Dictionary<string, string> tempDefaultColumn = new Dictionary<string, string>();
                    if (colEntity.IsDefault == "true")
                    {
                        try
                        {
                            // The indexer throws KeyNotFoundException when the caller gave no
                            // value for the field, and Columns.Add throws when a column of that
                            // name already exists. Both are reported below as an isDefault
                            // configuration error.
                            tempDefaultColumn.Add(colEntity.Field, dicDefaultColumn[colEntity.Field]);

                            // The column is named after the field, not the sheet's column name.
                            // The second pass configures it only if some Column node's name
                            // attribute equals that field.
                            table.Columns.Add(colEntity.Field);
                            int rowCount = table.Rows.Count;
                            for (int defaultRowCount = 0; defaultRowCount < rowCount; defaultRowCount++)
                            {
                                foreach (string strKey in tempDefaultColumn.Keys)
                                {
                                    table.Rows[defaultRowCount][strKey] = tempDefaultColumn[strKey];
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("配置文件isDefault属性错误，请联系系统管理员！");
                        }
                    }
                }
                #endregion

                #region 默认添加主键
                // If no Column node maps to the primary key field, the key is generated: a column
                // typed from pkType is added here and filled for each row in the row pass.
                string tempPrimaryKeyString = string.Format("Column[@field='{0}']", entity.PrimaryKey);
                XmlNode nodePrimaryKeyColumn = sheetNode.SelectSingleNode(tempPrimaryKeyString);
                if (nodePrimaryKeyColumn == null)
                {
                    Type type;
                    try
                    {
                        // Any failure while converting pkType, including an unknown type name,
                        // becomes a configuration error.
                        type = GetTypeByString(entity.PkType);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("配置文件错误，请联系系统管理员！");
                    }
                    table.Columns.Add(entity.PrimaryKey, type);
                }
                #endregion

                // dicThirdTable is not reset for each sheet, so this sheet's link tables occupy
                // keys thirdTableStart, thirdTableStart+1 and so on. The row pass finds the k-th
                // many-to-many table at thirdTableStart + k.
                int thirdTableStart = dicThirdTable.Count;  //本Sheet的第一个中间表在dicThirdTable中的索引
                #region 只添加需要的列
                // Second pass over the table's columns. Only a column whose name matches a Column
                // node's name attribute is configured; unmatched columns are skipped and kept as
                // they are.
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    string deleteTabColumnName = table.Columns[j].ColumnName;
                    string tempString = string.Format("./Column[@name='{0}']", deleteTabColumnName);
                    XmlNode tempNode = sheetNode.SelectSingleNode(tempString);
                    if (tempNode == null)
                    {
                        continue;
                    }
                    ImportColumnConfigEntity colEntity = new ImportColumnConfigEntity();
                    colEntity.Name = tempNode.Attributes["name"] != null ? tempNode.Attributes["name"].Value : "";
                    colEntity.Field = tempNode.Attributes["field"] != null ? tempNode.Attributes["field"].Value : "";
                    colEntity.IsNecessary = tempNode.Attributes["isNecessary"] != null ? tempNode.Attributes["isNecessary"].Value : "";
                    colEntity.IsVerifyRepeat = tempNode.Attributes["isVerifyRepeat"] != null ? tempNode.Attributes["isVerifyRepeat"].Value : "";
                    colEntity.IsForeignKey = tempNode.Attributes["isForeignKey"] != null ? tempNode.Attributes["isForeignKey"].Value : "";
                    colEntity.IsM2N = tempNode.Attributes["isM2N"] != null ? tempNode.Attributes["isM2N"].Value : "";
                    colEntity.IsActive = tempNode.Attributes["isActive"] != null ? tempNode.Attributes["isActive"].Value : "";
                    colEntity.IsDefault = tempNode.Attributes["isDefault"] != null ? tempNode.Attributes["isDefault"].Value : "";
                    colEntity.DataType = tempNode.SelectSingleNode("./DataType") != null ? tempNode.SelectSingleNode("./DataType").InnerText : "";
                    // conversionValue lists pairs of cell text and stored value as "text-value",
                    // separated by ';'. For example, "Yes-1;No-0" becomes {Yes:1, No:0}. A pair
                    // without '-' raises IndexOutOfRangeException, and a repeated text raises
                    // ArgumentException.
                    if (tempNode.Attributes["conversionValue"] != null)
                    {
                        string conversionValue = tempNode.Attributes["conversionValue"].Value;
                        string[] selectItemArray = conversionValue.Split(';');
                        Dictionary<string, string> itemDic = new Dictionary<string, string>();
                        for (int selectItemCount = 0; selectItemCount < selectItemArray.Length; selectItemCount++)
                        {
                            string[] itemArray = selectItemArray[selectItemCount].Split('-');
                            itemDic.Add(itemArray[0], itemArray[1]);
                        }
                        dicSpeConversionValue.Add(colEntity, itemDic);
                    }
                    // ColumnNameOperate receives the table by ref and returns an error text.
                    // strColumnError starts empty for each sheet and the method throws as soon as
                    // that text is non-empty, so the first failing column aborts the import with a
                    // missing-column message.
                    strColumnError += this.ColumnNameOperate(colEntity, ref table);
                    if (strColumnError != "")
                    {
                        throw new Exception("导入Excel文件数据中必须存在" + strColumnError + "列！");
                    }
                    // isActive="false" drops the column from the table by its name and ignores all
                    // its other settings.
                    if (colEntity.IsActive == "false")
                    {
                        table.Columns.Remove(colEntity.Name);
                        // Removing a column shifts the following ones down one index, and stepping
                        // j back makes the loop's increment revisit this index. For example, with
                        // columns A,B,C and B removed at j=1, C is checked next at j=1 instead of
                        // being skipped.
                        j--;  //后一列移到了当前位置
                    }
                    else
                    {
                        // These defaults are written again on every surviving row in the row pass,
                        // after the duplicate check and before the foreign-key lookup. A field
                        // with no caller value throws KeyNotFoundException here, and nothing
                        // catches it.
                        if (colEntity.IsDefault == "true")
                        {
                            dicDefaultColumnOfExcel.Add(colEntity.Field, dicDefaultColumn[colEntity.Field]);
                        }
                        if (colEntity.IsNecessary == "true") //设置为必填
                        {
                            // Stores the field against its display name, which is used in the
                            // required-value error message.
                            dicNecessaryColumn.Add(colEntity.Field, colEntity.Name);
                        }

                        if (colEntity.IsVerifyRepeat == "true")
                        {
                            // VerifyExcelRepeatData receives the table by ref. Duplicates inside
                            // the sheet itself abort the whole import instead of producing error
                            // rows.
                            strDupError += this.VerifyExcelRepeatData(colEntity, ref table);
                            if (strDupError != "")
                            {
                                throw new Exception("Excel中有相同的" + strDupError);
                            }

                            XmlNode nodeAvailableField = tempNode.SelectSingleNode("./AvailableField");
                            ImportAvailableFieldConfigEntity availableFieldEntity = null;
                            // An AvailableField child with isExistAvailableField="true" passes a
                            // field and its enableValue to the database lookup. If an
                            // AvailableField node is present it must carry isExistAvailableField,
                            // because reading Value from a missing attribute throws
                            // NullReferenceException.
                            if (nodeAvailableField != null && nodeAvailableField.Attributes["isExistAvailableField"].Value == "true")
                            {
                                availableFieldEntity = new ImportAvailableFieldConfigEntity();
                                availableFieldEntity.IsExistAvailableField = "true";
                                availableFieldEntity.Field = nodeAvailableField.InnerText;
                                availableFieldEntity.Value = nodeAvailableField.Attributes["enableValue"] != null ? nodeAvailableField.Attributes["enableValue"].Value : "";
                            }

                            dicVerifyRepeatColumnOfExcel.Add(colEntity.Field, colEntity.Name);
                            // The keys of the returned dictionary are compared with each row's
                            // trimmed cell in the row pass, and a match rejects the row as already
                            // existing in the system.
                            lisColumnRepeatInfo.Add(this.QueryRepeatDataInfo(colEntity, availableFieldEntity, entity.TableName, strDBConn)); //取得表字段重复的数据信息键值字典
                        }
                        // A foreign-key column needs a ForeignKey child with TableName, FieldName
                        // and PrimaryKey elements; if any of them is missing,
                        // NullReferenceException is thrown.
                        if (colEntity.IsForeignKey == "true")
                        {
                            ImportForeignKeyConfigEntity foreignKeyEntity = new ImportForeignKeyConfigEntity();
                            XmlNode nodeForeignKey = tempNode.SelectSingleNode("./ForeignKey");
                            foreignKeyEntity.TableName = nodeForeignKey.SelectSingleNode("./TableName").InnerText;
                            foreignKeyEntity.FieldName = nodeForeignKey.SelectSingleNode("./FieldName").InnerText;
                            foreignKeyEntity.PrimaryKey = nodeForeignKey.SelectSingleNode("./PrimaryKey").InnerText;

                            XmlNode nodeAvailableField = nodeForeignKey.SelectSingleNode("./AvailableField");
                            ImportAvailableFieldConfigEntity availableFieldEntity = null;
                            if (nodeAvailableField != null && nodeAvailableField.Attributes["isExistAvailableField"].Value == "true")
                            {
                                availableFieldEntity = new ImportAvailableFieldConfigEntity();
                                availableFieldEntity.IsExistAvailableField = "true";
                                availableFieldEntity.Field = nodeAvailableField.InnerText;
                                availableFieldEntity.Value = nodeAvailableField.Attributes["enableValue"] != null ? nodeAvailableField.Attributes["enableValue"].Value : "";
                            }

                            colEntity.enForeignKey = foreignKeyEntity;
                            lisForeignKeyColumn.Add(colEntity);
                            // The lookup maps cell text to a Guid and is stored at the same
                            // position as the column in lisForeignKeyColumn.
                            listForeignInfo.Add(this.QueryForeignInfo(foreignKeyEntity, availableFieldEntity, strDBConn));


                            // The resolved Guid goes into a shadow column, "F" plus the field,
                            // typed from the configured DataType. After the row pass the text
                            // column is dropped and the shadow column takes its name.
                            table.Columns.Add(("F" + colEntity.Field), this.GetTypeByString(colEntity.DataType));
                        }
                        // index is the next free key in dicThirdTable and is used below if this
                        // column is many-to-many.
                        int index = dicThirdTable.Count;
                        //需要对多对多字段进行换行还原数据操作
                        if (colEntity.IsM2N == "true")
                        {
                            ImportThirdTableConfigEntity entityThirdTable = new ImportThirdTableConfigEntity();
                            entityThirdTable.ThirdTable = tempNode.SelectSingleNode("./ThirdTable").InnerText;
                            entityThirdTable.PrimaryKey = tempNode.SelectSingleNode("./ThirdTablePrimaryKey").InnerText;
                            // The dataType attributes are lowercased so the row pass can compare
                            // them with "guid" and "string". The ThirdTable, ThirdTablePrimaryKey,
                            // ThirdTableFirstPK, ThirdTableSecondPK, RelatedTable, RelatedKey and
                            // RelatedName children are all required.
                            entityThirdTable.PrimaryKeyType = tempNode.SelectSingleNode("./ThirdTablePrimaryKey").Attributes["dataType"].Value.ToLower();
                            entityThirdTable.FirstPK = tempNode.SelectSingleNode("./ThirdTableFirstPK").InnerText;
                            entityThirdTable.FirstPKType = tempNode.SelectSingleNode("./ThirdTableFirstPK").Attributes["dataType"].Value.ToLower();
                            entityThirdTable.SecondPK = tempNode.SelectSingleNode("./ThirdTableSecondPK").InnerText;
                            entityThirdTable.SecondPKType = tempNode.SelectSingleNode("./ThirdTableSecondPK").Attributes["dataType"].Value.ToLower();
                            entityThirdTable.isDefaultRelated = tempNode.SelectSingleNode("./RelatedTable").Attributes["isDefault"] != null ? tempNode.SelectSingleNode("./RelatedTable").Attributes["isDefault"].Value : "";
                            entityThirdTable.RelatedTable = tempNode.SelectSingleNode("./RelatedTable").InnerText;
                            entityThirdTable.RelatedKey = tempNode.SelectSingleNode("./RelatedKey").InnerText;
                            entityThirdTable.RelatedName = tempNode.SelectSingleNode("./RelatedName").InnerText;
                            entityThirdTable.Separator = tempNode.Attributes["separator"] != null ? tempNode.Attributes["separator"].Value : "";
                            entityThirdTable.dicField = new Dictionary<string, string>();
                            entityThirdTable.dicDefaultField = new Dictionary<string, string>();

                            // Optional ThirdColumns children become extra link-table columns.
                            // Those with isDefault="true" get a value from dicDefaultColumn, and
                            // the rest are only typed. Each child needs field and dataType
                            // attributes.
                            XmlNode nodeThrdColumns = tempNode.SelectSingleNode("./ThirdColumns");
                            if (nodeThrdColumns != null)
                            {
                                entityThirdTable.dicDefaultField = new Dictionary<string, string>();
                                entityThirdTable.dicField = new Dictionary<string, string>();
                                for (int m = 0; m < nodeThrdColumns.SelectNodes("*").Count; m++)
                                {
                                    XmlNode tempNodeThirdColumn = nodeThrdColumns.SelectNodes("*")[m];
                                    if (tempNodeThirdColumn.Attributes["isDefault"] != null && tempNodeThirdColumn.Attributes["isDefault"].Value == "true")
                                    {
                                        string field = tempNodeThirdColumn.Attributes["field"].Value;
                                        string dataType = tempNodeThirdColumn.Attributes["dataType"].Value;
                                        entityThirdTable.dicDefaultField.Add(field, dataType);
                                    }
                                    else
                                    {
                                        string field = tempNodeThirdColumn.Attributes["field"].Value;
                                        string dataType = tempNodeThirdColumn.Attributes["dataType"].Value;
                                        entityThirdTable.dicField.Add(field, dataType);
                                    }
                                }
                            }




                            XmlNode nodeAvailableField = tempNode.SelectSingleNode("./AvailableField");
                            ImportAvailableFieldConfigEntity availableFieldEntity = null;
                            if (nodeAvailableField != null && nodeAvailableField.Attributes["isExistAvailableField"].Value == "true")
                            {
                                availableFieldEntity = new ImportAvailableFieldConfigEntity();
                                availableFieldEntity.IsExistAvailableField = "true";
                                availableFieldEntity.Field = nodeAvailableField.InnerText;
                                availableFieldEntity.Value = nodeAvailableField.Attributes["enableValue"] != null ? nodeAvailableField.Attributes["enableValue"].Value : "";
                            }

                            // Keeps the display name for error messages about unknown related
                            // values.
                            dicSeparatorColumn.Add(colEntity.Field, colEntity.Name);

                            // The link table holds its own key, FirstPK pointing at the main row's
                            // primary key, and SecondPK pointing at the related record.
                            DataTable tableThird = new DataTable(entityThirdTable.ThirdTable);
                            tableThird.Columns.Add(entityThirdTable.PrimaryKey, GetTypeByString(entityThirdTable.PrimaryKeyType));
                            tableThird.Columns.Add(entityThirdTable.FirstPK, GetTypeByString(entityThirdTable.FirstPKType));
                            tableThird.Columns.Add(entityThirdTable.SecondPK, GetTypeByString(entityThirdTable.SecondPKType));

                            // With isDefaultRelated="true", every link row gets the same SecondPK
                            // from dicDefaultColumn through the column default, and no database
                            // lookup is done.
                            if (entityThirdTable.isDefaultRelated == "true")
                            {
                                tableThird.Columns[entityThirdTable.SecondPK].DefaultValue = dicDefaultColumn[entityThirdTable.SecondPK];
                                listRelateInfo.Add(null);  //占位，使索引与多对多列一致
                            }
                            else
                            {
                                // Otherwise the lookup maps each related name to a Guid, which the
                                // row pass writes into SecondPK.
                                listRelateInfo.Add(this.QueryThirdRelateInfo(entityThirdTable, availableFieldEntity, strDBConn));
                            }
                            foreach (string strKeyRelate in entityThirdTable.dicField.Keys)
                            {
                                string field = strKeyRelate;
                                tableThird.Columns.Add(field).DataType = GetTypeByString(entityThirdTable.dicField[field]);
                            }

                            foreach (string strKeyRelate in entityThirdTable.dicDefaultField.Keys)
                            {
                                string field = strKeyRelate;
                                tableThird.Columns.Add(field).DataType = GetTypeByString(entityThirdTable.dicDefaultField[field]);
                                // Column defaults are applied when NewRow creates a link row, so
                                // these values need no per-row code.
                                tableThird.Columns[field].DefaultValue = dicDefaultColumn[field];
                            }


                            // The key is index, the count before adding, which keeps
                            // dicThirdTable's keys consecutive so that thirdTableStart + k finds
                            // this sheet's k-th link table.
                            dicThirdTable.Add(index, tableThird);
                            dicM2NColumn.Add(colEntity.Field, entityThirdTable);
                        }
                    }
                }
                #endregion

                #region 合并列
                // Each CombinationColumn node adds a target column built by joining several source
                // columns. The target needs a non-empty field attribute, and each child Column
                // needs a name attribute that matches a table column in order to contribute.
                if (listCombinationColumn != null)
                {
                    for (int j = 0; j < listCombinationColumn.Count; j++)
                    {
                        XmlNode nodeCombinationColumn = listCombinationColumn[j];
                        if (nodeCombinationColumn.Attributes["field"] != null && nodeCombinationColumn.Attributes["field"].Value != "")
                        {
                            table.Columns.Add(nodeCombinationColumn.Attributes["field"].Value);

                            // A non-empty separator attribute is placed between the non-empty
                            // source values; without one the values are joined directly.
                            if (nodeCombinationColumn.Attributes["separator"] != null && nodeCombinationColumn.Attributes["separator"].Value != "")
                            {
                                dicSpeParseInfo.Add(nodeCombinationColumn.Attributes["field"].Value, nodeCombinationColumn.Attributes["separator"].Value);
                            }


                            XmlNodeList nodeColumns = nodeCombinationColumn.SelectNodes("./Column");
                            IList<string> lisColumnField = new List<string>();
                            for (int m = 0; m < nodeColumns.Count; m++)
                            {
                                lisColumnField.Add(nodeColumns[m].Attributes["name"].Value);
                            }

                            dicCombinationColumn.Add(nodeCombinationColumn.Attributes["field"].Value, lisColumnField);
                        }
                    }
                }
                #endregion

                #region 数据对应面的信息操作
                // Row pass: nextRow is the live row count. It is decremented together with nRow
                // whenever a row is removed, so the row that slides into the current slot is not
                // skipped.
                int nextRow = table.Rows.Count;
                for (int nRow = 0; nRow < nextRow; nRow++)
                {
                    bool isCanUpdata = true;

                    #region 为自生成的主键添加Guid或者String值
                    // Generated keys: pkType "string" gets the text of a new Guid and "guid" gets
                    // a Guid value. Any other pkType leaves the column empty.
                    if (nodePrimaryKeyColumn == null)
                    {
                        if (entity.PkType.ToLower() == "string")
                        {
                            table.Rows[nRow][entity.PrimaryKey] = Guid.NewGuid().ToString();
                        }
                        else if (entity.PkType.ToLower() == "guid")
                        {
                            table.Rows[nRow][entity.PrimaryKey] = Guid.NewGuid();
                        }
                    }
                    #endregion

                    #region 添加到错误的Table中
                    // Stage 1: a required field whose cell text is empty or whitespace, including
                    // a DBNull cell, rejects the row.
                    foreach (string strKey in dicNecessaryColumn.Keys)
                    {
                        if (table.Rows[nRow][strKey].ToString().Trim() == "")
                        {
                            // AddErrorRow reads the row, so it must run before Rows.Remove, which
                            // discards the row's data.
                            this.AddErrorRow(ref errorTable, dicNecessaryColumn[strKey] + "为必填数据!", table.Rows[nRow]);
                            table.Rows.Remove(table.Rows[nRow]);
                            // Each rejection shrinks the loop bound and steps nRow back. For
                            // example, removing row 3 of 10 leaves 9 rows, and index 3 is checked
                            // again because it now holds the old row 4.
                            nextRow--;
                            nRow--;
                            // With isCanUpdata false, every later stage skips this row, since each
                            // stage tests the flag first.
                            isCanUpdata = false;
                            break;
                        }
                    }
                    //对表字段重复性验证
                    if (isCanUpdata)
                    {
                        // Stage 2: k walks lisColumnRepeatInfo in step with the keys of
                        // dicVerifyRepeatColumnOfExcel.
                        int k = 0;
                        foreach (string strKey in dicVerifyRepeatColumnOfExcel.Keys)
                        {
                            if (lisColumnRepeatInfo[k].ContainsKey(table.Rows[nRow][strKey].ToString().Trim()))
                            {
                                this.AddErrorRow(ref errorTable, "该行的" + dicVerifyRepeatColumnOfExcel[strKey] + "值在系统中已经存在！", table.Rows[nRow]);
                                table.Rows.Remove(table.Rows[nRow]);
                                nextRow--;
                                nRow--;
                                isCanUpdata = false;
                                break;
                            }
                            k++;
                        }
                    }
                    if (isCanUpdata)
                    {
                        // Stage 3: the default field values overwrite those cells on every
                        // surviving row.
                        foreach (string strKey in dicDefaultColumnOfExcel.Keys)
                        {
                            string tempField = strKey;
                            table.Rows[nRow][tempField] = dicDefaultColumnOfExcel[tempField];
                        }
                    }
                    if (isCanUpdata)
                    {
                        int k = 0;
                        // Stage 4: the trimmed text of each foreign-key cell is looked up, and a
                        // hit writes the Guid into the shadow "F" column.
                        foreach (ImportColumnConfigEntity entityImportColumn in lisForeignKeyColumn)
                        {
                            ImportColumnConfigEntity tempEntityImportColumn = entityImportColumn;
                            string strInfo = table.Rows[nRow][tempEntityImportColumn.Field].ToString().Trim();
                            if (listForeignInfo[k].ContainsKey(strInfo))
                            {
                                table.Rows[nRow]["F" + tempEntityImportColumn.Field] = listForeignInfo[k][strInfo];
                            }
                            else
                            {
                                // An unknown value rejects the row only when the column is
                                // required. Otherwise the shadow column stays DBNull, and that
                                // becomes the field's value after cleanup.
                                if (tempEntityImportColumn.IsNecessary == "true")//如果为必填才错误
                                {
                                    this.AddErrorRow(ref errorTable, "指定的" + tempEntityImportColumn.Name + "在系统中不存在！", table.Rows[nRow]);
                                    table.Rows.Remove(table.Rows[nRow]);
                                    nextRow--;
                                    nRow--;
                                    isCanUpdata = false;
                                    break;
                                }
                            }
                            k++;
                        }
                    }
                    //对单列中的特殊允许值进行过滤，如性别中只能填男和女
                    if (isCanUpdata)
                    {
                        // Stage 5: each allowed-value column must hold exactly one of the
                        // configured texts. The comparison uses the untrimmed cell text, so an
                        // empty cell fails unless an empty text was configured.
                        foreach (ImportColumnConfigEntity colSpeConvertValueEntity in dicSpeConversionValue.Keys)
                        {
                            // The allowed texts are joined with spaces for the error message, for
                            // example "Yes No ".
                            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
                            foreach (string strKey in dicSpeConversionValue[colSpeConvertValueEntity].Keys)
                            {
                                strBuilder.Append(strKey + " ");
                            }

                            string tempValue = table.Rows[nRow][colSpeConvertValueEntity.Field].ToString();
                            if (!dicSpeConversionValue[colSpeConvertValueEntity].ContainsKey(tempValue))
                            {
                                this.AddErrorRow(ref errorTable, "列" + colSpeConvertValueEntity.Name + "的值只允许填入" + strBuilder.ToString(), table.Rows[nRow]);
                                table.Rows.Remove(table.Rows[nRow]);
                                nextRow--;
                                nRow--;
                                isCanUpdata = false;
                                break;
                            }
                            else
                            {
                                // A match replaces the cell text with its stored value, for
                                // example "Yes" becomes "1".
                                table.Rows[nRow][colSpeConvertValueEntity.Field] = dicSpeConversionValue[colSpeConvertValueEntity][tempValue];
                            }
                        }
                    }
                    //多对多时，需要重新逆解封装数据
                    if (isCanUpdata)
                    {
                        int k = 0;
                        IList<DataRow> lisThirdRow = new List<DataRow>();  //该行的中间表数据，全部对应成功后才加入
                        foreach (string strKey in dicM2NColumn.Keys)
                        {
                            ImportThirdTableConfigEntity thirdTableEntity = dicM2NColumn[strKey];
                            // Stage 6: each many-to-many cell is split on every character of the
                            // separator, so "A,B" with separator "," gives A and B, one link row
                            // each. An empty separator makes Split break on whitespace, and an
                            // empty cell yields one empty piece.
                            string[] relatedSplit = table.Rows[nRow][strKey].ToString().Split(thirdTableEntity.Separator.ToCharArray());
                            for (int m = 0; m < relatedSplit.Length; m++)
                            {
                                // Without a default related key, every piece must be a known
                                // related name. Pieces are not trimmed before the lookup.
                                if (thirdTableEntity.isDefaultRelated != "true" && !listRelateInfo[k].ContainsKey(relatedSplit[m]))
                                {
                                    this.AddErrorRow(ref errorTable, "指定的" + dicSeparatorColumn[strKey] + "在系统中不存在！", table.Rows[nRow]);
                                    table.Rows.Remove(table.Rows[nRow]);
                                    nextRow--;
                                    nRow--;
                                    isCanUpdata = false;
                                    break;
                                }
                                // NewRow creates a detached row carrying the table's column
                                // defaults; it joins the table only after the whole row succeeds.
                                DataRow rowThird = dicThirdTable[thirdTableStart + k].NewRow();
                                if (thirdTableEntity.PrimaryKeyType == "guid")
                                    rowThird[thirdTableEntity.PrimaryKey] = Guid.NewGuid();
                                else if (thirdTableEntity.PrimaryKeyType == "string")
                                    rowThird[thirdTableEntity.PrimaryKey] = Guid.NewGuid().ToString();
                                // FirstPK copies the main row's key, parsed into a Guid when its
                                // type is "guid", so in that case the key text must be a valid
                                // Guid.
                                if (thirdTableEntity.FirstPKType == "guid")
                                    rowThird[thirdTableEntity.FirstPK] = new Guid(table.Rows[nRow][entity.PrimaryKey].ToString());
                                else if (thirdTableEntity.FirstPKType == "string")
                                    rowThird[thirdTableEntity.FirstPK] = table.Rows[nRow][entity.PrimaryKey].ToString();
                                // When isDefaultRelated is set, SecondPK keeps the column default
                                // set during configuration.
                                if (thirdTableEntity.isDefaultRelated != "true")
                                {
                                    rowThird[thirdTableEntity.SecondPK] = listRelateInfo[k][relatedSplit[m]];
                                }

                                lisThirdRow.Add(rowThird);

                            }
                            // A failed piece ends processing of the row, and the link rows already
                            // built for it are discarded along with lisThirdRow.
                            if (!isCanUpdata)
                            {
                                break;
                            }
                            k++;
                        }
                        // Link rows are added to their tables only after every many-to-many column
                        // of the row has resolved, so a rejected row leaves no link rows behind.
                        if (isCanUpdata)
                        {
                            foreach (DataRow rowThird in lisThirdRow)
                            {
                                rowThird.Table.Rows.Add(rowThird);
                            }
                        }
                    }
                    //对组合栏位中的值进行重新拼接添加到指点字段中操作
                    if (isCanUpdata)
                    {
                        // Stage 7: each combined field is filled by joining the trimmed, non-empty
                        // values of its source columns in the configured order. For example,
                        // sources "X", "" and "Z" with separator "-" give "X-Z". Source names
                        // missing from the table count as empty.
                        foreach (string strKey in dicCombinationColumn.Keys)
                        {
                            string tempField = strKey;
                            IList<string> lisColumnName = dicCombinationColumn[tempField];
                            System.Text.StringBuilder strValue = new System.Text.StringBuilder();
                            for (int n = 0; n < lisColumnName.Count; n++)
                            {
                                string tempColumnName = lisColumnName[n];
                                string columnValue = "";
                                if (table.Columns.Contains(tempColumnName))
                                {
                                    columnValue = table.Rows[nRow][tempColumnName] != null ? table.Rows[nRow][tempColumnName].ToString().Trim() : "";
                                }
                                if (columnValue != "")
                                {
                                    // The separator goes only between values, never before the
                                    // first one.
                                    if (strValue.Length != 0 && dicSpeParseInfo.ContainsKey(tempField))
                                    {
                                        strValue.Append(dicSpeParseInfo[tempField]);
                                    }
                                    strValue.Append(columnValue);
                                }
                            }
                            table.Rows[nRow][tempField] = strValue;
                        }
                    }

                    #endregion
                }
                #endregion

                #region 删除不必要的列名
                // Cleanup: each foreign-key text column is removed and its "F" shadow column is
                // renamed to the field, so the output field holds the resolved Guid.
                foreach (ImportColumnConfigEntity entityImportColumn in lisForeignKeyColumn)
                {
                    table.Columns.Remove(entityImportColumn.Field);
                    table.Columns["F" + entityImportColumn.Field].ColumnName = entityImportColumn.Field;
                }

                // Many-to-many text columns are dropped because their data now lives in the link
                // tables.
                foreach (string strKey in dicM2NColumn.Keys)
                {
                    table.Columns.Remove(strKey);
                }

                // Source columns of combined fields are dropped where present, leaving only the
                // combined target.
                foreach (string strKey in dicCombinationColumn.Keys)
                {
                    string tempField = strKey;
                    IList<string> lisColumnName = dicCombinationColumn[tempField];
                    for (int n = 0; n < lisColumnName.Count; n++)
                    {
                        string tempColumnName = lisColumnName[n];
                        if (table.Columns.Contains(tempColumnName))
                        {
                            table.Columns.Remove(tempColumnName);
                        }
                    }
                }
                #endregion

                // The main table now holds only the rows that passed every stage.
                dicTable.Add(nTableIndex, table);
                nTableIndex++;

                #region 错误列表
                // The error table is stored under the same sheet ordinal in dicErrorTable, which
                // is not part of the return value.
                dicErrorTable.Add(nErrorTableIndex, errorTable);
                nErrorTableIndex++;
                #endregion
            }

            // Only the main tables are returned; error tables and link tables must be read from
            // dicErrorTable and dicThirdTable.
            return dicTable;
        }
    }
}
