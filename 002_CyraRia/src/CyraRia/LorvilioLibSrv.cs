/*
 * Helpers on a partial class for workstation messages, lenient time and date parsing, stop-cause
 * lookup and shift checks. DcasMesajEkle writes two linked rows, one to DCASMESSAGEINFO and one to
 * DCASMESSAGECOUNTS, but only for a workstation that already has a counts row. Both shift checks
 * read rows with a shift number, start time and end time from the shared dtDtable field and
 * compare them with GetDateTime(). GetVardiyaDogrumu reloads that field on every call, while
 * VardiyaDegisimZamanimi reuses it and calls GetVardiyaRef only when it is null. A shift whose
 * start is not before its end is treated as running past midnight.
 */
using System;
using System.Collections;
using System.ServiceModel;
using System.Data;
using System.Data.SqlClient;
using Newtonsoft.Json;using Newtonsoft.Json.Linq;
using System.ComponentModel.DataAnnotations;
using System.IO.Compression;
using CyraRia;
using System.Linq;
using System.Data.SqlTypes;
namespace CyraRia.WinSvc
{
    public partial class LorvilioLibSrv
    {
        /// <summary>
        /// Returns false and writes nothing when dcasmessagecounts has no row for this company and
        /// workstation. Otherwise it inserts the message and then its count row and returns true.
        /// Any exception is logged and rethrown as a new Exception that carries only the message.
        /// </summary>
        public bool DcasMesajEkle(int PworkstationId, string Mesaj, bool PidRefresh, int pid)
        {    
            try
            {
                DataTable dsDcasControl = GetDataTable("Select * from dcasmessagecounts where COMPANYID = " + Companyid + " and wSTATIONID = " + PworkstationId);

                ArrayList varParams = new ArrayList();
                int DcasMaxId;
                if (dsDcasControl.Rows.Count <= 0)
                {
                    return false;
                }

                // The same DcasMaxId value goes into both inserts, which is how the message row
                // and the count row are tied together.
                DcasMaxId = GetTableMaxValue("DCASMESSAGECOUNTS", "DcasMaxId", "");

                #region INSERT DCASMESSAGEINFO

                varParams = new ArrayList();
                AddParams(varParams, "COMPANYID", Companyid);
                AddParams(varParams, "DcasMaxId", DcasMaxId);
                AddParams(varParams, "MESSAGEDATA", Mesaj);
                AddParams(varParams, "RECEIVING_DATE", 0);
                AddParams(varParams, "RAdduserId", 2);
                AddParams(varParams, "REcLast", System.DateTime.Now);

                InsertTable("DCASMESSAGEINFO", varParams);
                #endregion

                #region DCASMESSAGECOUNT
                varParams = new ArrayList();
                AddParams(varParams, "COMPANYID", Companyid);
                AddParams(varParams, "DcasMaxId", DcasMaxId);
                // The workstation id is read back from the first matching row rather than taken
                // from PworkstationId.
                AddParams(varParams, "wSTATIONID", StrToInt(dsDcasControl.Rows[0]["wSTATIONID"].ToString()));
                AddParams(varParams, "RAdduserId", 2);
                AddParams(varParams, "READ_MSGCOUNT", 0);
                AddParams(varParams, "AddUserId", pid);
                // PidRefresh is stored as idrefresh, and pid is recorded as AddUserId.
                AddParams(varParams, "idrefresh", PidRefresh);
                AddParams(varParams, "REcLast", System.DateTime.Now);

                InsertTable("DCASMESSAGECOUNTS", varParams);
                #endregion
            }
            catch (Exception exception)
            {
                WriteLog("LorvilioLibSrv - DcasMesajEkle :" + exception.Message, exception);
                throw new Exception(exception.Message);
                
            }
            return true;            
        }
        /// <summary>
        /// Returns "" for exactly ":" and returns the input unchanged when Convert.ToDateTime
        /// accepts it. For example, "10:30" comes back as "10:30", while "25:00" fails to parse and
        /// yields the placeholder "hh:mm:ss".
        /// </summary>
        public string TimeKontrol(string Saat)
        {
            string returnValue;
            try
            {
                if (string.Equals(Saat, ":"))
                {
                    returnValue = "";
                }
                else
                {
                    Convert.ToDateTime(Saat);
                    returnValue = Saat;
                }
            }
            catch
            {
                returnValue = "hh:mm:ss";
            }

            return returnValue;
        }

    
        /// <summary>
        /// Null or empty input maps to 1900-01-01, while text that fails to parse maps to
        /// DateTime.MinValue, so callers can tell a blank value from an invalid one.
        /// </summary>
        public DateTime StrToDateTime(string Tarih)
        {
            DateTime returnValue;
            try
            {
                if ((Tarih != null) && (!string.Equals(Tarih, "")))
                {
                    returnValue = Convert.ToDateTime(Tarih);
                }
                else
                {
                    returnValue = Convert.ToDateTime("1900/01/01");
                }
            }
            catch
            {
                returnValue = DateTime.MinValue;
            }
            return returnValue;
        }
        /// <summary>
        /// -999 is returned for non-numeric input, when no row has PSTOPFAULT = 1, or after a
        /// logged exception. Parsing into a long first means only a number is placed into the SQL
        /// text.
        /// </summary>
        public int GetPSTOPCAUSEID(string PSTOPCAUSENO)
        {            
            try
            {
                    long stopCauseNo;
                    if (!long.TryParse(PSTOPCAUSENO, out stopCauseNo))
                        return -999;
                    // The result goes into the shared dsPStC field, and only the first matching
                    // row's PSTOPCAUSEID is used.
                    dsPStC = GetDataTable("Select PSTOPCAUSEID from PSTOPCAUSE where PSTOPCAUSENO = " + stopCauseNo + " and PSTOPFAULT = 1");
                    if (dsPStC.Rows.Count > 0)
                        return StrToInt(dsPStC.Rows[0]["PSTOPCAUSEID"].ToString());
                    else
                        return -999;
                
            }
            catch (SqlException err)
            {
                WriteLog("LorvilioLibSrv - GetPSTOPCAUSEID :" + err.Message, err);                
            }
            catch (Exception err)
            {
                WriteLog("LorvilioLibSrv - GetPSTOPCAUSEID :" + err.Message, err);
            }

            return -999;
        }
         /// <summary>
         /// Returns true when a shift window containing the current time has a VARDIYA_NO equal to
         /// vardiya. The shift table is reloaded on every call, ordered by shift number.
         /// </summary>
         public bool GetVardiyaDogrumu(string vardiya, string PLineId)
        {
            try
            {   
                // Dönüş degeri 
                bool result = false;
                // vardiya degerleri getiriliyor.
                string strVardiya = "select VARDIYA_NO,BASLANGIC_SAAT,BITIS_SAAT from VARDIYAMASTERFILE  where COMPANYID = " + Companyid + "  order by VARDIYA_NO ";
                dtDtable = GetDataTable(strVardiya);

                for (int i = 0; i < dtDtable.Rows.Count; i++)
                {
                    // Result only changes while it is false, so the first row that both contains
                    // now and carries the wanted number decides the answer. A row that contains
                    // now under another number leaves result false and the loop goes on.
                    if (result)
                    {
                        continue;
                    }

                    DateTime dtBasla = Convert.ToDateTime(dtDtable.Rows[i]["BASLANGIC_SAAT"].ToString());
                    DateTime dtbitis = Convert.ToDateTime(dtDtable.Rows[i]["BITIS_SAAT"].ToString());

                    // Start before end marks a same-day shift. Both of its ends are inclusive, so
                    // 08:00–16:00 matches at 08:00 and at 16:00.
                    if (dtBasla.TimeOfDay < dtbitis.TimeOfDay)
                    {
                        if (GetDateTime().TimeOfDay >= dtBasla.TimeOfDay
                            && GetDateTime().TimeOfDay <= dtbitis.TimeOfDay)
                        {
                            result = Equals(Convert.ToString(dtDtable.Rows[i]["VARDIYA_NO"]), vardiya);
                        }
                    }
                    else if (Convert.ToDateTime("" + GetDateTime().TimeOfDay) >= dtBasla
                        & Convert.ToDateTime("" + GetDateTime().TimeOfDay) < Convert.ToDateTime("00:00:00").AddDays(1))
                    {
                        result = Equals(Convert.ToString(dtDtable.Rows[i]["VARDIYA_NO"]), vardiya);
                    }
                    else if (Convert.ToDateTime("" + GetDateTime().TimeOfDay) >= Convert.ToDateTime("00:00:00")
                        & Convert.ToDateTime("" + GetDateTime().TimeOfDay) <= dtbitis)
                    {
                        result = Equals(Convert.ToString(dtDtable.Rows[i]["VARDIYA_NO"]), vardiya);
                    }
                }

                return result;
            }
            catch
            {
                // hata oluşursa true 
                return true;
            }
        }

        /// <summary>
        /// Unlike GetVardiyaDogrumu, this returns at the first row whose window contains now. If
        /// that row has a different number, the answer is false even when a later row would match.
        /// </summary>
        public bool VardiyaDegisimZamanimi(string vardiya)
        {
            try
            {
                bool result = false;
                // The cached table is reused as is and never refreshed. If it is still null after
                // GetVardiyaRef, reading Rows throws and the catch returns true.
                if ((dtDtable == null))
                {
                    GetVardiyaRef("VARDIYA_NO", "VARDIYA_NO");
                }

                for (int i = 0; i < dtDtable.Rows.Count; i++)
                {
                    DateTime dtBasla = Convert.ToDateTime(dtDtable.Rows[i]["BASLANGIC_SAAT"].ToString());
                    DateTime dtbitis = Convert.ToDateTime(dtDtable.Rows[i]["BITIS_SAAT"].ToString());

                    if (dtBasla.TimeOfDay < dtbitis.TimeOfDay)
                    {
                        if (GetDateTime().TimeOfDay >= dtBasla.TimeOfDay
                            && GetDateTime().TimeOfDay <= dtbitis.TimeOfDay)
                        {
                            result = Equals(Convert.ToString(dtDtable.Rows[i]["VARDIYA_NO"]), vardiya);
                            return result;
                        }
                    }
                    else
                    {
                        // For an overnight shift such as 22:00–06:00, 23:30 falls in the first
                        // window, which runs from the start up to the next midnight (exclusive).
                        // 02:00 falls in the second window, which runs from midnight up to the end
                        // (inclusive).
                        if (Convert.ToDateTime("" + GetDateTime().TimeOfDay) >= dtBasla
                            && Convert.ToDateTime("" + GetDateTime().TimeOfDay) < Convert.ToDateTime("00:00:00").AddDays(1))
                        {
                            result = Equals(Convert.ToString(dtDtable.Rows[i]["VARDIYA_NO"]), vardiya);
                            return result;
                        }

                        if (Convert.ToDateTime("" + GetDateTime().TimeOfDay) >= Convert.ToDateTime("00:00:00")
                            & Convert.ToDateTime("" + GetDateTime().TimeOfDay) <= dtbitis)
                        {
                            result = Equals(Convert.ToString(dtDtable.Rows[i]["VARDIYA_NO"]), vardiya);
                            return result;
                        }
                    }
                }

                return result;
            }
            catch
            {
                // hata oluşursa true 
                return true;
            }
        }
    }
}
