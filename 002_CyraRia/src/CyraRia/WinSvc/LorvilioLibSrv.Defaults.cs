/*
 * Fills in missing SQL parameters with zero or empty-string defaults based on a table's column
 * schema, and tells whether a row differs between two DataTables. ParamVarsayilanDegerAt reads the
 * column names and SQL types of a table from INFORMATION_SCHEMA.COLUMNS and turns each type into a
 * CLR type name through SqlTipiClrAdi. For every column with no matching "@"-named SqlParameter
 * yet, it passes a default value to AddParams. VeriDegismismi compares two rows column by column
 * using the StrTo* conversions, skips the key and audit columns, and reports any exception as a
 * change.
 */
using System;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using System.Xml.Serialization;
using Newtonsoft.Json;
using System.ServiceProcess;
using System.Data.Common;
using System.Collections.Concurrent;

namespace CyraRia.WinSvc
{
    public partial class LorvilioLibSrv
    {

        public void ParamVarsayilanDegerAt(ArrayList VarParam, string tblName)
        {
            // Doubling the single quotes keeps a quote in the table name inside the string
            // literal. A null name becomes an empty string, which matches no table, so no rows
            // come back and nothing is added. Only COLUMN_NAME and DATA_TYPE are read below. Since
            // the filter is on TABLE_NAME alone, same-named tables in different schemas all
            // contribute rows.
            DataTable dt = GetDataTable("select COLUMN_NAME, CASE WHEN (IS_NULLABLE = 'No' AND COLUMN_DEFAULT IS NULL) THEN '0' WHEN (IS_NULLABLE = 'No' AND COLUMN_DEFAULT IS NOT NULL) THEN '' ELSE CASE WHEN (DATA_TYPE in ('decimal','float','int','bigint','smallint')) THEN '0' WHEN (DATA_TYPE in ('char','varchar','nchar','nvarchar')) THEN '' WHEN (DATA_TYPE in ('datetime','smalldatetime')) THEN '1900-01-01' ELSE '0' END END as COLUMN_DEFAULT, IS_NULLABLE, DATA_TYPE from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = '" + (tblName ?? "").Replace("'", "''") + "'");

            int i = 0;
            bool paramVarmi;
            string paramName;
            string dataType;
            // The loop walks the rows of the returned DataTable, one row per table column.
            for (int row = 0; row < dt.Rows.Count; row++)
            {
                paramVarmi = false;
                paramName = dt.Rows[row]["COLUMN_NAME"].ToString();
                // Every existing entry is cast to SqlParameter, so any other object in VarParam
                // throws InvalidCastException. The match is exact and case-sensitive against "@"
                // plus the column name; for example, column MIKTAR matches only a parameter named
                // "@MIKTAR".
                for (i = 0; i < VarParam.Count; i++)
                {
                    if (((SqlParameter)VarParam[i]).ParameterName == "@" + paramName)
                    {
                        paramVarmi = true;
                    }
                }
                if (!paramVarmi)
                {
                    // Types with no mapping come back as the raw SQL name, such as "datetime" or
                    // "bit". These match none of the branches below and get no default parameter.
                    dataType = SqlTipiClrAdi(dt.Rows[row]["DATA_TYPE"].ToString());
                    // Numeric kinds get 0 and character kinds get an empty string. For example, an
                    // nvarchar column ADI with no "@ADI" parameter leads to AddParams(VarParam,
                    // "ADI", "").
                    if (dataType == "Int32")
                    {
                        AddParams(VarParam, paramName, 0);
                    }
                    if (dataType == "Int16")
                    {
                        AddParams(VarParam, paramName, 0);
                    }
                    if (dataType == "Int64")
                    {
                        AddParams(VarParam, paramName, 0);
                    }
                    if (dataType == "Byte")
                    {
                        AddParams(VarParam, paramName, 0);
                    }
                    if (dataType == "SByte")
                    {
                        AddParams(VarParam, paramName, 0);
                    }
                    if (dataType == "Single")
                    {
                        AddParams(VarParam, paramName, 0);
                    }
                    if (dataType == "Double")
                    {
                        AddParams(VarParam, paramName, 0);
                    }
                    if (dataType == "Decimal")
                    {
                        AddParams(VarParam, paramName, 0);
                    }
                    if (dataType == "String")
                    {
                        AddParams(VarParam, paramName, "");
                    }
                }
            }
        }

        /// <summary>
        /// Once any compared column differs, the result stays true, but the scan still runs over
        /// all columns. Columns are taken from dtSource and looked up by name in dtDest, so dtDest
        /// must contain every compared column.
        /// </summary>
        public bool VeriDegismismi(DataTable dtSource, DataTable dtDest, int SourceRowNo, int DestRowNo, string KeyField)
        {
            // Veri degisimi varmi yokmu tespiti icin kaynak datatable ile destination datatable arasinda tum fieldlara bakiliyor.
            // fieldlardan herhangi birinin value degeri ferkli oldugunda true (veri degismis) donuyor
            // SourceRowNo; kaynak verinin rowno
            // DestRowNo; hedef verinin rowno;
            bool bVeriDegismismi = false;

            // Failures such as a row index past the end, a column missing from dtDest or a null
            // table are logged and reported as a change instead of being thrown.
            try
            {
                int i = 0;
                while (i < dtSource.Columns.Count)
                {
                    string colName = dtSource.Columns[i].ColumnName;
                    // The key column and these four fixed column names are never compared, so a
                    // row that differs only in them counts as unchanged.
                    if (KeyField == colName || colName == "DEGISTIRME_TARIHI" || colName == "KAYIT_TARIHI" || colName == "DEGISTIREN_KULLANICI" || colName == "KAYIT_KULLANICI")
                    {
                        // The counter must be advanced before continue because this is a while
                        // loop. Without it, the same column would be revisited forever.
                        i += 1;
                        continue;
                    }

                    // Only the source column's type is used. Types not listed below, such as Guid
                    // or byte arrays, are skipped and never mark the row as changed.
                    string dataType = dtSource.Columns[i].DataType.Name;
                    if (dataType == "Int32")
                    {
                        if (StrToInt(dtSource.Rows[SourceRowNo][colName].ToString()) != StrToInt(dtDest.Rows[DestRowNo][colName].ToString()))
                        {
                            bVeriDegismismi = true;
                        }
                    }
                    if (dataType == "Int16")
                    {
                        if (StrToInt(dtSource.Rows[SourceRowNo][colName].ToString()) != StrToInt(dtDest.Rows[DestRowNo][colName].ToString()))
                        {
                            bVeriDegismismi = true;
                        }
                    }
                    if (dataType == "Int64")
                    {
                        if (StrToInt(dtSource.Rows[SourceRowNo][colName].ToString()) != StrToInt(dtDest.Rows[DestRowNo][colName].ToString()))
                        {
                            bVeriDegismismi = true;
                        }
                    }
                    if (dataType == "Byte")
                    {
                        if (StrToInt(dtSource.Rows[SourceRowNo][colName].ToString()) != StrToInt(dtDest.Rows[DestRowNo][colName].ToString()))
                        {
                            bVeriDegismismi = true;
                        }
                    }
                    if (dataType == "SByte")
                    {
                        if (StrToInt(dtSource.Rows[SourceRowNo][colName].ToString()) != StrToInt(dtDest.Rows[DestRowNo][colName].ToString()))
                        {
                            bVeriDegismismi = true;
                        }
                    }
                    if (dataType == "Single")
                    {
                        if (StrToFloat(dtSource.Rows[SourceRowNo][colName].ToString()) != StrToFloat(dtDest.Rows[DestRowNo][colName].ToString()))
                        {
                            bVeriDegismismi = true;
                        }
                    }
                    if (dataType == "Double")
                    {
                        if (StrToFloat(dtSource.Rows[SourceRowNo][colName].ToString()) != StrToFloat(dtDest.Rows[DestRowNo][colName].ToString()))
                        {
                            bVeriDegismismi = true;
                        }
                    }
                    if (dataType == "Decimal")
                    {
                        if (StrToDecimal(dtSource.Rows[SourceRowNo][colName].ToString()) != StrToDecimal(dtDest.Rows[DestRowNo][colName].ToString()))
                        {
                            bVeriDegismismi = true;
                        }
                    }
                    if (dataType == "String")
                    {
                        // Values are compared as plain strings after ToString. DBNull and an empty
                        // string both give "" and count as equal, while "abc" and "ABC" count as a
                        // change.
                        if (dtSource.Rows[SourceRowNo][colName].ToString() != dtDest.Rows[DestRowNo][colName].ToString())
                        {
                            bVeriDegismismi = true;
                        }
                    }
                    if (dataType == "Boolean")
                    {
                        if (StrToBool(dtSource.Rows[SourceRowNo][colName].ToString()) != StrToBool(dtDest.Rows[DestRowNo][colName].ToString()))
                        {
                            bVeriDegismismi = true;
                        }
                    }
                    if (dataType == "DateTime")
                    {
                        if (StrToDateTime(dtSource.Rows[SourceRowNo][colName].ToString()) != StrToDateTime(dtDest.Rows[DestRowNo][colName].ToString()))
                        {
                            bVeriDegismismi = true;
                        }
                    }
                    i += 1;
                }
                return bVeriDegismismi;
            }
            catch (Exception err)
            {
                WriteLog("Karsilastirma sirasinda sorun olustu;" + err.Message, err);

                // Returning true on error treats a row that could not be compared as changed.
                return true;
            }
        }

        /// <summary>
        /// Maps a SQL Server type name, case-insensitively, to the CLR Type.Name string that
        /// ParamVarsayilanDegerAt tests for. For example, "NVARCHAR" gives "String" and "money"
        /// gives "Decimal". Unknown names are returned unchanged in their original casing, and a
        /// null input is switched on as an empty string but returned as null.
        /// </summary>
        private static string SqlTipiClrAdi(string sqlType)
        {
            switch ((sqlType ?? "").ToLowerInvariant())
            {
                case "int": return "Int32";
                case "smallint": return "Int16";
                case "bigint": return "Int64";
                case "tinyint": return "Byte";
                case "real": return "Single";
                // SQL float is double precision, so it maps to Double, while real maps to Single.
                case "float": return "Double";
                case "decimal":
                case "numeric":
                case "money":
                case "smallmoney": return "Decimal";
                case "char":
                case "varchar":
                case "nchar":
                case "nvarchar":
                case "text":
                case "ntext": return "String";
                default: return sqlType;
            }
        }
    }
}
