using System;
using System.Collections;
using System.Data;
using System.Net;
using System.Runtime.CompilerServices;
using CyraRia.WinSvc.Helper;
using Newtonsoft.Json;

namespace CyraRia.WinSvc
{
    /// <summary>
    /// The contract's operations that had no body: the account statement viewer (ACTTRANS and the
    /// document lines in STOCKTRANS), the user checks and the staff list (USERS), and the staff's
    /// locations that AddLocation writes (lorvilio_empactlocations). Values reach the SQL as parameters.
    /// </summary>
    public partial class EntegrasyonLib
    {
        #region Ekstre

        /// <summary>
        /// Returns the account's ACTTRANS rows in the date range as a JSON array, ordered by date
        /// and then ITEMNO. When no rows match, the result is "[]".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ExtViewer(string ApiKey, string StartDate, string EndDate, int CompanyId, string ActId)
        {
            // ViewerParams throws on a wrong key before any other parameter is added or any query
            // runs.
            ArrayList prm = ViewerParams(ApiKey, CompanyId);
            Dbase.AddParameterValue("@ACTID", Dbase.FieldToInt(ActId), prm);
            Dbase.AddParameterValue("@STARTDATE", Dbase.FieldToDateTime(StartDate).Date, prm);
            // EndDate counts in full. Its date part plus one day is used with "<", so an EndDate
            // at 15:30 becomes midnight of the next day, and rows from anywhere in that day still
            // match.
            Dbase.AddParameterValue("@ENDDATE", Dbase.FieldToDateTime(EndDate).Date.AddDays(1), prm);
            return ViewerJson("SELECT TRANSDATE, ROOT, ROOTID, ROOTRECEIPTNO, DESCRIPTION, DEBIT, CREDIT FROM ACTTRANS WHERE COMPANYID=@COMPANYID AND ACTID=@ACTID AND TRANSDATE>=@STARTDATE AND TRANSDATE<@ENDDATE ORDER BY TRANSDATE, ITEMNO", prm);
        }

        /// <summary>
        /// Totals over every date of the account. When there are no rows, TRANSCOUNT is 0 and the
        /// SQL sums are NULL, so DEBIT, CREDIT and BALANCE come back as null. BALANCE is also NULL
        /// whenever either sum is NULL.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ExtViewerInfo(string ApiKey, int CompanyId, string ActId)
        {
            ArrayList prm = ViewerParams(ApiKey, CompanyId);
            Dbase.AddParameterValue("@ACTID", Dbase.FieldToInt(ActId), prm);
            return ViewerJson("SELECT COUNT(*) AS TRANSCOUNT, SUM(DEBIT) AS DEBIT, SUM(CREDIT) AS CREDIT, SUM(DEBIT) - SUM(CREDIT) AS BALANCE FROM ACTTRANS WHERE COMPANYID=@COMPANYID AND ACTID=@ACTID", prm);
        }

        /// <summary>
        /// The lines of one document, found by the ROOT and ROOTID values that the statement rows
        /// carry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ExtViewerDetail(string ApiKey, string Root, string RootId, int CompanyId)
        {
            ArrayList prm = ViewerParams(ApiKey, CompanyId);
            Dbase.AddParameterValue("@ROOT", Dbase.FieldToInt(Root), prm);
            Dbase.AddParameterValue("@ROOTID", Dbase.FieldToInt(RootId), prm);
            return ViewerJson("SELECT ITEMNO, STOCKID, DESCRIPTION, QENTRY, QEXIT, PRICE, TOTAL FROM STOCKTRANS WHERE COMPANYID=@COMPANYID AND ROOT=@ROOT AND ROOTID=@ROOTID ORDER BY ITEMNO", prm);
        }

        #endregion

        #region Kullanıcılar

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ChekUser(string usercode, string password, string ApiKey)
        {
            ArrayList prm = ViewerParams(ApiKey, 0);
            Dbase.AddParameterValue("@CODE", usercode, prm);
            Dbase.AddParameterValue("@PASSWORD", password, prm);
            return Dbase.KayitVarmi(Dbase.GetDataTableParam("SELECT ID FROM USERS WHERE CODE=@CODE AND PASSWORD=@PASSWORD", prm));
        }

        /// <summary>
        /// A user of an account card (ACTID set) of the company.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ChekActUser(string CompanyId, string usercode, string password, string ApiKey)
        {
            // A CompanyId that converts to 0 or less falls back to the connection's company inside
            // ViewerParams.
            ArrayList prm = ViewerParams(ApiKey, Dbase.FieldToInt(CompanyId));
            Dbase.AddParameterValue("@CODE", usercode, prm);
            Dbase.AddParameterValue("@PASSWORD", password, prm);
            return Dbase.KayitVarmi(Dbase.GetDataTableParam("SELECT ID FROM USERS WHERE COMPANYID=@COMPANYID AND CODE=@CODE AND PASSWORD=@PASSWORD AND ACTID>0", prm));
        }

        /// <summary>
        /// Staff are the users with ACTID=0. Users with ACTID above 0 are the account-card users
        /// that ChekActUser accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetEmployeeList(string ApiKey, int CompanyId)
        {
            return ViewerJson("SELECT ID AS EmployeeId, NAME AS EmployeeName FROM USERS WHERE COMPANYID=@COMPANYID AND ACTID=0 ORDER BY NAME", ViewerParams(ApiKey, CompanyId));
        }

        #endregion

        #region Lokasyonlar

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetLatLongList(string ApiKey, int CompanyId, string employeeid, string startdate, string enddate)
        {
            ArrayList prm = ViewerParams(ApiKey, CompanyId);
            Dbase.AddParameterValue("@EMPLOYEEID", Dbase.FieldToInt(employeeid), prm);
            Dbase.AddParameterValue("@STARTDATE", Dbase.FieldToDateTime(startdate).Date, prm);
            // Same inclusive end date as ExtViewer: the next midnight, compared with "<".
            Dbase.AddParameterValue("@ENDDATE", Dbase.FieldToDateTime(enddate).Date.AddDays(1), prm);
            return ViewerJson("SELECT transdate, employeeid, [action], rootid, latlong, actname, [description], actid, total FROM lorvilio_empactlocations WHERE companyid=@COMPANYID AND employeeid=@EMPLOYEEID AND transdate>=@STARTDATE AND transdate<@ENDDATE ORDER BY transdate", prm);
        }

        /// <summary>
        /// At most one row, the latest. An employee with no locations gives "[]".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetEmployeeLatLongLastList(string ApiKey, int CompanyId, string employeeid)
        {
            ArrayList prm = ViewerParams(ApiKey, CompanyId);
            Dbase.AddParameterValue("@EMPLOYEEID", Dbase.FieldToInt(employeeid), prm);
            return ViewerJson("SELECT TOP 1 transdate, employeeid, [action], rootid, latlong, actname, [description], actid, total FROM lorvilio_empactlocations WHERE companyid=@COMPANYID AND employeeid=@EMPLOYEEID ORDER BY transdate DESC", prm);
        }

        #endregion

        /// <summary>
        /// Refuses a wrong API key as the other operations do, then starts the parameters with the
        /// company (the connection's own when none is given).
        /// </summary>
        private ArrayList ViewerParams(string ApiKey, int CompanyId)
        {
            // The comparison is ordinal and case-sensitive, so a key that differs only in case is
            // refused.
            if (ApiKey != Dbase.ProgramSeriNo)
            {
                ExceptionHelper.ThrowFaultException<CurrentApikey>("Mevcut Apikey" + " " + ApiKey, HttpStatusCode.NotFound);
            }
            ArrayList prm = new ArrayList();
            // A CompanyId of 0 or below falls back to Dbase.Companyid.
            Dbase.AddParameterValue("@COMPANYID", CompanyId > 0 ? CompanyId : Dbase.Companyid, prm);
            return prm;
        }

        /// <summary>
        /// Json.NET writes the table as an array of objects keyed by column name. The table is
        /// disposed once the text is built.
        /// </summary>
        private string ViewerJson(string Query, ArrayList prm)
        {
            using (DataTable dt = Dbase.GetDataTableParam(Query, prm))
            {
                return JsonConvert.SerializeObject(dt, Formatting.None);
            }
        }
    }
}
