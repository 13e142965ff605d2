/*
 * Wraps database access for the rest of the class and keeps a server-corrected clock. The query
 * helpers fill a DataTable and report failures by logging and returning null, -1, 0 or an empty
 * string rather than throwing, so callers must check results. GetTableMaxValue chains them: it
 * reads a table maximum, compares it with the counter from GetNextMaxValue and writes the larger
 * back. The clock methods add ServerSnFarki, refreshed by SetServerSnFarki, to local time and
 * share lastServerCheck, so each call moves the reference the next call is checked against.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;

public partial class GlbLibSrv
{
    /// <summary>
    /// Returns only the first table of the filled DataSet. Any exception, including a query with no
    /// result set (Tables[0] then throws), is logged with the SQL text and becomes a null return,
    /// so callers must test for null.
    /// </summary>
    public DataTable GetDataTableForCTParam(string sqlCommand, System.Data.CommandType commandType, ArrayList SqlParams)
    {
        DataSet ds = null;
        SqlCommand cmd = null;

        ds = new DataSet();
        // BuildCommand runs outside the try, so an exception there reaches the caller instead of
        // becoming null.
        cmd = BuildCommand(sqlCommand, commandType, SqlParams);

        try
        {
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = cmd;
            da.Fill(ds);
            return ds.Tables[0];
        }
        catch (SqlException sqlex)
        {
            WriteLog("Sql Err:" + sqlex.Message + " --> SQL:" + sqlCommand);
            return null;
        }
        catch (StackOverflowException SOex)    
        {
            WriteLog("StackOF Err:" + SOex.Message + " --> SQL:" + sqlCommand);
            return null;
        }
        catch (Exception ex)
        {
            WriteLog("Gen.Err:" + ex.Message + " --> SQL:" + sqlCommand);
            return null;
        }
    }    

    /// <summary>
    /// Returns the seconds since midnight, with fractions cut off by the cast; e.g. 14:30:15.8
    /// gives 52215.
    /// </summary>
    public int TimeToInt(DateTime TarihSaat)
    {
        DateTime tarih = new DateTime(TarihSaat.Year,TarihSaat.Month,TarihSaat.Day);
        return (int)TarihSaat.Subtract(tarih).TotalSeconds;
    }

    /// <summary>
    /// Counts whole days from 1900-01-01 and adds 2, ignoring the time of day: 1900-01-01 maps to 2
    /// and 1900-01-03 to 4.
    /// </summary>
    public int DateTimeToInt(DateTime theDate)
    {
        return (int)theDate.Date.Subtract(new DateTime(1900, 1, 1)).TotalDays + 2;
    }

    public DateTime IntToDateTime(int intDate)
    {
        // Removes the same offset of 2, so 4 becomes 1900-01-03 at midnight and the day part
        // round-trips with DateTimeToInt.
        return new DateTime(1900, 1, 1).AddDays(intDate - 2);
    }

    /// <summary>
    /// Identical to GetDataTable: both run the text through GetDataTableForCT as plain SQL.
    /// </summary>
    public DataTable GetDataTableForTarih(string sqlCommand)
    {
        return GetDataTableForCT(sqlCommand, CommandType.Text);
    }

    public DataTable GetDataTable(string sqlCommand)
    {
        return GetDataTableForCT(sqlCommand, CommandType.Text);
    }

    /// <summary>
    /// Passing IntPtr.Zero in UnLockScreen releases the lock, so each LockScreen needs a matching
    /// UnLockScreen.
    /// </summary>
    public void LockScreen(IntPtr mhandle)
    {
        LockWindowUpdate(mhandle);
    }

    public void UnLockScreen()
    {
        LockWindowUpdate(IntPtr.Zero);
    }

    public DataTable GetDataTableParam(string sqlCommand, ArrayList SqlParams)
    {
        return GetDataTableForCTParam(sqlCommand, CommandType.Text, SqlParams);
    }

    /// <summary>
    /// There is no try block here, so command or execution errors propagate to the caller.
    /// </summary>
    public object GetScalarValue(string sqlString)
    {
        return CreateCommand(sqlString, null).ExecuteScalar();
    }

    /// <summary>
    /// Only reports state and never opens the connection: true only when dbGlobal exists and is
    /// Open. MirroraGec becomes true only for a closed connection whose non-empty connection string
    /// lacks MirrorServer; a null dbGlobal leaves it unchanged.
    /// </summary>
    private Boolean EnsureConnection()
    {
        if (dbGlobal != null)
        {
            if (dbGlobal.State == System.Data.ConnectionState.Open)
            {
                MirroraGec = false;
                return true;
            }
            else
            {
                if (dbGlobal.ConnectionString != "")
                {
                    if (dbGlobal.ConnectionString.Contains(MirrorServer))
                    {
                        MirroraGec = false;
                    }
                    else
                    {
                        MirroraGec = true;
                    }

                    return false;
                }
                else
                {
                    MirroraGec = false;
                    return false;
                }
            }
        }
        else
        {
            return false;
        }
    }

    public void CloseConnection()
    {
        if (EnsureConnection())
        {
            dbGlobal.Close();
        }
    }

    /// <summary>
    /// This one-argument overload always throws; the list-taking overloads called in
    /// GetTableMaxValue are separate methods.
    /// </summary>
    public void AddParameterValue(string p)
    {
        throw new Exception(RL("185"));
    }

    /// <summary>
    /// A failed query, a null table or an empty result all end in a catch and return -1.
    /// </summary>
    public int GetTableMaxValue_(string tblname, string fieldname)
    {
        string strSQL;
        DataTable dti;

        try
        {
            strSQL = RL("186") + tblname + RL("187") + fieldname + RL("188");
            using (dti = GetDataTable(strSQL))
            {
                return StrToInt(dti.Rows[0][RL("229")].ToString());
            }

        }
        catch (SqlException ex)
        {
            WriteLog(RL("174") + ex.Message);
        }
        catch (Exception ex)
        {
            WriteLog(RL("175") + ex.Message);
        }

        return -1;

    }

    /// <summary>
    /// Returns the stored counter plus one, e.g. 41 gives 42. No row, a null table or any exception
    /// gives -1.
    /// </summary>
    public int GetNextMaxValue(string tblname, string fieldname)
    {
        int result = 0;
        DataTable dti = null;
        string strSQL;

        try
        {
            result = 0;

            strSQL = RL("186") + tblname + RL("189") + fieldname + RL("26");
            dti = GetDataTable(strSQL);

            if (dti.Rows.Count == 0)
            {
                result = -1;
            }
            else
            {
                result = StrToInt(dti.Rows[0][RL("230")].ToString()) + 1;
            }

            return result;

        }
        catch (SqlException ex)
        {
            WriteLog(RL("174") + ex.Message);
            return -1;
        }
        catch (Exception ex)
        {
            WriteLog(RL("175") + ex.Message);
            return -1;
        }


    }

    public int GetTableMaxValue(string tblname, string fieldname, string WhereString)
    {
        int result = 0;
        int value2 = 0;
        DataTable dti = null;
        string strSQL;
        ArrayList pList = new ArrayList();

        try
        {
            result = 0;
            value2 = 0;
            if (WhereString == "")
            {
                strSQL = RL("190") + fieldname + RL("191") + tblname;
            }
            else
            {
                strSQL = RL("190") + fieldname + RL("191") + tblname + RL("192") + WhereString;
            }

            dti = GetDataTable(strSQL);

            // A single-space value starts numbering at 1; otherwise the maximum is incremented,
            // e.g. 10 becomes 11.
            if (dti.Rows[0][RL("193")].ToString() == " ")
            {
                result = 1;
            }
            else
            {
                result = StrToInt(dti.Rows[0][RL("193")].ToString()) + 1;
            }

            // value2 is already the stored counter plus one. With result 11 and a stored 14,
            // value2 is 15, so result becomes 16; a stored 10 gives 11, which is not greater, so
            // result stays 11.
            value2 = GetNextMaxValue(tblname, fieldname);

            // The table named by RL("194") skips the comparison and write-back, returning just the
            // maximum plus one.
            if (tblname != RL("194"))
            {
                if (value2 > result)
                {
                    result = value2 + 1;
                }

                // A positive value2 means a counter row was read, so result is embedded in the
                // command text; -1 sends result, table and field as parameters instead.
                if (value2 > 0)
                {
                    RunCommand(RL("195") + result.ToString() + RL("146") + tblname + RL("189") + fieldname + RL("26"), null);
                }
                else
                {
                    pList = new ArrayList();
                    AddParameterValue(RL("196"), result, System.Data.SqlDbType.Int, 8, pList);
                    AddParameterValue(RL("197"), tblname, pList);
                    AddParameterValue(RL("198"), fieldname, pList);

                    RunCommand(RL("199"), pList);
                }
            }

            return result;

        }
        catch (SqlException ex)
        {
            WriteLog(RL("174") + ex.Message);
        }
        catch (Exception ex)
        {
            WriteLog(RL("175") + ex.Message);
        }
        // Errors return 0 here, unlike the -1 of the other numbering helpers.
        return 0;

    }

    public string GetTableMaxNo(string tblname, string fieldname, string WhereString)
    {
        string strResult = "";
        DataTable dti = null;
        string strSQL;
        string strResult2;
        string strEki;
        string strResult3;
        Int32 i;
        Char ch;

        try
        {
            strResult = "";
            strResult2 = "";
            strEki = "";
            strResult3 = "";


            if (WhereString == "")
            {
                strSQL = RL("190") + fieldname + RL("200") + tblname + RL("201");
                strSQL = strSQL + RL("202") + tblname + RL("203");
            }
            else
            {
                strSQL = RL("190") + fieldname + RL("200") + tblname + RL("204") + WhereString;
                strSQL += RL("205") + fieldname + RL("206") + fieldname + RL("207") + tblname + RL("204") + WhereString + RL("113");
            }

            dti = GetDataTable(strSQL);

            if (dti.Rows.Count > 0)
            {
                strResult3 = dti.Rows[0][RL("208")].ToString();

                // Walks back from the end while each character equals one of the nine RL values; a
                // space counts only as the very last character, because && binds tighter than ||
                // in the final clause. i ends at the split point, or 0 when every character
                // matched.
                for (i = strResult3.Length; i > 0; i--)
                {
                    if ((strResult3[i - 1].ToString() == RL("209")) || (strResult3[i - 1].ToString() == RL("210")) || (strResult3[i - 1].ToString() == RL("211")) || (strResult3[i - 1].ToString() == RL("212")) || (strResult3[i - 1].ToString() == RL("213")) || (strResult3[i - 1].ToString() == RL("214")) || (strResult3[i - 1].ToString() == RL("215")) || (strResult3[i - 1].ToString() == RL("216")) || (strResult3[i - 1].ToString() == RL("217")) || (strResult3.Length == i) && (strResult3[i - 1].ToString() == " "))
                    {
                        ch = strResult3[i - 1];
                        strResult2 = ch + strResult2;
                    }
                    else
                    {
                        break;
                    }
                }

                // An empty tail leaves strEki empty, so the value is returned unchanged.
                strResult = strResult3.Substring(0, i);

                if (strResult2 != "")
                {
                    strEki = (StrToInt(strResult2) + 1).ToString();
                }

                // When the incremented tail grows, e.g. from 2 to 3 characters, one trailing space
                // of the prefix is dropped so the overall width stays the same.
                if (((strResult != "") && (strEki.Length > strResult2.Length)) && (strResult[strResult.Length - 1] == ' '))
                {
                    strResult = strResult.Substring(0, strResult.Length - 1);
                }

                strResult = strResult + strEki;
            }
            else
            {
                strResult = "";
            }

            // No rows or an empty outcome return RL("218"); exceptions return an empty string.
            if (strResult == "")
            {
                return RL("218");
            }
            else
            {
                return strResult;
            }
        }
        catch (SqlException ex)
        {
            WriteLog(RL("219") + ex.Message);
        }
        catch (Exception ex)
        {
            WriteLog(RL("220") + ex.Message);
        }
        return "";

    }

    public DateTime GetDate()
    {
        DateTime nowDate = GetDateTime();
        try
        {
            // Drops the time by formatting and reparsing the short date in the current culture; on
            // a parse failure the full value is kept.
            nowDate = Convert.ToDateTime(nowDate.ToShortDateString());
        }
        catch { }
        return nowDate;
    }
    
    // Server kontrolü + senkronizasyon kontrolü
    public DateTime GetDateTime()
    {
        DateTime nowDateTime;
        DateTime now;
        DateTime sNow;

        // When the adjusted time falls on another date or hour than local time, the offset is
        // refreshed and reapplied; e.g. local 10:59:50 with an offset of +15 gives 11:00:05,
        // another hour, so a resync runs.
        sNow = DateTime.Now;
        nowDateTime = sNow.AddSeconds(ServerSnFarki);
        now = DateTime.Now;

        if (ServerZamanAldi == true)
        {
            sNow = DateTime.Now;

            if (!((nowDateTime.Year == now.Year) && (nowDateTime.Month == now.Month) && (nowDateTime.Day == now.Day) && (nowDateTime.Hour == sNow.Hour)))
            {
                SetServerSnFarki();
                SetServerSnFarki();
                nowDateTime = now.AddSeconds(ServerSnFarki);
            }
        }

        // A result more than 10 seconds from the previous return triggers a resync, so calls over
        // 10 seconds apart query the server. nowDateTime is not recomputed here, so the new offset
        // applies from the next call.
        if (nowDateTime < lastServerCheck.AddSeconds(-10))
        {
            SetServerSnFarki();
        }

        if (nowDateTime > lastServerCheck.AddSeconds(10))
        {
            SetServerSnFarki();
        }

        // The rebuilt string carries no milliseconds, so they are dropped.
        nowDateTime = StrToDateTime(nowDateTime.ToShortDateString() + " " + nowDateTime.Hour + ":" + nowDateTime.Minute + ":" + nowDateTime.Second);

        lastServerCheck = nowDateTime;

        return nowDateTime;
    }

    /// <summary>
    /// Same logic as GetDateTime, but milliseconds are kept and leaving the 10-second window is
    /// logged.
    /// </summary>
    public DateTime GetDateTimeMs()
    {
        DateTime nowDate;
        DateTime sNow;
        DateTime now;

        sNow = DateTime.Now;
        nowDate = sNow.AddSeconds(ServerSnFarki);
        now = DateTime.Now;

        if (ServerZamanAldi == true)
        {
            sNow = DateTime.Now;

            if (!((nowDate.Year == now.Year) && (nowDate.Month == now.Month) && (nowDate.Day == now.Day) && (nowDate.Hour == sNow.Hour)))
            {
                SetServerSnFarki();
                SetServerSnFarki();
                nowDate = now.AddSeconds(ServerSnFarki);
            }
        }

        if (nowDate < lastServerCheck.AddSeconds(-10))
        {
            WriteLog(RL("222") + lastServerCheck.ToString() + RL("225") + nowDate.ToString());
            SetServerSnFarki();
        }

        if (nowDate > lastServerCheck.AddSeconds(10))
        {
            WriteLog(RL("226") + lastServerCheck.ToString() + RL("225") + nowDate.ToString());
            SetServerSnFarki();
        }
        
        lastServerCheck = nowDate;
      
        return nowDate;
    }
    
    /// <summary>
    /// Any failure, such as a null table or an unconvertible value, falls back to the offset-based
    /// GetDateTime.
    /// </summary>
    public DateTime GetRealSrvDate()
    {
        try
        {
            return Convert.ToDateTime(GetDataTableForTarih(RL("227")).Rows[0][RL("228")]);
        }
        catch
        {
            return GetDateTime();
        }
    }

    public void SetServerSnFarki()
    {
        try
        {
            DateTime SrvDt = Convert.ToDateTime(GetDataTableForTarih(RL("227")).Rows[0][RL("228")]);

            if (SrvDt.Year > 2009)
            {
                ServerZaman = SrvDt;
                // E.g. server 12:00:30 against local 12:00:00 gives 30.0 seconds, fractions kept.
                ServerSnFarki = ServerZaman.Subtract(DateTime.Now).TotalSeconds;
                ServerZamanAldi = true;
            }
            else
            {
                // A year of 2009 or earlier keeps the previous offset; only an exception resets it
                // to 0.
                ServerZamanAldi = false;
            }

        }
        catch
        {
            ServerZamanAldi = false;
            ServerSnFarki = 0;
            ServerZaman = DateTime.Now;
        }
    }
}
