/*
 * Collects a work order's production-end data from the database into a ProductionEnd object and
 * posts such objects, and lot-info requests, to the UpSys HTTP API. ProductionEnd runs six queries
 * in a fixed order: a total, produced lots, and four iwSISLIP procedure calls. Each query is
 * filtered by the escaped work order number together with Dbase.Companyid and Dbase.Cperiodid, and
 * each fills one part of the result. Both send methods follow one pattern: serialize the object,
 * wrap it under a data key, post it and block until the reply arrives, log the exchange, then
 * either deserialize the reply or build a fallback result.
 */
using System;
using Newtonsoft.Json;
using CyraRia.WinSvc.Model;
namespace CyraRia.WinSvc;

/// <summary>
/// Servis çekirdek tipi
/// </summary>
public partial class EntegrasyonLib
{
    /// <summary>
    /// Üretim bitir
    /// </summary>
    public ProductionEnd ProductionEnd(string WorkOrderNo)
    {

        ProductionEnd result = new ProductionEnd();
        // Doubling each single quote keeps the work order number inside its SQL string literal, so
        // A'1 becomes A''1. A null work order number becomes an empty string and simply matches no
        // rows.
        string safeWorkOrderNo = (WorkOrderNo ?? string.Empty).Replace("'", "''");

        // SUM over PRODH rows with STATUS 3 always returns exactly one row, even when nothing
        // matches, so Rows[0] exists; with no matches the sum is NULL.
        using (var office = Dbase.MyWGetTable("SELECT SUM(H.Quantity) TotalTargetQty FROM dbo.[Lorvilio - RennoRo_Total_21_2_01_001].PRODH H WHERE H.SFWorkOrderNo = '" + safeWorkOrderNo + "' AND H.CompanyId = " + Dbase.Companyid + " AND H.Cperiodid = " + Dbase.Cperiodid + " AND H.STATUS = 3"))
        {
            if (!NotNull(Dbase, office))
            {
                Console.WriteLine(WorkOrderNo + " nolu iş emri bulunamadı");
            }
            // The work order number is stored as the caller passed it, not in its escaped form.
            result.WorkOrderNo = WorkOrderNo;
            result.TotalTargetQty = office.Rows[0]["TotalTargetQty"].ToString();
        }

        // Lots whose LotNo already appears in SHHP.STHAR for this work order, company and period
        // are left out. The STI and PalleteInfo joins drop any row that has no matching item or
        // pallet record. The query also selects Quantity, BoxQuantity and pallet columns, but only
        // ItemCode and LotNo are copied into the result.
        using (var ProducedStocks = Dbase.MyWGetTable(@"SELECT H.ItemCode,H.LotNo,H.Quantity,STI.BoxQuantity,STI.PalleteQuantity,PI.PalleteCount
FROM dbo.[Lorvilio - RennoRo_Total_21_2_01_001].PRODH H
JOIN dbo.[Lorvilio - RennoRo_Total_21_2_01_001].STI ON OfficeID = 6 AND STI.ItemCode = H.ItemCode
JOIN dbo.PalleteInfo PI ON PI.CompanyID = 6 AND PI.OfficeID = 6 AND PI.PackagePalleteNo = STI.PalleteQuantity
WHERE H.CompanyId = " + Dbase.Companyid + " AND H.Cperiodid = " + Dbase.Cperiodid + @" 
AND H.SFWorkOrderNo = '" + safeWorkOrderNo + @"' AND H.STATUS = 3
AND H.LotNo NOT IN (SELECT SHHP.STHAR FROM dbo.[Lorvilio - RennoRo_Total_21_2_01_001].SHHP WHERE SHHP.CompanyId = " + Dbase.Companyid + " AND SHHP.Cperiodid = " + Dbase.Cperiodid + " AND SHHP.UNVAN1 = '" + safeWorkOrderNo + "')"))
        {
            if (NotNull(Dbase, ProducedStocks))
            {
                foreach (System.Data.DataRow productdataRow in ProducedStocks.Rows)
                {
                    PFProducedStock producedStock =


                     new PFProducedStock()
                     {
                         ItemCode = productdataRow["ItemCode"].ToString(),

                         LotNo = Dbase.handleEmplid(productdataRow["LotNo"].ToString()),

                     };
                    result.ProducedStocks.Add(producedStock);
                }
            }
        }


        // Used stocks come from iwSISLIP with company and period passed twice, the
        // UretimSTHREKTIPI value, the work order and the trailing code 20. The next three calls
        // pass URETIMHAREKTURU instead and differ only in their trailing code: 21, 22 and 23.
        using (var UsedStocks = Dbase.MyWGetTable("exec iwSISLIP " + Dbase.Companyid + "," + Dbase.Cperiodid + "," + (int)Dbase.UretimSTHREKTIPI + "," + Dbase.Companyid + "," + Dbase.Cperiodid + @",'" + safeWorkOrderNo + "',20"))
        {
            if (NotNull(Dbase, UsedStocks))
            {
                foreach (System.Data.DataRow stockdataRow in UsedStocks.Rows)
                {
                    PFUsedStock obj = new PFUsedStock()
                    {
                        ItemCode = stockdataRow["ItemCode"].ToString(),
                        Quantity = stockdataRow["Quantity"].ToString(),
                        FirstYear = stockdataRow["FirstYear"].ToString(),
                        LotNo = Dbase.handleEmplid(stockdataRow["LOTNO"].ToString()),

                    };

                    result.UsedStocks.Add(obj);
                }
            }
        }

        // Each returned row becomes one PFLoss entry in ProductionLoss, built from its pallet,
        // item and lot columns.
        using (var Loows = Dbase.MyWGetTable("exec iwSISLIP " + Dbase.Companyid + "," + Dbase.Cperiodid + "," + (int)Dbase.URETIMHAREKTURU + "," + Dbase.Companyid + "," + Dbase.Cperiodid + @",'" + safeWorkOrderNo + "',21"))
        {
            if (NotNull(Dbase, Loows))
            {
                foreach (System.Data.DataRow Lowsdatarow in Loows.Rows)
                {
                    PFLoss obj = new PFLoss()
                    {
                        PalletNo = Lowsdatarow["PALLETENO"].ToString(),
                        ItemCode = Lowsdatarow["ItemCode"].ToString(),
                        LotNo = Dbase.handleEmplid(Lowsdatarow["LotNo"].ToString()),
                    };

                    result.ProductionLoss.Add(obj);
                }
            }
        }


        // Stoppage rows keep StoppageCode and FirstYear as text, and Quantity is passed through
        // handleEmplid.
        using (var ProductionStoppage = Dbase.MyWGetTable("exec iwSISLIP " + Dbase.Companyid + "," + Dbase.Cperiodid + "," + (int)Dbase.URETIMHAREKTURU + "," + Dbase.Companyid + "," + Dbase.Cperiodid + @",'" + safeWorkOrderNo + "',22"))
        {
            if (NotNull(Dbase, ProductionStoppage))
            {
                foreach (System.Data.DataRow ProductStoppagerow in ProductionStoppage.Rows)
                {
                    PFStoppage obj = new PFStoppage()
                    {
                        StoppageCode = ProductStoppagerow["StoppageCode"].ToString(),
                        FirstYear = ProductStoppagerow["FirstYear"].ToString(),
                        Quantity = Dbase.handleEmplid(ProductStoppagerow["Quantity"].ToString()),
                    };

                    result.ProductionStoppage.Add(obj);
                }
            }
        }

        // Each employee row maps EmployeeNo and RuntimeMinute into one ProductionEmployeeRuntime
        // entry.
        using (var ProductionEmployeeRuntime = Dbase.MyWGetTable("exec iwSISLIP " + Dbase.Companyid + "," + Dbase.Cperiodid + "," + (int)Dbase.URETIMHAREKTURU + "," + Dbase.Companyid + "," + Dbase.Cperiodid + @",'" + safeWorkOrderNo + "',23"))
        {
            if (NotNull(Dbase, ProductionEmployeeRuntime))
            {
                foreach (System.Data.DataRow ProductRuntimedatarow in ProductionEmployeeRuntime.Rows)
                {
                    PFEmployeeRuntime obj = new PFEmployeeRuntime()
                    {
                        EmployeeNo = ProductRuntimedatarow["EmployeeNo"].ToString(),
                        RuntimeMinute = Dbase.handleEmplid(ProductRuntimedatarow["RuntimeMinute"].ToString()),
                    };

                    result.ProductionEmployeeRuntime.Add(obj);
                }
            }
        }
        return result;
    }
    /// <summary>
    /// Üretim bitir up sys'e gönderme
    /// </summary>
    public ProductionFinishResult ProductionEndSendUpSys(ProductionEnd result)
    {
        ProductionFinishResult productionFinishResult=null;
        Tuple<String, Boolean> rtnHttpRslt = null;
        try
        {
            // The serialized result is added as a string value, so the body carries JSON inside a
            // string, for example {"data":"{\"WorkOrderNo\":\"...\"}"}.
            var JsonObject = new Newtonsoft.Json.Linq.JObject();
            JsonObject.Add(JsonRslt.data, JsonConvert.SerializeObject(result));

            // .Result blocks the calling thread until the request completes. Item2 is used as the
            // success flag and Item1 as the text to parse or report.
            rtnHttpRslt = UpSysService.MakeHttpRequest(mbod.getUpSysApi(mbod.api.ProductionFinish), JsonObject.ToString(), null, mbod.API_UserName_Password.InOut).Result;
            if (rtnHttpRslt != null)
            {
                // Both items are logged on every reply with the work order number, before success
                // or failure is decided.
                Dbase.WLogYaz(" Result=" + result.WorkOrderNo + "  Request=" + rtnHttpRslt.Item1 + "  Response=" + rtnHttpRslt.Item2, null);
            }
            if (rtnHttpRslt != null && rtnHttpRslt.Item2)
            {
                // On success the reply text must deserialize as a ProductionFinishResult; any
                // exception this raises goes to the catch block.
                productionFinishResult = JsonConvert.DeserializeObject<ProductionFinishResult>(rtnHttpRslt.Item1);

            }

            else
            {
                // On failure the reply text is returned in ErrorMessage with an empty Message, so
                // the caller gets the server's text instead of an exception.
                ProductionFinishResult returnResult = new ProductionFinishResult();
                returnResult.Message = "";
                returnResult.ErrorMessage = rtnHttpRslt.Item1;
                productionFinishResult = returnResult;
            }
        }
        catch (Exception e)
        {
            // The exchange is logged only if a reply was received before the exception; an
            // exception raised by the request itself leaves rtnHttpRslt null, so nothing is
            // logged.
            if (rtnHttpRslt != null)
            {
                Dbase.WLogYaz(" Result=" + result.WorkOrderNo + "  Request=" + rtnHttpRslt.Item1 + "  Response=" + rtnHttpRslt.Item2, null);
            }
            throw e;
        }
        return productionFinishResult;
    }
    /// <summary>
    /// Lot info up sistem gönderme
    /// </summary>
    public CyraRia.WinSvc.Model.LotInfoResult LotInfoSendUpSys(CyraRia.WinSvc.Model.LotInfoRequest lotInfo)
    {
        CyraRia.WinSvc.Model.LotInfoResult lotInfoResult = null;
        Tuple<String, Boolean> rtnHttpRslt = null;
        try
        {
            var JsonObject = new Newtonsoft.Json.Linq.JObject();
            // The lot request is wrapped the same way as the production result, as a JSON string
            // under JsonRslt.data.
            JsonObject.Add(JsonRslt.data, JsonConvert.SerializeObject(lotInfo));

            rtnHttpRslt = UpSysService.MakeHttpRequest(mbod.getUpSysApi(mbod.api.LotInfo), JsonObject.ToString(), null, mbod.API_UserName_Password.InOut).Result;
            if (rtnHttpRslt != null)
            {
                Dbase.WLogYaz(" lotInfo=" + lotInfo.LotNo + "  Request=" + rtnHttpRslt.Item1 + "  Response=" + rtnHttpRslt.Item2, null);
            }
            if (rtnHttpRslt != null && rtnHttpRslt.Item2)
            {
                // A successful reply is parsed directly into LotInfoResult; its LotNo comes from
                // the server, not from the request.
                lotInfoResult = JsonConvert.DeserializeObject<CyraRia.WinSvc.Model.LotInfoResult>(rtnHttpRslt.Item1);

            }

            else
            {
                // The fallback echoes the requested LotNo with Quantity 0 and an empty Message.
                // Unlike ProductionEndSendUpSys, it does not keep the reply text, so the log is
                // the only record of the failure reason.
                CyraRia.WinSvc.Model.LotInfoResult returnResult = new CyraRia.WinSvc.Model.LotInfoResult();
                returnResult.LotNo = lotInfo.LotNo;
                returnResult.Message = "";
                returnResult.Quantity = 0;
                lotInfoResult = returnResult;
            }
        }
        catch (Exception e)
        {
            // As in ProductionEndSendUpSys, the exchange is logged when a reply exists, and the
            // exception then propagates to the caller.
            if (rtnHttpRslt != null)
            {
                Dbase.WLogYaz(" lotInfo=" + lotInfo.LotNo + "  Request=" + rtnHttpRslt.Item1 + "  Response=" + rtnHttpRslt.Item2, null);
            }
            throw e;
        }
        return lotInfoResult;
    }
}
