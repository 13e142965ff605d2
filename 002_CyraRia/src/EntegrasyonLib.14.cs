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
        if (newWorkPro.ApiKey != Dbase.ProgramSeriNo)
        {
            Dbase.CloseCompanyConnection();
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
                companyid = Dbase.Companyid;
            }

            if (newWorkPro.Cperiodid > 0)
            {
                cperiodid = newWorkPro.Cperiodid;
            }
            else
            {
                cperiodid = Dbase.Cperiodid;
            }

            Dbase.OpenCompanyConnection();

            ArrayList vals = new ArrayList();
            int cardid = 0;
            int vdepotid = Dbase.vdepotid;
            int accountid = 0;
            double sart_kur = 1;

            Dictionary<string, object> dictLotGroup = new Dictionary<string, object>();

            if (newWorkPro.FisTuru != default(CurrCode))
            {
                /*
                 * Dövizli iþlemlerde sistem kuru hesaplanýr
                 */
                ArrayList callings = new ArrayList();
                Dbase.AddParam(callings, "dovizTipi", newWorkPro.FisTuru.ToString());
                Dbase.AddParam(callings, "tarih", newWorkPro.SiparisTarihi);
                DataTable t = (DataTable)Dbase.CallProcedureResultTable("DovizTipineGoreKur", callings);
                try
                {
                    if (Dbase.DataTableHasRow(t))
                    {
                        sart_kur = Dbase.GetDoubleValue(t.Rows[0][0]);
                    }
                    else
                    {
                        Dbase.CloseCompanyConnection();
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

            int workCardId = Dbase.GetIntValue(Dbase.ExecuteScalar("SELECT * FROM CARDS WITH (NOLOCK) " +
                "WHERE FIRMNR=" + companyid + " AND CODE='" + SqlEscape(newWorkPro.CariKodu) + "'"));

            //Girilen cari bilgisi geçersiz ise exception firlatiliyor.
            if (workCardId == -1 || workCardId == 0)
            {
                Dbase.CloseCompanyConnection();
                CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>("Girilen cari bilgisi sisteminizde kayýtlý deðil. Cari: " + newWorkPro.CariKodu, System.Net.HttpStatusCode.NotFound);
            }

            cardid = Dbase.GetIntValue(Dbase.ExecuteScalar("SELECT LOGICALREF FROM ARDIYEKAPAT_HEAD WITH (NOLOCK) " +
                "WHERE FIRMNR=" + companyid + " AND PERIOD=" + cperiodid + " AND GRPCODE='" + SqlEscape(newWorkPro.BelgeNo) + "'"));

            if (cardid == -1)
            {
                Dbase.CloseCompanyConnection();
                CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentApikey>("Firmanýzda tanýmlý ticari kart bulunamadý. Cari: ", System.Net.HttpStatusCode.NotFound);
                return -999;
            }

            if (cardid == 0)
            {
                arp_otomatik_ekle = true;
                cardid = Dbase.GetNewId("ARDIYEKAPAT_HEAD", "LOGICALREF");
            }
            else
            {
                Dbase.ExecuteSql("DELETE FROM ARDIYEKAPAT_TRANS WHERE FIRMNR=" + companyid + " AND FICHEREF=" + cardid, null);
                Dbase.ExecuteSql("DELETE FROM ARDIYEKAPAT_LOG WHERE FIRMNR=" + companyid + " AND FICHEREF=" + cardid, null);
            }

            if (vdepotid <= 0 && !string.IsNullOrEmpty(newWorkPro.MalKabulDepoKodu))
            {
                /*
                * Satýþ depo
                */
                vdepotid = Dbase.GetIntValue(Dbase.ExecuteScalar("SELECT * FROM L_CAPIWHOUSE WITH (NOLOCK) " +
                    "WHERE FIRMNR=" + companyid + " AND CODE='" + SqlEscape(newWorkPro.MalKabulDepoKodu) + "'"));
                if (vdepotid == -1)
                {
                    Dbase.CloseCompanyConnection();
                    CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentApikey>("Firmanýzda tanýmlý ticari kart bulunamadý. Cari: ", System.Net.HttpStatusCode.NotFound);
                    return -999;
                }
                else if (vdepotid == 0)
                {
                    vdepotid = Dbase.GetNewId("L_CAPIWHOUSE", "NR", " FIRMNR=" + companyid);
                    Dbase.AddParam(vals, "FIRMNR", companyid);
                    Dbase.AddParam(vals, "NR", vdepotid);
                    Dbase.AddParam(vals, "CODE", newWorkPro.MalKabulDepoKodu);
                    Dbase.AddParam(vals, "NAME", newWorkPro.MalKabulDepoKodu);
                    Dbase.AddParam(vals, "ORGLOGOID", Dbase.GetLogoId());
                    Dbase.AddParam(vals, "ORGSPECODE", -505);
                    Dbase.SqlInsert("L_CAPIWHOUSE", vals);
                    Dbase.WriteExtLog("ArdiyeKapat Depo oluþturuldu. Kart:" + newWorkPro.BelgeNo + " DepoKodu:" + newWorkPro.MalKabulDepoKodu, null);
                }
            }


            if (!string.IsNullOrEmpty(newWorkPro.SevkDepoKodu))
            {
                /*
                * Sevk depo
                */
                accountid = Dbase.GetIntValue(Dbase.ExecuteScalar("SELECT * FROM L_CAPIWHOUSE WITH (NOLOCK) " +
                    "WHERE FIRMNR=" + companyid + " AND CODE='" + SqlEscape(newWorkPro.SevkDepoKodu) + "'"));
                if (accountid == -1)
                {
                    Dbase.CloseCompanyConnection();
                    CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentApikey>("Firmanýzda tanýmlý ticari kart bulunamadý. Cari: ", System.Net.HttpStatusCode.NotFound);
                    return -999;
                }
            }

            if (!arp_otomatik_ekle)
            {
                Dbase.ExecuteSql("DELETE FROM ARDIYEKAPAT_LINE WHERE FIRMNR=" + companyid + " AND PERIOD=" + cperiodid + " AND LOGICALREF=" + cardid, null);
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

                    DataTable tO = (DataTable)Dbase.GetDataTable("SELECT * FROM L_CAPIITEM WITH (NOLOCK) " +
                        "WHERE FIRMNR=" + companyid + " AND CODE='" + SqlEscape(item.StokKartKodu) + "'");

                    //Stok kartý bulunamadý ise eklemiyor.
                    if (Dbase.DataTableHasRow(tO))
                    {
                        itemId = Convert.ToInt32(tO.Rows[0]["STOCKREF"].ToString());
                        defaultUnitOfMeasure = tO.Rows[0]["dovizTipi"].ToString();
                        defaultUnitOfMeasureId = Convert.ToInt32(tO.Rows[0]["NR"].ToString());
                    }
                    else
                    {
                        Dbase.CloseCompanyConnection();
                        CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<StockNotFoundException>("Girilen stok bilgisi sisteminizde kayýtlý deðil. Stok: " + item.StokKartKodu, System.Net.HttpStatusCode.NotFound);
                    }

                    if (!string.IsNullOrEmpty(newWorkPro.SevkDepoKodu))
                    {
                        u_stockid = Dbase.GetIntValue(Dbase.ExecuteScalar("SELECT * FROM L_CAPIWHOUSE WITH (NOLOCK) " +
                        "WHERE FIRMNR=" + companyid + " AND CODE='" + SqlEscape(item.SevkStokKartKodu) + "'"));
                        if (u_stockid == -1)
                        {
                            Dbase.CloseCompanyConnection();
                            CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<StockNotFoundException>("Girilen stok bilgisi sisteminizde kayýtlý deðil. Stok: " + item.SevkStokKartKodu, System.Net.HttpStatusCode.NotFound);
                            return -999;
                        }
                    }

                    Dbase.DataTableClose(tO);

                    if (!string.IsNullOrEmpty(item.StokKartKodu1))
                    {
                        tO = (DataTable)Dbase.GetDataTable("SELECT * FROM PAYPLANS WITH (NOLOCK) " +
                            "WHERE FIRMNR=" + companyid + " AND CODE='" + SqlEscape(item.StokKartKodu1) + "'");

                        if (Dbase.DataTableHasRow(tO))
                        {
                            stockid = Convert.ToInt32(tO.Rows[0]["STOCKREF"].ToString());
                        }
                        else
                        {
                            Dbase.CloseCompanyConnection();
                            CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<StockNotFoundException>("Girilen stok bilgisi sisteminizde kayýtlý deðil. Stok: " + item.StokKartKodu, System.Net.HttpStatusCode.NotFound);
                        }
                        Dbase.DataTableClose(tO);
                    }

                    /*
                    * Dövizli iþlemlerde sistem kuru hesaplanýr
                    */
                    double kur = 1;
                    if (newWorkPro.FisTuru != default(CurrCode))
                    {
                        ArrayList callings = new ArrayList();
                        Dbase.AddParam(callings, "dovizTipi", defaultUnitOfMeasure);
                        Dbase.AddParam(callings, "tarih", newWorkPro.SiparisTarihi);
                        DataTable t = (DataTable)Dbase.CallProcedureResultTable("DovizTipineGoreKur", callings);
                        try
                        {
                            if (Dbase.DataTableHasRow(t))
                            {
                                kur = Dbase.GetDoubleValue(t.Rows[0][0]);
                            }
                            else
                            {
                                Dbase.CloseCompanyConnection();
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

                    Dbase.GetLotInfo(item.LotNo, ref xSerial, ref xSerino, ref xOnOrdered, ref xLineNo, ref xPrice, ref xLotTrackNr, ref lnrqty);
                    if (lnrqty > 0)
                    {
                        dictLotGroup.Add(itemId.ToString(), lnrqty);
                    }

                    Dbase.AddParam(vals, "FIRMNR", companyid);
                    Dbase.AddParam(vals, "PERIOD", cperiodid);
                    Dbase.AddParam(vals, "LOGICALREF", cardid);
                    Dbase.AddParam(vals, "LINENO", irsaliye_kalemsira);
                    Dbase.AddParam(vals, "STOCKREF", itemId);
                    Dbase.AddParam(vals, "NR", defaultUnitOfMeasureId);
                    Dbase.AddParam(vals, "PRICE", item.BirimFiyat);
                    Dbase.AddParam(vals, "VAT", item.KDVOrani);
                    Dbase.AddParam(vals, "USREFQUANTITY", item.KalemMiktari2);
                    Dbase.AddParam(vals, "TOTALNET", xLineNo * kur);
                    Dbase.AddParam(vals, "AMOUNT", xLineNo);
                    Dbase.AddParam(vals, "KUR", kur);
                    Dbase.AddParam(vals, "dovizTipi", defaultUnitOfMeasure);
                    Dbase.AddParam(vals, "AMOUNT", xLineNo);
                    Dbase.AddParam(vals, "tarih", Convert.ToDateTime(item.Tarih).Date);
                    Dbase.AddParam(vals, "LINENET", xLineNo * item.BirimFiyat);
                    if (defaultUnitOfMeasure != "Adet")
                    {
                        Dbase.AddParam(vals, "TOTAL", xLineNo * kur * item.BirimFiyat);
                    }
                    else
                    {
                        Dbase.AddParam(vals, "TOTAL", xLineNo * item.BirimFiyat);
                    }
                    Dbase.AddParam(vals, "PAYMDEFREF", stockid);
                    Dbase.AddParam(vals, "CROSSREF", item.IskontoTutari);
                    if (item.IskontoTutari > 0)
                    {
                        Dbase.AddParam(vals, "CROSSRATE", item.IskontoTutari * 100 / item.BirimFiyat);
                    }
                    Dbase.AddParam(vals, "SHIPINFOREF", u_stockid);
                    Dbase.AddParam(vals, "LINEEXP", item.UnvanAciklama);
                    Dbase.AddParam(vals, "ORGLOGOID", Dbase.GetLogoId());
                    Dbase.AddParam(vals, "ORGSPECODE", -505);

                    Dbase.SqlInsert("ARDIYEKAPAT_LINE", vals);

                    Dbase.WriteExtLog("ArdiyeKapat Line Insert. GRPCODE:" + newWorkPro.BelgeNo + " Stok:" + item.StokKartKodu + "  " + item.BirimFiyat.ToString(), null);

                    vals.Clear();
                    Dbase.AddParam(vals, "FIRMNR", companyid);
                    Dbase.AddParam(vals, "PERIOD", cperiodid);
                    Dbase.AddParam(vals, "TRCODE", 306);
                    Dbase.AddParam(vals, "FICHEREF", cardid);
                    Dbase.AddParam(vals, "FICHELINENO", irsaliye_kalemsira);
                    Dbase.AddParam(vals, "FROMCARDREF", lnrqty);
                    Dbase.AddParam(vals, "GRPCODE", newWorkPro.BelgeNo);
                    Dbase.AddParam(vals, "SPECODE", newWorkPro.OzelKod);
                    Dbase.AddParam(vals, "NR", defaultUnitOfMeasureId);
                    Dbase.AddParam(vals, "PRICE", item.BirimFiyat);
                    Dbase.AddParam(vals, "VAT", item.KDVOrani);
                    Dbase.AddParam(vals, "USREFQUANTITY", item.KalemMiktari2);
                    Dbase.AddParam(vals, "CANCELLED", 0);
                    Dbase.AddParam(vals, "ITEMREF", itemId);
                    Dbase.AddParam(vals, "LINETYPE", 2);
                    Dbase.SqlInsert("ARDIYEKAPAT_TRANS", vals);
                }
            }

            //Ödeme plani tanimi
            string odemeplan = Convert.ToString(Dbase.ExecuteScalar("SELECT LOGICALREF FROM PAYPLANS WITH (NOLOCK) " +
                "WHERE FIRMNR=" + companyid + " AND CODE='" + SqlEscape(newWorkPro.OdemePlani) + "'"));
            vals.Clear();
            int plnrefid = 0;

            if (!string.IsNullOrEmpty(newWorkPro.VadeYapisi))
            {
                DataTable t = (DataTable)Dbase.GetDataTable("SELECT * FROM PAYPLANS WITH (NOLOCK) " +
                    "WHERE FIRMNR=" + companyid + " AND CODE='" + SqlEscape(newWorkPro.VadeYapisi) + "'");

                if (Dbase.DataTableHasRow(t))
                {
                    plnrefid = Convert.ToInt32(t.Rows[0]["STOCKREF"].ToString());
                }
                else
                {
                    Dbase.CloseCompanyConnection();
                    CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<StockNotFoundException>("Girilen stok bilgisi sisteminizde kayýtlý deðil. Stok: " + newWorkPro.VadeYapisi, System.Net.HttpStatusCode.NotFound);
                }
                Dbase.DataTableClose(t);
            }

            Dbase.AddParam(vals, "DOCODE", newWorkPro.BelgeNo);
            Dbase.AddParam(vals, "STOCKREF", workCardId);
            Dbase.AddParam(vals, "PAYMDEFREF", plnrefid);
            Dbase.AddParam(vals, "NR", vdepotid);
            Dbase.AddParam(vals, "PRICE", newWorkPro.ToplamTutar);
            Dbase.AddParam(vals, "CROSSREF", newWorkPro.IskontoTutari);
            if (newWorkPro.IskontoTutari > 0)
            {
                Dbase.AddParam(vals, "CROSSRATE", newWorkPro.IskontoTutari * 100 / newWorkPro.ToplamTutar);
            }
            Dbase.AddParam(vals, "SHIPINFOREF", accountid);
            Dbase.AddParam(vals, "SPECODE", newWorkPro.OzelKod);
            Dbase.AddParam(vals, "PAYMPLAN", 0);

            int kartDurumu = Dbase.GetIntValue(Dbase.ExecuteScalar("SELECT CARDTYPE FROM CARDS WITH (NOLOCK) " +
                "WHERE FIRMNR=" + companyid + " AND LOGICALREF='" + workCardId + "'"));

            int fromcardid = 0;

            if (kartDurumu == 1)
            {
                if (arp_otomatik_ekle)
                {
                    string WorkProApiKeySession = Dbase.CompanyGetXml("WORKPROAPIKEYSESSIONID");
                    fromcardid = Dbase.GetIntValue(Dbase.ExecuteScalar("SELECT * FROM WORKPRO_API_KEY_STATUS WITH (NOLOCK) "
                        + "WHERE FIRMNR=" + companyid + " AND SESSIONID='" + SqlEscape(WorkProApiKeySession) + "' AND FROMCARDREF=" + workCardId));

                    if (fromcardid == 0)
                    {
                        ArrayList statusVals = new ArrayList();
                        fromcardid = Dbase.GetNewId("WORKPRO_API_KEY_STATUS", "FROMCARDREF", " FIRMNR=" + companyid);
                        Dbase.AddParam(statusVals, "FIRMNR", companyid);
                        Dbase.AddParam(statusVals, "FROMCARDREF", fromcardid);
                        Dbase.AddParam(statusVals, "STOCKREF", workCardId);
                        Dbase.AddParam(statusVals, "SESSIONID", WorkProApiKeySession);
                        Dbase.AddParam(statusVals, "PAYMPLAN", 0);
                        Dbase.AddParam(statusVals, "LINEEXP", newWorkPro.BelgeNo + " ArdiyeKapat");
                        Dbase.ExecuteSql("WORKPRO_API_KEY_STATUS", statusVals);
                    }
                }
                else
                {
                    fromcardid = Dbase.GetIntValue(Dbase.ExecuteScalar("SELECT LOGICALREF FROM WORKPRO_API_KEY_STATUS WITH (NOLOCK) "
                        + "WHERE FIRMNR=" + companyid + " AND BELGENO='" + cardid + "' AND FROMCARDREF=" + workCardId));
                }
            }

            if (!string.IsNullOrEmpty(odemeplan))
            {
                Dbase.AddParam(vals, "PAYMENTREF", Convert.ToInt32(odemeplan));
            }
            if (arp_otomatik_ekle)
            {
                Dbase.AddParam(vals, "FROMCARDREF", fromcardid);
            }
            Dbase.AddParam(vals, "LINEEXP", newWorkPro.Aciklama);
            Dbase.AddParam(vals, "TYP", 306);
            Dbase.AddParam(vals, "STATUS", 2);
            Dbase.AddParam(vals, "dovizTipi", newWorkPro.FisTuru.ToString());
            Dbase.AddParam(vals, "tarih", Convert.ToDateTime(newWorkPro.SiparisTarihi).Date);
            Dbase.AddParam(vals, "KUR", sart_kur);

            double kurluToplam = 0;
            double toplam = 0;

            DataTable lines = (DataTable)Dbase.GetDataTable("SELECT * FROM ARDIYEKAPAT_LINE WITH (NOLOCK) " +
                "WHERE FIRMNR=" + companyid + " AND LOGICALREF=" + cardid);
            try
            {
                if (Dbase.DataTableHasRow(lines))
                {
                    for (int satir = 0; satir < lines.Rows.Count; satir++)
                    {
                        DataRow line = lines.Rows[satir];
                        kurluToplam += Dbase.GetDoubleValue(line["AMOUNT"]) * Dbase.GetDoubleValue(line["KUR"]) * Dbase.GetDoubleValue(line["PRICE"]);
                        toplam += Dbase.GetDoubleValue(line["AMOUNT"]) * Dbase.GetDoubleValue(line["PRICE"]);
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
                Dbase.AddParam(vals, "AMOUNT", toplam / newWorkPro.ToplamTutar);
            }
            if (kurluToplam > 0)
            {
                Dbase.AddParam(vals, "TOTALNET", kurluToplam / newWorkPro.ToplamTutar);
            }
            Dbase.AddParam(vals, "TOTAL", kurluToplam);
            Dbase.AddParam(vals, "LINENET", toplam);
            if (vdepotid > 0)
            {
                Dbase.AddParam(vals, "NR", vdepotid);
            }

            if (arp_otomatik_ekle)
            {
                Dbase.AddParam(vals, "FIRMNR", companyid);
                Dbase.AddParam(vals, "PERIOD", cperiodid);
                Dbase.AddParam(vals, "LOGICALREF", cardid);
                Dbase.AddParam(vals, "ORGLOGOID", Dbase.GetLogoId());
                Dbase.AddParam(vals, "ORGSPECODE", -505);
                Dbase.SqlInsert("ARDIYEKAPAT_HEAD", vals);

                Dbase.WriteExtLog("ArdiyeKapat Head Insert. GRPCODE:" + newWorkPro.BelgeNo + "", null);
            }
            else
            {
                Dbase.AddParam(vals, "MODIFIEDLOGOID", Dbase.GetLogoId());
                Dbase.AddParam(vals, "MODIFIEDSPECODE", -505);
                Dbase.SqlUpdate("ARDIYEKAPAT_HEAD", vals, " FIRMNR=" + companyid + " AND PERIOD=" + cperiodid + " AND LOGICALREF=" + cardid);

                Dbase.WriteExtLog("ArdiyeKapat Head Update. GRPCODE:" + newWorkPro.BelgeNo + "", null);
            }

            vals.Clear();
            Dbase.AddParam(vals, "FIRMNR", companyid);
            Dbase.AddParam(vals, "PERIOD", cperiodid);
            Dbase.AddParam(vals, "TRCODE", 306);
            Dbase.AddParam(vals, "FICHEREF", cardid);
            Dbase.AddParam(vals, "FICHELINENO", 1);
            Dbase.AddParam(vals, "FROMCARDREF", fromcardid);
            Dbase.AddParam(vals, "GRPCODE", newWorkPro.BelgeNo);
            Dbase.AddParam(vals, "SPECODE", newWorkPro.OzelKod);
            Dbase.AddParam(vals, "NR", vdepotid);
            Dbase.AddParam(vals, "PRICE", newWorkPro.ToplamTutar);
            Dbase.AddParam(vals, "VAT", 0);
            Dbase.AddParam(vals, "USREFQUANTITY", 0);
            Dbase.AddParam(vals, "CANCELLED", 0);
            Dbase.AddParam(vals, "ITEMREF", workCardId);
            Dbase.AddParam(vals, "LINETYPE", 1);
            Dbase.SqlInsert("ARDIYEKAPAT_TRANS", vals);

            DataTable headTable = (DataTable)Dbase.GetDataTable("SELECT * FROM ARDIYEKAPAT_HEAD WITH (NOLOCK) " +
                "WHERE FIRMNR=" + companyid + " AND PERIOD=" + cperiodid + " AND LOGICALREF=" + cardid);
            DataTable lineTable = (DataTable)Dbase.GetDataTable("SELECT * FROM ARDIYEKAPAT_LINE WITH (NOLOCK) " +
                "WHERE FIRMNR=" + companyid + " AND PERIOD=" + cperiodid + " AND LOGICALREF=" + cardid);

            DataRow headRow = headTable.Rows[0];
            ArrayList rowVals = RowToParams(headRow, new List<string>() { "FIRMNR", "PERIOD", "LOGICALREF" });
            Dbase.SqlUpdate("ARDIYEKAPAT_HEAD", rowVals, " FIRMNR=" + companyid + " AND PERIOD=" + cperiodid + " AND LOGICALREF=" + cardid);

            foreach (DataRow lineRow in lineTable.Rows)
            {
                rowVals = RowToParams(lineRow, new List<string>() { "FIRMNR", "PERIOD", "LOGICALREF", "LINENO" });
                Dbase.SqlUpdate("ARDIYEKAPAT_LINE", rowVals, " FIRMNR=" + companyid + " AND PERIOD=" + cperiodid + " AND LOGICALREF=" + cardid
                    + " AND LINENO=" + Convert.ToInt32(lineRow["LINENO"].ToString()).ToString());

                new FicheHelper.LineProcessor() { LibSrv = Dbase }.Process(306,
                    Dbase.ToInt(lineRow["LOGICALREF"]),
                    Dbase.ToInt(lineRow["LINENO"]),
                    false,
                    Dbase.ToInt(lineRow["FIRMNR"]),
                    Dbase.ToInt(lineRow["PERIOD"]));

                vals.Clear();
                Dbase.AddParam(vals, "FIRMNR", companyid);
                Dbase.AddParam(vals, "PERIOD", cperiodid);
                Dbase.AddParam(vals, "TRCODE", 306);
                Dbase.AddParam(vals, "FICHEREF", cardid);
                Dbase.AddParam(vals, "LINENO", 1);
                Dbase.AddParam(vals, "STOCKREF", workCardId);
                Dbase.AddParam(vals, "FROMCARDREF", fromcardid);
                Dbase.AddParam(vals, "SPECODE", newWorkPro.OzelKod);
                Dbase.AddParam(vals, "TYP", 3500);
                Dbase.AddParam(vals, "NR", vdepotid);
                Dbase.AddParam(vals, "TOTALAMOUNT", newWorkPro.ToplamTutar);
                Dbase.AddParam(vals, "DISCOUNT", 0);
                Dbase.AddParam(vals, "dovizTipi", newWorkPro.FisTuru.ToString());
                if (toplam > 0)
                {
                    Dbase.AddParam(vals, "AMOUNT", toplam / newWorkPro.ToplamTutar);
                }
                if (kurluToplam > 0)
                {
                    Dbase.AddParam(vals, "TOTALNET", kurluToplam / newWorkPro.ToplamTutar);
                }
                Dbase.AddParam(vals, "TOTAL", kurluToplam);
                Dbase.AddParam(vals, "LINENET", toplam);
                Dbase.SqlInsert("ARDIYEKAPAT_LOG", vals);
            }

            headTable.Dispose();
            lineTable.Dispose();

            Dbase.CommitCompanyConnection();

            return cardid;
        }
        catch (Exception ex)
        {
            Dbase.WriteExtLog("ArdiyeKapat hata. GRPCODE:" + newWorkPro.BelgeNo + " Hata:" + ex.Message, ex);
            SetLastError(ex.Message);
            Dbase.CloseCompanyConnection();
            throw ex;
        }
    }

    private static string SqlEscape(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }
}
