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
    if (newStockReqModel.ProgramSeriNo != this.UjgumSexm.ProgramSeriNo)
    {
      this.UjgumSexm.RollbackTransaction();
      ExceptionHelper.ThrowFaultException<CurrentApikey>("ProgramSeriNo hatalı. Sistem ProgramSerino= " + newStockReqModel.ProgramSeriNo, HttpStatusCode.NotFound);
      return -999;
    }
    try
    {
      int rSCompanyId;
      if (newStockReqModel.Rscompanyid > 0)
        rSCompanyId = newStockReqModel.Rscompanyid;
      else
        rSCompanyId = this.UjgumSexm.Companyid;
      int stockReqPeriodId;
      if (newStockReqModel.RsPeriodId > 0)
        stockReqPeriodId = newStockReqModel.RsPeriodId;
      else
        stockReqPeriodId = this.UjgumSexm.Cperiodid;
      this.UjgumSexm.BeginTransaction();
      ArrayList arrayList = new ArrayList();
      int stockReqId = 0;
      int depotId = this.UjgumSexm.vdepotid;
      int cariId = this.UjgumSexm.vdepotid;
      bool isNew = false;
      if (stockReqId == -1)
      {
        this.UjgumSexm.RollbackTransaction();
        ExceptionHelper.ThrowFaultException<CurrentApikey>("Api Key Yetkisi bulunamadı", HttpStatusCode.NotFound);
        return -999;
      }
      else
      {
        if (stockReqId == 0)
        {
          isNew = true;
          stockReqId = this.UjgumSexm.GetNewId("@qret", "RetOrderID");
        }
        depotId = newStockReqModel.Depoid;
        cariId = newStockReqModel.Cariid;
        if (!isNew)
          this.UjgumSexm.WriteInfoLog("STOCK_API_ADD_NEWSTOCKREQ->PARAMS:Rscompanyid=" + rSCompanyId.ToString() + ",RsPeriodId=" + stockReqPeriodId.ToString() + ",RetOrderId=" + stockReqId.ToString(), null);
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
              DataTable table = (DataTable) this.UjgumSexm.GetDataTable("select top 1 sCode,ilocalvalutaid,snormalituri,snormalmiktari from DRAVAFEN_CONF_Stokkart_Temel WITH (NOLOCK) where iCompanyId =" + rSCompanyId.ToString() + " and iRetRef =" + stockReqModelItem.StockId.ToString() + " ");
              if (!this.UjgumSexm.HasRows(table))
              {
                this.UjgumSexm.RollbackTransaction();
                ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stok Kodu bulunamadı,sistemde tanımlı olan StokId=" + stockReqModelItem.StockId.ToString(), HttpStatusCode.NotFound);
              }
              else
              {
                localValutaId = Convert.ToInt32(table.Rows[0]["ilocalvalutaid"].ToString());
                Convert.ToDecimal(table.Rows[0]["snormalmiktari"].ToString());
              }
              this.UjgumSexm.DisposeTable(table);
            }
            this.UjgumSexm.AddParameter(arrayList, "iCompanyId", (object) rSCompanyId);
            this.UjgumSexm.AddParameter(arrayList, "iPeriodId", (object) stockReqPeriodId);
            this.UjgumSexm.AddParameter(arrayList, "RetOrderID", (object) stockReqId);
            this.UjgumSexm.AddParameter(arrayList, "sLogoRetRef", (object) rowIndex);
            this.UjgumSexm.AddParameter(arrayList, "capiid", (object) cariId);
            this.UjgumSexm.AddParameter(arrayList, "vDepotid", (object) depotId);
            this.UjgumSexm.AddParameter(arrayList, "ilocalvalutaid", (object) localValutaId);
            this.UjgumSexm.AddParameter(arrayList, "RowNumber", (object) stockReqModelItem.RowNumber);
            this.UjgumSexm.AddParameter(arrayList, "sItemRef", (object) stockReqModelItem.sItemRef);
            this.UjgumSexm.AddParameter(arrayList, "vnetQuantity", (object) stockReqModelItem.StockQuantity);
            this.UjgumSexm.AddParameter(arrayList, "sUnitCode", (object) stockReqModelItem.sUnitCode);
            this.UjgumSexm.AddParameter(arrayList, "RetRef", (object) 2);
            this.UjgumSexm.AddParameter(arrayList, "sLogoMsg", stockReqModelItem.sLogoMsg);
            this.UjgumSexm.AddParameter(arrayList, "dCreateDate", (object) this.UjgumSexm.ToDateTime(stockReqModelItem.CreateDate));
            this.UjgumSexm.AddParameter(arrayList, "dDateTime", (object) this.UjgumSexm.ToDateTime(stockReqModelItem.StokReqDate).Date);
            this.UjgumSexm.AddParameter(arrayList, "sDOCodeStockCode", (object) stockReqModelItem.DOStockCode);
            this.UjgumSexm.Insert("@qretItem", arrayList);
            this.UjgumSexm.WriteLog("STOCK_API_ADD_NEWSTOCKREQ_ITEM->PARAMS:apiKey=" + MaskApiKey(newStockReqModel.ApiKeyForOnline) + ",StockId=" + stockReqModelItem.StockId.ToString() + ",RowNumber=" + stockReqModelItem.RowNumber.ToString(), null);
          }
        }
        arrayList.Clear();
        this.UjgumSexm.AddParameter(arrayList, "MilestoneOrderNo", newStockReqModel.ApiKeyForOnline);
        this.UjgumSexm.AddParameter(arrayList, "MaterialRequestNumber", newStockReqModel.ApiKeyForOnline);
        this.UjgumSexm.AddParameter(arrayList, "vDepotid", (object) newStockReqModel.Depoid);
        this.UjgumSexm.AddParameter(arrayList, "capiid", (object) newStockReqModel.Cariid);
        this.UjgumSexm.AddParameter(arrayList, "vCustomerAffectStatus", (object) newStockReqModel.ReqStatus);
        this.UjgumSexm.AddParameter(arrayList, "dDateTime", (object) this.UjgumSexm.ToDateTime(newStockReqModel.StoreReqDate).Date);
        this.UjgumSexm.AddParameter(arrayList, "sDescription", (object) newStockReqModel.Description);
        this.UjgumSexm.AddParameter(arrayList, "sLogoMsg", newStockReqModel.sLogoMsg);
        this.UjgumSexm.AddParameter(arrayList, "vUploadStatus", (object) newStockReqModel.UploadStatus);
        this.UjgumSexm.AddParameter(arrayList, "vCustomerStatus", newStockReqModel.BelgeTipi);
        this.UjgumSexm.AddParameter(arrayList, "RetRef", (object) 2);
        if (isNew)
        {
          this.UjgumSexm.AddParameter(arrayList, "iCompanyId", (object) rSCompanyId);
          this.UjgumSexm.AddParameter(arrayList, "iPeriodId", (object) stockReqPeriodId);
          this.UjgumSexm.AddParameter(arrayList, "RetOrderID", (object) stockReqId);
          this.UjgumSexm.AddParameter(arrayList, "dCreateDate", (object) this.UjgumSexm.ToDateTime(newStockReqModel.CreateDate));
          this.UjgumSexm.AddParameter(arrayList, "sDOCodeStockCode", (object) newStockReqModel.ReasonCode);
          this.UjgumSexm.Insert("@qret", arrayList);
          this.UjgumSexm.WriteLog("STOCK_API_ADD_NEWSTOCKREQ->PARAMS:apiKey=" + MaskApiKey(newStockReqModel.ApiKeyForOnline), null);
        }
        else
        {
          this.UjgumSexm.AddParameter(arrayList, "UpdateUserId", (object) this.UjgumSexm.UserId);
          this.UjgumSexm.AddParameter(arrayList, "vStatus", (object) (-505));
          this.UjgumSexm.Update("@qret", arrayList, "Rscompanyid=" + rSCompanyId.ToString() + ",RsPeriodId=" + stockReqPeriodId.ToString() + ",RetOrderId=" + stockReqId.ToString());
          this.UjgumSexm.WriteLog("STOCK_API_UPDATE_NEWSTOCKREQ->PARAMS:apiKey=" + MaskApiKey(newStockReqModel.ApiKeyForOnline), null);
        }
        this.UjgumSexm.CommitTransaction();
        return stockReqId;
      }
    }
    catch (Exception ex)
    {
      this.UjgumSexm.WriteLog("STOCK_API_ADD_NEWSTOCKREQ->PARAMS:apiKey=" + MaskApiKey(newStockReqModel.ApiKeyForOnline), ex);
      this.hata(ex.ToString());
      this.UjgumSexm.RollbackTransaction();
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
