/*
 * Holds helpers that read shift, stop-cause and ID values for the current Companyid through
 * GetDataTable, check for tables and columns, open the SQL connection, format durations and
 * compare doubles. GetVardiyaRef fills the shared dtDtable shift table, and GetYeniVardiya reads
 * it, loading it first through GetVardiyaRef when it is still null. Connectdb builds strcon from
 * either ServerName or MirrorServer, as chosen by MirroraGec, and replaces dbGlobal with a newly
 * opened connection. The formatting and comparison helpers use no database state.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
namespace CyraRia.WinSvc;

public partial class LorvilioLibSrv
{
    #region "Routines"

    /// <summary>
    /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
    /// becomes O''Neil; null becomes an empty string.
    /// </summary>
    private static string SqlTirnak(string deger)
    {
        return (deger ?? "").Replace("'", "''");
    }

    /// <summary>
    /// Returns the ENGLISHNAME of the first shift row whose time window holds the current time from
    /// GetDateTime, or "" when no row matches or anything throws.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetYeniVardiya(string vardiya, string PlineId)
    {
        try
        {
            // The shift table is loaded lazily; GetVardiyaRef with an empty name fills dtDtable
            // and its return value is ignored here.
            if (dtDtable == null)
                GetVardiyaRef("", "");

            for (int i = 0; i < dtDtable.Rows.Count; i++)
            {
                // Only the time of day is kept from each formatted value; rows come ordered by
                // STARTTIME then ID, so the earliest matching window wins.
                TimeSpan baslangic = Convert.ToDateTime(dtDtable.Rows[i]["STARTTIME"].ToString()).TimeOfDay;
                TimeSpan bitis = Convert.ToDateTime(dtDtable.Rows[i]["ENDTIME"].ToString()).TimeOfDay;
                TimeSpan simdi = GetDateTime().TimeOfDay;

                // Same-day window, half-open: with 08:00–16:00, 15:59 matches and 16:00 does not.
                if (baslangic < bitis)
                {
                    if (simdi >= baslangic && simdi < bitis)
                        return dtDtable.Rows[i]["ENGLISHNAME"].ToString();
                }
                else if (simdi >= baslangic || simdi < bitis)
                {
                    // Reached for a window that crosses midnight (start >= end), e.g. 22:00–06:00
                    // matches 23:00 and 05:30; when start equals end, any time matches.
                    return dtDtable.Rows[i]["ENGLISHNAME"].ToString();
                }
            }

            return "";
        }
        catch
        {
            return "";
        }
    }

    /// <summary>
    /// Turns the first row into name/value pairs through AddParams, one per column in column order;
    /// an empty table with columns throws on Rows[0].
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ArrayList DataTableToArrayList(DataTable SendData, string TblName)
    {
        ArrayList Parms = new ArrayList();

        for (int i = 0 ; i < SendData.Columns.Count ; i++)
        {
            // Pairs column i with its value in the first row.
            AddParams(Parms, SendData.Columns[i].ColumnName, SendData.Rows[0][i]);
        }

        return (Parms);
    }

    /// <summary>
    /// Reads ResultField from the first row where SendField equals SendFieldValue within Companyid,
    /// converted through StrToInt, or 0 when no row is found. Only SendFieldValue is quote-escaped,
    /// so tblname and the field names go into the SQL as given.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int GetTblId(string tblname, string SendField, string SendFieldValue, string ResultField)
    {
        DataTable dsData = GetDataTable("Select " + ResultField + " From " + tblname + " Where CompanyID=" + Companyid + " And " + SendField + "='" + SqlTirnak(SendFieldValue) + "'");

        if (dsData.Rows.Count > 0)
        {
            return StrToInt(dsData.Rows[0][ResultField].ToString());
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Reloads dtDtable on every call, which also refreshes the table GetYeniVardiya reads, then
    /// returns the ID of the first row whose ENGLISHNAME equals vardiya exactly, case-sensitive.
    /// Returns 0 when nothing matches.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int GetVardiyaRef(string vardiya, string PLineId)
    {
        try
        {
            string s = ("Select ID, NAME, ENGLISHNAME, DBO.DATEFORMATNEW(STARTTIME) STARTTIME, DBO.DATEFORMATNEW(ENDTIME) ENDTIME From ZT_SHIFTENTRY Where COMPANYID = " + Companyid + " Order By STARTTIME, ID");
            dtDtable = GetDataTable(s);
            for (int i = 0; i <= dtDtable.Rows.Count - 1; i++)
            {
                if (vardiya == dtDtable.Rows[i]["ENGLISHNAME"].ToString())
                {
                    return StrToInt(dtDtable.Rows[i]["ID"].ToString());
                }
            }
            return 0;
        }
        catch (Exception ex)
        {
            // If GetDataTable threw, dtDtable keeps its earlier value, possibly null;
            // GetYeniVardiya then catches the resulting error and returns "".
            WriteLog("Get VardiyaRefHata: " + ex.ToString(), ex);
            return 0;
        }
    }

    /// <summary>
    /// Looks the name up in sysobjects, so any object type with that name counts, and returns what
    /// KayitVarmi reports for the result. The table is disposed in finally whichever way the check
    /// ends.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool TabloVarmi(string TableName)
    {
        DataTable dsTable = GetDataTable("SELECT name FROM sysobjects Where name='" + SqlTirnak(TableName) + "'");

        try
        {
            if (KayitVarmi(dsTable))
                return (true);
            else
                return (false);
        }
        finally
        {
            if (dsTable != null)
                dsTable.Dispose();
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void AddColumn(string TableName, string ColumnName, string ColumnType)
    {
        // The existence check escapes the names, but the Alter TABLE text takes TableName,
        // ColumnName and ColumnType as given. ColumnType must therefore be a complete SQL type,
        // e.g. nvarchar(50).
        string cmdText = "If Not" + Environment.NewLine
                            + "(" + Environment.NewLine
                            + "select * from syscolumns Where id=object_id('" + SqlTirnak(TableName) + "') And name='" + SqlTirnak(ColumnName) + "')" + Environment.NewLine
                            + "Alter TABLE " + TableName + " Add " + ColumnName + " " + ColumnType + Environment.NewLine;
        
        RunCommand(cmdText, null);
    }

    /// <summary>
    /// Returns NAME for the stop cause number within Companyid, or "" when no row is found or a
    /// query error is logged; the result table also stays in dsPStC.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetPSTOPCAUSENAME(string PSTOPCAUSENO)
    {
        try
        {
            dsPStC = GetDataTable("Select NAME From ZT_PSTOPCAUSE Where COMPANYID = " + Companyid + " And PSTOPCAUSENO = '" + SqlTirnak(PSTOPCAUSENO) + "'");

            if (dsPStC.Rows.Count > 0)
            {
                return dsPStC.Rows[0]["NAME"].ToString();
            }
            else
            {
                return "";
            }
        }
        catch (SqlException ex)
        {
            WriteLog("Get PSTOPCAUSENAME: " + ex.ToString(), ex);
        }
        catch (Exception ex)
        {
            WriteLog("Get PSTOPCAUSENAME Hata: " + ex.ToString(), ex);
        }

        return "";
    }

    /// <summary>
    /// A non-empty PworkstationNo becomes Deviceid, and a changed value clears MirroraGec, so the
    /// next connection goes to ServerName instead of MirrorServer.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool Connectdb()
    {
        try
        {
            if (PworkstationNo != "")
            {
                if (Deviceid != PworkstationNo)
                {
                    MirroraGec = false;
                }

                Deviceid = PworkstationNo;
            }

            if (MirroraGec)
            {
                strcon = string.Format("Data Source={0};Initial Catalog={1};Persist Security Info=True;User ID={2};Password={3};Application Name={4};Workstation ID={5}", MirrorServer, DatabaseName, Sqluser, Sqlpass, AppName, Deviceid);
            }
            else
            {
                strcon = string.Format("Data Source={0};Initial Catalog={1};Persist Security Info=True;User ID={2};Password={3};Application Name={4};Workstation ID={5}", ServerName, DatabaseName, Sqluser, Sqlpass, AppName, Deviceid);
            }

            // ConHata is cleared here and holds the exception text after a failed attempt; only
            // SqlException is caught, so other errors reach the caller.
            ConHata = "";

            // Each call replaces dbGlobal with a new connection.
            dbGlobal = new SqlConnection(strcon);
            dbGlobal.Open();

            if (dbGlobal.State != ConnectionState.Open)
            {
                dbGlobal.Close();

                RunCommand("Use " + DatabaseName, null);
                RunCommand("ALTER DATABASE " + DatabaseName + " SET ALLOW_SNAPSHOT_ISOLATION ON ALTER DATABASE " + DatabaseName + " SET READ_COMMITTED_SNAPSHOT ON", null);
            }

            return (true);
        }
        catch (SqlException ex)
        {
            // Failure while on the mirror is logged as a warning; on the primary it is logged as
            // an error, with the data source added.
            if (MirroraGec)
            {
                WriteLog("Connectdb Warn: " + ex.ToString(), ex);
            }
            else
            {
                WriteLog("Connectdb Error: " + ex.ToString() + " | ServerName: " + dbGlobal.DataSource, ex);
            }

            ConHata = ex.ToString();
            return (false);
        }
    }

    /// <summary>
    /// Linear search that returns the index of the first row whose vfield text equals vvalue,
    /// ordinal and case-sensitive, or -1. DBNull cells read as "", so an empty vvalue matches them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int Locate(DataTable tmpData, string vfield, string vvalue)
    {
        int AktSatir;
        AktSatir = -1;

        for (int i = 0; i < tmpData.Rows.Count; i++)
        {
            if (tmpData.Rows[i][vfield].ToString() == vvalue)
            {
                AktSatir = i;
                break;
            }
        }

        return (AktSatir);
    }

    /// <summary>
    /// Splits a seconds count into days (86400), hours, minutes and seconds and leaves out zero
    /// parts. E.g. "90061" gives 1 day, remainder 3661, then 1 hour, 1 minute, 1 second: "1Gün  1:
    /// 1: 1". An input of "" or "0" gives "".
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetTarihFormatliSn(string VSn)
    {
        string T = "";
        int gn = 0;
        int S;
        int D;
        int Dk;

        if (VSn == "")
        {
            T = "";
        }
        else
        {
            gn = StrToInt((StrToInt(VSn.ToString()) / 86400).ToString());

            D = StrToInt(((StrToInt(VSn.ToString()) - (gn * 86400)) / 3600).ToString());

            Dk = StrToInt(((StrToInt(VSn.ToString()) - ((gn * 86400) + (D * 3600))) / 60).ToString());

            S = StrToInt(VSn) - ((gn * 86400) + (D * 3600) + (Dk * 60));

            if (gn > 0)
            {
                T = gn + "Gün ";
            }

            if (D > 0)
            {
                T += " " + D + ":";
            }

            if (Dk > 0)
            {
                T += " " + Dk + ":";
            }

            if (S > 0)
            {
                T += " " + S;
            }
        }

        return (T);
    }

    /// <summary>
    /// Works the same way but stops at minutes: "3720" gives 1 hour with 120 seconds left, which is
    /// 2 minutes, so " 1: 2:". Inputs under 60 give "".
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetTarihFormatliDk(string VSn)
    {
        string T = "";
        int gn = 0;
        int D;
        int Dk;

        if (VSn == "")
        {
            return "";
        }

        gn = StrToInt((StrToInt(VSn.ToString()) / 86400).ToString());
        D = StrToInt(((StrToInt(VSn.ToString()) - (gn * 86400)) / 3600).ToString());
        Dk = StrToInt(((StrToInt(VSn.ToString()) - ((gn * 86400) + (D * 3600))) / 60).ToString());

        StrToInt(VSn);

        if (gn > 0)
        {
            T = gn.ToString() + "Gün ";
        }

        if (D > 0)
        {
            T += " " + D + ":";
        }

        if (Dk > 0)
        {
            T += " " + Dk + ":";
        }

        return (T);
    }

    /// <summary>
    /// Rounds both values to HaneSayi decimals by formatting them and compares the strings. E.g.
    /// 1.234 and 1.2349 are equal at 2 digits ("1.23") and differ at 3 ("1.234" vs "1.235"). A
    /// HaneSayi outside 1–8 always returns false.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool FloatKarsilastir(double Deger1, double Deger2, int HaneSayi)
    {
        if (HaneSayi == 1)
            return Deger1.ToString("#0.0") == Deger2.ToString("#0.0");
        else if (HaneSayi == 2)
            return Deger1.ToString("#0.00") == Deger2.ToString("#0.00");
        else if (HaneSayi == 3)
            return Deger1.ToString("#0.000") == Deger2.ToString("#0.000");
        else if (HaneSayi == 4)
            return Deger1.ToString("#0.0000") == Deger2.ToString("#0.0000");
        else if (HaneSayi == 5)
            return Deger1.ToString("#0.00000") == Deger2.ToString("#0.00000");
        else if (HaneSayi == 6)
            return Deger1.ToString("#0.000000") == Deger2.ToString("#0.000000");
        else if (HaneSayi == 7)
            return Deger1.ToString("#0.0000000") == Deger2.ToString("#0.0000000");
        else if (HaneSayi == 8)
            return Deger1.ToString("#0.00000000") == Deger2.ToString("#0.00000000");
        else
            return (false);
    }
 

    #endregion
}
