/*
 * Stores a stock request as one header row in "@qret" and one item row per request item in
 * "@qretItem", all inside one database transaction. The request's ApiKey must match
 * Dbase.ProgramSeriNo before any work starts. Company and period come from the request when
 * positive, otherwise from the Dbase defaults. Item rows are written first, then the header, and
 * the commit follows. On any exception the error is logged, stored through SetLastError, rolled
 * back and rethrown. Log lines carry the key only through MaskApiKey.
 */
using System;
using System.Collections;
using System.Data;
using System.Net;
using CyraRia.WinSvc.Helper;
using CyraRia.WinSvc.Model;
namespace CyraRia.WinSvc;


public partial class EntegrasyonLib
{
  /// <summary>
  /// Returns the RetOrderID allocated for the request, which links the header row to its item rows.
  /// </summary>
  public int AddStockReqNew(StockReqModel newStockReqModel)
  {
    // This check runs before the try block, so a key mismatch is not logged or recorded by the
    // catch handler below.
    if (newStockReqModel.ApiKey != this.Dbase.ProgramSeriNo)
    {
      this.Dbase.RollBackTransaction();
      ExceptionHelper.ThrowFaultException<CurrentApikey>("ProgramSeriNo hatalı. Sistem ProgramSerino= " + newStockReqModel.ApiKey, HttpStatusCode.NotFound);
      return -999;
    }
    try
    {
      int rSCompanyId;
      // A value of zero or less falls back to the session default; for example companyid 0 with
      // Dbase.Companyid 3 gives 3.
      if (newStockReqModel.companyid > 0)
        rSCompanyId = newStockReqModel.companyid;
      else
        rSCompanyId = this.Dbase.Companyid;
      int stockReqPeriodId;
      if (newStockReqModel.cperiodid > 0)
        stockReqPeriodId = newStockReqModel.cperiodid;
      else
        stockReqPeriodId = this.Dbase.Cperiodid;
      // Every insert and update from here on shares this transaction, so header and items are
      // committed or rolled back together.
      this.Dbase.BeginTransaction();
      ArrayList arrayList = new ArrayList();
      int stockReqId = 0;
      int depotId = this.Dbase.vdepotid;
      int cariId = this.Dbase.vdepotid;
      bool isNew = false;
      if (stockReqId == -1)
      {
        this.Dbase.RollBackTransaction();
        ExceptionHelper.ThrowFaultException<CurrentApikey>("Api Key Yetkisi bulunamadı", HttpStatusCode.NotFound);
        return -999;
      }
      else
      {
        if (stockReqId == 0)
        {
          isNew = true;
          // The new id comes from GetTableMaxValue over RetOrderID in "@qret" and is written into
          // both header and item rows.
          stockReqId = this.Dbase.GetTableMaxValue("@qret", "RetOrderID");
        }
        // Item rows take their depot values from the request: depotid goes to vDepotid and
        // depotidreq to capiid.
        depotId = newStockReqModel.depotid;
        cariId = newStockReqModel.depotidreq;
        if (!isNew)
          this.Dbase.WriteLog("STOCK_API_ADD_NEWSTOCKREQ->PARAMS:Rscompanyid=" + rSCompanyId.ToString() + ",RsPeriodId=" + stockReqPeriodId.ToString() + ",RetOrderId=" + stockReqId.ToString(), null);
        if (newStockReqModel.StockReqModelItemList != null && newStockReqModel.StockReqModelItemList.Count > 0)
        {
          int localValutaId = 0;
          // rowIndex counts items from 1 and is stored as sLogoRetRef, independent of each item's
          // own itemno.
          int rowIndex = 0;
          foreach (StockReqModelItem stockReqModelItem in newStockReqModel.StockReqModelItemList)
          {
            ++rowIndex;
            // Only items with a positive stockid are looked up in the stock card table.
            if (stockReqModelItem.stockid > 0)
            {
              arrayList.Clear();
              DataTable table = this.Dbase.GetDataTable("select top 1 sCode,ilocalvalutaid,snormalituri,snormalmiktari from DRAVAFEN_CONF_Stokkart_Temel WITH (NOLOCK) where iCompanyId =" + rSCompanyId.ToString() + " and iRetRef =" + stockReqModelItem.stockid.ToString() + " ");
              // An unknown stock id rolls back the whole request and throws, so no item rows
              // already inserted survive.
              if (!this.Dbase.KayitVarmi(table))
              {
                this.Dbase.RollBackTransaction();
                ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stok Kodu bulunamadı,sistemde tanımlı olan StokId=" + stockReqModelItem.stockid.ToString(), HttpStatusCode.NotFound);
              }
              else
              {
                // The currency id read from the stock card is written into this item's
                // ilocalvalutaid.
                localValutaId = Convert.ToInt32(table.Rows[0]["ilocalvalutaid"].ToString());
                Convert.ToDecimal(table.Rows[0]["snormalmiktari"].ToString());
              }
              this.Dbase.DisposeDataTable(table);
            }
            this.Dbase.AddParams(arrayList, "iCompanyId", (object) rSCompanyId);
            this.Dbase.AddParams(arrayList, "iPeriodId", (object) stockReqPeriodId);
            this.Dbase.AddParams(arrayList, "RetOrderID", (object) stockReqId);
            this.Dbase.AddParams(arrayList, "sLogoRetRef", (object) rowIndex);
            this.Dbase.AddParams(arrayList, "capiid", (object) cariId);
            this.Dbase.AddParams(arrayList, "vDepotid", (object) depotId);
            this.Dbase.AddParams(arrayList, "ilocalvalutaid", (object) localValutaId);
            this.Dbase.AddParams(arrayList, "RowNumber", (object) stockReqModelItem.itemno);
            this.Dbase.AddParams(arrayList, "sItemRef", (object) stockReqModelItem.sItemRef);
            this.Dbase.AddParams(arrayList, "vnetQuantity", (object) stockReqModelItem.quantity);
            this.Dbase.AddParams(arrayList, "sUnitCode", (object) stockReqModelItem.unitid);
            this.Dbase.AddParams(arrayList, "RetRef", (object) 2);
            this.Dbase.AddParams(arrayList, "sLogoMsg", stockReqModelItem.sLogoMsg);
            this.Dbase.AddParams(arrayList, "dCreateDate", (object) this.Dbase.FieldToDateTime(stockReqModelItem.insertdate));
            // requireddate is stored with its time part cut off by .Date, while insertdate above
            // keeps its time.
            this.Dbase.AddParams(arrayList, "dDateTime", (object) this.Dbase.FieldToDateTime(stockReqModelItem.requireddate).Date);
            this.Dbase.AddParams(arrayList, "sDOCodeStockCode", (object) stockReqModelItem.DOStockCode);
            this.Dbase.InsertTable("@qretItem", arrayList);
            this.Dbase.WriteLog("STOCK_API_ADD_NEWSTOCKREQ_ITEM->PARAMS:apiKey=" + MaskApiKey(newStockReqModel.ApiKey) + ",StockId=" + stockReqModelItem.stockid.ToString() + ",RowNumber=" + stockReqModelItem.itemno.ToString(), null);
          }
        }
        // The header parameters are built only after every item row has been inserted.
        arrayList.Clear();
        this.Dbase.AddParams(arrayList, "MilestoneOrderNo", newStockReqModel.ApiKey);
        this.Dbase.AddParams(arrayList, "MaterialRequestNumber", newStockReqModel.ApiKey);
        this.Dbase.AddParams(arrayList, "vDepotid", (object) newStockReqModel.depotid);
        this.Dbase.AddParams(arrayList, "capiid", (object) newStockReqModel.depotidreq);
        this.Dbase.AddParams(arrayList, "vCustomerAffectStatus", (object) newStockReqModel.status);
        this.Dbase.AddParams(arrayList, "dDateTime", (object) this.Dbase.FieldToDateTime(newStockReqModel.transdate).Date);
        this.Dbase.AddParams(arrayList, "sDescription", (object) newStockReqModel.description);
        this.Dbase.AddParams(arrayList, "sLogoMsg", newStockReqModel.sLogoMsg);
        this.Dbase.AddParams(arrayList, "vUploadStatus", (object) newStockReqModel.UploadStatus);
        this.Dbase.AddParams(arrayList, "vCustomerStatus", newStockReqModel.receipttype);
        this.Dbase.AddParams(arrayList, "RetRef", (object) 2);
        // A new request inserts the header with company, period, id and creation date; otherwise
        // the existing header is updated with the current user and vStatus -505.
        if (isNew)
        {
          this.Dbase.AddParams(arrayList, "iCompanyId", (object) rSCompanyId);
          this.Dbase.AddParams(arrayList, "iPeriodId", (object) stockReqPeriodId);
          this.Dbase.AddParams(arrayList, "RetOrderID", (object) stockReqId);
          this.Dbase.AddParams(arrayList, "dCreateDate", (object) this.Dbase.FieldToDateTime(newStockReqModel.insertdate));
          this.Dbase.AddParams(arrayList, "sDOCodeStockCode", (object) newStockReqModel.transcode);
          this.Dbase.InsertTable("@qret", arrayList);
          this.Dbase.WriteLog("STOCK_API_ADD_NEWSTOCKREQ->PARAMS:apiKey=" + MaskApiKey(newStockReqModel.ApiKey), null);
        }
        else
        {
          this.Dbase.AddParams(arrayList, "UpdateUserId", (object) this.Dbase.KullaniciGetir());
          this.Dbase.AddParams(arrayList, "vStatus", (object) (-505));
          this.Dbase.UpdateTable("@qret", arrayList, "Rscompanyid=" + rSCompanyId.ToString() + ",RsPeriodId=" + stockReqPeriodId.ToString() + ",RetOrderId=" + stockReqId.ToString());
          this.Dbase.WriteLog("STOCK_API_UPDATE_NEWSTOCKREQ->PARAMS:apiKey=" + MaskApiKey(newStockReqModel.ApiKey), null);
        }
        // The commit happens only after header and all items are written, and the allocated id is
        // returned to the caller.
        this.Dbase.CommitTransaction();
        return stockReqId;
      }
    }
    catch (Exception ex)
    {
      // Faults thrown inside the try, such as a missing stock card, also land here, so rollback is
      // called again after the one already done.
      this.Dbase.WriteLog("STOCK_API_ADD_NEWSTOCKREQ->PARAMS:apiKey=" + MaskApiKey(newStockReqModel.ApiKey), ex);
      this.SetLastError(ex.ToString());
      this.Dbase.RollBackTransaction();
      throw ex;
    }
  }

  /// <summary>
  /// Keeps only the last four characters for logs; for example "ABCDEFGH" becomes "****EFGH", and a
  /// null, empty or short key of four characters or fewer becomes just "****" so it is never shown
  /// whole.
  /// </summary>
  private static string MaskApiKey(string apiKey)
  {
    if (string.IsNullOrEmpty(apiKey) || apiKey.Length <= 4)
      return "****";
    return "****" + apiKey.Substring(apiKey.Length - 4);
  }
}
