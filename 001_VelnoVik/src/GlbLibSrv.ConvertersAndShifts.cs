/*
 * Helpers that turn loosely typed field values and strings into numbers, dates and times, and that
 * read or write company-scoped shift, workstation, stop-cause and notice data through
 * GetDataTable, InsertTable and the Companyid value. The converters catch their own errors and
 * return fixed fallbacks: 0, 01.01.1900, DateTime.MinValue, "00:00" or an empty string. The
 * database helpers build SQL text from Companyid and their arguments. GetPSTOPCAUSEID and
 * GetVardiyaDogrumu also leave their last query result in the PstopCauseTable and ShiftTable
 * fields.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;

public partial class GlbLibSrv
{
    /// <summary>
    /// Maps Windows virtual-key codes (the System.Windows.Forms Keys values, e.g. 112 for F1 and 27
    /// for Escape) to display labels, with the arrow keys labelled in Turkish; any code not listed,
    /// such as F10 (121), gives an empty string.
    /// </summary>
    public string GetTusName(Int32 KeyValue)
    {
        string resultt = "";
        if (KeyValue == 112)
            resultt = "F1";
        else if (KeyValue == 113)
            resultt = "F2";
        else if (KeyValue == 114)
            resultt = "F3";
        else if (KeyValue == 115)
            resultt = "F4";
        else if (KeyValue == 116)
            resultt = "F5";
        else if (KeyValue == 117)
            resultt = "F6";
        else if (KeyValue == 118)
            resultt = "F7";
        else if (KeyValue == 119)
            resultt = "F8";
        else if (KeyValue == 120)
            resultt = "F9";
        else if (KeyValue == 13)
            resultt = "Enter";
        else if (KeyValue == 39)
            resultt = "Sağ Ok";
        else if (KeyValue == 37)
            resultt = "Sol Ok";
        else if (KeyValue == 38)
            resultt = "Yukarı Ok";
        else if (KeyValue == 40)
            resultt = "Aşağı Ok";
        else if (KeyValue == 27)
            resultt = "Esc";
        return resultt;
    }
    
    public double FieldToFloat(object dt)
    {
        double tempRet = 0;
        try
        {
            if (dt.ToString() != "")
                tempRet = Convert.ToDouble(dt.ToString());
            else
                tempRet = 0;
        }
        catch
        {
            tempRet = 0;
        }
        return tempRet;
    }

    public DateTime FieldToDateTime(object dt)
    {
        DateTime tempRet = new DateTime();
        try
        {
            // An empty value and an unparsable one both fall back to the 01.01.1900 sentinel, the
            // same value TarihBos returns; the string is parsed with the current culture.
            if (dt.ToString() != "")
                tempRet = Convert.ToDateTime(dt.ToString());
            else
                tempRet = Convert.ToDateTime("01.01.1900");
        }
        catch
        {
            tempRet = Convert.ToDateTime("01.01.1900");
        }
        return tempRet;
    }

    public DateTime TarihBos()
    {
        return Convert.ToDateTime("01.01.1900");
    }

    public Int32 FieldToInt(object dt)
    {
        try
        {
            // Goes through FieldToFloat and then formats with "0", so the value is rounded rather
            // than truncated: 2.7 becomes "3" and then 3. A value outside the Int32 range makes
            // Convert.ToInt32 throw, and the method returns 0.
            double Sayi = FieldToFloat(dt);
            return Convert.ToInt32(Sayi.ToString("0"));
        }
        catch
        {
            return 0;
        }
    }

    public string CompanyWhere()
    {
        // The fragment starts with a space and has no WHERE or AND, so the caller must supply the
        // joining keyword.
        return " COMPANY_ID = " + Companyid.ToString();
    }

    public string GetVardiya(Int32 vardiyaref)
    {
        try
        {
            string SQLvardiya = ("Select SHIFT_NAME from MOB_SHIFT where COMPANY_ID = " + Companyid.ToString() + " and SHIFT_ID = " + vardiyaref.ToString());
            // If no shift matches, Rows[0] throws and the catch returns an empty string.
            return GetDataTable(SQLvardiya).Rows[0]["SHIFT_NAME"].ToString();
        }
        catch
        {
            return "";
        }
    }

    public bool DcasMesajEkle(Int32 PworkstationId, string Mesaj, bool PidRefresh, Int32 pid)
    {
        System.Collections.ArrayList parametreler;
        Int32 MobileNoticeID = 0;
        bool dondur = false;
        try
        {
            // The workstation row is needed for its MOBILE_NOTICE_NO; without it, nothing is
            // inserted and the method returns false.
            DataTable MobileNotice = GetDataTable("SELECT * FROM ws WHERE COMPANY_ID=" + Companyid.ToString() + " AND WS_ID=" + PworkstationId.ToString());

            if (MobileNotice.Rows.Count > 0)
            {
                parametreler = new System.Collections.ArrayList();
                // Both inserts below share this MOBILE_NOTICE_ID: the first row carries the
                // message text with IS_NEW 0, and the second links it to the workstation's notice
                // number, the process id and the refresh flag.
                MobileNoticeID = GetTableMaxValue("MOB_MOBILE_NOTICE", "MOBILE_NOTICE_ID", "");
                parametreler.Clear();
                AddParams(parametreler, "COMPANY_ID", Companyid);
                AddParams(parametreler, "MOBILE_NOTICE_ID", MobileNoticeID);
                AddParams(parametreler, "NOTICE", Mesaj);
                AddParams(parametreler, "IS_NEW", 0);
                AddParams(parametreler, "NOTICE_TYPE_ID", 2);
                AddParams(parametreler, "INSERT_DATE", DateTime.Now);
                InsertTable("MOB_MOBILE_NOTICE", parametreler);
                parametreler.Clear();
                AddParams(parametreler, "COMPANY_ID", Companyid);
                AddParams(parametreler, "MOBILE_NOTICE_ID", MobileNoticeID);
                AddParams(parametreler, "MOBILE_NOTICE_NO", StrToInt(MobileNotice.Rows[0]["MOBILE_NOTICE_NO"].ToString()));
                AddParams(parametreler, "NOTICE_TYPE_ID", 2);
                AddParams(parametreler, "DCAS_PROCESS_ID", 0);
                AddParams(parametreler, "PROCESS_ID", pid);
                AddParams(parametreler, "ID_REFRESH", PidRefresh);
                AddParams(parametreler, "INSERT_DATE", DateTime.Now);

                InsertTable("MOB_MOBILE_NOTICE", parametreler);

                dondur = true;
            }
            else
            {
                dondur = false;
            }
        }
        catch (Exception Hata)
        {
            WriteLog("DcasMesajEkle function error-->" + Hata.Message);
            // The error is logged and then thrown again as a new Exception carrying only the
            // message, so callers see a failure instead of a false result.
            throw new System.Exception(Hata.Message);
        }
        return dondur;
    }


    public TimeSpan StrToTimeSpan(string value)
    {
        try
        {
            DateTime dt = StrToDateTime(value);
            return dt.TimeOfDay;
        }
        catch (Exception)
        {
            return TimeSpan.ParseExact("00:00", "HH:mm", System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    public string TimeKontrol(string Saat)
    {
        string dondur;
        try
        {
            // An empty time and an unparsable one both become "00:00"; a parsable value is
            // returned exactly as given, not reformatted.
            if (Saat == "")
            {
                dondur = "00:00";
            }
            else
            {
                Convert.ToDateTime(Saat);
                dondur = Saat;
            }
        }
        catch
        {
            dondur = "00:00";
        }
        return dondur;
    }

    public string TimeKontrol2(string Saat)
    {
        string dondur;
        try
        {
            // Works the opposite way to TimeKontrol: "00:00" becomes empty, while an empty input
            // fails Convert.ToDateTime and comes back as "00:00".
            if (Saat != "00:00")
            {
                Convert.ToDateTime(Saat);
                dondur = Saat;
            }
            else
            {
                dondur = "";
            }
        }
        catch
        {
            dondur = "00:00";
        }
        return dondur;
    }

    public DateTime StrToDateTime(string Tarih)
    {
        try
        {
            return Convert.ToDateTime(Tarih);
        }
        catch
        {
            // Unlike FieldToDateTime, failure here gives DateTime.MinValue rather than the 1900
            // sentinel.
            return DateTime.MinValue;
        }
    }

    public Int32 GetPSTOPCAUSEID(string PSTOPCAUSENO)
    {
        try
        {
            // Null is treated as empty, and single quotes are doubled so the value stays inside
            // the SQL literal. The lookup is not limited to the current company.
            PstopCauseTable = GetDataTable("SELECT PSTOPCAUSE_ID from PSTOPCAUSE Where PSTOPCAUSE_NO='" + (PSTOPCAUSENO ?? "").Replace("'", "''") + "'");
            if (PstopCauseTable.Rows.Count > 0)
            {
                return StrToInt(PstopCauseTable.Rows[0]["PSTOPCAUSE_ID"].ToString());
            }
            else
            {
                // -999 stands for "not found", and it is also returned after any query error.
                return -999;
            }
        }
        catch (System.Data.SqlClient.SqlException sqlex)
        {
            WriteLog("GetPSTOPCAUSEID function error-->" + sqlex.Message);
        }
        catch (Exception Hata)
        {
            WriteLog("GetPSTOPCAUSEID function error-->" + Hata.Message);
        }
        return -999;
    }

    public bool GetVardiyaDogrumu(string vardiya, string PLineId)
    {
        Int32 i;
        DateTime Srvtrh;
        try
        {
            string SQLvardiya;

            bool Kontrol = false;
            // Loads the shifts linked to this company's workstations, ordered by start hour, and
            // keeps them in ShiftTable.
            SQLvardiya = ("SELECT * FROM MOB_SHIFT where SHIFT_ID =ANY(select SHIFT_ID from mob_shift_ws where company_id = " + Companyid.ToString() + ") order by START_HOUR ASC");
            ShiftTable = GetDataTable(SQLvardiya);

            if (ShiftTable.Rows.Count > 0)
            {
                for (i = 0; i <= ShiftTable.Rows.Count - 1; i++)
                {
                    Srvtrh = Convert.ToDateTime(ShiftTable.Rows[Convert.ToInt32(i)]["START_HOUR"].ToString());

                    // Once a shift has matched by name, the loop stops at the next row. Until
                    // then, a later shift whose hours contain the current time can set the result
                    // back to false.
                    if (i > 0 & Kontrol == true)
                    {
                        break;
                    }

                    TimeSpan BaslangicSaati = Srvtrh.TimeOfDay;
                    Srvtrh = Convert.ToDateTime(ShiftTable.Rows[Convert.ToInt32(i)]["END_HOUR"].ToString());

                    // A shift that starts before it ends is matched when the current time is
                    // inside its hours, ends included. Otherwise the shift crosses midnight: for
                    // 22:00–06:00 at 02:00, 02:00 <= 06:00 holds, so the branch below matches.
                    if (BaslangicSaati < Srvtrh.TimeOfDay)
                    {
                        if ((GetDateTime().TimeOfDay >= Convert.ToDateTime(ShiftTable.Rows[Convert.ToInt32(i)]["START_HOUR"].ToString()).TimeOfDay) && (GetDateTime().TimeOfDay <= Convert.ToDateTime(ShiftTable.Rows[Convert.ToInt32(i)]["END_HOUR"].ToString()).TimeOfDay))
                        {
                            // The shift name must equal the given name exactly, including case.
                            Kontrol = ShiftTable.Rows[Convert.ToInt32(i)]["SHIFT_NAME"].ToString() == vardiya;
                        }
                    }
                    else
                    {
                        if ((Convert.ToDateTime(GetDateTime().TimeOfDay.ToString()) >= Convert.ToDateTime(ShiftTable.Rows[Convert.ToInt32(i)]["START_HOUR"].ToString())) | (Convert.ToDateTime(GetDateTime().TimeOfDay.ToString()) <= Convert.ToDateTime(ShiftTable.Rows[Convert.ToInt32(i)]["END_HOUR"].ToString())))
                        {
                            Kontrol = ShiftTable.Rows[Convert.ToInt32(i)]["SHIFT_NAME"].ToString() == vardiya;
                        }
                        else if ((Convert.ToDateTime(GetDateTime().TimeOfDay.ToString()) >= Convert.ToDateTime("23:00")) & (Convert.ToDateTime(GetDateTime().TimeOfDay.ToString()) <= Convert.ToDateTime(ShiftTable.Rows[Convert.ToInt32(i)]["END_HOUR"].ToString())))
                        {
                            Kontrol = ShiftTable.Rows[Convert.ToInt32(i)]["SHIFT_NAME"].ToString() == vardiya;
                        }
                    }
                }
            }
            return Kontrol;
        }
        catch (Exception e1)
        { return true; }
    }
}
