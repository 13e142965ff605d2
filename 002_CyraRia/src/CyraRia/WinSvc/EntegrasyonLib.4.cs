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
            if (newAct.Apikey != UjgumSexm.ProgramSeriNo)
            {
                UjgumSexm.Close();
                ExceptionHelper.ThrowFaultException<CurrentApikey>("Servis calistirilamadi" + newAct.Apikey, HttpStatusCode.NotFound);
                return "-1";
            }

            try
            {
                int Companyid = 0;

                if (newAct.Companyid > 0)
                {
                    Companyid = newAct.Companyid;
                }
                else
                {
                    Companyid = UjgumSexm.Companyid;
                }

                bool update = true;
                long currentact = newAct.Id;
                if (currentact == 0)
                {

                    currentact = UjgumSexm.ToLong(UjgumSexm.XML_IN("SELECT id FROM EntegrasyonTable WHERE Companyid=" + Companyid + " AND UnvanAdi='" + (newAct.UnvanAdi ?? "").Replace("'", "''") + "'"));
                }
                else
                {
                    currentact = UjgumSexm.ToLong(UjgumSexm.XML_IN("SELECT id FROM EntegrasyonTable WHERE Companyid=" + Companyid + " AND id=" + newAct.Id));
                }

                if (currentact == -1)
                {
                    ExceptionHelper.ThrowFaultException<CurrentApikey>("apikey hatasi", HttpStatusCode.NotFound);

                    return "apikey hatasi";
                }
                else if (currentact == 0)
                {
                    update = false;
                    currentact = UjgumSexm.XML_INS("EntegrasyonTable", "id", "Companyid=" + Companyid);
                }

                ArrayList AraArray = new ArrayList();
                UjgumSexm.padd(AraArray, "Companyid", Companyid);

                if (currentact == 0)
                {
                    ExceptionHelper.ThrowFaultException<CurrentApikey>("apikey hatasi", HttpStatusCode.NotFound);

                    return "-1";
                }

                UjgumSexm.padd(AraArray, "TipId", (int)newAct.TipId);
                UjgumSexm.padd(AraArray, "UnvanAdi", newAct.UnvanAdi);
                UjgumSexm.padd(AraArray, "Ekleyen", newAct.Ekleyen);
                UjgumSexm.padd(AraArray, "Tarih", newAct.Tarih);
                UjgumSexm.padd(AraArray, "MikroId", newAct.MikroId);
                UjgumSexm.padd(AraArray, "Guid", newAct.Guid);
                UjgumSexm.padd(AraArray, "AnaYetkiGrubuID", newAct.AnaYetkiGrubuID);
                UjgumSexm.padd(AraArray, "VKN", newAct.VKN);
                UjgumSexm.padd(AraArray, "TCKN", newAct.TCKN);
                UjgumSexm.padd(AraArray, "UnvaniKisaAdi", newAct.UnvaniKisaAdi);
                UjgumSexm.padd(AraArray, "UnvanSoyadi", newAct.UnvanSoyadi);
                UjgumSexm.padd(AraArray, "SirketAciklama", newAct.SirketAciklama);
                UjgumSexm.padd(AraArray, "CK", newAct.CK);
                UjgumSexm.padd(AraArray, "TCGBMukellefTipi", newAct.TCGBMukellefTipi);
                UjgumSexm.padd(AraArray, "TelNo", newAct.TelNo);
                UjgumSexm.padd(AraArray, "TelNo2", newAct.TelNo2);
                UjgumSexm.padd(AraArray, "AltPlasiyerID", newAct.AltPlasiyerID);
                UjgumSexm.padd(AraArray, "EPostaAdresi", newAct.EPostaAdresi);
                UjgumSexm.padd(AraArray, "EPostaAdresi2", newAct.EPostaAdresi2);
                UjgumSexm.padd(AraArray, "WebAdresi", newAct.WebAdresi);
                UjgumSexm.padd(AraArray, "FaxNumarasi", newAct.FaxNumarasi);
                UjgumSexm.padd(AraArray, "VergiDairesi", newAct.VergiDairesi);
                UjgumSexm.padd(AraArray, "BakiyeTipi", newAct.BakiyeTipi);
                UjgumSexm.padd(AraArray, "GrupKodu", string.IsNullOrWhiteSpace(newAct.GrupKodu) ? "ETICARI" : newAct.GrupKodu);
                UjgumSexm.padd(AraArray, "Enlem", newAct.Enlem);
                UjgumSexm.padd(AraArray, "Boylam", newAct.Boylam);
                UjgumSexm.padd(AraArray, "ZiyaretPeriyodu", newAct.ZiyaretPeriyodu);
                UjgumSexm.padd(AraArray, "PlasiyerKodu", newAct.PlasiyerKodu);
                UjgumSexm.padd(AraArray, "OdemePlani", newAct.OdemePlani);
                UjgumSexm.padd(AraArray, "IrsaliyeKismiSevk", newAct.IrsaliyeKismiSevk);
                UjgumSexm.padd(AraArray, "Aktif", newAct.Aktif == true ? 2 : 3);
                if (!string.IsNullOrWhiteSpace(newAct.CariBlokeKodu))
                    UjgumSexm.padd(AraArray, "CariBlokeKodu", newAct.CariBlokeKodu);
                if (update)
                {
                    if (string.IsNullOrWhiteSpace(newAct.SentToERPDate))
                    {
                        newAct.SentToERPDate = UjgumSexm.Now().ToString();
                    }
                    UjgumSexm.padd(AraArray, "SentToERPDate", UjgumSexm.ToDateTime(newAct.SentToERPDate));
                    UjgumSexm.padd(AraArray, "Guncelleyen", newAct.Guncelleyen);

                    UjgumSexm.XML_UPD("EntegrasyonTable", AraArray, "Companyid=" + Companyid + " and id='" + currentact + "'");
                    UjgumSexm.logExecute("Cari guncellendi: " + newAct.UnvanAdi, null);
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(newAct.EklemeTarihi))
                    {
                        newAct.EklemeTarihi = UjgumSexm.Now().ToString();
                    }
                    UjgumSexm.padd(AraArray, "id", currentact);
                    UjgumSexm.padd(AraArray, "EklemeTarihi", UjgumSexm.ToDateTime(newAct.EklemeTarihi));
                    UjgumSexm.padd(AraArray, "KayitYapan", newAct.KayitYapan);

                    UjgumSexm.ColumnCheck(AraArray, "EntegrasyonTable");
                    UjgumSexm.XML_INSERT("EntegrasyonTable", AraArray);
                    UjgumSexm.logExecute("Cari eklendi: " + newAct.UnvanAdi, null);
                }

                if (newAct.AddressList != null && newAct.AddressList.Count() > 0)
                {
                    UjgumSexm.XML_EXE("DELETE FROM EntegrasyonTable_ActAdress Where Companyid=" + Companyid + " and ActId=" + currentact + "", null);

                    foreach (var item in newAct.AddressList)
                    {
                        addAddress(item, currentact, Companyid);
                    }
                }

                return "" + currentact;
            }
            catch (Exception ex)
            {
                LogError(ex.ToString());
                LogHelperExtensions.Log(ex.ToString());
                throw ex;
            }
        }

        private void LogError(string message)
        {
        }

        private void LogObject(object obj)
        {
        }

        private void SetOkResponse(string message)
        {
            var response = WebOperationContext.Current.OutgoingResponse;
            response.StatusCode = HttpStatusCode.OK;
            response.ContentType = "";
        }
    }
}
