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
            if (newAct.Apikey != Dbase.ProgramSeriNo)
            {
                Dbase.Close();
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
                    Companyid = Dbase.Companyid;
                }

                bool update = true;
                long currentact = newAct.Id;
                if (currentact == 0)
                {

                    currentact = Dbase.ToLong(Dbase.XML_IN("SELECT id FROM EntegrasyonTable WHERE Companyid=" + Companyid + " AND UnvanAdi='" + (newAct.UnvanAdi ?? "").Replace("'", "''") + "'"));
                }
                else
                {
                    currentact = Dbase.ToLong(Dbase.XML_IN("SELECT id FROM EntegrasyonTable WHERE Companyid=" + Companyid + " AND id=" + newAct.Id));
                }

                if (currentact == -1)
                {
                    ExceptionHelper.ThrowFaultException<CurrentApikey>("apikey hatasi", HttpStatusCode.NotFound);

                    return "apikey hatasi";
                }
                else if (currentact == 0)
                {
                    update = false;
                    currentact = Dbase.XML_INS("EntegrasyonTable", "id", "Companyid=" + Companyid);
                }

                ArrayList AraArray = new ArrayList();
                Dbase.padd(AraArray, "Companyid", Companyid);

                if (currentact == 0)
                {
                    ExceptionHelper.ThrowFaultException<CurrentApikey>("apikey hatasi", HttpStatusCode.NotFound);

                    return "-1";
                }

                Dbase.padd(AraArray, "TipId", (int)newAct.TipId);
                Dbase.padd(AraArray, "UnvanAdi", newAct.UnvanAdi);
                Dbase.padd(AraArray, "Ekleyen", newAct.Ekleyen);
                Dbase.padd(AraArray, "Tarih", newAct.Tarih);
                Dbase.padd(AraArray, "MikroId", newAct.MikroId);
                Dbase.padd(AraArray, "Guid", newAct.Guid);
                Dbase.padd(AraArray, "AnaYetkiGrubuID", newAct.AnaYetkiGrubuID);
                Dbase.padd(AraArray, "VKN", newAct.VKN);
                Dbase.padd(AraArray, "TCKN", newAct.TCKN);
                Dbase.padd(AraArray, "UnvaniKisaAdi", newAct.UnvaniKisaAdi);
                Dbase.padd(AraArray, "UnvanSoyadi", newAct.UnvanSoyadi);
                Dbase.padd(AraArray, "SirketAciklama", newAct.SirketAciklama);
                Dbase.padd(AraArray, "CK", newAct.CK);
                Dbase.padd(AraArray, "TCGBMukellefTipi", newAct.TCGBMukellefTipi);
                Dbase.padd(AraArray, "TelNo", newAct.TelNo);
                Dbase.padd(AraArray, "TelNo2", newAct.TelNo2);
                Dbase.padd(AraArray, "AltPlasiyerID", newAct.AltPlasiyerID);
                Dbase.padd(AraArray, "EPostaAdresi", newAct.EPostaAdresi);
                Dbase.padd(AraArray, "EPostaAdresi2", newAct.EPostaAdresi2);
                Dbase.padd(AraArray, "WebAdresi", newAct.WebAdresi);
                Dbase.padd(AraArray, "FaxNumarasi", newAct.FaxNumarasi);
                Dbase.padd(AraArray, "VergiDairesi", newAct.VergiDairesi);
                Dbase.padd(AraArray, "BakiyeTipi", newAct.BakiyeTipi);
                Dbase.padd(AraArray, "GrupKodu", string.IsNullOrWhiteSpace(newAct.GrupKodu) ? "ETICARI" : newAct.GrupKodu);
                Dbase.padd(AraArray, "Enlem", newAct.Enlem);
                Dbase.padd(AraArray, "Boylam", newAct.Boylam);
                Dbase.padd(AraArray, "ZiyaretPeriyodu", newAct.ZiyaretPeriyodu);
                Dbase.padd(AraArray, "PlasiyerKodu", newAct.PlasiyerKodu);
                Dbase.padd(AraArray, "OdemePlani", newAct.OdemePlani);
                Dbase.padd(AraArray, "IrsaliyeKismiSevk", newAct.IrsaliyeKismiSevk);
                Dbase.padd(AraArray, "Aktif", newAct.Aktif == true ? 2 : 3);
                if (!string.IsNullOrWhiteSpace(newAct.CariBlokeKodu))
                    Dbase.padd(AraArray, "CariBlokeKodu", newAct.CariBlokeKodu);
                if (update)
                {
                    if (string.IsNullOrWhiteSpace(newAct.SentToERPDate))
                    {
                        newAct.SentToERPDate = Dbase.Now().ToString();
                    }
                    Dbase.padd(AraArray, "SentToERPDate", Dbase.ToDateTime(newAct.SentToERPDate));
                    Dbase.padd(AraArray, "Guncelleyen", newAct.Guncelleyen);

                    Dbase.XML_UPD("EntegrasyonTable", AraArray, "Companyid=" + Companyid + " and id='" + currentact + "'");
                    Dbase.logExecute("Cari guncellendi: " + newAct.UnvanAdi, null);
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(newAct.EklemeTarihi))
                    {
                        newAct.EklemeTarihi = Dbase.Now().ToString();
                    }
                    Dbase.padd(AraArray, "id", currentact);
                    Dbase.padd(AraArray, "EklemeTarihi", Dbase.ToDateTime(newAct.EklemeTarihi));
                    Dbase.padd(AraArray, "KayitYapan", newAct.KayitYapan);

                    Dbase.ColumnCheck(AraArray, "EntegrasyonTable");
                    Dbase.XML_INSERT("EntegrasyonTable", AraArray);
                    Dbase.logExecute("Cari eklendi: " + newAct.UnvanAdi, null);
                }

                if (newAct.AddressList != null && newAct.AddressList.Count() > 0)
                {
                    Dbase.XML_EXE("DELETE FROM EntegrasyonTable_ActAdress Where Companyid=" + Companyid + " and ActId=" + currentact + "", null);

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
