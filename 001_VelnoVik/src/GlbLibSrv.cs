/*
 * Holds process-wide session state, such as the SQL connection, company and period ids, shift ids
 * and settings strings, together with helper routines that read it. Query helpers check dbGlobal
 * before filling DataTables and log any failure with the SQL text. The document-number routine
 * reads the last code, builds the next one and writes it back. Its filters come from CompanyWhere
 * and CompPeriodWhere, so Companyid and Cperiodid must be set before it is called. The remaining
 * helpers are small conversions: a reversible character shift, a reflective property read, a
 * row-count check and a boolean parse.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Data.ConnectionUI;
using HtmlAgilityPack;
using System.Windows.Forms;

#pragma warning disable CS8618
public partial class GlbLibSrv
{
    /// <summary>
    /// Shared connection; GetDataTableForParams runs a query only while this is not in the Closed
    /// state.
    /// </summary>
    public SqlConnection dbGlobal;
    public string SystemDoviz;
    private StreamReader iniReader;
    public StreamWriter WriteIniFile;
    public StreamWriter WriteIniSay;
    public string ServerName;
    public string DatabaseName;
    public string Sqluser;
    public string Sqlpass;
    public string ConHata;
    public string ApiKey;
    public string tema;
    public string xlspath;
    public int VCashID;
    public int VDepotID;
    public string WeBEvrakTuru;
    public string WeBEvrakTuruHavale;
    public string WeBEvrakTuruKK;
    public string WebSaticiId;


    public string cbindgb;
    public string cbindgb1;
    public string cbindgb2;
    public string cbindgb3;
    public string cbindgb4;
    public string cbindgb5;

    public string strcon;

    public string anakategori;
    public string Kategori;
    public string AltKategori;
    public string Marka;


    public string fiyat_kdvsiz;
    public string fiyat1_kdvsiz;
    public string fiyat2_kdvsiz;
    public string fiyat3_kdvsiz;
    public string fiyat4_kdvsiz;
    public string fiyat5_kdvsiz;

    public string fiyat_kdvsizsifir;
    public string fiyat_kdvsiz1sifir;
    public string fiyat_kdvsiz2sifir;
    public string fiyat_kdvsiz3sifir;
    public string fiyat_kdvsiz4sifir;
    public string fiyat_kdvsiz5sifir;
    public string WebLink;
    public string WebPassWord;

    public int PWorkCenterId;
    public int PWorkStationId;

    public bool Demo;
    public int NoShiftId;

    private int shift1SearchId;

    /// <summary>
    /// Each of the five Vardiya*AraId properties only wraps its matching private field, with no
    /// checks.
    /// </summary>
    public int Vardiya1AraId { get => shift1SearchId; set => shift1SearchId = value; }
    private int shift2SearchId;

    public int Vardiya2AraId { get => shift2SearchId; set => shift2SearchId = value; }
    private int shift3SearchId;

    public int Vardiya3AraId { get => shift3SearchId; set => shift3SearchId = value; }
    private int shift4SearchId;

    public int Vardiya4AraId { get => shift4SearchId; set => shift4SearchId = value; }
    private int shift5SearchId;

    public int Vardiya5AraId { get => shift5SearchId; set => shift5SearchId = value; }

    /// <summary>
    /// Shifts every character by 128: up when Islem is empty, down otherwise. Applying both
    /// directions restores the text, e.g. 'A' (65) becomes 193 and then 65 again. An empty password
    /// returns empty in either direction.
    /// </summary>
    public string GetSifre(string PassWord, string Islem)
    {
        if (PassWord == "")
            return "";

        string ret = "";

        for (int i = 0; i < PassWord.Length; i++)
            if (Islem == "")
                ret = ret + ((char)(PassWord[i] + 128)).ToString();
            else
                ret = ret + ((char)(PassWord[i] - 128)).ToString();

        return ret;
    }

    /// <summary>
    /// Returns null when src is null, the property does not exist (GetProperty gives null, so the
    /// call throws and is caught), or the getter throws.
    /// </summary>
    public object GetPropertyValue(object src, string propName)
    {
        try
        {
            return src.GetType().GetProperty(propName).GetValue(src, null);
        }
        catch (System.Exception Ex)
        {
            return null;
        }
    }



    /// <summary>
    /// Win32 call imported from user32.dll.
    /// </summary>
    [DllImport("user32.dll")]
    private static extern bool LockWindowUpdate(IntPtr hWnd);
    public string AppName;
    public bool inOtherForm;
    public string MirrorServer;
    public double ServerSnFarki;
    public bool MirroraGec;

    /// <summary>
    /// Combines the CompanyWhere fragment with a filter on alias A for the current Cperiodid, so
    /// the query must alias its table as A.
    /// </summary>
    public string CompPeriodWhere()
    {
        return CompanyWhere() + " and A.Cperiodid = " + Cperiodid;
    }


    /// <summary>
    /// True only for a non-null table that has at least one row.
    /// </summary>
    public bool KayıtVarmi(DataTable VData)
    {
        if (VData == null)
        {
            return false;
        }
        if (VData.Rows.Count > 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    private DataTable ShiftTable;

    public int Companyid;
    /// <summary>
    /// Appended as a number in CompPeriodWhere.
    /// </summary>
    public int Cperiodid;
    public int VRoot;
    public int RECEIPTYPETUBORG;
    public int RECEIPTYPEULUDAG;
    public int RECEIPTYPETAHSILAT;
    public int RECEIPTYPEIADE;
    public int RECEIPTYPENESTLE;

    private DateTime lastServerCheck;
    private bool isLoaded;
    public string Deviceid;
    public string PworkstationNo;
    public DateTime ServerZaman;
    public bool ServerZamanAldi;
    public DataTable PstopCauseTable;
    public string ProgramPath;
    /// <summary>
    /// Scratch table; GetLastEvrakFisNo_ overwrites it on each call, so callers must not rely on it
    /// keeping a result.
    /// </summary>
    public DataTable dsTemp;
    private bool isBusy;
    private SqlTransaction transaction;
    private RootList rootCodes;

    /// <summary>
    /// Fills a DataSet through the command built by CreateCommand and returns its first table. A
    /// closed connection returns null without running the query. SQL errors, invalid-operation
    /// errors and other errors are each logged with the command text and also give null, so callers
    /// must check for null.
    /// </summary>
    public DataTable GetDataTableForParams(string sqlCommand, ArrayList SqlParams)
    {
        using (DataSet _ds = new DataSet())
        {
            using (SqlDataAdapter dataAdapter = new SqlDataAdapter())
            {


                using (SqlCommand cmd = CreateCommand(sqlCommand, SqlParams))
                {
                    try
                    {
                        dataAdapter.SelectCommand = cmd;
                        if (dbGlobal.State != ConnectionState.Closed)
                        {
                            dataAdapter.Fill(_ds);

                            return _ds.Tables[0];
                        }
                        else
                        {
                            return null;
                        }

                    }
                    catch (SqlException SQLException)
                    {
                        WriteLog("SQL Exp " + sqlCommand + "_" + SQLException.Message);

                        return null;
                    }
                    catch (InvalidOperationException SQLException)
                    {

                        WriteLog("Invld Op Exp " + sqlCommand + "_" + SQLException.Message);
                        return null;
                    }
                    catch (Exception SQLException)
                    {


                        WriteLog("Exp " + sqlCommand + "_" + SQLException.Message);
                        return null;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Builds the next document code from the last stored one and writes the new code back to IDS.
    /// </summary>
    public string GetLastEvrakFisNo_(int Root, int VReceiptType)
    {
        string Alfabe = "", Sayi = "", Ret = "", UT = "";

        bool BoolAlfabeOku = false;
        int n, Yeni;

        // The first source is a RECEIPTS row for this company and receipt type.
        dsTemp = GetDataTable("SELECT TOP 1 * FROM RECEIPTS WHERE " + CompanyWhere() + " and RECEIPTYPE in (" + VReceiptType + ")");
        if (dsTemp != null && dsTemp.Rows.Count > 0)
        {
            Sayi = dsTemp.Rows[0]["DOCODE"].ToString();
        }
        // With no usable DOCODE, falls back to the IDS counter row of type 84 for this period and
        // root. The flag records which source was used.
        if (Sayi == "")
        {
            dsTemp = GetDataTable("SELECT TOP 1 * FROM IDS WHERE " + CompPeriodWhere() + " and ROOT=" + Root + " and IDSTYPE=84");
            if (dsTemp.Rows.Count > 0)
            {
                Sayi = dsTemp.Rows[0]["CCODE1"].ToString();
                BoolAlfabeOku = true;
            }
        }
        // Splits the characters into all digits (UT) and all other characters (Ret). Their
        // relative order is lost, so "A1B2" gives Ret "AB" and digits "12".
        for (n = 0; n < Sayi.Length; n++)
        {
            Alfabe = Sayi.Substring(n, 1);
            if (Alfabe == "0" || Alfabe == "1" || Alfabe == "2" || Alfabe == "3" || Alfabe == "4" ||
                Alfabe == "5" || Alfabe == "6" || Alfabe == "7" || Alfabe == "8" || Alfabe == "9")
            {
                UT = UT + Alfabe;
            }
            else
            {
                Ret = Ret + Alfabe;
            }
        }
        Sayi = UT;
        Yeni = StrToInt(Sayi) + 1;
        Sayi = Yeni.ToString();
        // Left-pads with zeros to the old digit count, so the width is kept. If StrToInt gives 99
        // for "INV0099", Yeni is 100 and the result is "INV0100". A count that grows past the
        // width simply gets longer.
        while (Sayi.Length < UT.Length)
        {
            Sayi = "0" + Sayi;
        }
        Sayi = Ret + Sayi;

        // The write-back filter follows the source that was read: period, root and type 84 for the
        // IDS fallback, otherwise company and receipt type.
        if (BoolAlfabeOku)
        {
            RunCommand("UPDATE IDS SET CCODE1='" + Sayi.Replace("'", "''") + "' where " + CompPeriodWhere() + " and ROOT=" + Root + " and IDSTYPE=84", null);
        }
        else
        {
            RunCommand("UPDATE IDS SET CCODE1='" + Sayi.Replace("'", "''") + "' where " + CompanyWhere() + " and RECEIPTYPE in (" + VReceiptType + ")", null);
        }

        return Sayi;
    }


    /// <summary>
    /// True only when the value's text is exactly "True". Empty text (as from DBNull), any other
    /// text, or a null value (whose ToString throws and is caught) all give false.
    /// </summary>
    public bool FieldToBoolean(object dt)
    {
        bool a;
        try
        {
            if (dt.ToString() == "")
            {
                a = false;
            }
            else
            {
                a = (dt.ToString() == "True");
            }

        }
        catch
        {
            a = false;
        }

        return a;
    }
}
#pragma warning restore CS8618
