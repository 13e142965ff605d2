/*
 * Creates or updates a customer record in EntegrasyonTable for one company and returns that
 * record's id as a string. AddAct first checks the request's ApiKey against Dbase.ProgramSeriNo.
 * It then picks the company, finds the existing row by id or by name, and builds one shared
 * parameter list. That list goes either to UpdateTable or, for a new row, to ColumnCheck and
 * InsertTable, and any address list is then rewritten row by row through addAddress.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Web.Services.Description;
using System.Collections;
using System.Net;
using System.Net.Mail;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using CyraRia.WinSvc.Helper;
using CyraRia.WinSvc.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using log4net;
using log4net.Config;

namespace CyraRia.WinSvc
{
    public partial class EntegrasyonLib
    {
        /// <summary>
		/// Yeni Cari Ekle
		/// </summary>
		/// <param name="newAct"></param>
		/// <returns></returns>
		public string AddAct(CyraRia.WinSvc.Model.ActModel newAct)
        {
            // The key must equal Dbase.ProgramSeriNo exactly; on a mismatch the connection is
            // closed before the fault is raised with a NotFound status.
            if (newAct.ApiKey != Dbase.ProgramSeriNo)
            {
                Dbase.CloseConnection();
                ExceptionHelper.ThrowFaultException<CurrentApikey>("Servis calistirilamadi" + newAct.ApiKey, HttpStatusCode.NotFound);
                return "-1";
            }

            try
            {
                // A positive CompanyId from the request wins; 0 or a negative value falls back to
                // Dbase.Companyid, so CompanyId -5 uses the service's default company.
                int Companyid = 0;

                if (newAct.CompanyId > 0)
                {
                    Companyid = newAct.CompanyId;
                }
                else
                {
                    Companyid = Dbase.Companyid;
                }

                bool update = true;
                long currentact = newAct.ActId;
                // ActId 0 means look the customer up by name within the company; a null name
                // searches for an empty one, and quotes are doubled so O'Brien is written as
                // O''Brien inside the SQL literal.
                if (currentact == 0)
                {

                    currentact = Dbase.ObjectToInt64(Dbase.GetScalarValue("SELECT id FROM EntegrasyonTable WHERE Companyid=" + Companyid + " AND UnvanAdi='" + (newAct.ActName ?? "").Replace("'", "''") + "'"));
                }
                else
                {
                    // A nonzero ActId is only kept if that id exists in this company; otherwise
                    // the lookup yields 0 and the request falls to the insert path with a newly
                    // generated id, not the requested one.
                    currentact = Dbase.ObjectToInt64(Dbase.GetScalarValue("SELECT id FROM EntegrasyonTable WHERE Companyid=" + Companyid + " AND id=" + newAct.ActId));
                }

                // A lookup result of -1 is reported with the same NotFound fault as a bad key
                // instead of continuing.
                if (currentact == -1)
                {
                    ExceptionHelper.ThrowFaultException<CurrentApikey>("apikey hatasi", HttpStatusCode.NotFound);

                    return "apikey hatasi";
                }
                else if (currentact == 0)
                {
                    update = false;
                    currentact = Dbase.GetTableMaxValue("EntegrasyonTable", "id", "Companyid=" + Companyid);
                }

                // Companyid goes first and is used by both the update and insert paths; the fields
                // added below are also shared.
                ArrayList AraArray = new ArrayList();
                Dbase.AddParams(AraArray, "Companyid", Companyid);

                // An insert id of 0 is refused before any column values are collected.
                if (currentact == 0)
                {
                    ExceptionHelper.ThrowFaultException<CurrentApikey>("apikey hatasi", HttpStatusCode.NotFound);

                    return "-1";
                }

                Dbase.AddParams(AraArray, "TipId", (int)newAct.ActType);
                Dbase.AddParams(AraArray, "UnvanAdi", newAct.ActName);
                Dbase.AddParams(AraArray, "Ekleyen", newAct.InsertUsetId);
                Dbase.AddParams(AraArray, "Tarih", newAct.Tarih);
                Dbase.AddParams(AraArray, "MikroId", newAct.MikroId);
                Dbase.AddParams(AraArray, "Guid", newAct.Guid);
                Dbase.AddParams(AraArray, "AnaYetkiGrubuID", newAct.AnaYetkiGrubuID);
                Dbase.AddParams(AraArray, "VKN", newAct.TaxNo);
                Dbase.AddParams(AraArray, "TCKN", newAct.TCKN);
                Dbase.AddParams(AraArray, "UnvaniKisaAdi", newAct.UnvaniKisaAdi);
                Dbase.AddParams(AraArray, "UnvanSoyadi", newAct.UnvanSoyadi);
                Dbase.AddParams(AraArray, "SirketAciklama", newAct.Description);
                Dbase.AddParams(AraArray, "CK", newAct.CK);
                Dbase.AddParams(AraArray, "TCGBMukellefTipi", newAct.TCGBMukellefTipi);
                Dbase.AddParams(AraArray, "TelNo", newAct.Phone1);
                Dbase.AddParams(AraArray, "TelNo2", newAct.Phone2);
                Dbase.AddParams(AraArray, "AltPlasiyerID", newAct.AltPlasiyerID);
                Dbase.AddParams(AraArray, "EPostaAdresi", newAct.Email);
                Dbase.AddParams(AraArray, "EPostaAdresi2", newAct.EPostaAdresi2);
                Dbase.AddParams(AraArray, "WebAdresi", newAct.WebAdresi);
                Dbase.AddParams(AraArray, "FaxNumarasi", newAct.Fax);
                Dbase.AddParams(AraArray, "VergiDairesi", newAct.TaxOffice);
                Dbase.AddParams(AraArray, "BakiyeTipi", newAct.BakiyeTipi);
                // A blank or whitespace GroupCode is stored as ETICARI.
                Dbase.AddParams(AraArray, "GrupKodu", string.IsNullOrWhiteSpace(newAct.GroupCode) ? "ETICARI" : newAct.GroupCode);
                Dbase.AddParams(AraArray, "Enlem", newAct.Enlem);
                Dbase.AddParams(AraArray, "Boylam", newAct.Boylam);
                Dbase.AddParams(AraArray, "ZiyaretPeriyodu", newAct.ZiyaretPeriyodu);
                Dbase.AddParams(AraArray, "PlasiyerKodu", newAct.PlasiyerKodu);
                Dbase.AddParams(AraArray, "OdemePlani", newAct.OdemePlani);
                Dbase.AddParams(AraArray, "IrsaliyeKismiSevk", newAct.IrsaliyeKismiSevk);
                // Status true maps to 2; any other value maps to 3.
                Dbase.AddParams(AraArray, "Aktif", newAct.Status == true ? 2 : 3);
                // A blank CariBlokeKodu is left out of the list entirely, so an update keeps the
                // stored value instead of clearing it.
                if (!string.IsNullOrWhiteSpace(newAct.CariBlokeKodu))
                    Dbase.AddParams(AraArray, "CariBlokeKodu", newAct.CariBlokeKodu);
                if (update)
                {
                    // A missing SentToERPDate is filled with the database's current time as a
                    // string, written back onto the request object, and then parsed again by
                    // FieldToDateTime.
                    if (string.IsNullOrWhiteSpace(newAct.SentToERPDate))
                    {
                        newAct.SentToERPDate = Dbase.GetDateTime().ToString();
                    }
                    Dbase.AddParams(AraArray, "SentToERPDate", Dbase.FieldToDateTime(newAct.SentToERPDate));
                    Dbase.AddParams(AraArray, "Guncelleyen", newAct.EditUserId);

                    // The row is matched on both company and id, so an id from another company is
                    // never touched.
                    Dbase.UpdateTable("EntegrasyonTable", AraArray, "Companyid=" + Companyid + " and id='" + currentact + "'");
                    Dbase.WriteLog("Cari guncellendi: " + newAct.ActName, null);
                }
                else
                {
                    // A missing InsertDate is defaulted the same way as SentToERPDate on updates;
                    // id, insert date and KayitYapan are only sent for new rows.
                    if (string.IsNullOrWhiteSpace(newAct.InsertDate))
                    {
                        newAct.InsertDate = Dbase.GetDateTime().ToString();
                    }
                    Dbase.AddParams(AraArray, "id", currentact);
                    Dbase.AddParams(AraArray, "EklemeTarihi", Dbase.FieldToDateTime(newAct.InsertDate));
                    Dbase.AddParams(AraArray, "KayitYapan", newAct.InsertUsetId);

                    // ColumnCheck runs on the finished list just before InsertTable and is not
                    // called on the update path.
                    Dbase.ColumnCheck(AraArray, "EntegrasyonTable");
                    Dbase.InsertTable("EntegrasyonTable", AraArray);
                    Dbase.WriteLog("Cari eklendi: " + newAct.ActName, null);
                }

                // Addresses are replaced as a whole: all stored addresses for this customer are
                // deleted, then each item is re-added. A null or empty list leaves existing
                // addresses unchanged.
                if (newAct.AddressList != null && newAct.AddressList.Count() > 0)
                {
                    Dbase.RunCommand("DELETE FROM EntegrasyonTable_ActAdress Where Companyid=" + Companyid + " and ActId=" + currentact + "", null);

                    foreach (var item in newAct.AddressList)
                    {
                        addAddress(item, currentact, Companyid);
                    }
                }

                // The caller receives the id of the updated or inserted row as text.
                return "" + currentact;
            }
            catch (Exception ex)
            {
                // The full exception text goes to LogError and LorvilioLogger, and then the same
                // exception is thrown again to the caller.
                LogError(ex.ToString());
                LorvilioLogger.Info(ex.ToString());
                throw ex;
            }
        }

        private void LogError(string message)
        {
        }

        private void LogObject(object obj)
        {
        }

        /// <summary>
        /// This reads WebOperationContext.Current, so it must run inside a WCF web operation; it
        /// sets status 200 and an empty content type on the outgoing response.
        /// </summary>
        private void SetOkResponse(string message)
        {
            var response = WebOperationContext.Current.OutgoingResponse;
            response.StatusCode = HttpStatusCode.OK;
            response.ContentType = "";
        }
    }
}
