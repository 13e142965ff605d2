/*
 * Wraps a LorvilioLibSrv database helper for integration calls. The constructor stores the helper
 * and tries to read the company's system currency through a SQL scalar function. ChekKart reports
 * whether a card row of a given type and code exists for a company, falling back to the helper's
 * own company when none is given. GetActExt compares the API key with the helper's program serial
 * number and calls the fault helper when they differ. It returns an empty string otherwise.
 */
using Newtonsoft.Json;
using System;
using System.Data;
using System.Linq;
using System.Net;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;
using CyraRia.WinSvc.Helper;
using CyraRia.WinSvc.Models;

namespace CyraRia.WinSvc
{
    public partial class EntegrasyonLib
    {
        /// <summary>
        /// Database helper passed to the constructor; every query, the company id and the
        /// serial-number check come from it.
        /// </summary>
        private LorvilioLibSrv Dbase;

        private DataTable usedStokAcMb;

        private DataTable dtTemp;

        private DataTable dtCekSenet;

        private DataTable dtCheqGbank;

        private DataTable dtSeriLotNumbers;

        private DataTable dtSeriToStok;

        private DataTable dtSerilotOut;

        private DataTable SkontBank;

        public DataTable dtSendIsemri;

        public int UpdateEt;

        public int Planpid;

        public double UstSisDuration;

        public string PlanWsNote;

        private int DBaseCompanyId;

        private double SystemDovizKur;

        private double m_sysDovizKur;

        private double m_DovizKur;

        private string vDovizTipi;

        private double SQ_DovizKur;

        private int partiadet;

        public string SystemDoviz { get; set; }

        private string stgIrsaliyeList;

        /// <summary>
        /// Created in the constructor, so it is never null after construction.
        /// </summary>
        private EntegrasyonLib.WebStockResult Sonuc;

        private string errStr;

        private string lastLogRefSimaIDs;

        private string msLastSaveLog;

        private string lastLogTextSimaIDs;

        private string errWhatTo;

        private string TmpDeletedStokIDs;

        private string tempNote;

        public EntegrasyonLib(LorvilioLibSrv _srvLib)
        {
            Dbase = _srvLib;
            PlanWsNote = "";
            Sonuc = new EntegrasyonLib.WebStockResult();
            try
            {
                // The company id is put straight into the query text. Any exception from the query
                // or from ToString is swallowed, so construction goes on with SystemDoviz left
                // unset.
                SystemDoviz = Dbase.GetScalarValue(string.Format("SELECT dbo.FNC_DovizKuruGetir('{0}', 0, getdate())", Dbase.Companyid.ToString())).ToString();
            }
            catch
            {
            }
        }

        public bool ChekKart(EntegrasyonLib.CardType CardTipi, string NO, int CompanyID)
        {
            int selectedCompanyId;
            // A CompanyID of zero or less means the helper's own company is used; for example,
            // ChekKart(type, "A1", 0) searches the Dbase.Companyid firm.
            if (CompanyID <= 0)
            {
                selectedCompanyId = Dbase.Companyid;
            }
            else
            {
                selectedCompanyId = CompanyID;
            }
            int firmaId = selectedCompanyId;
            // Single quotes are doubled so a code like O'K stays inside its SQL literal. A null NO
            // stays null, and string.Concat treats it as empty, which gives Kodu in ('').
            string safeNo = NO == null ? null : NO.Replace("'", "''");
            // The card type's name is matched in both Tipi filters (quoted, as the column holds it), so
            // the row must have that type.
            DataTable dt = Dbase.GetDataTable("Select * FROM FKartlar Where Tipi in (" + string.Concat(new string[] { "'", CardTipi.ToString(), "', '", CardTipi.ToString(), "')\r\n                                                      and FirmaId = ", firmaId.ToString(), "\r\n                                                      and Tipi in ('", CardTipi.ToString(), "')\r\n                                                      and Kodu in ('", safeNo, "')" }));
            bool result;
            try
            {
                // The result depends only on AllarelCrud.IsValid for the returned table; the
                // table is disposed in the finally block even if that check throws.
                if (!Dbase.KayitVarmi(dt))
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            finally
            {
                if (dt != null)
                {
                    dt.Dispose();
                }
            }
            return result;
        }

        public string GetActExt(int companyId, int actid, string ApiKey, string stardate, string enddate)
        {
            // Only a mismatching key enters this branch. A matching key goes straight to the empty
            // return, so nothing is read for the given account or dates.
            if (ApiKey != Dbase.ProgramSeriNo)
            {
                // The connection is opened before the fault helper is called, so it happens even
                // for a rejected key.
                Dbase.Connectdb();
                CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentApikey>(string.Format("API ANAHTARI =>{0}", ApiKey), System.Net.HttpStatusCode.NotFound);
                HandleApiKeyError(string.Format("API ANAHTARI =>{0}", ApiKey));
                return "";
            }
            return "";
        }

        /// <summary>
        /// Sends the message through the same fault helper, without an explicit status code.
        /// </summary>
        private void HandleApiKeyError(string message)
        {
            CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentApikey>(message);
        }
    }
}
