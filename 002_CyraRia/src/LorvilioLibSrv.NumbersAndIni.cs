/*
 * Helpers for the service class that produce the next number in a stored series, fill e-document
 * offline numbers, convert loosely typed values and read a few settings and lookups. GetNextNo
 * increments the trailing number in a string, and GetParamNo uses it to move a PARAMS counter
 * forward. The e-document methods first read the customer's ONEK_NO. They then find an offline
 * series and resolve its SERI_NO in NUMBER_SERIAL_PRINT, and setEBelgeOffLineNumber writes the
 * results into a caller's DataRow. Text values placed inside quoted SQL literals go through
 * EscapeSqlText first.
 */
using System;
using System.Data;
namespace CyraRia.WinSvc;

public partial class LorvilioLibSrv
{
    /// <summary>
    /// Splits off the trailing run of digits, adds one and joins it back on. Text with no trailing
    /// digit comes back unchanged, and an empty string gives an empty string.
    /// </summary>
    public string GetNextNo(string tmpNo)
    {
        string result, add, Srv;
        int tmpLen;
        char test;
        result = "";
        add = "";
        Srv = "";
        tmpLen = tmpNo.Length;
        // A '0' is taken only as the very last character, so the scan stops at the first inner
        // zero. For "A100" only the final "0" is taken, which gives "A10" + "1" = "A101".
        while (tmpLen > 0)
        {
            test = tmpNo[tmpLen - 1];
            if (test.ToString() == "1" || test.ToString() == "2" || test.ToString() == "3"
                || test.ToString() == "4" || test.ToString() == "5" || test.ToString() == "6"
                || test.ToString() == "7" || test.ToString() == "8" || test.ToString() == "9"
                || (tmpNo.Length == tmpLen && test.ToString() == "0"))
            {
                Srv = test.ToString() + Srv;
                tmpLen--;
            }
            else
            {
                break;
            }
        }
        result = tmpNo.Substring(0, tmpLen);
        if (Srv != "")
        {
            add = Convert.ToString(StrToInt(Srv) + 1);
            // Handles a carry into an inner zero. With "A109", Srv is "9" and result is "A10". If
            // StrToInt reads "9" as 9, add is "10", which is one digit longer than Srv. The '0' is
            // dropped, so the output is "A1" + "10" = "A110".
            if (result != "" && add.Length > Srv.Length && result[result.Length - 1] == '0')
            {
                result = result.Substring(0, result.Length - 1);
            }
        }
        return result + add;
    }
    /// <summary>
    /// Returns the next number for a named per-company parameter and stores that same value back.
    /// The caller therefore gets the value now saved in PARAMS, not the one read.
    /// </summary>
    public string GetParamNo(string VParamName)
    {
        string rslt;
        DataTable dt;

        rslt = "";
        dt = GetDataTable(
            "SELECT PARAM_VALUE FROM PARAMS WITH(NOLOCK) WHERE COMPANY_ID=" + Companyid.ToString()
                + " AND PARAM_NAME='" + EscapeSqlText(VParamName) + "'"
        );

        try
        {
            // When KayitVarmi finds no row, rslt stays "". GetNextNo("") is "", so the UPDATE
            // writes '' and the method returns "".
            rslt = (KayitVarmi(dt)) ? dt.Rows[0]["PARAM_VALUE"].ToString() : "";
        }
        finally
        {
            if (dt != null)
                dt.Dispose();
        }

        // GetNextNo depends only on rslt, so the value written here and the value returned below
        // are equal.
        this.RunCommand(
            "UPDATE PARAMS SET PARAM_VALUE='" + EscapeSqlText(this.GetNextNo(rslt))
                + "' WHERE COMPANY_ID=" + this.Companyid.ToString() + " AND PARAM_NAME='" + EscapeSqlText(VParamName) + "'", null
        );

        return this.GetNextNo(rslt);
    }
    /// <summary>
    /// Loads the connection settings and company id from the "sqlite" section, with defaults for
    /// each key. It returns true whenever no exception escapes, and the finally block runs on every
    /// path.
    /// </summary>
    public bool ReadSystemIniStandart(string FileName)
    {
        try
        {
            ServerName = ReadIniClassic("sqlite", "DB", "DbManager.sqlite");
            DatabaseName = ReadIniClassic("sqlite", "DATABASE", "");
            Sqluser = ReadIniClassic("sqlite", "USER", "");
            Sqlpass = ReadIniClassic("sqlite", "PASSWORD", "");
            Companyid = StrToInt(ReadIniClassic("sqlite", "COMPANY_ID", "1"));
        }
        finally
        {
            r.Close();
        }

        return true;
    }
    /// <summary>
    /// Looks up the offline number for a document code and terminal, then resolves it to a SERI_NO
    /// for the customer's prefix. A blank document code or a blank offline number returns "".
    /// </summary>
    public string GetEBelgeOffLineNumberTerminalNo(int Root, int cid, string termininalno, string belge)
    {
        string Type, Srv, Srv2, Result;
        try
        {
            if (String.IsNullOrWhiteSpace(belge))
            {
                Result = "";
            }
            else
            {
                Type = GetScalarValue("SELECT ONEK_NO FROM MUSTERI WITH(NOLOCK) WHERE MUSTERI_ID=" + Root.ToString()).ToString();
                Srv = GetScalarValue(String.Format(
                    "SELECT OFFLINE_NUMBER FROM EFATURA_OFF_TERMINALNO WITH(NOLOCK) WHERE BELGE='{0}' and COMPANY_ID={1} and TERMINAL_NO='{2}'",
                    EscapeSqlText(belge), cid, EscapeSqlText(termininalno))).ToString();
                if (String.IsNullOrWhiteSpace(Srv))
                {
                    Result = "";
                }
                else
                {
                    Srv2 =
                        "SELECT SERI_NO FROM NUMBER_SERIAL_PRINT WITH(NOLOCK) WHERE SERI='" + EscapeSqlText(Srv) + "' and ONEK_NO='" + EscapeSqlText(Type) + "' and COMPANY_ID=" + cid.ToString();
                    // Rows[0] throws when no series row matches. The catch passes that exception
                    // on rather than returning "".
                    Result = GetDataTable(Srv2).Rows[0][0].ToString();
                }
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
        return Result;
    }
    /// <summary>
    /// Same lookup as the terminal variant, but the offline number is keyed by customer, company
    /// and document type id.
    /// </summary>
    public string GetEBelgeOffLineNumber(int Root, int cid, int documenttypeid)
    {
        string Srv, Result;
        string Srv2 = "";
        try
        {
            string onno = GetScalarValue("SELECT ONEK_NO FROM MUSTERI WITH(NOLOCK) WHERE MUSTERI_ID=" + Root.ToString()).ToString();

            Srv = GetScalarValue(
              "SELECT OFFLINE_NUMBER FROM EFATURA_OFF_TERMINALNO WITH(NOLOCK) WHERE MUSTERI_ID=" + Root.ToString() + " and COMPANY_ID=" + cid.ToString() + " and DOCUMENT_TYPE_ID=" + documenttypeid.ToString()).ToString();
            if (String.IsNullOrWhiteSpace(Srv))
            {
                Result = "";
            }
            else
            {
                Srv2 =
                  "SELECT SERI_NO FROM NUMBER_SERIAL_PRINT WITH(NOLOCK) WHERE SERI='" + EscapeSqlText(Srv) + "' and ONEK_NO='" + EscapeSqlText(onno) + "' and COMPANY_ID=" + cid.ToString();
                Result = GetDataTable(Srv2).Rows[0][0].ToString();
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
        return Result;
    }
    /// <summary>
    /// Fills numbering fields of a document row. The customer's ONEK_NO decides the branch:
    /// "Otonomi" or "Sap", while any other prefix keeps the EFATURA table and leaves DOCUMENTTYPEID
    /// untouched.
    /// </summary>
    public void setEBelgeOffLineNumber(DataRow dt, int Root, int cid, string ettn = "", string documentno = "", string vkn = "", bool efatura = false)
    {
        try
        {
            string Type, Table, Seri, Counter, Srv;
            Type = GetScalarValue("SELECT ONEK_NO FROM MUSTERI WITH(NOLOCK) WHERE MUSTERI_ID=" + Root.ToString()).ToString();
            Table = "EFATURA_OFF_TERMINALNO";
            // The inner if belongs to this one. An Otonomi early return happens only when ettn or
            // documentno is given, and it skips the series lookup entirely.
            if (!string.IsNullOrEmpty(ettn) || !string.IsNullOrEmpty(documentno))
                if (Type == "Otonomi")
                {
                    dt["TERMINAL_NO"] = documentno;
                    dt["BELGENO"] = documentno;
                    dt["USTBELGENO"] = ettn;
                    dt["USTBELGEKODU"] = "GIB_E_ARSIV";
                    return;
                }

            if (Type == "Sap")
            {
                // The special tax number selects the e-archive table (type 5). Otherwise a
                // matching SAP customer, or the efatura flag, selects the e-invoice table (type
                // 4). When efatura is false, the customer id and id type are copied from the first
                // match.
                if (!string.IsNullOrEmpty(vkn))
                {
                    if (vkn == "34000000000")
                    {
                        Table = "EARSIV_OFF_TERMINALNO";
                        dt["DOCUMENTTYPEID"] = 5;
                    }
                    else if (KayitVarmi(GetDataTable("SELECT UNVAN FROM MUSTERI WITH (NOLOCK) WHERE Vergi<>'34000000000' and ONEK_NO='SAP' AND VERGINO='" + EscapeSqlText(vkn) + "'")) || efatura)
                    {
                        Table = "EFATURA_OFF_TERMINALNO";
                        dt["DOCUMENTTYPEID"] = 4;
                        if (!efatura)
                        {
                            DataTable dt2 = GetDataTable("SELECT MUSTERI_ID,IDTYPE FROM MUSTERI WITH (NOLOCK) WHERE Vergi<>'34000000000' and ONEK_NO='SAP' AND VERGINO='" + EscapeSqlText(vkn) + "'");
                            try
                            {
                                dt["MUSTERI_ID"] = dt2.Rows[0]["MUSTERI_ID"].ToString();
                                dt["SOURCEIDTYPE"] = dt2.Rows[0]["IDTYPE"].ToString();
                            }
                            finally
                            {
                                if (dt2 != null)
                                    dt2.Dispose();
                            }
                        }
                    }
                    else
                    {
                        Table = "EARSIV_OFF_TERMINALNO";
                        dt["DOCUMENTTYPEID"] = 5;
                    }
                }
                else
                {
                    // With no tax number the row is treated as an archive invoice.
                    dt["DOCUMENTTYPEID"] = 5;
                    dt["DOCUMENT_TYPE"] = "ARSIVFATURA";
                    Table = "EARSIV_OFF_TERMINALNO";
                }
            }
            // Series and counter are read from whichever table the branches above chose, for the
            // customer Root.
            Seri = GetScalarValue(String.Format("SELECT SERI FROM {2} WITH(NOLOCK) WHERE COMPANY_ID='{1}' and MUSTERI_ID={0}", Root.ToString(), cid, Table)).ToString();
            Counter = GetScalarValue(String.Format("SELECT RANGE_COUNTER FROM {2} WITH(NOLOCK) WHERE COMPANY_ID='{1}' and MUSTERI_ID={0}", Root.ToString(), cid, Table)).ToString();
            Console.WriteLine("setEBelgeOffLineNumber Type = " + Type + " Seri = " + Seri);
            // Returning here keeps any DOCUMENTTYPEID and customer fields already written to the
            // row.
            if (string.IsNullOrWhiteSpace(Seri)) return;
            // The company for the series lookup comes from the row's COMPANY_ID, not from cid.
            Srv = "SELECT SERI_NO FROM NUMBER_SERIAL_PRINT WITH(NOLOCK) WHERE SERI='" + EscapeSqlText(Seri) + "' and ONEK_NO='" + EscapeSqlText(Type) +
                "' and COMPANY_ID=" + EscapeSqlText(dt["COMPANY_ID"].ToString());
            // The previous TERMINAL_NO must be saved as OFFLINE_NUMBER before the next line
            // overwrites it.
            dt["OFFLINE_NUMBER"] = dt["TERMINAL_NO"];
            // Convert.ToInt64 throws FormatException on a blank or non-numeric counter, and that
            // exception leaves the method.
            dt["RANGE_COUNTER"] = Convert.ToInt64(Counter);
            dt["TERMINAL_NO"] = GetDataTable(Srv).Rows[0][0].ToString();
            dt["BELGENO"] = dt["TERMINAL_NO"];
            Console.WriteLine("setEBelgeOffLineNumber TERMINAL_NO = " + dt["TERMINAL_NO"].ToString());
            // Each run assigns a new GUID: the e-invoice or e-archive ETTN for Sap, depending on
            // the type chosen above, or USTBELGENO for Otonomi.
            if (Type == "Sap")
            {
                if (FieldToInt(dt["DOCUMENTTYPEID"]) == 4)
                {
                    dt["EFATURA_ETTN"] = Guid.NewGuid();
                }

                if (FieldToInt(dt["DOCUMENTTYPEID"]) == 5)
                {
                    dt["EARSIV_ETTN"] = Guid.NewGuid();
                }
                dt["ETTN_KODU"] = "GIB_E_ARSIV";
            }
            else if (Type == "Otonomi")
            {
                dt["USTBELGENO"] = Guid.NewGuid();
                dt["USTBELGEKODU"] = "GIB_E_ARSIV";
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }
    /// <summary>
    /// Null or "" gives 0, and a failed conversion is logged and gives -1. DBNull throws
    /// InvalidCastException, so it also gives -1. Doubles round to the nearest even number: 2.5
    /// becomes 2 and 3.5 becomes 4.
    /// </summary>
    public int ObjectToInt(object value)
    {
        if (value == null || value.Equals(""))
            return 0;
        try
        {
            return Convert.ToInt32(value);
        }
        catch (Exception ex)
        {
            ExceptionLog(ex, false, value.ToString() + ";");
            return -1;
        }
    }
    /// <summary>
    /// Null and any failed conversion both give 0, so a failure, including DBNull, looks the same
    /// as an empty value.
    /// </summary>
    public double ObjectToFloat(object value)
    {
        if (value == null) { return 0; }
        try { return Convert.ToDouble(value); }
        catch (Exception ex) { ExceptionLog(ex, false, value.ToString() + ";"); return 0; }
    }
    /// <summary>
    /// Empty text gives 0. DBNull.Value prints as an empty string, so it also gives 0 here, unlike
    /// in ObjectToInt. A failed conversion gives -1.
    /// </summary>
    public long ObjectToInt64(object value)
    {
        if (string.IsNullOrEmpty(value.ToString()))
            return 0;
        try { return Convert.ToInt64(value); }
        catch (Exception ex) { ExceptionLog(ex, false, value.ToString() + ";"); return -1; }
    }

    /// <summary>
    /// Delegates to the named-file overload with the default file name.
    /// </summary>
    public bool ReadSystemIni() { return ReadSystemIni("Lorvilio.ini"); }
    public void DisposeDataTable(System.Data.DataTable dataTableToDispose)
    {
        if (dataTableToDispose != null)
            dataTableToDispose.Dispose();
    }
    /// <summary>
    /// Maps Windows virtual-key codes to names: 112–120 are F1–F9, 37–40 are the arrow keys, 13 is
    /// Enter and 27 is Escape. Any other code, F10 (121) included, gives "".
    /// </summary>
    public string GetTusName(int KeyValue)
    {
        string ReturnValue;
        switch (KeyValue)
        {
            case 112: ReturnValue = "F1"; break;
            case 113: ReturnValue = "F2"; break;
            case 114: ReturnValue = "F3"; break;
            case 115: ReturnValue = "F4"; break;
            case 116: ReturnValue = "F5"; break;
            case 117: ReturnValue = "F6"; break;
            case 118: ReturnValue = "F7"; break;
            case 119: ReturnValue = "F8"; break;
            case 120: ReturnValue = "F9"; break;
            case 38: ReturnValue = "UP"; break;
            case 39: ReturnValue = "RIGHT"; break;
            case 40: ReturnValue = "DOWN"; break;
            case 37: ReturnValue = "LEFT"; break;
            case 13: ReturnValue = "ENTER"; break;
            case 27: ReturnValue = "ESCAPE"; break;
            default: ReturnValue = ""; break;
        }
        return ReturnValue;
    }
    /// <summary>
    /// Returns the shift name for the current company. Any failure, including no matching row,
    /// gives "".
    /// </summary>
    public string GetVardiya(int vardiyaref)
    {
        try
        {
            string Srv = "SELECT Vardiya FROM Vardiya WHERE COMPANY_ID=" + Companyid.ToString() + " and VARDIYA_ID=" + vardiyaref.ToString();
            return GetDataTable(Srv).Rows[0]["Vardiya"].ToString();
        }
        catch
        {
            return "";
        }
    }

    /// <summary>
    /// Doubles each single quote so the value stays one SQL literal: "it's" becomes "it''s". Null
    /// becomes "".
    /// </summary>
    private static string EscapeSqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }
}
