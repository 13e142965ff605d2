/*
 * Creates or rebuilds one ARDIYEKAPAT record from a WorkProModel and returns its head LOGICALREF.
 * After the API key check, one transaction covers all the work. The code resolves the customer
 * card, the head found by receipt number, the depots and the per-item stock and plan references.
 * It then writes a line row and a trans row per item, a head row, a head-level trans row and a log
 * row per line. Totals are computed by re-reading the lines already written, then head and lines
 * are read back and rewritten through CreateParams. Every failure path rolls back before raising
 * or rethrowing.
 */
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
    /// <summary>
    /// On success the result is the head's LOGICALREF. The paths that raise a fault through
    /// ExceptionHelper are followed by return -999 in some branches, so callers may see -999 when
    /// the fault call returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int AddWorker(WorkProModel newWorkPro)
    {
        // The key must equal the program serial number. This check runs before BeginTransaction,
        // so the rollback below is not undoing anything begun by this call.
        if (newWorkPro.ApiKey != Dbase.ProgramSeriNo)
        {
            Dbase.RollBackTransaction();
            CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentApikey>("Lisans bulunamadý." + newWorkPro.ApiKey, System.Net.HttpStatusCode.NotFound);
            return -999;
        }

        try
        {
            int companyid = 0;
            int cperiodid = 0;

            // A positive CompanyId or Cperiodid from the request wins, and zero or negative falls
            // back to the Dbase defaults. For example, CompanyId 0 with Dbase.Companyid 5 uses
            // company 5.
            if (newWorkPro.CompanyId > 0)
            {
                companyid = newWorkPro.CompanyId;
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

            // Every write below runs in this transaction. Each failure branch calls
            // RollBackTransaction before raising, and the catch at the end does the same.
            Dbase.BeginTransaction();

            // vals is shared by the depot insert, each line, trans, head and log row. It is
            // cleared before each new row's parameters, so the order of Clear calls matters when
            // adding steps.
            ArrayList vals = new ArrayList();
            int cardid = 0;
            // The depot id starts from Dbase.vdepotid, and the DepotNo lookup below runs only when
            // this is zero or less.
            int vdepotid = Dbase.vdepotid;
            int accountid = 0;
            // sart_kur stays 1 when the request has no currency, and it is stored as the head's
            // KUR.
            double sart_kur = 1;

            // Lot quantities are keyed by item id text, so a later item with the same stock
            // reference overwrites an earlier entry.
            Dictionary<string, object> dictLotGroup = new Dictionary<string, object>();

            // A currcode equal to the enum default means no currency, so no rate lookup happens.
            // Otherwise the DovizTipineGoreKur procedure is called with the currency text and
            // transaction date, and the first column of its first row is taken as the rate.
            if (newWorkPro.currcode != default(CurrCode))
            {
                /*
                 * Dövizli iþlemlerde sistem kuru hesaplanýr
                 */
                ArrayList callings = new ArrayList();
                Dbase.AddParams(callings, "dovizTipi", newWorkPro.currcode.ToString());
                Dbase.AddParams(callings, "tarih", newWorkPro.TransDate);
                DataTable t = (DataTable)Dbase.GetDataTableForCTParam("DovizTipineGoreKur", CommandType.StoredProcedure, callings);
                try
                {
                    if (Dbase.KayitVarmi(t))
                    {
                        sart_kur = Dbase.FieldToFloat(t.Rows[0][0]);
                    }
                    else
                    {
                        // With no rate row for that currency and date, the transaction is rolled
                        // back and a not-found fault is raised.
                        Dbase.RollBackTransaction();
                        CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>("Sipariþ tarihi ve fiþ türünde göre kur tanýmý bulamadý. Tarih:" + newWorkPro.TransDate.ToString() + " Fis Turu:" + newWorkPro.currcode.ToString() + "", System.Net.HttpStatusCode.NotFound);
                    }
                }
                finally
                {
                    // The finally block disposes the rate table whether or not the lookup found a
                    // row.
                    if (t != null)
                    {
                        t.Dispose();
                    }
                }
            }

            //ARP + DMMM
            bool arp_otomatik_ekle = false;

            // The customer card is looked up by code within the company, and both 0 and -1 from
            // FieldToInt count as not registered. Codes pass through SqlEscape because they are
            // placed inside quoted SQL text.
            int workCardId = Dbase.FieldToInt(Dbase.GetScalarValue("SELECT * FROM CARDS WITH (NOLOCK) " +
                "WHERE FIRMNR=" + companyid + " AND CODE='" + SqlEscape(newWorkPro.CariKodu) + "'"));

            //Girilen cari bilgisi geçersiz ise exception firlatiliyor.
            if (workCardId == -1 || workCardId == 0)
            {
                Dbase.RollBackTransaction();
                CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>("Girilen cari bilgisi sisteminizde kayýtlý deðil. Cari: " + newWorkPro.CariKodu, System.Net.HttpStatusCode.NotFound);
            }

            // An existing head is found by the receipt number stored as GRPCODE in this company
            // and period. 0 means there is no head yet, and -1 raises a fault.
            cardid = Dbase.FieldToInt(Dbase.GetScalarValue("SELECT LOGICALREF FROM ARDIYEKAPAT_HEAD WITH (NOLOCK) " +
                "WHERE FIRMNR=" + companyid + " AND PERIOD=" + cperiodid + " AND GRPCODE='" + SqlEscape(newWorkPro.ReceiptNo) + "'"));

            if (cardid == -1)
            {
                Dbase.RollBackTransaction();
                CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentApikey>("Firmanýzda tanýmlý ticari kart bulunamadý. Cari: ", System.Net.HttpStatusCode.NotFound);
                return -999;
            }

            if (cardid == 0)
            {
                // New record: the next LOGICALREF comes from the table maximum. The head row
                // itself is inserted only after the lines, but this same ref is already used as
                // line LOGICALREF and as trans and log FICHEREF.
                arp_otomatik_ekle = true;
                cardid = Dbase.GetTableMaxValue("ARDIYEKAPAT_HEAD", "LOGICALREF");
            }
            else
            {
                // Existing record: its trans and log rows are removed, filtered by company only
                // and not period, so sending the same receipt again replaces them rather than
                // adding to them. Its lines are removed further down.
                Dbase.RunCommand("DELETE FROM ARDIYEKAPAT_TRANS WHERE FIRMNR=" + companyid + " AND FICHEREF=" + cardid, null);
                Dbase.RunCommand("DELETE FROM ARDIYEKAPAT_LOG WHERE FIRMNR=" + companyid + " AND FICHEREF=" + cardid, null);
            }

            // A DepotNo that is not found (0) creates a new depot whose NR is the next value
            // within the company. Its name equals its code.
            if (vdepotid <= 0 && !string.IsNullOrEmpty(newWorkPro.DepotNo))
            {
                /*
                * Satýþ depo
                */
                vdepotid = Dbase.FieldToInt(Dbase.GetScalarValue("SELECT * FROM L_CAPIWHOUSE WITH (NOLOCK) " +
                    "WHERE FIRMNR=" + companyid + " AND CODE='" + SqlEscape(newWorkPro.DepotNo) + "'"));
                if (vdepotid == -1)
                {
                    Dbase.RollBackTransaction();
                    CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentApikey>("Firmanýzda tanýmlý ticari kart bulunamadý. Cari: ", System.Net.HttpStatusCode.NotFound);
                    return -999;
                }
                else if (vdepotid == 0)
                {
                    vdepotid = Dbase.GetTableMaxValue("L_CAPIWHOUSE", "NR", " FIRMNR=" + companyid);
                    // vals is still empty here, and it is cleared again before the first line, so
                    // these depot columns do not reach any later row.
                    Dbase.AddParams(vals, "FIRMNR", companyid);
                    Dbase.AddParams(vals, "NR", vdepotid);
                    Dbase.AddParams(vals, "CODE", newWorkPro.DepotNo);
                    Dbase.AddParams(vals, "NAME", newWorkPro.DepotNo);
                    Dbase.AddParams(vals, "ORGLOGOID", Dbase.GetLogoId());
                    Dbase.AddParams(vals, "ORGSPECODE", -505);
                    Dbase.InsertTable("L_CAPIWHOUSE", vals);
                    Dbase.WriteLog("ArdiyeKapat Depo oluþturuldu. Kart:" + newWorkPro.ReceiptNo + " DepoKodu:" + newWorkPro.DepotNo, null);
                }
            }


            // The shipping depot code resolves to accountid, which becomes the head's SHIPINFOREF.
            // Only -1 is rejected, so a code that is not found leaves 0.
            if (!string.IsNullOrEmpty(newWorkPro.SevkDepoKodu))
            {
                /*
                * Sevk depo
                */
                accountid = Dbase.FieldToInt(Dbase.GetScalarValue("SELECT * FROM L_CAPIWHOUSE WITH (NOLOCK) " +
                    "WHERE FIRMNR=" + companyid + " AND CODE='" + SqlEscape(newWorkPro.SevkDepoKodu) + "'"));
                if (accountid == -1)
                {
                    Dbase.RollBackTransaction();
                    CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentApikey>("Firmanýzda tanýmlý ticari kart bulunamadý. Cari: ", System.Net.HttpStatusCode.NotFound);
                    return -999;
                }
            }

            // Only an existing record has lines to remove. A new ref has none.
            if (!arp_otomatik_ekle)
            {
                Dbase.RunCommand("DELETE FROM ARDIYEKAPAT_LINE WHERE FIRMNR=" + companyid + " AND PERIOD=" + cperiodid + " AND LOGICALREF=" + cardid, null);
            }

            // With no items, no line or per-item trans rows are written, but the head, its trans
            // row and the commit still happen.
            if (newWorkPro.WorkProItemList != null && newWorkPro.WorkProItemList.Count > 0)
            {
                // These locals live outside the loop, so stockid and u_stockid keep the previous
                // item's value when an item skips their lookup. The first item gets 0.
                int itemId = 0;
                int stockid = 0;
                string defaultUnitOfMeasure = "Adet";
                int defaultUnitOfMeasureId = 0;
                int u_stockid = 0;
                int irsaliye_kalemsira = 0;

                foreach (WorkProModelItem item in newWorkPro.WorkProItemList)
                {
                    // Line numbers start at 1 and rise by one per item. The same number is the
                    // line's LINENO and the trans row's FICHELINENO.
                    irsaliye_kalemsira++;

                    vals.Clear();

                    // The item row supplies STOCKREF as itemId, NR as the unit id, and the
                    // dovizTipi text. That text later picks the line's rate and the TOTAL formula.
                    DataTable tO = Dbase.GetDataTable("SELECT * FROM L_CAPIITEM WITH (NOLOCK) " +
                        "WHERE FIRMNR=" + companyid + " AND CODE='" + SqlEscape(item.StockNo) + "'");

                    //Stok kartý bulunamadý ise eklemiyor.
                    if (Dbase.KayitVarmi(tO))
                    {
                        itemId = Convert.ToInt32(tO.Rows[0]["STOCKREF"].ToString());
                        defaultUnitOfMeasure = tO.Rows[0]["dovizTipi"].ToString();
                        defaultUnitOfMeasureId = Convert.ToInt32(tO.Rows[0]["NR"].ToString());
                    }
                    else
                    {
                        Dbase.RollBackTransaction();
                        CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<StockNotFoundException>("Girilen stok bilgisi sisteminizde kayýtlý deðil. Stok: " + item.StockNo, System.Net.HttpStatusCode.NotFound);
                    }

                    // The per-item ship code is looked up only when the head has a SevkDepoKodu,
                    // and it becomes the line's SHIPINFOREF.
                    if (!string.IsNullOrEmpty(newWorkPro.SevkDepoKodu))
                    {
                        u_stockid = Dbase.FieldToInt(Dbase.GetScalarValue("SELECT * FROM L_CAPIWHOUSE WITH (NOLOCK) " +
                        "WHERE FIRMNR=" + companyid + " AND CODE='" + SqlEscape(item.SevkStokKartKodu) + "'"));
                        if (u_stockid == -1)
                        {
                            Dbase.RollBackTransaction();
                            CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<StockNotFoundException>("Girilen stok bilgisi sisteminizde kayýtlý deðil. Stok: " + item.SevkStokKartKodu, System.Net.HttpStatusCode.NotFound);
                            return -999;
                        }
                    }

                    // The item table is disposed before tO is reused for the plan lookup.
                    Dbase.DisposeDataTable(tO);

                    // An item's StokKartKodu1 is resolved in PAYPLANS, and its STOCKREF becomes
                    // the line's PAYMDEFREF. If it is missing, the fault names item.StockNo.
                    if (!string.IsNullOrEmpty(item.StokKartKodu1))
                    {
                        tO = Dbase.GetDataTable("SELECT * FROM PAYPLANS WITH (NOLOCK) " +
                            "WHERE FIRMNR=" + companyid + " AND CODE='" + SqlEscape(item.StokKartKodu1) + "'");

                        if (Dbase.KayitVarmi(tO))
                        {
                            stockid = Convert.ToInt32(tO.Rows[0]["STOCKREF"].ToString());
                        }
                        else
                        {
                            Dbase.RollBackTransaction();
                            CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<StockNotFoundException>("Girilen stok bilgisi sisteminizde kayýtlý deðil. Stok: " + item.StockNo, System.Net.HttpStatusCode.NotFound);
                        }
                        Dbase.DisposeDataTable(tO);
                    }

                    /*
                    * Dövizli iþlemlerde sistem kuru hesaplanýr
                    */
                    double kur = 1;
                    // The line rate is looked up only when the head has a currency. It uses the
                    // item's own dovizTipi text rather than the head currcode, and defaults to 1.
                    if (newWorkPro.currcode != default(CurrCode))
                    {
                        ArrayList callings = new ArrayList();
                        Dbase.AddParams(callings, "dovizTipi", defaultUnitOfMeasure);
                        Dbase.AddParams(callings, "tarih", newWorkPro.TransDate);
                        DataTable t = (DataTable)Dbase.GetDataTableForCTParam("DovizTipineGoreKur", CommandType.StoredProcedure, callings);
                        try
                        {
                            if (Dbase.KayitVarmi(t))
                            {
                                kur = Dbase.FieldToFloat(t.Rows[0][0]);
                            }
                            else
                            {
                                Dbase.RollBackTransaction();
                                CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>("Sipariþ tarihi ve fiþ türünde göre kur tanýmý bulamadý. Tarih:" + newWorkPro.TransDate.ToString() + " Fis Turu:" + newWorkPro.currcode.ToString() + "", System.Net.HttpStatusCode.NotFound);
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

                    int xSerial = 0; double xSerino = 0;
                    double xOnOrdered = 0, xLineNo = 0, xLotTrackNr = 0;
                    string xPrice = null;
                    int lnrqty = 0;

                    // GetLotInfo fills the locals by reference from the item's lot number. xLineNo
                    // becomes the line quantity and lnrqty becomes the trans row's FROMCARDREF.
                    Dbase.GetLotInfo(item.LotNo, ref xSerial, ref xSerino, ref xOnOrdered, ref xLineNo, ref xPrice, ref xLotTrackNr, ref lnrqty);
                    if (lnrqty > 0)
                    {
                        dictLotGroup[itemId.ToString()] = lnrqty;
                    }

                    // Example with xLineNo 3, kur 2 and BirimFiyat 10: TOTALNET is 6, AMOUNT is 3
                    // and LINENET is 30. TOTAL is 60 when the type text is not "Adet", and 30 when
                    // it is.
                    Dbase.AddParams(vals, "FIRMNR", companyid);
                    Dbase.AddParams(vals, "PERIOD", cperiodid);
                    Dbase.AddParams(vals, "LOGICALREF", cardid);
                    Dbase.AddParams(vals, "LINENO", irsaliye_kalemsira);
                    Dbase.AddParams(vals, "STOCKREF", itemId);
                    Dbase.AddParams(vals, "NR", defaultUnitOfMeasureId);
                    Dbase.AddParams(vals, "PRICE", item.BirimFiyat);
                    Dbase.AddParams(vals, "VAT", item.KDVOrani);
                    Dbase.AddParams(vals, "USREFQUANTITY", item.Quantity2);
                    Dbase.AddParams(vals, "TOTALNET", xLineNo * kur);
                    Dbase.AddParams(vals, "AMOUNT", xLineNo);
                    Dbase.AddParams(vals, "KUR", kur);
                    Dbase.AddParams(vals, "dovizTipi", defaultUnitOfMeasure);
                    Dbase.AddParams(vals, "AMOUNT", xLineNo);
                    Dbase.AddParams(vals, "tarih", Convert.ToDateTime(item.Tarih).Date);
                    Dbase.AddParams(vals, "LINENET", xLineNo * item.BirimFiyat);
                    if (defaultUnitOfMeasure != "Adet")
                    {
                        Dbase.AddParams(vals, "TOTAL", xLineNo * kur * item.BirimFiyat);
                    }
                    else
                    {
                        Dbase.AddParams(vals, "TOTAL", xLineNo * item.BirimFiyat);
                    }
                    Dbase.AddParams(vals, "PAYMDEFREF", stockid);
                    Dbase.AddParams(vals, "CROSSREF", item.IskontoTutari);
                    // CROSSRATE is the discount as a percentage of the unit price, for example 2
                    // on 10 gives 20. It is omitted when there is no discount.
                    if (item.IskontoTutari > 0)
                    {
                        Dbase.AddParams(vals, "CROSSRATE", item.IskontoTutari * 100 / item.BirimFiyat);
                    }
                    Dbase.AddParams(vals, "SHIPINFOREF", u_stockid);
                    Dbase.AddParams(vals, "LINEEXP", item.Description);
                    Dbase.AddParams(vals, "ORGLOGOID", Dbase.GetLogoId());
                    Dbase.AddParams(vals, "ORGSPECODE", -505);

                    Dbase.InsertTable("ARDIYEKAPAT_LINE", vals);

                    Dbase.WriteLog("ArdiyeKapat Line Insert. GRPCODE:" + newWorkPro.ReceiptNo + " Stok:" + item.StockNo + "  " + item.BirimFiyat.ToString(), null);

                    // One trans row per item with TRCODE 306 and LINETYPE 2, tied to its line by
                    // FICHEREF and FICHELINENO.
                    vals.Clear();
                    Dbase.AddParams(vals, "FIRMNR", companyid);
                    Dbase.AddParams(vals, "PERIOD", cperiodid);
                    Dbase.AddParams(vals, "TRCODE", 306);
                    Dbase.AddParams(vals, "FICHEREF", cardid);
                    Dbase.AddParams(vals, "FICHELINENO", irsaliye_kalemsira);
                    Dbase.AddParams(vals, "FROMCARDREF", lnrqty);
                    Dbase.AddParams(vals, "GRPCODE", newWorkPro.ReceiptNo);
                    Dbase.AddParams(vals, "SPECODE", newWorkPro.OzelKod);
                    Dbase.AddParams(vals, "NR", defaultUnitOfMeasureId);
                    Dbase.AddParams(vals, "PRICE", item.BirimFiyat);
                    Dbase.AddParams(vals, "VAT", item.KDVOrani);
                    Dbase.AddParams(vals, "USREFQUANTITY", item.Quantity2);
                    Dbase.AddParams(vals, "CANCELLED", 0);
                    Dbase.AddParams(vals, "ITEMREF", itemId);
                    Dbase.AddParams(vals, "LINETYPE", 2);
                    Dbase.InsertTable("ARDIYEKAPAT_TRANS", vals);
                }
            }

            //Ödeme plani tanimi
            string odemeplan = Convert.ToString(Dbase.GetScalarValue("SELECT LOGICALREF FROM PAYPLANS WITH (NOLOCK) " +
                "WHERE FIRMNR=" + companyid + " AND CODE='" + SqlEscape(newWorkPro.OdemePlani) + "'"));
            // odemeplan keeps the PAYPLANS LOGICALREF as text. When it is non-empty it is added as
            // the head's PAYMENTREF further down.
            vals.Clear();
            int plnrefid = 0;

            // VadeYapisi resolves to a PAYPLANS STOCKREF stored as the head's PAYMDEFREF. When it
            // is empty, 0 is stored.
            if (!string.IsNullOrEmpty(newWorkPro.VadeYapisi))
            {
                DataTable t = Dbase.GetDataTable("SELECT * FROM PAYPLANS WITH (NOLOCK) " +
                    "WHERE FIRMNR=" + companyid + " AND CODE='" + SqlEscape(newWorkPro.VadeYapisi) + "'");

                if (Dbase.KayitVarmi(t))
                {
                    plnrefid = Convert.ToInt32(t.Rows[0]["STOCKREF"].ToString());
                }
                else
                {
                    Dbase.RollBackTransaction();
                    CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<StockNotFoundException>("Girilen stok bilgisi sisteminizde kayýtlý deðil. Stok: " + newWorkPro.VadeYapisi, System.Net.HttpStatusCode.NotFound);
                }
                Dbase.DisposeDataTable(t);
            }

            Dbase.AddParams(vals, "DOCODE", newWorkPro.ReceiptNo);
            Dbase.AddParams(vals, "STOCKREF", workCardId);
            Dbase.AddParams(vals, "PAYMDEFREF", plnrefid);
            Dbase.AddParams(vals, "NR", vdepotid);
            Dbase.AddParams(vals, "PRICE", newWorkPro.ToplamTutar);
            Dbase.AddParams(vals, "CROSSREF", newWorkPro.IskontoTutari);
            // The head discount rate is taken against ToplamTutar, in the same way as the per-line
            // rate.
            if (newWorkPro.IskontoTutari > 0)
            {
                Dbase.AddParams(vals, "CROSSRATE", newWorkPro.IskontoTutari * 100 / newWorkPro.ToplamTutar);
            }
            Dbase.AddParams(vals, "SHIPINFOREF", accountid);
            Dbase.AddParams(vals, "SPECODE", newWorkPro.OzelKod);
            Dbase.AddParams(vals, "PAYMPLAN", 0);

            // Only a customer card whose CARDTYPE is 1 gets a FROMCARDREF resolved. Any other type
            // keeps fromcardid at 0.
            int kartDurumu = Dbase.FieldToInt(Dbase.GetScalarValue("SELECT CARDTYPE FROM CARDS WITH (NOLOCK) " +
                "WHERE FIRMNR=" + companyid + " AND LOGICALREF='" + workCardId + "'"));

            int fromcardid = 0;

            if (kartDurumu == 1)
            {
                // For a new head, a status row is looked up by the session setting and the
                // customer. If none is found, one is inserted with the next FROMCARDREF within the
                // company.
                if (arp_otomatik_ekle)
                {
                    string WorkProApiKeySession = LorvilioLibSrv.GetApplicationSettings("WORKPROAPIKEYSESSIONID", "");
                    fromcardid = Dbase.FieldToInt(Dbase.GetScalarValue("SELECT * FROM WORKPRO_API_KEY_STATUS WITH (NOLOCK) "
                        + "WHERE FIRMNR=" + companyid + " AND SESSIONID='" + SqlEscape(WorkProApiKeySession) + "' AND FROMCARDREF=" + workCardId));

                    if (fromcardid == 0)
                    {
                        ArrayList statusVals = new ArrayList();
                        fromcardid = Dbase.GetTableMaxValue("WORKPRO_API_KEY_STATUS", "FROMCARDREF", " FIRMNR=" + companyid);
                        Dbase.AddParams(statusVals, "FIRMNR", companyid);
                        Dbase.AddParams(statusVals, "FROMCARDREF", fromcardid);
                        Dbase.AddParams(statusVals, "STOCKREF", workCardId);
                        Dbase.AddParams(statusVals, "SESSIONID", WorkProApiKeySession);
                        Dbase.AddParams(statusVals, "PAYMPLAN", 0);
                        Dbase.AddParams(statusVals, "LINEEXP", newWorkPro.ReceiptNo + " ArdiyeKapat");
                        Dbase.InsertTable("WORKPRO_API_KEY_STATUS", statusVals);
                    }
                }
                else
                {
                    // For an existing head, the status row is found through BELGENO equal to the
                    // head ref.
                    fromcardid = Dbase.FieldToInt(Dbase.GetScalarValue("SELECT LOGICALREF FROM WORKPRO_API_KEY_STATUS WITH (NOLOCK) "
                        + "WHERE FIRMNR=" + companyid + " AND BELGENO='" + cardid + "' AND FROMCARDREF=" + workCardId));
                }
            }

            if (!string.IsNullOrEmpty(odemeplan))
            {
                Dbase.AddParams(vals, "PAYMENTREF", Convert.ToInt32(odemeplan));
            }
            // FROMCARDREF is written on the head only when it is inserted. An update keeps the
            // stored value, while the trans and log rows below still use fromcardid.
            if (arp_otomatik_ekle)
            {
                Dbase.AddParams(vals, "FROMCARDREF", fromcardid);
            }
            Dbase.AddParams(vals, "LINEEXP", newWorkPro.Description);
            Dbase.AddParams(vals, "TYP", 306);
            Dbase.AddParams(vals, "STATUS", 2);
            Dbase.AddParams(vals, "dovizTipi", newWorkPro.currcode.ToString());
            Dbase.AddParams(vals, "tarih", Convert.ToDateTime(newWorkPro.TransDate).Date);
            Dbase.AddParams(vals, "KUR", sart_kur);

            double kurluToplam = 0;
            double toplam = 0;

            // Totals are summed from the lines already in the table: kurluToplam is the sum of
            // AMOUNT×KUR×PRICE and toplam is the sum of AMOUNT×PRICE. Lines (3,2,10) and (1,1,5)
            // give 65 and 35.
            DataTable lines = Dbase.GetDataTable("SELECT * FROM ARDIYEKAPAT_LINE WITH (NOLOCK) " +
                "WHERE FIRMNR=" + companyid + " AND LOGICALREF=" + cardid);
            try
            {
                if (Dbase.KayitVarmi(lines))
                {
                    for (int satir = 0; satir < lines.Rows.Count; satir++)
                    {
                        DataRow line = lines.Rows[satir];
                        kurluToplam += Dbase.FieldToFloat(line["AMOUNT"]) * Dbase.FieldToFloat(line["KUR"]) * Dbase.FieldToFloat(line["PRICE"]);
                        toplam += Dbase.FieldToFloat(line["AMOUNT"]) * Dbase.FieldToFloat(line["PRICE"]);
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

            // The head AMOUNT and TOTALNET are those sums divided by ToplamTutar, added only when
            // positive. For example, toplam 35 with ToplamTutar 70 gives 0.5.
            if (toplam > 0)
            {
                Dbase.AddParams(vals, "AMOUNT", toplam / newWorkPro.ToplamTutar);
            }
            if (kurluToplam > 0)
            {
                Dbase.AddParams(vals, "TOTALNET", kurluToplam / newWorkPro.ToplamTutar);
            }
            Dbase.AddParams(vals, "TOTAL", kurluToplam);
            Dbase.AddParams(vals, "LINENET", toplam);
            if (vdepotid > 0)
            {
                Dbase.AddParams(vals, "NR", vdepotid);
            }

            // A new head is inserted with its key columns. An existing head is updated by company,
            // period and ref, with modified-by markers.
            if (arp_otomatik_ekle)
            {
                Dbase.AddParams(vals, "FIRMNR", companyid);
                Dbase.AddParams(vals, "PERIOD", cperiodid);
                Dbase.AddParams(vals, "LOGICALREF", cardid);
                Dbase.AddParams(vals, "ORGLOGOID", Dbase.GetLogoId());
                Dbase.AddParams(vals, "ORGSPECODE", -505);
                Dbase.InsertTable("ARDIYEKAPAT_HEAD", vals);

                Dbase.WriteLog("ArdiyeKapat Head Insert. GRPCODE:" + newWorkPro.ReceiptNo + "", null);
            }
            else
            {
                Dbase.AddParams(vals, "MODIFIEDLOGOID", Dbase.GetLogoId());
                Dbase.AddParams(vals, "MODIFIEDSPECODE", -505);
                Dbase.UpdateTable("ARDIYEKAPAT_HEAD", vals, " FIRMNR=" + companyid + " AND PERIOD=" + cperiodid + " AND LOGICALREF=" + cardid);

                Dbase.WriteLog("ArdiyeKapat Head Update. GRPCODE:" + newWorkPro.ReceiptNo + "", null);
            }

            // A single head-level trans row with LINETYPE 1 and FICHELINENO 1 refers to the
            // customer card as ITEMREF and carries the full ToplamTutar.
            vals.Clear();
            Dbase.AddParams(vals, "FIRMNR", companyid);
            Dbase.AddParams(vals, "PERIOD", cperiodid);
            Dbase.AddParams(vals, "TRCODE", 306);
            Dbase.AddParams(vals, "FICHEREF", cardid);
            Dbase.AddParams(vals, "FICHELINENO", 1);
            Dbase.AddParams(vals, "FROMCARDREF", fromcardid);
            Dbase.AddParams(vals, "GRPCODE", newWorkPro.ReceiptNo);
            Dbase.AddParams(vals, "SPECODE", newWorkPro.OzelKod);
            Dbase.AddParams(vals, "NR", vdepotid);
            Dbase.AddParams(vals, "PRICE", newWorkPro.ToplamTutar);
            Dbase.AddParams(vals, "VAT", 0);
            Dbase.AddParams(vals, "USREFQUANTITY", 0);
            Dbase.AddParams(vals, "CANCELLED", 0);
            Dbase.AddParams(vals, "ITEMREF", workCardId);
            Dbase.AddParams(vals, "LINETYPE", 1);
            Dbase.InsertTable("ARDIYEKAPAT_TRANS", vals);

            // Head and lines are read back after all writes. Rows[0] relies on the head written
            // above.
            DataTable headTable = Dbase.GetDataTable("SELECT * FROM ARDIYEKAPAT_HEAD WITH (NOLOCK) " +
                "WHERE FIRMNR=" + companyid + " AND PERIOD=" + cperiodid + " AND LOGICALREF=" + cardid);
            DataTable lineTable = Dbase.GetDataTable("SELECT * FROM ARDIYEKAPAT_LINE WITH (NOLOCK) " +
                "WHERE FIRMNR=" + companyid + " AND PERIOD=" + cperiodid + " AND LOGICALREF=" + cardid);

            DataRow headRow = headTable.Rows[0];
            // CreateParams leaves out the key columns and turns empty values into DBNull, so
            // rewriting the head stores NULL where empty text was.
            ArrayList rowVals = CreateParams(headRow, new List<string>() { "FIRMNR", "PERIOD", "LOGICALREF" });
            Dbase.UpdateTable("ARDIYEKAPAT_HEAD", rowVals, " FIRMNR=" + companyid + " AND PERIOD=" + cperiodid + " AND LOGICALREF=" + cardid);

            // Each line is rewritten in the same way and then passed to LineProcessor with code
            // 306, its ref, line number, firm and period.
            foreach (DataRow lineRow in lineTable.Rows)
            {
                rowVals = CreateParams(lineRow, new List<string>() { "FIRMNR", "PERIOD", "LOGICALREF", "LINENO" });
                Dbase.UpdateTable("ARDIYEKAPAT_LINE", rowVals, " FIRMNR=" + companyid + " AND PERIOD=" + cperiodid + " AND LOGICALREF=" + cardid
                    + " AND LINENO=" + Convert.ToInt32(lineRow["LINENO"].ToString()).ToString());

                new FicheHelper.LineProcessor() { LibSrv = Dbase }.Process(306,
                    Dbase.FieldToInt(lineRow["LOGICALREF"]),
                    Dbase.FieldToInt(lineRow["LINENO"]),
                    false,
                    Dbase.FieldToInt(lineRow["FIRMNR"]),
                    Dbase.FieldToInt(lineRow["PERIOD"]));

                // One log row is written per line, but all of them carry the same head-level
                // totals, with LINENO fixed at 1.
                vals.Clear();
                Dbase.AddParams(vals, "FIRMNR", companyid);
                Dbase.AddParams(vals, "PERIOD", cperiodid);
                Dbase.AddParams(vals, "TRCODE", 306);
                Dbase.AddParams(vals, "FICHEREF", cardid);
                Dbase.AddParams(vals, "LINENO", 1);
                Dbase.AddParams(vals, "STOCKREF", workCardId);
                Dbase.AddParams(vals, "FROMCARDREF", fromcardid);
                Dbase.AddParams(vals, "SPECODE", newWorkPro.OzelKod);
                Dbase.AddParams(vals, "TYP", 3500);
                Dbase.AddParams(vals, "NR", vdepotid);
                Dbase.AddParams(vals, "TOTALAMOUNT", newWorkPro.ToplamTutar);
                Dbase.AddParams(vals, "DISCOUNT", 0);
                Dbase.AddParams(vals, "dovizTipi", newWorkPro.currcode.ToString());
                if (toplam > 0)
                {
                    Dbase.AddParams(vals, "AMOUNT", toplam / newWorkPro.ToplamTutar);
                }
                if (kurluToplam > 0)
                {
                    Dbase.AddParams(vals, "TOTALNET", kurluToplam / newWorkPro.ToplamTutar);
                }
                Dbase.AddParams(vals, "TOTAL", kurluToplam);
                Dbase.AddParams(vals, "LINENET", toplam);
                Dbase.InsertTable("ARDIYEKAPAT_LOG", vals);
            }

            headTable.Dispose();
            lineTable.Dispose();

            // Commit happens only after every line has been processed. The returned cardid is the
            // head's LOGICALREF.
            Dbase.CommitTransaction();

            return cardid;
        }
        catch (Exception ex)
        {
            // The error is logged and recorded through SetLastError, the transaction is rolled
            // back, and the same exception object is thrown again.
            Dbase.WriteLog("ArdiyeKapat hata. GRPCODE:" + newWorkPro.ReceiptNo + " Hata:" + ex.Message, ex);
            SetLastError(ex.Message);
            Dbase.RollBackTransaction();
            throw ex;
        }
    }

    /// <summary>
    /// Doubles single quotes so a value fits inside a quoted SQL literal, for example A'B becomes
    /// A''B. A null value stays null.
    /// </summary>
    private static string SqlEscape(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }
}
