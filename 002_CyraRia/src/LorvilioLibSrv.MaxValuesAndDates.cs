/*
 * Works out next record numbers from table maxima and keeps a clock aligned with the database
 * server. Queries go through GetDataTable, which logs and returns null on failure, so each query
 * step either checks for null or lets the resulting exception reach its own catch. GetDateTime and
 * GetDateTimeMs add ServerSnFarki, the seconds between the local and server clocks, to the local
 * time. SetServerSnFarki refreshes that offset from SELECT GETDATE(). ServerZamanAldi records
 * whether a server time was obtained, and ZamanSon holds the last value returned, which is used to
 * detect drift.
 */
using System;
using System.Linq;

using System.Data.SqlClient;

using System.Data;
using System.ServiceModel.Web;
using System.Web.Script.Serialization;
using System.ServiceModel;

using System.Security.Cryptography;

using log4net;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
namespace CyraRia.WinSvc;

public partial class LorvilioLibSrv
{
    // Genel kullanım fonksiyonları

    #region "Genel kullanım fonksiyonları"

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int GetTableMaxValue(string tblname, string fieldname, string WhereString)
    {

        int maxNo = 0;


        try
        {
            DataTable dt;
            string strsql;

            if (WhereString == "")
            {
                // With no filter the next value is the maximum plus one.
                strsql = "SELECT MAX(" + fieldname + ") AS max FROM " + tblname + " WITH(NOLOCK)";
                dt = GetDataTable(strsql);
                try
                {
                    // A null table from GetDataTable makes this throw. The outer catch logs it and
                    // 0 is returned, so 0 means failure here.
                    maxNo = StrToInt(dt.Rows[0]["max"].ToString()) + 1;
                }
                finally
                {
                    if (dt != null)
                    {
                        dt.Dispose();
                    }
                }
            }
            else
            {

                strsql = "select max(" + fieldname + ") as max from " + tblname + " Where " + WhereString;
                DataTable dtmax = GetDataTable(strsql);
                try
                {
                    // With a filter a maximum of 0 gives 1, and any other maximum gives maximum
                    // plus one, so 41 gives 42.
                    if (StrToInt(dtmax.Rows[0]["max"].ToString()) == 0)
                    {
                        maxNo = 1;
                    }
                    else
                    {
                        maxNo = StrToInt(dtmax.Rows[0]["max"].ToString()) + 1;
                    }
                }
                finally
                {
                    if (dtmax != null)
                    {
                        dtmax.Dispose();
                    }
                }

            }

        }
        catch (SqlException ex)
        {
            this.WriteLog("[GetTableMaxValue]:" + ex.Message, ex);
        }
        catch (Exception ex)
        {
            this.WriteLog("[GetTableMaxValue]:" + ex.Message, ex);
        }

        return maxNo;
    }

    /// <summary>
    /// Servisten çaðrýlmýþ ise
    /// </summary>
    /// <param name="tblname"></param>
    /// <param name="fieldname"></param>
    /// <param name="WhereString"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int GetTableMaxValueServer(string tblname, string fieldname, string WhereString)
    {

        int maxNo = 0;


        try
        {
            DataTable dt;
            string strsql;

            if (WhereString == "")
            {
                strsql = "SELECT MAX(" + fieldname + ") AS max FROM " + tblname + " WITH(NOLOCK)";
                dt = GetDataTable(strsql);
                try
                {
                    // Unlike GetTableMaxValue, the unfiltered branch returns the maximum itself
                    // with nothing added. The filtered branch below adds one just as
                    // GetTableMaxValue does.
                    maxNo = StrToInt(dt.Rows[0]["max"].ToString());
                }
                finally
                {
                    if (dt != null)
                    {
                        dt.Dispose();
                    }
                }
            }
            else
            {

                strsql = "select max(" + fieldname + ") as max from " + tblname + " Where " + WhereString;
                DataTable dtmax = GetDataTable(strsql);
                try
                {
                    if (StrToInt(dtmax.Rows[0]["max"].ToString()) == 0)
                    {
                        maxNo = 1;
                    }
                    else
                    {
                        maxNo = StrToInt(dtmax.Rows[0]["max"].ToString()) + 1;
                    }
                }
                finally
                {
                    if (dtmax != null)
                    {
                        dtmax.Dispose();
                    }
                }

            }

        }
        catch (SqlException ex)
        {
            this.WriteLog("[GetTableMaxValueServer]:" + ex.Message, ex);
        }
        catch (Exception ex)
        {
            this.WriteLog("[GetTableMaxValueServer]:" + ex.Message, ex);
        }

        return maxNo;
    }

    /// <summary>
    /// Kararý verilen bir tablonun en büyük numarasý (Nosunu)
    /// </summary>
    /// <param name="tblname"></param>
    /// <param name="WhereString"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetTableMaxNo(string tblname, string fieldname, string WhereString)
    {
        DataTable dt;
        string strsql;
        string srtNo = "";
        string strNoO = "";
        string strNoO2 = "";
        string strNo = "";
        int i;
        string srtNat;

        try
        {

            srtNo = "";
            strNoO = "";
            strNoO2 = "";
            strNo = "";

            #region "SQL string"
            if (WhereString == "")
            {
                // The OBJECT_ID condition limits rows to a table that exists.
                strsql = "SELECT dbo.GetToplama(" + fieldname + ") AS maxno FROM " + tblname + " WITH (NOLOCK)";
                strsql = strsql + " WHERE OBJECT_ID('" + tblname + "') IS NOT NULL";
            }
            else
            {
                strsql = "SELECT dbo.GetToplama(" + fieldname + ") AS maxno FROM " + tblname + " WITH (NOLOCK) Where " + WhereString;
                // The UNION ALL can give two rows, but only the first row is read below.
                strsql = strsql + " UNION ALL SELECT dbo.GetToplama(" + fieldname + ") As maxno FROM (SELECT " + fieldname + " FROM " + tblname + " WITH (NOLOCK) Where " + WhereString + ") AS T";
            }
            #endregion

            dt = GetDataTable(strsql);
            // A null table throws here, and the catch returns an empty string.
            if (dt.Rows.Count > 0)
            {
                srtNat = dt.Rows[0]["maxno"].ToString();
                i = srtNat.Length;
                // Walks back from the end of the text, gathering its trailing digits into strNoO.
                // An A is taken only when it is the very last character. For example, N1_000041
                // gives strNoO 000041 and stops with i at 3.
                while (i > 0)
                {
                    if (srtNat.Substring(i - 1, 1) == "0" | srtNat.Substring(i - 1, 1) == "1" | srtNat.Substring(i - 1, 1) == "2"
                         | srtNat.Substring(i - 1, 1) == "3" | srtNat.Substring(i - 1, 1) == "4" | srtNat.Substring(i - 1, 1) == "5"
                        | srtNat.Substring(i - 1, 1) == "6" | srtNat.Substring(i - 1, 1) == "7" | srtNat.Substring(i - 1, 1) == "8"
                         | srtNat.Substring(i - 1, 1) == "9" | srtNat.Length == i & srtNat.Substring(i - 1, 1) == "A")
                    {
                        strNoO = srtNat.Substring(i - 1, 1) + strNoO;
                        i--;
                    }
                    else
                    {
                        break;
                    }
                }
                // The prefix is everything before the gathered digits, which is N1_ in the
                // example.
                strNoO2 = srtNat.Substring(0, 0 + i);
                if (strNoO != "")
                {
                    // The number is incremented and left-padded to its old width. 000041 becomes
                    // 000042, giving N1_000042, as long as StrToInt reads it as 41.
                    strNo = (StrToInt(strNoO) + 1).ToString().PadLeft(strNoO.Length, '0');
                }
                // When the increment gains a digit, a trailing A on the prefix is dropped. A99
                // gives prefix A and 100, so the result is 100.
                if (strNoO2 != "" && strNo.Length > strNoO.Length && strNoO2.Substring(strNoO2.Length - 1, 1) == "A")
                {
                    strNoO2 = strNoO2.Substring(0, strNoO2.Length - 1);
                }

                srtNo = strNoO2 + strNo;
            }
            else
            {
                srtNo = "";
            }

            if (srtNo == "")
            {
                // No rows or no usable value falls back to the first number, N1_000001.
                srtNo = "N1_000001";
            }

            return srtNo;
        }
        catch (SqlException ex)
        {
            this.WriteLog("[GetTableMaxNo]:" + ex.Message, ex);
            return "";
        }
        catch (Exception ex)
        {
            this.WriteLog("[GetTableMaxNo]:" + ex.Message, ex);
            return "";
        }


    }


    /// <summary>
    /// Sadece tarih olarak
    /// </summary>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DateTime GetDate()
    {

        DateTime dt = GetDateTime();

        try
        {
            // Round-trips through the short date text to drop the time of day. If that fails, the
            // full date and time is kept.
            dt = dt.ToShortDateString().ToDateTime();
        }
        catch
        {
        }

        return dt;
    }



    [MethodImpl(MethodImplOptions.NoInlining)]
    public DateTime GetDateTime()
    {
        DateTime CikacakDeger;

        DateTime DateTimeSon;
        DateTime DateTimeOffSet;

        DateTimeOffSet = DateTime.Now;
        // The server time is estimated as the local clock shifted by the stored offset.
        CikacakDeger = DateTimeOffSet.AddSeconds(ServerSnFarki);
        DateTimeSon = DateTime.Now;

        if (ServerZamanAldi)
        {
            DateTimeOffSet = DateTime.Now;
            // After a server time has been taken, any difference in date or hour from the local
            // clock refreshes the offset, and the value is recomputed from it.
            if (CikacakDeger.Year != DateTimeSon.Year || CikacakDeger.Month != DateTimeSon.Month || CikacakDeger.Day != DateTimeSon.Day || CikacakDeger.Hour != DateTimeOffSet.Hour)
            {
                SetServerSnFarki();
                SetServerSnFarki();
                CikacakDeger = DateTimeSon.AddSeconds(ServerSnFarki);
            }
        }

        // Drift of more than 10 seconds from the last returned value refreshes the offset. The
        // value already computed is still returned, and the new offset applies from the next call.
        if (CikacakDeger < ZamanSon.AddSeconds(-10))
        {
            SetServerSnFarki();
        }

        if (CikacakDeger > ZamanSon.AddSeconds(10))
        {
            SetServerSnFarki();
        }

        // Rebuilding from the date and H:m:s text drops the fractional seconds, so values line up
        // with the log's second-level timestamps.
        CikacakDeger = StrToDateTime(CikacakDeger.ToShortDateString() + " " + CikacakDeger.Hour.ToString() + ":" + CikacakDeger.Minute.ToString() + ":" + CikacakDeger.Second.ToString());
        // ZamanSon is the reference point for the drift checks on the next call.
        ZamanSon = CikacakDeger;
        return CikacakDeger;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DateTime GetDateTimeMs()
    {

        DateTime CikacakDeger;

        DateTime DateTimeSon, DateTimeOffSet;

        DateTimeOffSet = DateTime.Now;
        CikacakDeger = DateTimeOffSet.AddSeconds(ServerSnFarki);
        DateTimeSon = DateTime.Now;

        // Same steps as GetDateTime, except that milliseconds are kept and drift is logged.
        if (ServerZamanAldi)
        {
            DateTimeOffSet = DateTime.Now;
            if (CikacakDeger.Year != DateTimeSon.Year || CikacakDeger.Month != DateTimeSon.Month || CikacakDeger.Day != DateTimeSon.Day || CikacakDeger.Hour != DateTimeOffSet.Hour)
            {
                SetServerSnFarki();
                SetServerSnFarki();
                CikacakDeger = DateTimeSon.AddSeconds(ServerSnFarki);
            }
        }

        if (CikacakDeger < ZamanSon.AddSeconds(-10))
        {
            // Logging here calls back into WriteLog, which can itself ask for the time.
            WriteLog(">m_DateTimeOffSetSave = CikacakDeger!!!!" + ZamanSon.ToString() + " " + CikacakDeger.ToString(), null);
            SetServerSnFarki();
        }

        if (CikacakDeger > ZamanSon.AddSeconds(10))
        {
            WriteLog("CikacakDeger != mDateTimeOffSetSave" + ZamanSon.ToString() + " " + CikacakDeger.ToString(), null);
            SetServerSnFarki();
        }

        ZamanSon = CikacakDeger;
        return CikacakDeger;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DateTime GetRealSrvDate()
    {
        try
        {
            // Reads the server clock directly with no offset. Any failure, including a null table,
            // falls back to the estimated clock.
            return Convert.ToDateTime(GetDataTableForTarih("SELECT GETDATE()").Rows[0]["col0"]);
        }
        catch
        {
            return GetDateTime();
        }
    }

    /// <summary>
    /// Servisi çalýþtýran sistemin saatinin server saatinden uzaklýðýnýn hesaplanmasý
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetServerSnFarki()
    {
        try
        {
            DateTime dtServer = Convert.ToDateTime(GetDataTableForTarih("SELECT GETDATE()").Rows[0]["col0"]);
            // A server year of 2009 or earlier is treated as invalid. ServerZamanAldi is cleared
            // and the old offset is kept.
            if (dtServer.Year > 2009)
            {
                ServerZaman = dtServer;
                ServerZamanAldi = true;
                // A positive value means the server is ahead. For example, a server time of
                // 12:00:30 against a local 12:00:00 gives 30.
                ServerSnFarki = (dtServer - DateTime.Now).TotalSeconds;
            }
            else
            {
                ServerZamanAldi = false;
            }
        }
        catch
        {
            // On failure the offset is reset to 0, so the estimate falls back to the local clock.
            ServerZamanAldi = false;
            ServerSnFarki = 0;
            ServerZaman = DateTime.Now;
        }
    }

    /// <summary>
    /// DataTable daðýnýklarýna say deðeri atar
    /// </summary>
    /// <param name="drSend"></param>
    /// <param name="tblname"></param>

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DataRowVarSayilanDegerAt(DataRow drSend, string tblname)
    {
        DataTable dt;
        int i;
        string alanadi;

        // The always-false condition returns only the table's schema, so the query is cheap and
        // yields column types and no rows.
        dt = GetDataTable("SELECT * FROM " + tblname + " WHERE 1 = 2");

        for (i = 0; i <= dt.Columns.Count - 1; i++)
        {

            alanadi = dt.Columns[i].ColumnName;

            // Only columns that are DBNull in the row are filled. drSend must have every column of
            // the table, or the indexer throws.
            if (drSend[alanadi].GetType().ToString() == "System.DBNull")
            {
                // Strings get an empty text and numeric types get 0. Other types, such as dates,
                // stay DBNull.
                if (dt.Columns[i].DataType.ToString() == "System.String")
                {
                    drSend[alanadi] = "";
                }
                else if (dt.Columns[i].DataType.ToString() == "System.Int" || dt.Columns[i].DataType.ToString() == "System.Int16" || dt.Columns[i].DataType.ToString() == "System.Int32" || dt.Columns[i].DataType.ToString() == "System.Int64")
                {
                    drSend[alanadi] = 0;
                }
                else if (dt.Columns[i].DataType.ToString() == "System.Decimal" || dt.Columns[i].DataType.ToString() == "System.Double" || dt.Columns[i].DataType.ToString() == "System.Single")
                {
                    drSend[alanadi] = 0;
                }
            }

        }
    }

    #endregion


    // Sistem Fonksiyonlarý
    #region "Sistem Fonksiyonlarý"

    /// <summary>
    /// Üretilmemiþ Tüm Sistem Fonksiyonlarý
    /// </summary>
    /// <param name="DosyaAdi"></param>
    /// <param name="AlanAdi"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool AlanVarmi(string DosyaAdi, string AlanAdi)
    {
        DataTable dt;

        // Single quotes are doubled and null names become empty text before being placed in the
        // query. A null table from GetDataTable throws to the caller.
        dt = GetDataTable("SELECT DosyaAdi,AlanAdi FROM vDataBaseYapisi WHERE (Tipi = 'Column' AND DosyaAdi = '" + (DosyaAdi ?? "").Replace("'", "''") + "' AND AlanAdi = '" + (AlanAdi ?? "").Replace("'", "''") + "')");
        if (dt.Rows.Count > 0)
        {
            dt.Dispose();
            return true;
        }
        else
        {
            dt.Dispose();
        }

        return false;
    }

    #endregion
}
