/*
 * Saves one stock card from a StockModel into TBLSTOKLAR, then brings its second and third units
 * in TBLSTOKBIRIMLERI in line with the model. StockTransfer looks the card up by company and stock
 * code. It inserts the card when none is found and otherwise updates it by STOKID, then reuses
 * that STOKID to read and write the unit rows, so the card step must run first. The class fields
 * cardTable and KujbYX9Dv hold the two lookup tables during the call and are disposed in the
 * finally block. Any exception is logged and leaves the result at (false, 0).
 */
using log4net;
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceProcess;
using System.Web;
using System.Web.Services;
namespace CyraRia.WinSvc;

public partial class EntegrasyonLib
{
    /// <summary>
    /// Returns (true, StokID) once the card and both unit steps finish, or (false, 0) when any step
    /// throws.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Tuple<bool, int> StockTransfer(StockModel stockItem)
    {
        Tuple<bool, int> result = Tuple.Create(false, 0);

        try
        {
            int KayitTipi = 0;
            int StokID = 0;
            int companyid = 0;

            // A positive CompanyId in the model wins, and zero or negative falls back to
            // Dbase.Companyid. For example, CompanyId 0 with Dbase.Companyid 3 filters every query
            // below by companyid=3.
            if (stockItem.CompanyId > 0)
            {
                companyid = stockItem.CompanyId;
            }
            else
            {
                companyid = Dbase.Companyid;
            }

            // Only the first matching row is used below, and a null StockNo is searched as an
            // empty code.
            cardTable = Dbase.GetDataTable("select * from TBLSTOKLAR where companyid=" + companyid.ToString() + " and CARIKOD='" + (stockItem.StockNo ?? "").Replace("'", "''") + "'");

            if (cardTable != null && cardTable.Rows.Count > 0)
            {
                StokID = Dbase.StrToInt(cardTable.Rows[0]["STOKID"].ToString());

                if (stockItem.StockNo != cardTable.Rows[0]["CARIKOD"].ToString()) KayitTipi = 2;
                if (stockItem.StockName != cardTable.Rows[0]["CARIADI"].ToString()) KayitTipi = 2;
                if (stockItem.UnitName != cardTable.Rows[0]["STOKBIRIM"].ToString()) KayitTipi = 2;
                if (((int)stockItem.StockType).ToString() != cardTable.Rows[0]["CARITIP"].ToString()) KayitTipi = 2;
                if (!string.IsNullOrEmpty(stockItem.Option1) && cardTable.Columns.IndexOf("OPSIYON1") > -1 && stockItem.Option1 != cardTable.Rows[0]["OPSIYON1"].ToString()) KayitTipi = 2;
                if (!string.IsNullOrEmpty(stockItem.Option2) && cardTable.Columns.IndexOf("OPSIYON2") > -1 && stockItem.Option2 != cardTable.Rows[0]["OPSIYON2"].ToString()) KayitTipi = 2;
                if (!string.IsNullOrEmpty(stockItem.Option3) && cardTable.Columns.IndexOf("OPSIYON3") > -1 && stockItem.Option3 != cardTable.Rows[0]["OPSIYON3"].ToString()) KayitTipi = 2;

                if (stockItem.FollowLot.HasValue)
                {
                    if (stockItem.FollowLot.Value.ToString() != cardTable.Rows[0]["LOTTAKIP"].ToString())
                    {
                        KayitTipi = 2;
                    }
                }

                //Stok durum güncellemeleri
                KayitTipi = 2;
            }
            else
            {
                //Yeni kayıt olsun mu?
                KayitTipi = 1;
                // No card exists for this company and code, so the new row takes the STOKID value
                // that Dbase.GetTableMaxValue returns.
                StokID = Dbase.GetTableMaxValue("TBLSTOKLAR", "STOKID", "");
            }

            // The same parameter list feeds both the insert and the update, so every column added
            // here is sent in both cases.
            ArrayList pList = new ArrayList();
            Dbase.AddParams(pList, "COMPANYID", companyid);
            Dbase.AddParams(pList, "STOKID", StokID);
            Dbase.AddParams(pList, "CARIKOD", stockItem.StockNo);

            Dbase.AddParams(pList, "HAMKOD", stockItem.TransCode);

            Dbase.AddParams(pList, "CARIADI", stockItem.StockName);
            // BIRIMID is resolved from the main unit name within the resolved company by
            // UnitSettingAt.
            Dbase.AddParams(pList, "BIRIMID", UnitSettingAt(stockItem.UnitName, companyid));
            Dbase.AddParams(pList, "SUBECODE", "");

            Dbase.AddParams(pList, "CARITIP", (int)stockItem.StockType);

            // OPSIYON columns enter the list only when the model value is non-empty, and
            // GrupKontrol runs for each such option before its value is added.
            if (!string.IsNullOrEmpty(stockItem.Option1))
            {
                GrupKontrol("OPSPOZISYONCARIKOD", "OPSIYON1", stockItem.Option1, companyid);
                Dbase.AddParams(pList, "OPSIYON1", stockItem.Option1);
            }
            if (!string.IsNullOrEmpty(stockItem.Option2))
            {
                GrupKontrol("OPSPOZISYONCARIKOD", "OPSIYON2", stockItem.Option2, companyid);
                Dbase.AddParams(pList, "OPSIYON2", stockItem.Option2);
            }
            if (!string.IsNullOrEmpty(stockItem.Option3))
            {
                GrupKontrol("OPSPOZISYONCARIKOD", "OPSIYON3", stockItem.Option3, companyid);
                Dbase.AddParams(pList, "OPSIYON3", stockItem.Option3);
            }

            //Aktif Pasif kontrolleri
            Dbase.AddParams(pList, "SILINDI", stockItem.Status ? 2 : 3);

            // LOTTAKIP is always sent and defaults to false when FollowLot is null. SILINDI, set
            // just above, is 2 when Status is true and 3 otherwise.
            if (stockItem.FollowLot.HasValue)
            {
                Dbase.AddParams(pList, "LOTTAKIP", stockItem.FollowLot);
            }
            else
            {
                Dbase.AddParams(pList, "LOTTAKIP", false);
            }

            // KayitTipi can only be 1 (no card found) or 2 (card found) here, so exactly one of
            // the insert or the update runs.
            if (KayitTipi > 0)
            {
                if (KayitTipi == 1)
                {
                    Dbase.AddParams(pList, "EKLEMETARIHI", Dbase.GetDateTime());
                    // Creation stamps use the current Dbase time and user id -505.
                    // ParamVarsayilanDegerAt runs after all explicit values are already in the
                    // list.
                    Dbase.AddParams(pList, "EKLEYENKUL", -505);

                    //Varsayılan değerler atanır.
                    Dbase.ParamVarsayilanDegerAt(pList, "TBLSTOKLAR");

                    Dbase.InsertTable("TBLSTOKLAR", pList);
                    Dbase.WriteLog("Stok Kartı Oluşturuldu: " + stockItem.StockNo, null);
                }
                else
                {
                    Dbase.AddParams(pList, "DEGISTIRMETARIHI", Dbase.GetDateTime());
                    Dbase.AddParams(pList, "DEGISTIREN", -505);
                    // The update matches on the STOKID from the lookup, not on the stock code.
                    Dbase.UpdateTable("TBLSTOKLAR", pList, "STOKID=" + StokID.ToString());
                    Dbase.WriteLog("Stok Kartı Bilgileri Güncellendi. " + stockItem.StockNo, null);
                }

            }

            // Unit rows are read once for this STOKID before either unit is written, so the unit 3
            // search sees only rows that existed before unit 2 was handled.
            KujbYX9Dv = Dbase.GetDataTable("select * from TBLSTOKBIRIMLERI where companyid=" + companyid.ToString() + " AND STOKID=" + StokID.ToString());
            KayitTipi = 0;

            //UnitName2
            if (!string.IsNullOrEmpty(stockItem.UnitName2))
            {
                // KayitTipi 1 means insert. A row whose STOKBIRIM equals UnitName2 turns it into 0
                // when CARPAN and BOLEN both pass FloatKarsilastir against Unit2Mult and Unit2Div,
                // and into 2 otherwise. When several rows match, the last one decides.
                KayitTipi = 1;
                for (int i = 0; i < KujbYX9Dv.Rows.Count; i++)
                {
                    if (stockItem.UnitName2 == KujbYX9Dv.Rows[i]["STOKBIRIM"].ToString())
                    {
                        if (!Dbase.FloatKarsilastir(stockItem.Unit2Mult, Dbase.StrToFloat(KujbYX9Dv.Rows[i]["CARPAN"].ToString()), 5))
                            KayitTipi = 2;
                        else if (!Dbase.FloatKarsilastir(stockItem.Unit2Div, Dbase.StrToFloat(KujbYX9Dv.Rows[i]["BOLEN"].ToString()), 5))
                            KayitTipi = 2;
                        else
                            KayitTipi = 0;

                        // For example, a stored row with CARPAN 12 and a model Unit2Mult of 24
                        // gives KayitTipi 2, and that row is updated with its own SIRA.
                        if (KayitTipi == 2) StokBirimKontrol(StokID, stockItem.UnitName2, stockItem.Unit2Mult, stockItem.Unit2Div, Dbase.StrToInt(KujbYX9Dv.Rows[i]["SIRA"].ToString()), Process.Update, companyid);
                    }
                }
            }
            // KayitTipi is still 1 only when UnitName2 is set and no row matched, so a new unit
            // row is requested with 0 passed for SIRA. An empty UnitName2 leaves KayitTipi at 0,
            // so nothing is inserted.
            if (KayitTipi == 1) StokBirimKontrol(StokID, stockItem.UnitName2, stockItem.Unit2Mult, stockItem.Unit2Div, 0, Process.Insert, companyid);

            //UnitName3
            KayitTipi = 0;

            if (!string.IsNullOrEmpty(stockItem.UnitName3))
            {
                // This is the same check as for unit 2, using UnitName3, Unit3Mult and Unit3Div.
                // KayitTipi was reset to 0, so the unit 2 outcome does not carry over.
                KayitTipi = 1;
                for (int i = 0; i < KujbYX9Dv.Rows.Count; i++)
                {
                    if (stockItem.UnitName3 == KujbYX9Dv.Rows[i]["STOKBIRIM"].ToString())
                    {
                        if (!Dbase.FloatKarsilastir(stockItem.Unit3Mult, Dbase.StrToFloat(KujbYX9Dv.Rows[i]["CARPAN"].ToString()), 5))
                            KayitTipi = 2;
                        else if (!Dbase.FloatKarsilastir(stockItem.Unit3Div, Dbase.StrToFloat(KujbYX9Dv.Rows[i]["BOLEN"].ToString()), 5))
                            KayitTipi = 2;
                        else
                            KayitTipi = 0;

                        if (KayitTipi == 2) StokBirimKontrol(StokID, stockItem.UnitName3, stockItem.Unit3Mult, stockItem.Unit3Div, Dbase.StrToInt(KujbYX9Dv.Rows[i]["SIRA"].ToString()), Process.Update, companyid);
                    }
                }
            }
            if (KayitTipi == 1) StokBirimKontrol(StokID, stockItem.UnitName3, stockItem.Unit3Mult, stockItem.Unit3Div, 0, Process.Insert, companyid);

            result = Tuple.Create(true, StokID);
        }
        catch (System.Data.SqlClient.SqlException ex)
        {
            // SQL errors are logged apart from other exceptions, and both cases leave the result
            // at (false, 0).
            Dbase.WriteLog("TREXERP>SQL Hatası, Sipariş transfer işlemi : " + ex.Message, ex);
        }
        catch (Exception ex)
        {
            Dbase.WriteLog("TREXERP>Sipariş transfer işlemi : " + ex.Message, ex);
        }
        finally
        {
            // Both tables are class fields rather than locals, and they are disposed here whether
            // or not the call succeeded.
            if (cardTable != null) cardTable.Dispose();
            if (KujbYX9Dv != null) KujbYX9Dv.Dispose();
        }
        return result;
    }
}
