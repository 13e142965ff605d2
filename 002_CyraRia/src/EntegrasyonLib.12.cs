using System;
using System.Collections;
using System.Data;
using System.Net;
using CyraRia.WinSvc.Helper;
using CyraRia.WinSvc.Model;
namespace CyraRia.WinSvc;


public partial class EntegrasyonLib
{
  public int AddStockReqModelNew(StockReqModel newStockReqModel)
  {
    if (newStockReqModel.ProgramSeriNo != this.Dbase.ProgramSeriNo)
    {
      this.Dbase.RollbackTransaction();
      ExceptionHelper.ThrowFaultException<CurrentApikey>("ProgramSeriNo hatalı. Sistem ProgramSerino= " + newStockReqModel.ProgramSeriNo, HttpStatusCode.NotFound);
      return -999;
    }
    try
    {
      int rSCompanyId;
      if (newStockReqModel.Rscompanyid > 0)
        rSCompanyId = newStockReqModel.Rscompanyid;
      else
        rSCompanyId = this.Dbase.Companyid;
      int stockReqPeriodId;
      if (newStockReqModel.RsPeriodId > 0)
        stockReqPeriodId = newStockReqModel.RsPeriodId;
      else
        stockReqPeriodId = this.Dbase.Cperiodid;
      this.Dbase.BeginTransaction();
      ArrayList arrayList = new ArrayList();
      int stockReqId = 0;
      int depotId = this.Dbase.vdepotid;
      int cariId = this.Dbase.vdepotid;
      bool isNew = false;
      if (stockReqId == -1)
      {
        this.Dbase.RollbackTransaction();
        ExceptionHelper.ThrowFaultException<CurrentApikey>("Api Key Yetkisi bulunamadı", HttpStatusCode.NotFound);
        return -999;
      }
      else
      {
        if (stockReqId == 0)
        {
          isNew = true;
          stockReqId = this.Dbase.GetNewId("@qret", "RetOrderID");
        }
        depotId = newStockReqModel.Depoid;
        cariId = newStockReqModel.Cariid;
        if (!isNew)
          this.Dbase.WriteInfoLog("STOCK_API_ADD_NEWSTOCKREQ->PARAMS:Rscompanyid=" + rSCompanyId.ToString() + ",RsPeriodId=" + stockReqPeriodId.ToString() + ",RetOrderId=" + stockReqId.ToString(), null);
        if (newStockReqModel.StockReqModelItemList != null && newStockReqModel.StockReqModelItemList.Count > 0)
        {
          int localValutaId = 0;
          int rowIndex = 0;
          foreach (StockReqModelItem stockReqModelItem in newStockReqModel.StockReqModelItemList)
          {
            ++rowIndex;
            if (stockReqModelItem.StockId > 0)
            {
              arrayList.Clear();
              DataTable table = (DataTable) this.Dbase.GetDataTable("select top 1 sCode,ilocalvalutaid,snormalituri,snormalmiktari from DRAVAFEN_CONF_Stokkart_Temel WITH (NOLOCK) where iCompanyId =" + rSCompanyId.ToString() + " and iRetRef =" + stockReqModelItem.StockId.ToString() + " ");
              if (!this.Dbase.HasRows(table))
              {
                this.Dbase.RollbackTransaction();
                ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stok Kodu bulunamadı,sistemde tanımlı olan StokId=" + stockReqModelItem.StockId.ToString(), HttpStatusCode.NotFound);
              }
              else
              {
                localValutaId = Convert.ToInt32(table.Rows[0]["ilocalvalutaid"].ToString());
                Convert.ToDecimal(table.Rows[0]["snormalmiktari"].ToString());
              }
              this.Dbase.DisposeTable(table);
            }
            this.Dbase.AddParameter(arrayList, "iCompanyId", (object) rSCompanyId);
            this.Dbase.AddParameter(arrayList, "iPeriodId", (object) stockReqPeriodId);
            this.Dbase.AddParameter(arrayList, "RetOrderID", (object) stockReqId);
            this.Dbase.AddParameter(arrayList, "sLogoRetRef", (object) rowIndex);
            this.Dbase.AddParameter(arrayList, "capiid", (object) cariId);
            this.Dbase.AddParameter(arrayList, "vDepotid", (object) depotId);
            this.Dbase.AddParameter(arrayList, "ilocalvalutaid", (object) localValutaId);
            this.Dbase.AddParameter(arrayList, "RowNumber", (object) stockReqModelItem.RowNumber);
            this.Dbase.AddParameter(arrayList, "sItemRef", (object) stockReqModelItem.sItemRef);
            this.Dbase.AddParameter(arrayList, "vnetQuantity", (object) stockReqModelItem.StockQuantity);
            this.Dbase.AddParameter(arrayList, "sUnitCode", (object) stockReqModelItem.sUnitCode);
            this.Dbase.AddParameter(arrayList, "RetRef", (object) 2);
            this.Dbase.AddParameter(arrayList, "sLogoMsg", stockReqModelItem.sLogoMsg);
            this.Dbase.AddParameter(arrayList, "dCreateDate", (object) this.Dbase.ToDateTime(stockReqModelItem.CreateDate));
            this.Dbase.AddParameter(arrayList, "dDateTime", (object) this.Dbase.ToDateTime(stockReqModelItem.StokReqDate).Date);
            this.Dbase.AddParameter(arrayList, "sDOCodeStockCode", (object) stockReqModelItem.DOStockCode);
            this.Dbase.Insert("@qretItem", arrayList);
            this.Dbase.WriteLog("STOCK_API_ADD_NEWSTOCKREQ_ITEM->PARAMS:apiKey=" + MaskApiKey(newStockReqModel.ApiKeyForOnline) + ",StockId=" + stockReqModelItem.StockId.ToString() + ",RowNumber=" + stockReqModelItem.RowNumber.ToString(), null);
          }
        }
        arrayList.Clear();
        this.Dbase.AddParameter(arrayList, "MilestoneOrderNo", newStockReqModel.ApiKeyForOnline);
        this.Dbase.AddParameter(arrayList, "MaterialRequestNumber", newStockReqModel.ApiKeyForOnline);
        this.Dbase.AddParameter(arrayList, "vDepotid", (object) newStockReqModel.Depoid);
        this.Dbase.AddParameter(arrayList, "capiid", (object) newStockReqModel.Cariid);
        this.Dbase.AddParameter(arrayList, "vCustomerAffectStatus", (object) newStockReqModel.ReqStatus);
        this.Dbase.AddParameter(arrayList, "dDateTime", (object) this.Dbase.ToDateTime(newStockReqModel.StoreReqDate).Date);
        this.Dbase.AddParameter(arrayList, "sDescription", (object) newStockReqModel.Description);
        this.Dbase.AddParameter(arrayList, "sLogoMsg", newStockReqModel.sLogoMsg);
        this.Dbase.AddParameter(arrayList, "vUploadStatus", (object) newStockReqModel.UploadStatus);
        this.Dbase.AddParameter(arrayList, "vCustomerStatus", newStockReqModel.BelgeTipi);
        this.Dbase.AddParameter(arrayList, "RetRef", (object) 2);
        if (isNew)
        {
          this.Dbase.AddParameter(arrayList, "iCompanyId", (object) rSCompanyId);
          this.Dbase.AddParameter(arrayList, "iPeriodId", (object) stockReqPeriodId);
          this.Dbase.AddParameter(arrayList, "RetOrderID", (object) stockReqId);
          this.Dbase.AddParameter(arrayList, "dCreateDate", (object) this.Dbase.ToDateTime(newStockReqModel.CreateDate));
          this.Dbase.AddParameter(arrayList, "sDOCodeStockCode", (object) newStockReqModel.ReasonCode);
          this.Dbase.Insert("@qret", arrayList);
          this.Dbase.WriteLog("STOCK_API_ADD_NEWSTOCKREQ->PARAMS:apiKey=" + MaskApiKey(newStockReqModel.ApiKeyForOnline), null);
        }
        else
        {
          this.Dbase.AddParameter(arrayList, "UpdateUserId", (object) this.Dbase.UserId);
          this.Dbase.AddParameter(arrayList, "vStatus", (object) (-505));
          this.Dbase.Update("@qret", arrayList, "Rscompanyid=" + rSCompanyId.ToString() + ",RsPeriodId=" + stockReqPeriodId.ToString() + ",RetOrderId=" + stockReqId.ToString());
          this.Dbase.WriteLog("STOCK_API_UPDATE_NEWSTOCKREQ->PARAMS:apiKey=" + MaskApiKey(newStockReqModel.ApiKeyForOnline), null);
        }
        this.Dbase.CommitTransaction();
        return stockReqId;
      }
    }
    catch (Exception ex)
    {
      this.Dbase.WriteLog("STOCK_API_ADD_NEWSTOCKREQ->PARAMS:apiKey=" + MaskApiKey(newStockReqModel.ApiKeyForOnline), ex);
      this.hata(ex.ToString());
      this.Dbase.RollbackTransaction();
      throw ex;
    }
  }

  private static string MaskApiKey(string apiKey)
  {
    if (string.IsNullOrEmpty(apiKey) || apiKey.Length <= 4)
      return "****";
    return "****" + apiKey.Substring(apiKey.Length - 4);
  }
}
