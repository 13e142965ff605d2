/*
 * Fills in default values and builds parameter lists from table schemas, plus small string
 * helpers. The methods that take a table name first call GetDataTable with a query that returns no
 * rows, then read each column's name and DataType. DataRowVarSayilanDegerAt writes defaults into
 * an existing row. ParamVarsayilanDegerAt adds missing parameters to a list. DataTableToArrayList
 * turns one row of a DataTable into a new parameter list through AddParams and the StrTo*
 * converters.
 */
using Stimulsoft.Report;
using System;
using System.Collections;
using System.Data;
using System.Net.Mail;

public partial class GlbLibSrv
{
    /// <summary>
    /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, e.g.
    /// O'Neil becomes O''Neil; null stays null.
    /// </summary>
    private static string SqlMetinKacir(string Deger)
    {
        if (Deger == null)
        {
            return null;
        }

        return Deger.Replace("'", "''");
    }

    /// <summary>
    /// Replaces DBNull fields with 0 for the numeric types checked below, or with "" for String;
    /// fields that already hold a value are left unchanged. Columns of other types, such as Boolean
    /// or DateTime, stay DBNull.
    /// </summary>
    public void DataRowVarSayilanDegerAt(
        DataRow drSend,
        string tblname)
    {
        DataTable dtSend;
        int i;
        string tbl_tname;
        string tip;
        // The columns of the table itself (no rows) are used to index drSend, so drSend must
        // contain a column with each of those names or the indexer throws.
        dtSend = GetDataTable("Select * From [" + tblname.Replace("]", "]]") + "] Where 1 = 2");
        for (i = 0; i <= dtSend.Columns.Count - 1; i++)
        {
            tbl_tname = dtSend.Columns[i].ColumnName;
            if (drSend[tbl_tname].GetType().Name == "DBNull")
            {
                tip = dtSend.Columns[i].DataType.Name;

                if (tip == "Byte")
                {
                    drSend[tbl_tname] = 0;
                }

                if (tip == "Int16")
                {
                    drSend[tbl_tname] = 0;
                }

                if (tip == "Int32")
                {
                    drSend[tbl_tname] = 0;
                }

                if (tip == "Int64")
                {
                    drSend[tbl_tname] = 0;
                }

                if (tip == "SByte")
                {
                    drSend[tbl_tname] = 0;
                }

                if (tip == "Single")
                {
                    drSend[tbl_tname] = 0;
                }

                if (tip == "Double")
                {
                    drSend[tbl_tname] = 0;
                }

                if (tip == "Decimal")
                {
                    drSend[tbl_tname] = 0;
                }

                if (tip == "String")
                {
                    drSend[tbl_tname] = "";
                }
            }
        }
    }

    /// <summary>
    /// Returns true when sysTableInfo has at least one row whose TableName and TableFName match the
    /// two arguments.
    /// </summary>
    public bool AlanVarmi(
        string DosyaAdi,
        string AlanAdi)
    {
        DataTable dtSend;
        dtSend = GetDataTable("Select * From [sysTableInfo] Where TableName='" + SqlMetinKacir(DosyaAdi) + "' AND TableFName='" + SqlMetinKacir(AlanAdi) + "'");
        if (dtSend.Rows.Count > 0)
        {
            dtSend.Dispose();
            return true;
        }

        dtSend.Dispose();
        return false;
    }

    public void ParamVarsayilanDegerAt(
        ArrayList VarParam,
        string tblName)
    {
        DataTable dtSend;
        int i;
        int tkay;
        bool varsa;
        string tbl_tname;
        string tip;
        // Uses the same no-row query as DataRowVarSayilanDegerAt, so only the column names and
        // types are read.
        dtSend = GetDataTable("Select * From [" + tblName.Replace("]", "]]") + "] Where 1 = 2");
        for (i = 0; i <= dtSend.Columns.Count - 1; i++)
        {
            varsa = false;
            tbl_tname = dtSend.Columns[i].ColumnName;
            // Each VarParam entry is cast to SqlParameter, so any other item type throws. The name
            // is compared, case-sensitively, with "@" plus the column name.
            for (tkay = 0; tkay < VarParam.Count; tkay++)
            {
                if (((System.Data.SqlClient.SqlParameter)VarParam[tkay]).ParameterName == "@" + tbl_tname)
                {
                    varsa = true;
                    break;
                }
            }

            // A parameter that is already present keeps its value. Only missing columns fall
            // through to the defaults below.
            if (varsa)
            {
            }
            else
            {
                // Only the numeric types and String get a default parameter; a missing column of
                // any other type gets none.
                tip = dtSend.Columns[i].DataType.Name;

                if (tip == "Byte")
                {
                    AddParams(VarParam, tbl_tname, 0);
                }

                if (tip == "Int16")
                {
                    AddParams(VarParam, tbl_tname, 0);
                }

                if (tip == "Int32")
                {
                    AddParams(VarParam, tbl_tname, 0);
                }

                if (tip == "Int64")
                {
                    AddParams(VarParam, tbl_tname, 0);
                }

                if (tip == "SByte")
                {
                    AddParams(VarParam, tbl_tname, 0);
                }

                if (tip == "Single")
                {
                    AddParams(VarParam, tbl_tname, 0);
                }

                if (tip == "Double")
                {
                    AddParams(VarParam, tbl_tname, 0);
                }

                if (tip == "Decimal")
                {
                    AddParams(VarParam, tbl_tname, 0);
                }

                if (tip == "String")
                {
                    AddParams(VarParam, tbl_tname, "");
                }
            }
        }
    }

    public ArrayList DataTableToArrayList(
        DataTable SendData,
        string TblName,
        int RowNo)
    {
        ArrayList ParaTur;
        int i;
        DateTime tarih;
        string alanAdi;
        string deger;
        string tip;
        ParaTur = new ArrayList();

        for (i = 0; i <= SendData.Columns.Count - 1; i++)
        {
            alanAdi = SendData.Columns[i].ColumnName;
            // Each value goes through ToString and is then parsed again by the StrTo* helpers, so
            // DBNull reaches them as "". RowNo must be a valid row index.
            deger = SendData.Rows[RowNo][alanAdi].ToString();
            tip = SendData.Columns[i].DataType.Name;

            if (tip == "Byte")
            {
                AddParams(ParaTur, alanAdi, StrToInt(deger));
            }

            if (tip == "Int16")
            {
                AddParams(ParaTur, alanAdi, StrToInt(deger));
            }

            if (tip == "Int32")
            {
                AddParams(ParaTur, alanAdi, StrToInt(deger));
            }

            if (tip == "Int64")
            {
                AddParams(ParaTur, alanAdi, StrToInt(deger));
            }

            if (tip == "SByte")
            {
                AddParams(ParaTur, alanAdi, StrToInt(deger));
            }

            if (tip == "Single")
            {
                AddParams(ParaTur, alanAdi, StrToFloat(deger));
            }

            if (tip == "Double")
            {
                AddParams(ParaTur, alanAdi, StrToFloat(deger));
            }

            if (tip == "Decimal")
            {
                AddParams(ParaTur, alanAdi, StrToDecimal(deger));
            }

            if (tip == "String")
            {
                AddParams(ParaTur, alanAdi, deger);
            }

            if (tip == "Boolean")
            {
                AddParams(ParaTur, alanAdi, StrToBool(deger));
            }

            if (tip == "DateTime")
            {
                tarih = StrToDateTime(deger);
                // Dates in year 2000 or earlier are left out of the list entirely, e.g. 2000-12-31
                // gets no parameter while 2001-01-01 does.
                if (tarih.Year <= 2000)
                {

                }
                else
                    AddParams(ParaTur, alanAdi, tarih);
            }
        }
        return ParaTur;
    }

    /// <summary>
    /// Prepends EklenecekChar until Deger reaches Adet characters. For example, "7" with "0" and 3
    /// gives t = 2 and returns "007". When Deger is already Adet long or longer, t is zero or
    /// negative, so the loop doesn't run and Deger comes back unchanged, with no truncation.
    /// </summary>
    public string BasaKarakterEkle(
        string Deger,
        string EklenecekChar,
        int Adet)
    {
        int t;
        int i;
        t = Adet - Deger.Length;
        // Each pass prepends the whole EklenecekChar string, so a string of two or more characters
        // makes the result longer than Adet.
        for (i = 1; i <= t; i++)
        {
            Deger = EklenecekChar + Deger;
        }

        return Deger;
    }
}
