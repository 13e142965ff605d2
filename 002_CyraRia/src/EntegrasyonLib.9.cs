using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.ServiceProcess;
using System.Net;
using System.Web.Script.Serialization;
using CyraRia.WinSvc;
using CyraRia.WinSvc.Helper;
using CyraRia.WinSvc.Model;
namespace CyraRia.WinSvc;

public partial class EntegrasyonLib
{

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int AddStockReceiptNew(StockReceiptAll newStockReceipt)
    {
        StockSeriesTrans stockSeriesInfo;
        StockLotTrans stockLotInfo;
        int result = 0;

        if (newStockReceipt.ApiKey != Dbase.ProgramSeriNo)
        {
            Dbase.RollbackTransaction();
            ExceptionHelper.ThrowFaultException<CurrentApikey>(
                "Geçersiz ApiKey! Program seri no = " + newStockReceipt.ApiKey,
                HttpStatusCode.NotFound
                );
            return -999;
        }

        try
        {
            int companyId = 0,
                cperiodId = 0;

            if (newStockReceipt.companyid > 0)
            {
                companyId = newStockReceipt.companyid;
            }
            else
            {
                companyId = Dbase.Companyid;
            }

            if (newStockReceipt.cperiodid > 0)
            {
                cperiodId = newStockReceipt.cperiodid;
            }
            else
            {
                cperiodId = Dbase.Cperiodid;
            }

            Dbase.BeginTransaction();

            ArrayList instDbParams = new ArrayList();

            int actid = 0,
                rootId = 0,
                addressId = 0,
                depotId = Dbase.vdepotid;

            #region Set Act

            List<string> requests = new List<string>();
            requests.Add("Accounts.FindCurrentActid");
            requests.Add(companyId.ToString());
            requests.Add("0");
            requests.Add(newStockReceipt.actid.ToString());
            requests.Add("");

            if ((actid = Dbase.SelectToInt32(Dbase.ExecuteScalar(string.Concat(requests)))) == -1 || actid == 0)
            {
                Dbase.RollbackTransaction();

                ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>("Cari bulunamadı: " + newStockReceipt.actid.ToString(), HttpStatusCode.NotFound);
            }

            Dbase.SelectToInt32(
                                       Dbase.ExecuteScalar(string.Format("Accounts.FindCurrentActid,{0},1,0,{1}", companyId, actid))
                                       );

            rootId = Dbase.GetNewId("Amnesty.StockMovements", "RootId");

            if (newStockReceipt.Address != null)
            {
                requests = new List<string>();
                requests.Add("FindAddressId");
                requests.Add(companyId.ToString());
                requests.Add("0");
                requests.Add(((int)newStockReceipt.Address.AddressType).ToString());
                requests.Add("");
                requests.Add(EscapeSql(newStockReceipt.Address.Country));
                requests.Add("");
                requests.Add(EscapeSql(newStockReceipt.Address.City));
                requests.Add("");
                requests.Add(EscapeSql(newStockReceipt.Address.County));
                requests.Add("0");
                requests.Add(EscapeSql(newStockReceipt.Address.District));
                requests.Add("0");
                requests.Add(EscapeSql(newStockReceipt.Address.Street));
                requests.Add("0");

                if ((addressId = Dbase.SelectToInt32(Dbase.ExecuteScalar(string.Concat(requests)))) == -1)
                {
                    Dbase.RollbackTransaction();
                    ExceptionHelper.ThrowFaultException<CurrentApikey>("Cari hesaba ait adres bulunamadı!", HttpStatusCode.NotFound);
                    return -999;
                }

                if (addressId == 0)
                {
                    addressId = this.InnerFindSetAddressId(newStockReceipt.Address, actid, companyId);
                }
            }

            #endregion Set Act

            DataTable dtStockMovements = (DataTable)Dbase.GetDataTable("StockMovements");
            DataTable dtGeciciStockMovements = (DataTable)Dbase.GetDataTable("TmpPrtStockMovements");

            if (newStockReceipt.StockReceiptItemList != null && newStockReceipt.StockReceiptItemList.Count > 0)
            {
                int vatBaseId = 0;
                int currExcTypeId = 0;
                int index = 1;
                bool useStockLots = false;

                foreach (StockReceiptAllItem item in newStockReceipt.StockReceiptItemList)
                {

                    instDbParams.Clear();

                    if (item.unit == "KUTU")
                    {
                        DataTable dtVatBaseId = (DataTable)Dbase.GetDataTable("0;VatBase;VatBaseId;" + companyId.ToString() + ";1=1 AND VatRate=" + item.stockId.ToString() + "");


                        if (Dbase.IsDataSetHaveRecord(dtVatBaseId))
                        {
                            vatBaseId = Convert.ToInt32(dtVatBaseId.Rows[0]["VatBaseId"].ToString());
                            Convert.ToDecimal(item.vat.Value);
                            useStockLots = Dbase.ConvertToBoolean(dtVatBaseId.Rows[0]["StockLotTracking"]);
                        }
                        else
                        {
                            Dbase.RollbackTransaction();
                            ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stok kartı bulunamadı : " + item.stockId.ToString(), HttpStatusCode.NotFound);
                        }

                        Dbase.ResetServerTable(dtVatBaseId);
                    }
                    else
                    {
                        requests = new List<string>();
                        requests.Add("0;ReportingValueChanges;ExchangeTypeId;");
                        requests.Add(companyId.ToString());
                        requests.Add(";ExchangeCode=");
                        requests.Add(item.exprevid.ToString());
                        requests.Add("");
                        DataTable dtCurrExcTypeId = (DataTable)Dbase.GetDataTable(string.Concat(requests));

                        if (Dbase.IsDataSetHaveRecord(dtCurrExcTypeId))
                        {
                            currExcTypeId = Convert.ToInt32(dtCurrExcTypeId.Rows[0]["ExchangeTypeId"].ToString());
                            Convert.ToDecimal(item.vat.Value);
                        }
                        else
                        {
                            Dbase.RollbackTransaction();
                            ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stok kartı bulunamadı : " + item.stockId.ToString(), HttpStatusCode.NotFound);
                        }


                        Dbase.ResetServerTable(dtCurrExcTypeId);
                    }
                    item.currprice = item.price;

                    if (item.currencycode == "945")
                    {
                        item.currexc = 1;
                    }
                    else
                    {
                        item.price = item.currprice * item.currexc;
                    }


                    DataRow row = dtGeciciStockMovements.NewRow();

                    row["RootId"] = rootId;
                    row["VatBaseId"] = vatBaseId;
                    row["ExchangeTypeId"] = currExcTypeId;
                    row["DepotId"] = item.depotid;
                    row["CompanyId"] = companyId;
                    row["CPeriodId"] = cperiodId;
                    row["sidrecordno"] = index;
                    row["price"] = item.price;
                    row["quantity1"] = item.quantity;
                    row["quantity2"] = item.quantity2;
                    row["quantity3"] = item.quantity3;
                    row["unit"] = item.unit == "KUTU" ? "KUTU" : "ADET";
                    row["discount1"] = item.discount1;
                    row["discount2"] = item.discount2;
                    row["discount3"] = item.discount3;
                    row["discount4"] = item.discount4;
                    row["discount5"] = item.discount5;
                    row["discount6"] = item.discount6;
                    row["netdiscount"] = 0;
                    row["vat"] = item.vat;
                    row["vatinout"] = item.vatinout;
                    row["activitycode"] = item.activitycode;
                    row["currexc"] = item.currexc;
                    row["exprevid"] = item.currencycode.ToString();
                    row["currprice"] = item.currprice;
                    row["duedate"] = Dbase.FormatDate(newStockReceipt.ltrans).Date;
                    row["total"] = item.total;
                    row["currtotal"] = item.currtotal;
                    row["paydate"] = Dbase.FormatDate(item.paydocdate);
                    row["insertuserid"] = item.insertuserid;
                    row["creationdate"] = Dbase.FormatDate(item.creationdate);
                    row["edituserid"] = item.edituserid;
                    dtGeciciStockMovements.Rows.Add(row);

                    dtGeciciStockMovements.AcceptChanges();


                    if (item.seriList != null)
                    {

                        foreach (SeriesList serilot in item.seriList)
                        {
                            stockSeriesInfo = new StockSeriesTrans();

                            stockSeriesInfo.CompanyId = item.companyId;
                            stockSeriesInfo.CPeriodId = item.CPeriodId;
                            stockSeriesInfo.DepotId = item.depotid;
                            stockSeriesInfo.entryexit = 2;
                            stockSeriesInfo.Root = newStockReceipt.transtype.Value;
                            stockSeriesInfo.RootId = rootId;
                            stockSeriesInfo.RootReceiptItemNo = index;
                            stockSeriesInfo.RootReceiptNo = (string)newStockReceipt.docno;
                            stockSeriesInfo.StockSeriesId = serilot.SeriLotId;
                            stockSeriesInfo.StockSeriesNo = (string)serilot.SeriLotNo;
                            stockSeriesInfo.StockId = serilot.StockId;
                            stockSeriesInfo.TransDate = Convert.ToDateTime(newStockReceipt.ltrans).Date;
                            stockSeriesInfo.WarrantyStart = Convert.ToDateTime(newStockReceipt.ltrans).Date;
                            stockSeriesInfo.WarrantyEnd = Convert.ToDateTime(newStockReceipt.ltrans).AddYears(2).Date;
                            stockSeriesInfo.ActId = newStockReceipt.actid.Value;

                            new IntegrationHelpers.StockPostingService { LibSrv = Dbase }.SaveStockSeriesTrans(stockSeriesInfo);
                        }
                    }

                    if (useStockLots)
                    {
                        if (item.StockLotsId > 0)
                        {
                            ArrayList array = new ArrayList();
                            Dbase.AddInstDbParamList(array, "CompanyId", companyId);
                            Dbase.AddInstDbParamList(array, "StockLotsId", item.StockLotsId);
                            Dbase.AddInstDbParamList(array, "DepotId", item.depotid);
                            Dbase.AddInstDbParamList(array, "VatBaseId", vatBaseId);
                            DataTable dtStockLots = (DataTable)Dbase.GetDataTableByParams("Amnesty.StockLots", array);
                            try
                            {
                                if (!Dbase.IsDataSetHaveRecord(dtStockLots))
                                {
                                    Dbase.RollbackTransaction();

                                    ExceptionHelper.ThrowFaultException<StockNotFoundException>(
                                    "Stok kartı miktarı yeterli değil : " + item.StockLotsId.ToString(),
                                    HttpStatusCode.NotFound);
                                }
                                else if (Dbase.ConvertDecimalToInt32(dtStockLots.Rows[0]["BalQuantity"]) < item.quantity)
                                {
                                    Dbase.RollbackTransaction();
                                    ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stok kartı miktarı yeterli değil : " + item.StockLotsId.ToString(), HttpStatusCode.NotFound);
                                }
                                else
                                {
                                    stockLotInfo = new StockLotTrans();

                                    stockLotInfo.CompanyId = item.companyId;
                                    stockLotInfo.CPeriodId = item.CPeriodId;
                                    stockLotInfo.DepotId = item.depotid;
                                    stockLotInfo.Quantity = item.quantity;
                                    stockLotInfo.entryexit = 2;
                                    stockLotInfo.Root = newStockReceipt.transtype.Value;
                                    stockLotInfo.RootId = rootId;
                                    stockLotInfo.RootReceiptItemNo = index;
                                    stockLotInfo.StockLotsId = item.StockLotsId;
                                    stockLotInfo.unitIdTrans = item.stockId;
                                    stockLotInfo.TransDate = Dbase.FormatDate(newStockReceipt.ltrans).Date;

                                    new IntegrationHelpers.StockPostingService { LibSrv = Dbase }.SaveStockLotTrans(stockLotInfo);
                                }
                            }
                            finally
                            {
                                if (dtStockLots != null)
                                {
                                    dtStockLots.Dispose();
                                }
                            }
                        }
                        else
                        {
                            Dbase.RollbackTransaction();

                            ExceptionHelper.ThrowFaultException<StockNotFoundException>(
                                "Stok Kartina Ait Kdv Tipi Bulunamadı",
                                HttpStatusCode.NotFound);
                        }
                    }

                    index++;
                }
            }

            requests = new List<string>();
            requests.Add("FindEmployee,");
            requests.Add(companyId.ToString());
            requests.Add(",0,");
            requests.Add(newStockReceipt.employeeid.ToString());
            requests.Add("");
            Convert.ToInt32(Dbase.ExecuteScalar(string.Concat(requests)));

            instDbParams.Clear();

            if (newStockReceipt.currencycode == "945")
            {
                newStockReceipt.currexc = 1;
            }

            DataRow rowMovements = dtStockMovements.NewRow();
            rowMovements["CompanyId"] = companyId;
            rowMovements["CPeriodId"] = cperiodId;
            rowMovements["ActId"] = actid;
            rowMovements["RootId"] = rootId;
            rowMovements["no"] = newStockReceipt.docno;
            rowMovements["docnoprefix"] = newStockReceipt.docnoprefix;
            rowMovements["docnosuffix"] = newStockReceipt.docnosuffix;
            rowMovements["breakid"] = newStockReceipt.breakid;
            rowMovements["payseriesacttypeid"] = newStockReceipt.payseriesacttypeid;
            rowMovements["paymenttype"] = newStockReceipt.paymenttype;
            rowMovements["discounttotal1"] = newStockReceipt.discounttotal1;
            rowMovements["discount1"] = newStockReceipt.discount1;
            rowMovements["discounttotal2"] = newStockReceipt.discounttotal2;
            rowMovements["discount2"] = newStockReceipt.discount2;
            rowMovements["productsum"] = newStockReceipt.productsum;
            rowMovements["discountsum"] = newStockReceipt.discountsum;
            rowMovements["productsumoutvat"] = newStockReceipt.productsumoutvat;
            rowMovements["discountsumoutvat"] = newStockReceipt.discountsumoutvat;
            rowMovements["curdiscounttotal1"] = newStockReceipt.currdiscounttotal1;
            rowMovements["breaktotaloutvat"] = newStockReceipt.breaktotaloutvat;
            rowMovements["vatsum"] = newStockReceipt.vatsum;
            rowMovements["taxprivatesum"] = newStockReceipt.taxprivatesum;
            rowMovements["taxprivatesum"] = newStockReceipt.takeuptaxsum;
            rowMovements["DepotId"] = newStockReceipt.depotid;
            rowMovements["netdiscount"] = 0;
            rowMovements["AddressId"] = newStockReceipt.addressid;
            rowMovements["DeliveryAddressId"] = newStockReceipt.deliveryaddressid;
            rowMovements["receipttype"] = newStockReceipt.receipttype;
            rowMovements["tdate"] = Dbase.FormatDate(newStockReceipt.ltrans).Date;
            rowMovements["odate"] = Dbase.FormatDate(newStockReceipt.ddate).Date;
            rowMovements["duedate"] = Dbase.FormatDate(newStockReceipt.docdate).Date;
            rowMovements["currexc"] = newStockReceipt.currexc;
            rowMovements["exprevid"] = newStockReceipt.currencycode;
            rowMovements["Employeeid"] = newStockReceipt.employeeid;
            rowMovements["activitycode"] = newStockReceipt.activitycode;
            rowMovements["OperationType"] = newStockReceipt.transtype;
            rowMovements["rpcode"] = newStockReceipt.dueday;
            rowMovements["curtype"] = newStockReceipt.status;
            rowMovements["total"] = newStockReceipt.total;
            rowMovements["currtotal"] = newStockReceipt.currtotal;
            rowMovements["activitycode"] = newStockReceipt.activitycode;
            rowMovements["useertarget"] = newStockReceipt.useertarget;
            rowMovements["useertargettype"] = newStockReceipt.useertargettype;
            rowMovements["sid"] = newStockReceipt.sid;
            rowMovements["breaktotal"] = newStockReceipt.breaktotal;
            rowMovements["creationdate"] = Dbase.FormatDate(newStockReceipt.creationdate);
            rowMovements["edituserid"] = newStockReceipt.edituserid;
            rowMovements["paydate"] = Dbase.FormatDate(newStockReceipt.paydocdate);
            rowMovements["insertuserid"] = newStockReceipt.insertuserid;

            if (depotId > 0)
            {
                rowMovements["DepotId"] = depotId;
            }

            if (addressId > 0)
            {
                rowMovements["AddressId"] = addressId;
                rowMovements["DeliveryAddressId"] = addressId;
            }

            dtStockMovements.Rows.Add(rowMovements);

            dtStockMovements.AcceptChanges();

            ArrayList list = new ArrayList();
            for (int i = 0; i < dtStockMovements.Columns.Count; i++)
            {
                if (dtStockMovements.Rows[0][dtStockMovements.Columns[i].ColumnName].ToString() != "")
                {
                    Dbase.AddInstDbParamList(list, dtStockMovements.Columns[i].ColumnName, rowMovements[dtStockMovements.Columns[i].ColumnName]);
                }
            }
            Dbase.InstallNewDbParamList(list, "Amnesty.StockMovements");

            Dbase.InsertData("Amnesty.StockMovements", list);

            list = new ArrayList();
            for (int i = 0; i < dtGeciciStockMovements.Rows.Count; i++)
            {
                list.Clear();
                for (int j = 0; j < dtGeciciStockMovements.Columns.Count; j++)
                {
                    if (dtGeciciStockMovements.Rows[i][dtGeciciStockMovements.Columns[j].ColumnName].ToString() != "")
                    {
                        Dbase.AddInstDbParamList(list, dtGeciciStockMovements.Columns[j].ColumnName,
                            dtGeciciStockMovements.Rows[i][dtGeciciStockMovements.Columns[j].ColumnName]);
                    }
                }
                Dbase.InsertData("Amnesty.TmpPrtStockMovements", list);
            }

            IntegrationHelpers.StockPostingService integratedService = new IntegrationHelpers.StockPostingService();
            integratedService.LibSrv = Dbase;

            integratedService.PostReceipt(
                                        rowMovements, newStockReceipt.transtype.Value,
                                        Dbase.ConvertDecimalToInt32(rowMovements["total"]));

            for (int i = 0; i < dtGeciciStockMovements.Rows.Count; i++)
            {
                if (dtGeciciStockMovements.Rows[i]["unit"].ToString() == "KUTU")
                {
                    integratedService.PostStockLine(
                                                newStockReceipt.transtype.Value,
                                                Dbase.ConvertFormattedDecimalStringToInt32(rowMovements["RootId"]),
                                                Dbase.ConvertFormattedDecimalStringToInt32(dtGeciciStockMovements.Rows[i]["sidrecordno"]),
                                                false,
                                                Dbase.ConvertFormattedDecimalStringToInt32(rowMovements["CompanyId"]),
                                                Dbase.ConvertFormattedDecimalStringToInt32(rowMovements["CPeriodId"])
                                                );
                }
                else
                {
                    integratedService.PostCurrentLine(
                                                        "StockCurrents",
                                                        newStockReceipt.transtype.Value,
                                                        Dbase.ConvertFormattedDecimalStringToInt32(rowMovements["RootId"]),
                                                        Dbase.ConvertFormattedDecimalStringToInt32(dtGeciciStockMovements.Rows[i]["ExchangeTypeId"]),
                                                        Dbase.ConvertFormattedDecimalStringToInt32(rowMovements["CompanyId"]),
                                                        Dbase.ConvertFormattedDecimalStringToInt32(rowMovements["CPeriodId"]));

                }
            }

            Dbase.CommitTransaction();

            result = Dbase.ConvertFormattedDecimalStringToInt32(rowMovements["RootId"]);
        }
        catch (Exception ex)
        {
            Dbase.LogError("AddStockMovementsNew:(" + newStockReceipt.docno, ex);
            this.WriteLog(ex.ToString());
            Dbase.RollbackTransaction();
            throw ex;
        }

        return result;
    }
}
