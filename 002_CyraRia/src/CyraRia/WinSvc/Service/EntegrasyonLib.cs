/*
 * Exposes three service methods that run stored procedures through the shared Dbase object and
 * return their results as JSON text from SendDeliveryController.objectToStringJSON. Each method
 * first compares the supplied key with Dbase.ProgramSeriNo, and on a mismatch calls
 * Dbase.Connectdb and raises a fault carrying HttpStatusCode.NotFound. Otherwise it passes the id
 * arguments through SqlString and concatenates them into EXEC text. GetActRiskInfo and
 * GetStockDepotStatus serialize one result table and log exceptions with CrmFunctions.AddErrorLog.
 * GetStockInfo builds a StockInfoModel.Root from up to seven queries, whose set depends on
 * buypriceview and ActId.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using System.Data.SqlClient;
using CyraRia.WinSvc.Helper;
using CyraRia.WinSvc.Model;
using System.Collections.Generic;
using System.Net;

namespace CyraRia.WinSvc
{
    public partial class EntegrasyonLib
    {
        /// <summary>
        /// Relative işlemi için ActRiskInfo bilgisi geri döner
        /// </summary>
        /// <param name="companyid"></param>
        /// <param name="actid"></param>
        /// <param name="ApiKey"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetActRiskInfo(string companyid,string actid, string ApiKey)
        {
            // The comparison is an ordinal string comparison, so a key that differs only in letter
            // case or surrounding spaces is still rejected.
            if (ApiKey != Dbase.ProgramSeriNo) {
                Dbase.Connectdb();
                ExceptionHelper.ThrowFaultException<CurrentApikey>(ExceptionHelper.FormatMessage(ConfigInfo.ApikeyIsNotSuitable, ApiKey), HttpStatusCode.NotFound);
                return ConfigInfo.ErrorResult;
            }

            // Both ids are cleaned by SqlString before they are wrapped in single quotes inside
            // the EXEC text, so the procedure receives them as string literals.
            companyid = SqlString(companyid);
            actid = SqlString(actid);

            try
            {
                // Only CompanyId and ActId vary between calls; every other procedure parameter is
                // sent as a fixed zero, an empty string or the constant user id 'US000001'.
                using (DataTable dt = (DataTable)Dbase.SelectOrUpdateQuery("EXEC [dbo].[DRAVAFEN_ENT_ACT_RISK_INFO] @CompanyId='" + companyid +"',@ActId='" + actid + "',@IsRisk=0,@ActivationControlDay=0,@RiskProductCode='',@IsVade=0,@RiskData='',@RiskCustomerRisk=0,@RiskListesi='',@RiskCevap='',@RiskAciklama='',@IlkRisk=0,@ActiveRisk=0,@user_id='US000001'"))
                {
                    // Unlike GetStockDepotStatus, the table goes to objectToStringJSON without an
                    // IsTableOk check.
                    return SendDeliveryController.objectToStringJSON(dt);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the query or the serialization is logged and collapses to the
                // same ConfigInfo.ErrorResult string, so callers cannot tell failure kinds apart.
                CrmFunctions.AddErrorLog(Dbase, ConfigInfo.ServiceStockSatusError, ex);

                return ConfigInfo.ErrorResult;
            }
        }

        /// <summary>
        /// Stok hareketleri için StockDepotStatus bilgisi geri döner
        /// </summary>
        /// <param name="companyid"></param>
        /// <param name="stockid"></param>
        /// <param name="ApiKey"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetStockDepotStatus(string companyid, string stockid, string ApiKey)
        {
            // Despite its name, this holds the serialized JSON result, not a depot code.
            string _DepotCode;
            if (ApiKey != Dbase.ProgramSeriNo) {
                Dbase.Connectdb();
                ExceptionHelper.ThrowFaultException<CurrentApikey>(ExceptionHelper.FormatMessage(ConfigInfo.ApikeyIsNotSuitable, ApiKey), HttpStatusCode.NotFound);

                return ConfigInfo.ErrorResult;
            }

            companyid = SqlString(companyid);
            stockid = SqlString(stockid);

            try
            {
                using (DataTable dt = (DataTable)Dbase.SelectOrUpdateQuery("EXEC [dbo].[DRAVAFEN_ENT_DEPOT_REMAIN_LIST] @CompanyId='" + companyid + "',@StockId='" + stockid + "'"))
                {
                    // There are three outcomes: JSON text when IsTableOk accepts the table, null
                    // when it rejects it, and ConfigInfo.ErrorResult when an exception is caught
                    // below.
                    if (CrmFunctions.IsTableOk(dt))
                        _DepotCode = SendDeliveryController.objectToStringJSON(dt);
                    else
                        _DepotCode = null;
                    return _DepotCode;
                }
            }
            catch (Exception ex)
            {
                CrmFunctions.AddErrorLog(Dbase, ConfigInfo.ServiceDepoStockError, ex);

                return ConfigInfo.ErrorResult;
            }
        }


        /// <summary>
        /// Stok bilgisi geri döner.
        /// </summary>
        /// <param name="companyid"></param>
        /// <param name="stockid"></param>
        /// <param name="ApiKey"></param>
        /// <param name="buypriceview"></param>
        /// <param name="ActId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetStockInfo(string companyid, string stockid, string ApiKey, bool buypriceview, int ActId)
        {
            // Depot code read from the ticket lookup and embedded in the last-buy and last-sell
            // queries.
            string _DepotCode;
            string _CompanyFilter;

            DataTable dtStockStatus, dtDepotStock;

            // Same key check as the other methods; the remaining work runs only when the key
            // matches.
            if (ApiKey != Dbase.ProgramSeriNo) {
                Dbase.Connectdb();
                ExceptionHelper.ThrowFaultException<CurrentApikey>(ExceptionHelper.FormatMessage(ConfigInfo.ApikeyIsNotSuitable, ApiKey), HttpStatusCode.NotFound);
                
                return ConfigInfo.ErrorResult;
            }

            companyid = SqlString(companyid);
            stockid = SqlString(stockid);

            // Both start empty. For example, with buypriceview true and ActId 0, the queries get
            // no company filter and an empty @DepotCode.
            _CompanyFilter = "";
            _DepotCode = "";

            StockInfoModel.Root j = new StockInfoModel.Root();

            // Without buy-price view the price query is narrowed by an extra argument. For
            // companyid X it appends ,@FilterCompanyId='X' to the EXEC text.
            if (!buypriceview)
            {
                _CompanyFilter = ",@FilterCompanyId='" + companyid + "'";
            }

            // A depot code is looked up only for a positive ActId, from the first column of the
            // first row. It stays empty for zero, negative or rejected results. It must be set
            // here, before the last-buy and last-sell queries that embed it.
            if (ActId > 0)
            {
                using (DataTable dtDepotCode = (DataTable)Dbase.SelectOrUpdateQuery(ExceptionHelper.FormatMessage("EXEC dbo.DRAVAFEN_ENT_TICKET_STOCK_SUI @ActId={0}", ActId.ToString()))) //dbo.DRAVAFEN_ENT_TICKET_STOCK_SUI>ActId>Var ise
                {
                    if (CrmFunctions.IsTableOk(dtDepotCode))
                        _DepotCode = EscapeSqlText(FuncCmn.NZStr(dtDepotCode.Rows[0][0]));
                }
            }

            // The result is read without an IsTableOk check, and each row becomes one price entry.
            dtStockStatus = (DataTable)Dbase.SelectOrUpdateQuery(
                "EXEC [dbo].[DRAVAFEN_ENT_STOCK_CURRPRICE] @CompanyId='" + companyid + "',"
                + "@StockId='" + stockid + "'" + _CompanyFilter);


            List<StockInfoModel.CurrPriceList> l = new List<StockInfoModel.CurrPriceList>();


            // Rows map one to one, in row order, to CurrPriceList entries. OfferPrice uses
            // ToString directly while CurrAbbr goes through FuncCmn.NZStr.
            for (int i = 0; i < dtStockStatus.Rows.Count; i++)
            {
                StockInfoModel.CurrPriceList kn = new StockInfoModel.CurrPriceList();

                kn.OfferPrice = dtStockStatus.Rows[i]["OfferPrice"].ToString();

                kn.CurrAbbr = FuncCmn.NZStr(dtStockStatus.Rows[i]["CurrAbbr"]);

                l.Add(kn);
            }
            
            j.currPriceList = l;
            

            // Depo Stok Listesi
            dtDepotStock = (DataTable)Dbase.SelectOrUpdateQuery(
                "EXEC [dbo].[DRAVAFEN_ENT_STOCK_DEPOT] @CompanyId='" + companyid + "',"
                + "@StockId='" + stockid + "',@IsReel=false");


            List<StockInfoModel.DepotCountList> m = new List<StockInfoModel.DepotCountList>();


            // Each depot row yields one DepotCountList entry; the procedure's Name column becomes
            // DepotName.
            for (int i = 0; i < dtDepotStock.Rows.Count; i++)
            {
                StockInfoModel.DepotCountList mn = new StockInfoModel.DepotCountList();

                mn.Remain = dtDepotStock.Rows[i]["Remain"].ToString();

                mn.DepotName = FuncCmn.NZStr(dtDepotStock.Rows[i]["Name"]);

                m.Add(mn);
            }

            
            j.depotCountList = m;
            


            // Son Alış Fiyatı
            if (buypriceview)
            {
                // Purchase history is fetched only when buypriceview is true; otherwise
                // j.lastBuyLists is never assigned by this method.
                using (DataTable newdtdrs = (DataTable)Dbase.SelectOrUpdateQuery(
                    "EXEC [dbo].[DRAVAFEN_ENT_DEPOT_LASTBUY] @CompanyId='" + companyid + "',"
                    + "@StockId='" + stockid + "',"
                    + "@DepotCode='" + _DepotCode + "',@IsReel=false"))
                {
                    List<StockInfoModel.LastBuyList> newlastbuylist = new List<StockInfoModel.LastBuyList>();

                    if (CrmFunctions.IsTableOk(newdtdrs))
                    {
                        for (int i = 0; i < newdtdrs.Rows.Count; i++)
                        {
                            StockInfoModel.LastBuyList LastBuyList = new StockInfoModel.LastBuyList();

                            var lastSellDate = Dbase.FieldToDateTime(newdtdrs.Rows[i]["InvoiceDate"]);
                            // Rendered as two-digit day and month, four-digit year, then 24-hour
                            // hours and minutes, separated by dots and a space.
                            LastBuyList.InvoiceDate = lastSellDate.ToString("dd.MM.yyyy HH:mm");

                            LastBuyList.CurrRate = newdtdrs.Rows[i]["CurrRate"].ToString();

                            LastBuyList.CurrAbbr = FuncCmn.NZStr(newdtdrs.Rows[i]["CurrAbbr"]);

                            LastBuyList.InputPrice = newdtdrs.Rows[i]["InputPrice"].ToString();

                            LastBuyList.RemainAmount = FuncCmn.NZStr(newdtdrs.Rows[i]["RemainAmount"]);

                            newlastbuylist.Add(LastBuyList);
                        }
                    }

                    // An empty list is still assigned when IsTableOk rejects the table, so the
                    // field is empty rather than unset in that case.
                    j.lastBuyLists = newlastbuylist;
                }
            }

            // Son Satış Fiyatı
            using (DataTable dt = ((DataTable)Dbase.SelectOrUpdateQuery(
                "EXEC [dbo].[DRAVAFEN_ENT_DEPOT_LASTSELL] @CompanyId='" + companyid + "',"
                + "@StockId='" + stockid + "',"
                + "@DepotCode='" + _DepotCode + "',@IsReel=false")))
            {
                // The list holds sale entries despite the buy-style name. It is filled the same
                // way as the purchase list but reads Amount instead of RemainAmount.
                List<StockInfoModel.LastSellList> newlastbuylist = new List<StockInfoModel.LastSellList>();

                if (CrmFunctions.IsTableOk(dt))
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        StockInfoModel.LastSellList LastSellList = new StockInfoModel.LastSellList();

                        DateTime lastSellDate = Dbase.FieldToDateTime(dt.Rows[i]["InvoiceDate"]);
                        LastSellList.InvoiceDate = lastSellDate.ToString("dd.MM.yyyy HH:mm");

                        LastSellList.CurrRate = dt.Rows[i]["CurrRate"].ToString();

                        LastSellList.CurrAbbr = FuncCmn.NZStr(dt.Rows[i]["CurrAbbr"]);

                        LastSellList.InputPrice = dt.Rows[i]["InputPrice"].ToString();

                        LastSellList.Amount = FuncCmn.NZStr(dt.Rows[i]["Amount"]);

                        newlastbuylist.Add(LastSellList);
                    }
                }
                // Always assigned, even when empty, because the sale query runs whatever
                // buypriceview is.
                j.lastSellLists = newlastbuylist;
            }

            // Stok Liste
            if (buypriceview)
            {
                // With buy-price view, the IsReel=false variant fills the LastBuy summary fields
                // from the first row only. Any further rows are ignored.
                using (DataTable dtStockList = (DataTable)Dbase.SelectOrUpdateQuery(
                    "EXEC [dbo].[DRAVAFEN_ENT_STOCK_CONNECTED] @CompanyId='" + companyid + "',"
                    + "@StockId='" + stockid + "',@IsReel=false"))
                {
                    if (CrmFunctions.IsTableOk(dtStockList))
                    {
                        j.LastBuyCurrAbbr = FuncCmn.NZStr(dtStockList.Rows[0]["CurrAbbr"]);

                        j.LastBuyRemainAmount = FuncCmn.NZStr(dtStockList.Rows[0]["RemainAmount"]);

                        DateTime lastBuyDate = Dbase.FieldToDateTime(dtStockList.Rows[0]["InvoiceDate"]);
                        j.LastBuyDate = lastBuyDate.ToString("dd.MM.yyyy HH:mm");

                        j.LastBuyCurrRate = dtStockList.Rows[0]["CurrRate"].ToString();

                        j.LastBuyInputPrice = dtStockList.Rows[0]["InputPrice"].ToString();
                    }
                }
            }

            // The IsReel=true variant always runs and fills the Stock price fields from the first
            // row. These fields stay unset when IsTableOk rejects the table.
            using (DataTable dtStockPrice = (DataTable)Dbase.SelectOrUpdateQuery(
                "EXEC [dbo].[DRAVAFEN_ENT_STOCK_CONNECTED] @CompanyId='" + companyid + "',"
                + "@StockId='" + stockid + "',@IsReel=true"))
            {
                if (CrmFunctions.IsTableOk(dtStockPrice))
                {
                    j.StockCurrAbbr = FuncCmn.NZStr(dtStockPrice.Rows[0]["CurrAbbr"]);

                    j.StockCurrRate = dtStockPrice.Rows[0]["CurrRate"].ToString();

                    j.StockInputPrice = dtStockPrice.Rows[0]["InputPrice"].ToString();
                }
            }

            // This method has no catch block, so an exception from any of its queries reaches the
            // caller instead of producing ConfigInfo.ErrorResult.
            return SendDeliveryController.objectToStringJSON(j);
        }
    }
}
