using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Data;
using System.Diagnostics;
using CyraRia.WinSvc.Model;
using CyraRia.WinSvc.Helper;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
namespace CyraRia.WinSvc;

public partial class EntegrasyonLib
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int AddWorker(WorkProModel newWorkPro)
    {
        if (newWorkPro.ApiKey != libSrv.ProgramSeriNo)
        {
            libSrv.CloseCompanyConnection();
            CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentApikey>("Lisans bulunamadý." + newWorkPro.ApiKey, System.Net.HttpStatusCode.NotFound);
            return -999;
        }

        try
        {
            int companyid = 0;
            int cperiodid = 0;

            if (newWorkPro.Companyid > 0)
            {
                companyid = newWorkPro.Companyid;
            }
            else
            {
                companyid = libSrv.Companyid;
            }

            if (newWorkPro.Cperiodid > 0)
            {
                cperiodid = newWorkPro.Cperiodid;
            }
            else
            {
                cperiodid = libSrv.Cperiodid;
            }

            libSrv.OpenCompanyConnection();

            ArrayList vals = new ArrayList();
            int cardid = 0;
            int vdepotid = libSrv.vdepotid;
            int accountid = 0;
            double sart_kur = 1;

            Dictionary<string, object> dictLotGroup = new Dictionary<string, object>();

            if (newWorkPro.FisTuru != default(CurrCode))
            {
                /*
                 * Dövizli iþlemlerde sistem kuru hesaplanýr
                 */
                ArrayList callings = new ArrayList();
                libSrv.AddParam(callings, "dovizTipi", newWorkPro.FisTuru.ToString());
                libSrv.AddParam(callings, "tarih", newWorkPro.SiparisTarihi);
                DataTable t = (DataTable)libSrv.CallProcedureResultTable("DovizTipineGoreKur", callings);
                try
                {
                    if (libSrv.DataTableHasRow(t))
                    {
                        sart_kur = libSrv.GetDoubleValue(t.Rows[0][0]);
                    }
                    else
                    {
                        libSrv.CloseCompanyConnection();
                        CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>("Sipariþ tarihi ve fiþ türünde göre kur tanýmý bulamadý. Tarih:" + newWorkPro.SiparisTarihi.ToString() + " Fis Turu:" + newWorkPro.FisTuru.ToString() + "", System.Net.HttpStatusCode.NotFound);
                    }
                }
                finally
                {
                    if (t != null)
                    {
                        t.Dispose();
                    }
                }
            }

            //ARP + DMMM
            bool arp_otomatik_ekle = false;

            int workCardId = libSrv.GetIntValue(libSrv.ExecuteScalar("SELECT * FROM CARDS WITH (NOLOCK) " +
                "WHERE FIRMNR=" + companyid + " AND CODE='" + SqlEscape(newWorkPro.CariKodu) + "'"));

            //Girilen cari bilgisi geçersiz ise exception firlatiliyor.
            if (workCardId == -1 || workCardId == 0)
            {
                libSrv.CloseCompanyConnection();
                CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>("Girilen cari bilgisi sisteminizde kayýtlý deðil. Cari: " + newWorkPro.CariKodu, System.Net.HttpStatusCode.NotFound);
            }

            cardid = libSrv.GetIntValue(libSrv.ExecuteScalar("SELECT LOGICALREF FROM ARDIYEKAPAT_HEAD WITH (NOLOCK) " +
                "WHERE FIRMNR=" + companyid + " AND PERIOD=" + cperiodid + " AND GRPCODE='" + SqlEscape(newWorkPro.BelgeNo) + "'"));

            if (cardid == -1)
            {
                libSrv.CloseCompanyConnection();
                CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentApikey>("Firmanýzda tanýmlý ticari kart bulunamadý. Cari: ", System.Net.HttpStatusCode.NotFound);
                return -999;
            }

            if (cardid == 0)
            {
                arp_otomatik_ekle = true;
                cardid = libSrv.GetNewId("ARDIYEKAPAT_HEAD", "LOGICALREF");
            }
            else
            {
                libSrv.ExecuteSql("DELETE FROM ARDIYEKAPAT_TRANS WHERE FIRMNR=" + companyid + " AND FICHEREF=" + cardid, null);
                libSrv.ExecuteSql("DELETE FROM ARDIYEKAPAT_LOG WHERE FIRMNR=" + companyid + " AND FICHEREF=" + cardid, null);
            }

            if (vdepotid <= 0 && !string.IsNullOrEmpty(newWorkPro.MalKabulDepoKodu))
            {
                /*
                * Satýþ depo
                */
                vdepotid = libSrv.GetIntValue(libSrv.ExecuteScalar("SELECT * FROM L_CAPIWHOUSE WITH (NOLOCK) " +
                    "WHERE FIRMNR=" + companyid + " AND CODE='" + SqlEscape(newWorkPro.MalKabulDepoKodu) + "'"));
                if (vdepotid == -1)
                {
                    libSrv.CloseCompanyConnection();
                    CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentApikey>("Firmanýzda tanýmlý ticari kart bulunamadý. Cari: ", System.Net.HttpStatusCode.NotFound);
                    return -999;
                }
                else if (vdepotid == 0)
                {
                    vdepotid = libSrv.GetNewId("L_CAPIWHOUSE", "NR", " FIRMNR=" + companyid);
                    libSrv.AddParam(vals, "FIRMNR", companyid);
                    libSrv.AddParam(vals, "NR", vdepotid);
                    libSrv.AddParam(vals, "CODE", newWorkPro.MalKabulDepoKodu);
                    libSrv.AddParam(vals, "NAME", newWorkPro.MalKabulDepoKodu);
                    libSrv.AddParam(vals, "ORGLOGOID", libSrv.GetLogoId());
                    libSrv.AddParam(vals, "ORGSPECODE", -505);
                    libSrv.SqlInsert("L_CAPIWHOUSE", vals);
                    libSrv.WriteExtLog("ArdiyeKapat Depo oluþturuldu. Kart:" + newWorkPro.BelgeNo + " DepoKodu:" + newWorkPro.MalKabulDepoKodu, null);
                }
            }


            if (!string.IsNullOrEmpty(newWorkPro.SevkDepoKodu))
            {
                /*
                * Sevk depo
                */
                accountid = libSrv.GetIntValue(libSrv.ExecuteScalar("SELECT * FROM L_CAPIWHOUSE WITH (NOLOCK) " +
                    "WHERE FIRMNR=" + companyid + " AND CODE='" + SqlEscape(newWorkPro.SevkDepoKodu) + "'"));
                if (accountid == -1)
                {
                    libSrv.CloseCompanyConnection();
                    CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentApikey>("Firmanýzda tanýmlý ticari kart bulunamadý. Cari: ", System.Net.HttpStatusCode.NotFound);
                    return -999;
                }
            }

            if (!arp_otomatik_ekle)
            {
                libSrv.ExecuteSql("DELETE FROM ARDIYEKAPAT_LINE WHERE FIRMNR=" + companyid + " AND PERIOD=" + cperiodid + " AND LOGICALREF=" + cardid, null);
            }

            if (newWorkPro.WorkProItemList != null && newWorkPro.WorkProItemList.Count > 0)
            {
                int itemId = 0;
                int stockid = 0;
                string defaultUnitOfMeasure = "Adet";
                int defaultUnitOfMeasureId = 0;
                int u_stockid = 0;
                int irsaliye_kalemsira = 0;

                foreach (WorkProModelItem item in newWorkPro.WorkProItemList)
                {
                    irsaliye_kalemsira++;

                    vals.Clear();

                    DataTable tO = (DataTable)libSrv.GetDataTable("SELECT * FROM L_CAPIITEM WITH (NOLOCK) " +
                        "WHERE FIRMNR=" + companyid + " AND CODE='" + SqlEscape(item.StokKartKodu) + "'");

                    //Stok kartý bulunamadý ise eklemiyor.
                    if (libSrv.DataTableHasRow(tO))
                    {
                        itemId = Convert.ToInt32(tO.Rows[0]["STOCKREF"].ToString());
                        defaultUnitOfMeasure = tO.Rows[0]["dovizTipi"].ToString();
                        defaultUnitOfMeasureId = Convert.ToInt32(tO.Rows[0]["NR"].ToString());
                    }
                    else
                    {
                        libSrv.CloseCompanyConnection();
                        CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<StockNotFoundException>("Girilen stok bilgisi sisteminizde kayýtlý deðil. Stok: " + item.StokKartKodu, System.Net.HttpStatusCode.NotFound);
                    }

                    if (!string.IsNullOrEmpty(newWorkPro.SevkDepoKodu))
                    {
                        u_stockid = libSrv.GetIntValue(libSrv.ExecuteScalar("SELECT * FROM L_CAPIWHOUSE WITH (NOLOCK) " +
                        "WHERE FIRMNR=" + companyid + " AND CODE='" + SqlEscape(item.SevkStokKartKodu) + "'"));
                        if (u_stockid == -1)
                        {
                            libSrv.CloseCompanyConnection();
                            CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<StockNotFoundException>("Girilen stok bilgisi sisteminizde kayýtlý deðil. Stok: " + item.SevkStokKartKodu, System.Net.HttpStatusCode.NotFound);
                            return -999;
                        }
                    }

                    libSrv.DataTableClose(tO);

                    if (!string.IsNullOrEmpty(item.StokKartKodu1))
                    {
                        tO = (DataTable)libSrv.GetDataTable("SELECT * FROM PAYPLANS WITH (NOLOCK) " +
                            "WHERE FIRMNR=" + companyid + " AND CODE='" + SqlEscape(item.StokKartKodu1) + "'");

                        if (libSrv.DataTableHasRow(tO))
                        {
                            stockid = Convert.ToInt32(tO.Rows[0]["STOCKREF"].ToString());
                        }
                        else
                        {
                            libSrv.CloseCompanyConnection();
                            CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<StockNotFoundException>("Girilen stok bilgisi sisteminizde kayýtlý deðil. Stok: " + item.StokKartKodu, System.Net.HttpStatusCode.NotFound);
                        }
                        libSrv.DataTableClose(tO);
                    }

                    /*
                    * Dövizli iþlemlerde sistem kuru hesaplanýr
                    */
                    double kur = 1;
                    if (newWorkPro.FisTuru != default(CurrCode))
                    {
                        ArrayList callings = new ArrayList();
                        libSrv.AddParam(callings, "dovizTipi", defaultUnitOfMeasure);
                        libSrv.AddParam(callings, "tarih", newWorkPro.SiparisTarihi);
                        DataTable t = (DataTable)libSrv.CallProcedureResultTable("DovizTipineGoreKur", callings);
                        try
                        {
                            if (libSrv.DataTableHasRow(t))
                            {
                                kur = libSrv.GetDoubleValue(t.Rows[0][0]);
                            }
                            else
                            {
                                libSrv.CloseCompanyConnection();
                                CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>("Sipariþ tarihi ve fiþ türünde göre kur tanýmý bulamadý. Tarih:" + newWorkPro.SiparisTarihi.ToString() + " Fis Turu:" + newWorkPro.FisTuru.ToString() + "", System.Net.HttpStatusCode.NotFound);
                            }
                        }
                        finally
                        {
                            if (t != null)
                            {
                                t.Dispose();
                            }
                        }
                    }

                    string xSerial = null, xSerino = null;
                    int xOnOrdered = 0, xLineNo = 0, xLotTrackNr = 0;
                    double xPrice = 0;
                    int lnrqty = 0;

                    libSrv.GetLotInfo(item.LotNo, ref xSerial, ref xSerino, ref xOnOrdered, ref xLineNo, ref xPrice, ref xLotTrackNr, ref lnrqty);
                    if (lnrqty > 0)
                    {
                        dictLotGroup.Add(itemId.ToString(), lnrqty);
                    }

                    libSrv.AddParam(vals, "FIRMNR", companyid);
                    libSrv.AddParam(vals, "PERIOD", cperiodid);
                    libSrv.AddParam(vals, "LOGICALREF", cardid);
                    libSrv.AddParam(vals, "LINENO", irsaliye_kalemsira);
                    libSrv.AddParam(vals, "STOCKREF", itemId);
                    libSrv.AddParam(vals, "NR", defaultUnitOfMeasureId);
                    libSrv.AddParam(vals, "PRICE", item.BirimFiyat);
                    libSrv.AddParam(vals, "VAT", item.KDVOrani);
                    libSrv.AddParam(vals, "USREFQUANTITY", item.KalemMiktari2);
                    libSrv.AddParam(vals, "TOTALNET", xLineNo * kur);
                    libSrv.AddParam(vals, "AMOUNT", xLineNo);
                    libSrv.AddParam(vals, "KUR", kur);
                    libSrv.AddParam(vals, "dovizTipi", defaultUnitOfMeasure);
                    libSrv.AddParam(vals, "AMOUNT", xLineNo);
                    libSrv.AddParam(vals, "tarih", Convert.ToDateTime(item.Tarih).Date);
                    libSrv.AddParam(vals, "LINENET", xLineNo * item.BirimFiyat);
                    if (defaultUnitOfMeasure != "Adet")
                    {
                        libSrv.AddParam(vals, "TOTAL", xLineNo * kur * item.BirimFiyat);
                    }
                    else
                    {
                        libSrv.AddParam(vals, "TOTAL", xLineNo * item.BirimFiyat);
                    }
                    libSrv.AddParam(vals, "PAYMDEFREF", stockid);
                    libSrv.AddParam(vals, "CROSSREF", item.IskontoTutari);
                    if (item.IskontoTutari > 0)
                    {
                        libSrv.AddParam(vals, "CROSSRATE", item.IskontoTutari * 100 / item.BirimFiyat);
                    }
                    libSrv.AddParam(vals, "SHIPINFOREF", u_stockid);
                    libSrv.AddParam(vals, "LINEEXP", item.UnvanAciklama);
                    libSrv.AddParam(vals, "ORGLOGOID", libSrv.GetLogoId());
                    libSrv.AddParam(vals, "ORGSPECODE", -505);

                    libSrv.SqlInsert("ARDIYEKAPAT_LINE", vals);

                    libSrv.WriteExtLog("ArdiyeKapat Line Insert. GRPCODE:" + newWorkPro.BelgeNo + " Stok:" + item.StokKartKodu + "  " + item.BirimFiyat.ToString(), null);

                    vals.Clear();
                    libSrv.AddParam(vals, "FIRMNR", companyid);
                    libSrv.AddParam(vals, "PERIOD", cperiodid);
                    libSrv.AddParam(vals, "TRCODE", 306);
                    libSrv.AddParam(vals, "FICHEREF", cardid);
                    libSrv.AddParam(vals, "FICHELINENO", irsaliye_kalemsira);
                    libSrv.AddParam(vals, "FROMCARDREF", lnrqty);
                    libSrv.AddParam(vals, "GRPCODE", newWorkPro.BelgeNo);
                    libSrv.AddParam(vals, "SPECODE", newWorkPro.OzelKod);
                    libSrv.AddParam(vals, "NR", defaultUnitOfMeasureId);
                    libSrv.AddParam(vals, "PRICE", item.BirimFiyat);
                    libSrv.AddParam(vals, "VAT", item.KDVOrani);
                    libSrv.AddParam(vals, "USREFQUANTITY", item.KalemMiktari2);
                    libSrv.AddParam(vals, "CANCELLED", 0);
                    libSrv.AddParam(vals, "ITEMREF", itemId);
                    libSrv.AddParam(vals, "LINETYPE", 2);
                    libSrv.SqlInsert("ARDIYEKAPAT_TRANS", vals);
                }
            }

            //Ödeme plani tanimi
            string odemeplan = Convert.ToString(libSrv.ExecuteScalar("SELECT LOGICALREF FROM PAYPLANS WITH (NOLOCK) " +
                "WHERE FIRMNR=" + companyid + " AND CODE='" + SqlEscape(newWorkPro.OdemePlani) + "'"));
            vals.Clear();
            int plnrefid = 0;

            if (!string.IsNullOrEmpty(newWorkPro.VadeYapisi))
            {
                DataTable t = (DataTable)libSrv.GetDataTable("SELECT * FROM PAYPLANS WITH (NOLOCK) " +
                    "WHERE FIRMNR=" + companyid + " AND CODE='" + SqlEscape(newWorkPro.VadeYapisi) + "'");

                if (libSrv.DataTableHasRow(t))
                {
                    plnrefid = Convert.ToInt32(t.Rows[0]["STOCKREF"].ToString());
                }
                else
                {
                    libSrv.CloseCompanyConnection();
                    CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<StockNotFoundException>("Girilen stok bilgisi sisteminizde kayýtlý deðil. Stok: " + newWorkPro.VadeYapisi, System.Net.HttpStatusCode.NotFound);
                }
                libSrv.DataTableClose(t);
            }

            libSrv.AddParam(vals, "DOCODE", newWorkPro.BelgeNo);
            libSrv.AddParam(vals, "STOCKREF", workCardId);
            libSrv.AddParam(vals, "PAYMDEFREF", plnrefid);
            libSrv.AddParam(vals, "NR", vdepotid);
            libSrv.AddParam(vals, "PRICE", newWorkPro.ToplamTutar);
            libSrv.AddParam(vals, "CROSSREF", newWorkPro.IskontoTutari);
            if (newWorkPro.IskontoTutari > 0)
            {
                libSrv.AddParam(vals, "CROSSRATE", newWorkPro.IskontoTutari * 100 / newWorkPro.ToplamTutar);
            }
            libSrv.AddParam(vals, "SHIPINFOREF", accountid);
            libSrv.AddParam(vals, "SPECODE", newWorkPro.OzelKod);
            libSrv.AddParam(vals, "PAYMPLAN", 0);

            int kartDurumu = libSrv.GetIntValue(libSrv.ExecuteScalar("SELECT CARDTYPE FROM CARDS WITH (NOLOCK) " +
                "WHERE FIRMNR=" + companyid + " AND LOGICALREF='" + workCardId + "'"));

            int fromcardid = 0;

            if (kartDurumu == 1)
            {
                if (arp_otomatik_ekle)
                {
                    string WorkProApiKeySession = libSrv.CompanyGetXml("WORKPROAPIKEYSESSIONID");
                    fromcardid = libSrv.GetIntValue(libSrv.ExecuteScalar("SELECT * FROM WORKPRO_API_KEY_STATUS WITH (NOLOCK) "
                        + "WHERE FIRMNR=" + companyid + " AND SESSIONID='" + SqlEscape(WorkProApiKeySession) + "' AND FROMCARDREF=" + workCardId));

                    if (fromcardid == 0)
                    {
                        ArrayList statusVals = new ArrayList();
                        fromcardid = libSrv.GetNewId("WORKPRO_API_KEY_STATUS", "FROMCARDREF", " FIRMNR=" + companyid);
                        libSrv.AddParam(statusVals, "FIRMNR", companyid);
                        libSrv.AddParam(statusVals, "FROMCARDREF", fromcardid);
                        libSrv.AddParam(statusVals, "STOCKREF", workCardId);
                        libSrv.AddParam(statusVals, "SESSIONID", WorkProApiKeySession);
                        libSrv.AddParam(statusVals, "PAYMPLAN", 0);
                        libSrv.AddParam(statusVals, "LINEEXP", newWorkPro.BelgeNo + " ArdiyeKapat");
                        libSrv.ExecuteSql("WORKPRO_API_KEY_STATUS", statusVals);
                    }
                }
                else
                {
                    fromcardid = libSrv.GetIntValue(libSrv.ExecuteScalar("SELECT LOGICALREF FROM WORKPRO_API_KEY_STATUS WITH (NOLOCK) "
                        + "WHERE FIRMNR=" + companyid + " AND BELGENO='" + cardid + "' AND FROMCARDREF=" + workCardId));
                }
            }

            if (!string.IsNullOrEmpty(odemeplan))
            {
                libSrv.AddParam(vals, "PAYMENTREF", Convert.ToInt32(odemeplan));
            }
            if (arp_otomatik_ekle)
            {
                libSrv.AddParam(vals, "FROMCARDREF", fromcardid);
            }
            libSrv.AddParam(vals, "LINEEXP", newWorkPro.Aciklama);
            libSrv.AddParam(vals, "TYP", 306);
            libSrv.AddParam(vals, "STATUS", 2);
            libSrv.AddParam(vals, "dovizTipi", newWorkPro.FisTuru.ToString());
            libSrv.AddParam(vals, "tarih", Convert.ToDateTime(newWorkPro.SiparisTarihi).Date);
            libSrv.AddParam(vals, "KUR", sart_kur);

            double kurluToplam = 0;
            double toplam = 0;

            DataTable lines = (DataTable)libSrv.GetDataTable("SELECT * FROM ARDIYEKAPAT_LINE WITH (NOLOCK) " +
                "WHERE FIRMNR=" + companyid + " AND LOGICALREF=" + cardid);
            try
            {
                if (libSrv.DataTableHasRow(lines))
                {
                    for (int satir = 0; satir < lines.Rows.Count; satir++)
                    {
                        DataRow line = lines.Rows[satir];
                        kurluToplam += libSrv.GetDoubleValue(line["AMOUNT"]) * libSrv.GetDoubleValue(line["KUR"]) * libSrv.GetDoubleValue(line["PRICE"]);
                        toplam += libSrv.GetDoubleValue(line["AMOUNT"]) * libSrv.GetDoubleValue(line["PRICE"]);
                    }
                }
            }
            finally
            {
                if (lines != null)
                {
                    lines.Dispose();
                }
            }

            if (toplam > 0)
            {
                libSrv.AddParam(vals, "AMOUNT", toplam / newWorkPro.ToplamTutar);
            }
            if (kurluToplam > 0)
            {
                libSrv.AddParam(vals, "TOTALNET", kurluToplam / newWorkPro.ToplamTutar);
            }
            libSrv.AddParam(vals, "TOTAL", kurluToplam);
            libSrv.AddParam(vals, "LINENET", toplam);
            if (vdepotid > 0)
            {
                libSrv.AddParam(vals, "NR", vdepotid);
            }

            if (arp_otomatik_ekle)
            {
                libSrv.AddParam(vals, "FIRMNR", companyid);
                libSrv.AddParam(vals, "PERIOD", cperiodid);
                libSrv.AddParam(vals, "LOGICALREF", cardid);
                libSrv.AddParam(vals, "ORGLOGOID", libSrv.GetLogoId());
                libSrv.AddParam(vals, "ORGSPECODE", -505);
                libSrv.SqlInsert("ARDIYEKAPAT_HEAD", vals);

                libSrv.WriteExtLog("ArdiyeKapat Head Insert. GRPCODE:" + newWorkPro.BelgeNo + "", null);
            }
            else
            {
                libSrv.AddParam(vals, "MODIFIEDLOGOID", libSrv.GetLogoId());
                libSrv.AddParam(vals, "MODIFIEDSPECODE", -505);
                libSrv.SqlUpdate("ARDIYEKAPAT_HEAD", vals, " FIRMNR=" + companyid + " AND PERIOD=" + cperiodid + " AND LOGICALREF=" + cardid);

                libSrv.WriteExtLog("ArdiyeKapat Head Update. GRPCODE:" + newWorkPro.BelgeNo + "", null);
            }

            vals.Clear();
            libSrv.AddParam(vals, "FIRMNR", companyid);
            libSrv.AddParam(vals, "PERIOD", cperiodid);
            libSrv.AddParam(vals, "TRCODE", 306);
            libSrv.AddParam(vals, "FICHEREF", cardid);
            libSrv.AddParam(vals, "FICHELINENO", 1);
            libSrv.AddParam(vals, "FROMCARDREF", fromcardid);
            libSrv.AddParam(vals, "GRPCODE", newWorkPro.BelgeNo);
            libSrv.AddParam(vals, "SPECODE", newWorkPro.OzelKod);
            libSrv.AddParam(vals, "NR", vdepotid);
            libSrv.AddParam(vals, "PRICE", newWorkPro.ToplamTutar);
            libSrv.AddParam(vals, "VAT", 0);
            libSrv.AddParam(vals, "USREFQUANTITY", 0);
            libSrv.AddParam(vals, "CANCELLED", 0);
            libSrv.AddParam(vals, "ITEMREF", workCardId);
            libSrv.AddParam(vals, "LINETYPE", 1);
            libSrv.SqlInsert("ARDIYEKAPAT_TRANS", vals);

            DataTable headTable = (DataTable)libSrv.GetDataTable("SELECT * FROM ARDIYEKAPAT_HEAD WITH (NOLOCK) " +
                "WHERE FIRMNR=" + companyid + " AND PERIOD=" + cperiodid + " AND LOGICALREF=" + cardid);
            DataTable lineTable = (DataTable)libSrv.GetDataTable("SELECT * FROM ARDIYEKAPAT_LINE WITH (NOLOCK) " +
                "WHERE FIRMNR=" + companyid + " AND PERIOD=" + cperiodid + " AND LOGICALREF=" + cardid);

            DataRow headRow = headTable.Rows[0];
            ArrayList rowVals = RowToParams(headRow, new List<string>() { "FIRMNR", "PERIOD", "LOGICALREF" });
            libSrv.SqlUpdate("ARDIYEKAPAT_HEAD", rowVals, " FIRMNR=" + companyid + " AND PERIOD=" + cperiodid + " AND LOGICALREF=" + cardid);

            foreach (DataRow lineRow in lineTable.Rows)
            {
                rowVals = RowToParams(lineRow, new List<string>() { "FIRMNR", "PERIOD", "LOGICALREF", "LINENO" });
                libSrv.SqlUpdate("ARDIYEKAPAT_LINE", rowVals, " FIRMNR=" + companyid + " AND PERIOD=" + cperiodid + " AND LOGICALREF=" + cardid
                    + " AND LINENO=" + Convert.ToInt32(lineRow["LINENO"].ToString()).ToString());

                new FicheHelper.LineProcessor() { LibSrv = libSrv }.Process(306,
                    libSrv.ToInt(lineRow["LOGICALREF"]),
                    libSrv.ToInt(lineRow["LINENO"]),
                    false,
                    libSrv.ToInt(lineRow["FIRMNR"]),
                    libSrv.ToInt(lineRow["PERIOD"]));

                vals.Clear();
                libSrv.AddParam(vals, "FIRMNR", companyid);
                libSrv.AddParam(vals, "PERIOD", cperiodid);
                libSrv.AddParam(vals, "TRCODE", 306);
                libSrv.AddParam(vals, "FICHEREF", cardid);
                libSrv.AddParam(vals, "LINENO", 1);
                libSrv.AddParam(vals, "STOCKREF", workCardId);
                libSrv.AddParam(vals, "FROMCARDREF", fromcardid);
                libSrv.AddParam(vals, "SPECODE", newWorkPro.OzelKod);
                libSrv.AddParam(vals, "TYP", 3500);
                libSrv.AddParam(vals, "NR", vdepotid);
                libSrv.AddParam(vals, "TOTALAMOUNT", newWorkPro.ToplamTutar);
                libSrv.AddParam(vals, "DISCOUNT", 0);
                libSrv.AddParam(vals, "dovizTipi", newWorkPro.FisTuru.ToString());
                if (toplam > 0)
                {
                    libSrv.AddParam(vals, "AMOUNT", toplam / newWorkPro.ToplamTutar);
                }
                if (kurluToplam > 0)
                {
                    libSrv.AddParam(vals, "TOTALNET", kurluToplam / newWorkPro.ToplamTutar);
                }
                libSrv.AddParam(vals, "TOTAL", kurluToplam);
                libSrv.AddParam(vals, "LINENET", toplam);
                libSrv.SqlInsert("ARDIYEKAPAT_LOG", vals);
            }

            headTable.Dispose();
            lineTable.Dispose();

            libSrv.CommitCompanyConnection();

            return cardid;
        }
        catch (Exception ex)
        {
            libSrv.WriteExtLog("ArdiyeKapat hata. GRPCODE:" + newWorkPro.BelgeNo + " Hata:" + ex.Message, ex);
            SetLastError(ex.Message);
            libSrv.CloseCompanyConnection();
            throw ex;
        }
    }

    private static string SqlEscape(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }
}
