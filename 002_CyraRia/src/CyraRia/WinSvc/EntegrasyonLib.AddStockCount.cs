/*
 * Saves a stock count as one SAYIM header row plus one SAYIM_ITEM row per submitted item, all
 * sharing one FIS_ID and one depot id. AddStockCount checks the API key and opens the Dbase
 * connection. It then checks each item against the depot's active stock and builds every item row
 * in memory before the first insert. Only after that does it write the header and then the items.
 * GetStokMiktar supplies each item's current quantity for the OL_MIKTAR column. The connection is
 * closed on success, and also in the catch before the exception is rethrown.
 */
namespace CyraRia.WinSvc
{
    using log4net;
    using log4net.Config;
    using Newtonsoft.Json;
    using System;
    using System.Collections;
    using System.ComponentModel.DataAnnotations;
    using System.Data;
    using System.Linq;
    using System.Net;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    using System.ServiceModel.Activation;
    using System.Web;
    using CyraRia.WinSvc.Helper;
    using CyraRia.WinSvc.Model;

    public partial class EntegrasyonLib
    {
        /// <summary>
        /// Returns the FIS_ID of the new count. If ApiKey differs from Dbase.ProgramSeriNo, the
        /// request is reported through ExceptionHelper with NotFound before any database work, and
        /// -999 follows that call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddStockCount(CyraRia.WinSvc.Model.StockCountModel newStockCount)
        {
            DataRow dataRow = null;
            if (newStockCount.ApiKey != Dbase.ProgramSeriNo)
            {
                ExceptionHelper.ThrowFaultException<CurrentApikey>("Bu kullanıcı apikey yetkisi vardır." + newStockCount.ApiKey, HttpStatusCode.NotFound);
                return -999;
            }
            try
            {
                int num = 0;
                // A BranchId above zero picks the depot. Zero or a negative value falls back to
                // Companyid. The header, every item lookup and item row use this depot.
                if (Convert.ToInt32(newStockCount.depotid) > 0)
                {
                    num = Convert.ToInt32(newStockCount.depotid);
                }
                else
                {
                    num = Dbase.Companyid;
                }
                // The connection must be open before the max-value lookup and schema queries
                // below.
                Dbase.Connectdb();
                ArrayList arrayList = new ArrayList();
                // num3 becomes the FIS_ID of the header and of every item row.
                int num3 = Dbase.GetTableMaxValue("SAYIM", "FIS_ID");
                // The always-false filter returns no rows, only the column schema. NewRow
                // therefore yields rows whose column names match the SAYIM and SAYIM_ITEM tables
                // exactly.
                DataTable dataTable = Dbase.GetDataTable("select * from SAYIM where 0=1");
                DataTable dataTable2 = Dbase.GetDataTable("select * from SAYIM_ITEM where 0=1");
                // A null or empty item list skips the loop, and the header is still written with
                // no items.
                if (newStockCount.StockCountItemList != null && newStockCount.StockCountItemList.Count() > 0)
                {
                    int num4 = 0;
                    bool flag2 = false;
                    // Item line numbers start at 1 and rise per item, so three items get NO 1, 2
                    // and 3.
                    int num5 = 1;
                    foreach (Model.StockCountItem item in newStockCount.StockCountItemList)
                    {
                        arrayList.Clear();
                        num4 = item.stockid;
                        // The stock counts as found only if an active ('A') stk_stok row exists in
                        // the chosen depot. The query result replaces the caller's id, and a
                        // result of zero or less means not found.
                        num4 = Dbase.FieldToInt(Dbase.GetScalarValue("select so.stok_id from stk_stok so where so.stok_durum='A' and so.ambar_id=" + num.ToString() + " and so.stok_id=" + num4.ToString()));
                        if (num4 <= 0)
                        {
                            Dbase.CloseConnection();
                            ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stok bulunamadı. StokId=" + item.stockid.ToString(), HttpStatusCode.NotFound);
                        }
                        else
                        {
                            // This check reports whether the stock is tracked by variant. When it
                            // is, the item must carry a StokKavId above zero or it is rejected
                            // below.
                            flag2 = Dbase.StokKavMiktarKontrol("so.ambar_id=" + num.ToString() + " and so.stok_id=" + num4.ToString());
                        }
                        if (flag2 && item.StokKavId <= 0)
                        {
                            Dbase.CloseConnection();
                            ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stok varyantı bulunamadı. StokId=" + item.stockid.ToString(), HttpStatusCode.NotFound);
                        }
                        dataRow = (DataRow)dataTable2.NewRow();
                        dataRow["AMBAR_ID"] = num;
                        dataRow["FIS_ID"] = num3;
                        dataRow["NO"] = num5;
                        dataRow["STOK_ID"] = item.stockid;
                        dataRow["STOK_KODU"] = item.StokKodu;
                        dataRow["ACIKLAMA"] = item.description;
                        dataRow["MIKTAR"] = Convert.ToDecimal(item.quantitycount);
                        dataRow["REYON_KODU"] = item.ReyonKodu;
                        dataRow["ALIS_KDV_ORANI"] = item.KdvOrani;
                        dataRow["STOK_KAV_ID"] = item.StokKavId;
                        dataRow["RAF_NO"] = item.RafNo;
                        dataRow["PALET_NO"] = item.PaletNo;
                        dataRow["COLI_NO"] = item.ColiNo;
                        // This is the quantity sp_StokKavMiktar reports for this depot, variant,
                        // shelf code and stock, or 0 when the procedure returns no row.
                        dataRow["OL_MIKTAR"] = GetStokMiktar(num, item.StokKavId, item.ReyonKodu, item.stockid);
                        dataRow["AK_MIKTAR"] = item.AkMiktar;
                        dataRow["ALIS_FIYATI_KDV_HARIC"] = item.price;
                        dataRow["A_FIYAT"] = item.AlisFiyati;
                        dataRow["PLASIYER_ID"] = item.PlasiyerId;
                        dataRow["BIRLIK"] = item.BirimCins;
                        dataRow["TARIH"] = Dbase.FieldToDateTime(item.FisTarihi);
                        dataRow["ALIS_BIRIMFIYAT_KOD"] = item.BirimFiyatKod;
                        dataRow["STOK_FIYATLAR_ID"] = item.StokFiyatlarId;
                        dataRow["KAYIT_FIS_ID"] = item.KayitFisId;
                        dataRow["FIS_TURU"] = item.FisTuru;
                        dataRow["CINSI"] = item.Cinsi;
                        dataRow["SAAT"] = item.Saat;
                        dataRow["KULLANICI"] = item.insertuserid;
                        dataRow["KAYIT_TARIHI"] = Dbase.FieldToDateTime(item.insertdate);
                        dataRow["DURUM"] = item.Status;
                        dataRow["GUNCELLEME_TARIHI"] = Dbase.FieldToDateTime(item.editdate);
                        dataRow["IADEMI"] = item.Iademi;
                        dataTable2.Rows.Add(dataRow);
                        dataTable2.AcceptChanges();
                        num5++;
                    }
                }
                arrayList.Clear();
                dataRow = (DataRow)dataTable.NewRow();
                dataRow["AMBAR_ID"] = num;
                dataRow["FIS_ID"] = num3;
                // The .Date keeps only the day, so a transdate with a time of day is stored at
                // midnight of that day.
                dataRow["SAYIM_TARIHI"] = Dbase.FieldToDateTime(newStockCount.transdate).Date;
                dataRow["ACIKLAMA"] = newStockCount.description;
                dataRow["REYON_KODU"] = newStockCount.ReyonKodu;
                dataRow["KULLANICI"] = newStockCount.insertuserid;
                dataRow["KAYIT_TARIHI"] = Dbase.FieldToDateTime(newStockCount.insertdate);
                dataRow["DURUM"] = newStockCount.Status;
                dataRow["GUNCELLEME_TARIHI"] = Dbase.FieldToDateTime(newStockCount.editdate);
                dataTable.Rows.Add(dataRow);
                dataTable.AcceptChanges();
                ArrayList arrayList2 = new ArrayList();
                // Unset columns hold DBNull, whose string form is empty, so they are skipped and
                // never passed to InsertTable. An empty text value such as a blank description is
                // skipped the same way.
                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    if (dataTable.Rows[0][dataTable.Columns[i].ColumnName].ToString() != "")
                    {
                        Dbase.AddParams(arrayList2, dataTable.Columns[i].ColumnName, dataRow[dataTable.Columns[i].ColumnName]);
                    }
                }
                Dbase.InsertTable("SAYIM", arrayList2);
                // After the insert, the header row matching FIS_ID = num3 is updated with the same
                // parameter list.
                Dbase.UpdateTable("SAYIM", arrayList2, "FIS_ID=" + num3);
                arrayList2 = new ArrayList();
                for (int j = 0; j < dataTable2.Rows.Count; j++)
                {
                    // The list is cleared for each row, so each SAYIM_ITEM insert carries only
                    // that row's non-empty columns.
                    arrayList2.Clear();
                    for (int k = 0; k < dataTable2.Columns.Count; k++)
                    {
                        if (dataTable2.Rows[j][dataTable2.Columns[k].ColumnName].ToString() != "")
                        {
                            Dbase.AddParams(arrayList2, dataTable2.Columns[k].ColumnName, dataTable2.Rows[j][dataTable2.Columns[k].ColumnName]);
                        }
                    }
                    Dbase.InsertTable("SAYIM_ITEM", arrayList2);
                }
                new BellavexEntegrasyon().SrvLib = Dbase;
                Dbase.CloseConnection();
                // At this point dataRow holds the header row, so the value returned is num3.
                return Dbase.FieldToInt(dataRow["FIS_ID"]);
            }
            catch (Exception ex)
            {
                // The whole request is serialized into the log so the failing input can be
                // reproduced. The exception text follows as a second entry.
                Dbase.WriteLog("Exception occurred on StockCountTransaction.AddStockCount, ex.Message=" + JsonConvert.SerializeObject((object)newStockCount).ToString(), null);
                Dbase.WriteLog(ex.ToString(), ex);
                Dbase.CloseConnection();
                throw ex;
            }
        }

        /// <summary>
        /// Reads the current stock quantity through the sp_StokKavMiktar stored procedure, using
        /// depot, variant, shelf code and stock id as parameters. If KayitVarmi reports at least
        /// one row, the KMIktar column of the first row is returned as a double. Otherwise the
        /// result is 0.0, so a stock with no recorded quantity yields 0 rather than an error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetStokMiktar(int ambarId, int stokKavId, int reyonKodu, int stokId)
        {
            ArrayList arrayList = new ArrayList();
            Dbase.AddParams(arrayList, "AMBAR_ID", ambarId);
            Dbase.AddParams(arrayList, "STOK_KAV_ID", stokKavId);
            Dbase.AddParams(arrayList, "REYON_KODU", reyonKodu);
            Dbase.AddParams(arrayList, "STOK_ID", stokId);
            using (DataTable dataTable = Dbase.GetDataTableForCTParam("sp_StokKavMiktar", CommandType.StoredProcedure, arrayList))
            {
                if (Dbase.KayitVarmi(dataTable))
                {
                    return Dbase.FieldToFloat(dataTable.Rows[0]["KMIktar"]);
                }
                return 0.0;
            }
        }
    }
}
