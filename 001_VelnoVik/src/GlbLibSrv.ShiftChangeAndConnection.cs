/*
 * Finds which shift is running now and supplies small lookup, connection and formatting helpers
 * for the rest of the class. Shift checks use the shared ShiftTable. GetVardiyaRef loads or
 * reloads ShiftTable, and the shift checks call it first when the table is still null. Rows are
 * tested in PSSHIFTMANID order, and the first row whose time window holds the current time wins.
 * Connectdb builds the shared dbGlobal connection from either the main server or the mirror server
 * and sets the server period the first time. Lookups add the company id to their SQL filters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.CompilerServices;


public partial class GlbLibSrv
{
    /// <summary>
    /// Returns true when the shift running now has a code other than vardiya, and false when no
    /// row's window holds the current time. Any exception, such as an unparsable basla or bitir,
    /// also returns true.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool VardiyaDegisimZamanimi(string vardiya)
    {
        int varref = 0;
        DateTime nowtime = default(DateTime);
        bool retval = default(bool);
        try
        {
            if (ShiftTable == null)
            {
                GetVardiyaRef("", "");
            }
            varref = 0;
            while (varref < ShiftTable.Rows.Count)
            {
                DateTime bitir = Convert.ToDateTime(ShiftTable.Rows[varref]["bitir"].ToString());
                DateTime basla = Convert.ToDateTime(ShiftTable.Rows[varref]["basla"].ToString());
                // A window with its end after its start lies within one day and is inclusive at
                // both ends. Example: basla 08:00 and bitir 16:00 match at 08:00, 12:00 and 16:00.
                if (bitir.TimeOfDay > basla.TimeOfDay)
                {
                    nowtime = GetDateTime();
                    if (nowtime.TimeOfDay <= bitir.TimeOfDay && nowtime.TimeOfDay >= basla.TimeOfDay)
                    {
                        return Convert.ToString(ShiftTable.Rows[varref]["vardiyakodu"]) != vardiya;
                    }
                }
                else
                {
                    // Only the time of day is used, so the date part of nowtime does not affect
                    // the test.
                    nowtime = Convert.ToDateTime(GetDateTime().TimeOfDay.ToString());
                    // A row matches when the current time is at or after its start time, or at or
                    // before its end time.
                    if (nowtime.TimeOfDay >= basla.TimeOfDay || nowtime.TimeOfDay <= bitir.TimeOfDay)
                    {
                        return Convert.ToString(ShiftTable.Rows[varref]["vardiyakodu"]) != vardiya;
                    }
                }
                varref += 1;
            }
            retval = false;
        }
        catch
        {
            retval = true;
        }
        return retval;
    }
    /// <summary>
    /// Uses the same first-match search as VardiyaDegisimZamanimi but returns the vardiyakodu of
    /// the running shift. It returns "" when no row matches or on any exception.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetYeniVardiya(string vardiya, string PlineId)
    {
        int varref = 0;
        DateTime nowtime = default(DateTime);
        string retval = "";
        try
        {
            if (ShiftTable == null)
            {
                GetVardiyaRef("", "");
            }
            varref = 0;
            while (varref < ShiftTable.Rows.Count)
            {
                DateTime bitir = Convert.ToDateTime(ShiftTable.Rows[varref]["bitir"].ToString());
                DateTime basla = Convert.ToDateTime(ShiftTable.Rows[varref]["basla"].ToString());
                if (bitir.TimeOfDay > basla.TimeOfDay)
                {
                    nowtime = GetDateTime();
                    if (nowtime.TimeOfDay <= bitir.TimeOfDay && nowtime.TimeOfDay >= basla.TimeOfDay)
                    {
                        return ShiftTable.Rows[varref]["vardiyakodu"].ToString();
                    }
                }
                else
                {
                    nowtime = Convert.ToDateTime(GetDateTime().TimeOfDay.ToString());
                    // This branch covers windows that cross midnight. Example: basla 22:00 and
                    // bitir 06:00 match at 23:30 (at or after 22:00) and at 05:00 (at or before
                    // 06:00). When bitir equals basla the test holds at every time.
                    if (nowtime.TimeOfDay >= basla.TimeOfDay || nowtime.TimeOfDay <= bitir.TimeOfDay)
                    {
                        return ShiftTable.Rows[varref]["vardiyakodu"].ToString();
                    }
                }
                varref += 1;
            }
            retval = "";
        }
        catch
        {
            retval = "";
        }
        return retval;
    }
    /// <summary>
    /// Turns only the first row into column-name/value pairs through AddParams, in column order.
    /// SendData must have at least one row, or Rows[0] throws.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ArrayList DataTableToArrayList(DataTable SendData, string TblName)
    {
        ArrayList retArrayList = default(ArrayList);
        int cnt_i;
        cnt_i = 0;
        retArrayList = new ArrayList();
        while (cnt_i < SendData.Columns.Count)
        {
            AddParams(retArrayList, SendData.Columns[cnt_i].ColumnName, SendData.Rows[0][cnt_i]);
            cnt_i += 1;
        }
        return retArrayList;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int GetTblId(string tblname, string SendField, string SendFieldValue, string ResultField)
    {
        // Only SendFieldValue has its single quotes doubled. The table and field names go into the
        // SQL unchanged.
        DataTable getid = GetDataTable("select " + ResultField + " From " + tblname + " Where CompanyId =" + Companyid.ToString() + " and " + SendField + " ='" + (SendFieldValue ?? "").Replace("'", "''") + "'");
        if (getid.Rows.Count > 0)
        {
            // Returns the value from the first returned row, passed through StrToInt. It returns 0
            // when no row matches.
            return StrToInt(getid.Rows[0][ResultField].ToString());
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Always reloads ShiftTable from the database, so calling it with empty arguments just
    /// refreshes the shift table. It returns the psshiftmanid of the first row whose vardiyakodu
    /// equals vardiya. It returns 0 when there is no match, and on error it logs the message and
    /// returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int GetVardiyaRef(string vardiya, string PLineId)
    {
        int cnt = default(int);
        int retval = default(int);
        try
        {
            string SqlGetData = "Select * from PSSHIFT  Where COMPANYID = " + Companyid.ToString() + " ORDER By PSSHIFTMANID";
            ShiftTable = GetDataTable(SqlGetData);

            cnt = 0;
            while (cnt < ShiftTable.Rows.Count)
            {
                if (Convert.ToString(vardiya) == Convert.ToString(ShiftTable.Rows[cnt]["vardiyakodu"]))
                {
                    retval = StrToInt(ShiftTable.Rows[cnt]["psshiftmanid"].ToString());
                    return retval;
                }
                cnt += 1;
            }
            retval = 0;
        }
        catch (Exception e)
        {
            WriteLog("Get Vardiya Ref Error " + e.Message);
            retval = 0;
        }

        return retval;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetPSTOPCAUSENAME(string PSTOPCAUSENO)
    {
        try
        {
            // The result is also stored in the shared PstopCauseTable field. The method returns ""
            // when there is no row or a database error is logged.
            PstopCauseTable = GetDataTable("Select PSTOPCAUSENAME from PSTOPCAUSE Where COMPANYID = " + Companyid.ToString() + " and PSTOPCAUSENO = '" + (PSTOPCAUSENO ?? "").Replace("'", "''") + "'");
            if (PstopCauseTable.Rows.Count > 0)
            {
                return PstopCauseTable.Rows[0]["PSTOPCAUSENAME"].ToString();
            }
            else
            {
                return "";
            }
        }
        catch (SqlException SQLe)
        {
            WriteLog("GetPSTOPCAUSENAME Error " + SQLe.Message);
        }
        catch (Exception e)
        {
            WriteLog("GetPSTOPCAUSENAME Error " + e.Message);
        }
        return "";

    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool Connectdb()
    {
        try
        {
            // A workstation number that differs from the current Deviceid switches off the mirror
            // flag. The new device then connects to ServerName even if a mirror had been in use.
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
                strcon = string.Format("Server={0};database={1};Uid={2};Pwd={3};application name={4};workstation id={5};PersistSecurityInfo=True", new object[] { MirrorServer, DatabaseName, Sqluser, Sqlpass, AppName, Deviceid });
            }
            else
            {
                strcon = string.Format("Server={0};database={1};Uid={2};Pwd={3};application name={4};workstation id={5};PersistSecurityInfo=True", new object[] { ServerName, DatabaseName, Sqluser, Sqlpass, AppName, Deviceid });
            }
            ConHata = "";
            // Each call makes a new SqlConnection and replaces dbGlobal with it. Close is called
            // on a connection that has not been opened yet, before Open.
            dbGlobal = new SqlConnection(strcon);
            dbGlobal.Close();
            if (dbGlobal.State != ConnectionState.Open)
            {
                dbGlobal.Open();
            }
            // The server period is looked up only while Cperiodid is still 0, so later reconnects
            // leave it alone.
            if (Cperiodid == 0)
            {
                SetServerPeriodID();
            }
            return true;
        }
        catch (SqlException ex)
        {
            if (MirroraGec == true)
            {
                WriteLog("Mirror Sunucuya bağlanırken Hata Oluştu " + ex.Message);
            }
            else
            {
                WriteLog("Sunucuya bağlanırken Hata Oluştu " + ex.Message);
            }
            ConHata = ex.Message;
            return false;
        }
    }
    /// <summary>
    /// Returns the index of the first row whose vfield value, compared as a string, equals vvalue.
    /// It returns -1 when no row matches or the table is empty.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int Locate(DataTable tmpData, string vfield, string vvalue)
    {
        int retnum = default(int);
        int getrow = default(int);
        retnum = -1;
        getrow = 0;
        while (getrow < tmpData.Rows.Count)
        {
            if (Convert.ToString(tmpData.Rows[getrow][vfield]) == Convert.ToString(vvalue))
            {
                retnum = getrow;
                break;
            }
            getrow += 1;
        }
        return retnum;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetTarihFormatliSn(string VSn)
    {
        string retVal = default(string);
        int totgun = default(int);
        int tothour = default(int);
        int totmin = default(int);
        int totsec = default(int);
        retVal = "";
        if (VSn == "")
        {
            return retVal;
        }
        // Splits a count of seconds into whole days, hours, minutes and seconds using integer
        // division. Example: 90061 gives 1 day with 3661 left, then 1 hour with 61 left, then 1
        // minute and 1 second.
        totgun = StrToInt((StrToInt(VSn.ToString()) / 86400).ToString());
        tothour = StrToInt(((StrToInt(VSn.ToString()) - (totgun * 86400)) / 3600).ToString());
        totmin = StrToInt(((StrToInt(VSn.ToString()) - (totgun * 86400) - (tothour * 3600)) / 60).ToString());
        totsec = StrToInt(VSn) - (totgun * 86400) - (tothour * 3600) - (totmin * 60);
        // Parts that are zero are left out. If there are no days, the text starts with ":".
        // Example: 90061 gives "1:gün:1Saat:1Dakika:1Saniye", 3661 gives ":1Saat:1Dakika:1Saniye",
        // and "0" gives "".
        if (totgun > 0)
        {
            retVal = totgun + ":gün";
        }
        if (tothour > 0)
        {
            retVal = retVal + ":" + tothour + "Saat";
        }
        if (totmin > 0)
        {
            retVal = retVal + ":" + totmin + "Dakika";
        }
        if (totsec > 0)
        {
            retVal = retVal + ":" + totsec + "Saniye";
        }
        return retVal;
    }
}
