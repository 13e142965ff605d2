/*
 * Records a stock receipt as one header row in Amnesty.StockMovements and one row per item in
 * Amnesty.TmpPrtStockMovements, inside a Dbase transaction begun after the key check and committed
 * at the end. AddStockReceiptNew checks the API key, falls back to the service-wide company and
 * period, resolves the account and address, and reserves a new RootId. That RootId ties together
 * the header, the item rows, the serial and lot transactions and the follow-up movements. Item
 * rows are first built in an in-memory table, with serial and lot transactions written inside that
 * loop. The header and the item rows are then inserted, followed by an account movement and one
 * stock or expense movement per item, chosen by its unit. Any exception is logged, rolled back and
 * rethrown; on success the new RootId is returned.
 */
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

    /// <summary>
    /// Returns the new RootId on success. The input objects are changed in place: each item's
    /// currprice, price and currexc are rewritten, and the receipt's currexc becomes 1 for currency
    /// code 945.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int AddStockReceiptNew(StockReceiptAll newStockReceipt)
    {
        StockSeriesTrans stockSeriesInfo;
        StockLotTrans stockLotInfo;
        int result = 0;

        // The key check comes before the try block and before BeginTransaction, so a wrong key is
        // not logged by the catch below and reaches the caller as the fault from ExceptionHelper.
        if (newStockReceipt.ApiKey != Dbase.ProgramSeriNo)
        {
            Dbase.RollBackTransaction();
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

            // A companyid or cperiodid of 0 or less falls back to the Dbase defaults, so the
            // caller can leave either out.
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

            // depotId starts as the service-wide Dbase.vdepotid and is not changed later; when it
            // is positive it replaces the receipt's own depotid in the header row.
            int actid = 0,
                rootId = 0,
                addressId = 0,
                depotId = Dbase.vdepotid;

            #region Set Act

            // string.Concat joins the pieces with nothing between them, so any separators must be
            // inside the pieces; here the query text is the prefix, the company id, ",0," and the
            // caller's actid.
            List<string> requests = new List<string>();
            requests.Add("Accounts.FindCurrentActid,");
            requests.Add(companyId.ToString());
            requests.Add(",0,");
            requests.Add(newStockReceipt.actid.ToString());
            requests.Add("");

            // Both -1 and 0 count as not found, so the account must resolve to a positive id
            // before anything is written.
            if ((actid = Dbase.FieldToInt(Dbase.GetScalarValue(string.Concat(requests)))) == -1 || actid == 0)
            {
                Dbase.RollBackTransaction();

                ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>("Cari bulunamadı: " + newStockReceipt.actid.ToString(), HttpStatusCode.NotFound);
            }

            Dbase.FieldToInt(
                                       Dbase.GetScalarValue(string.Format("Accounts.FindCurrentActid,{0},1,0,{1}", companyId, actid))
                                       );

            // rootId is reserved once per receipt and links the header, every item row, the serial
            // and lot transactions and the follow-up movements; it is also the value returned.
            rootId = Dbase.GetTableMaxValue("Amnesty.StockMovements", "RootId");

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
                requests.Add(EscapeSql(newStockReceipt.Address.Town));
                requests.Add("0");
                requests.Add(EscapeSql(newStockReceipt.Address.Address2));
                requests.Add("0");
                requests.Add(EscapeSql(newStockReceipt.Address.Address1));
                requests.Add("0");

                // Here -1 marks a failed lookup and ends the call, while 0 means no matching
                // address, which is then added through AddAddress for the resolved account.
                if ((addressId = Dbase.FieldToInt(Dbase.GetScalarValue(string.Concat(requests)))) == -1)
                {
                    Dbase.RollBackTransaction();
                    ExceptionHelper.ThrowFaultException<CurrentApikey>("Cari hesaba ait adres bulunamadı!", HttpStatusCode.NotFound);
                    return -999;
                }

                if (addressId == 0)
                {
                    addressId = this.AddAddress(newStockReceipt.Address, actid, companyId);
                }
            }

            #endregion Set Act

            // Both tables serve as templates: NewRow gives rows with their column sets, and those
            // columns decide which parameters are sent at insert time.
            DataTable dtStockMovements = Dbase.GetDataTable("StockMovements");
            DataTable dtGeciciStockMovements = Dbase.GetDataTable("TmpPrtStockMovements");

            if (newStockReceipt.StockReceiptItemList != null && newStockReceipt.StockReceiptItemList.Count > 0)
            {
                // These three values live outside the loop, so a line that does not set them keeps
                // the previous line's values; for example, a non-KUTU line that follows a KUTU
                // line still carries that line's vatBaseId and lot-tracking flag.
                int vatBaseId = 0;
                int currExcTypeId = 0;
                int index = 1;
                bool useStockLots = false;

                foreach (StockReceiptAllItem item in newStockReceipt.StockReceiptItemList)
                {

                    instDbParams.Clear();

                    // Only the unit KUTU takes the VatBase lookup, filtered by VatRate equal to
                    // the item's stockid, which also yields the StockLotTracking flag. Every other
                    // unit takes the exchange-type lookup by exprevid. A missing row in either
                    // lookup ends the call with a stock-not-found fault.
                    if (item.unit == "KUTU")
                    {
                        DataTable dtVatBaseId = Dbase.GetDataTable("0;VatBase;VatBaseId;" + companyId.ToString() + ";1=1 AND VatRate=" + item.stockid.ToString() + "");


                        if (Dbase.KayitVarmi(dtVatBaseId))
                        {
                            vatBaseId = Convert.ToInt32(dtVatBaseId.Rows[0]["VatBaseId"].ToString());
                            Convert.ToDecimal(item.vat.Value);
                            useStockLots = Dbase.FieldToBoolean(dtVatBaseId.Rows[0]["StockLotTracking"]);
                        }
                        else
                        {
                            Dbase.RollBackTransaction();
                            ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stok kartı bulunamadı : " + item.stockid.ToString(), HttpStatusCode.NotFound);
                        }

                        Dbase.DisposeDataTable(dtVatBaseId);
                    }
                    else
                    {
                        requests = new List<string>();
                        requests.Add("0;ReportingValueChanges;ExchangeTypeId;");
                        requests.Add(companyId.ToString());
                        requests.Add(";ExchangeCode=");
                        requests.Add(item.exprevid.ToString());
                        requests.Add("");
                        DataTable dtCurrExcTypeId = Dbase.GetDataTable(string.Concat(requests));

                        if (Dbase.KayitVarmi(dtCurrExcTypeId))
                        {
                            currExcTypeId = Convert.ToInt32(dtCurrExcTypeId.Rows[0]["ExchangeTypeId"].ToString());
                            Convert.ToDecimal(item.vat.Value);
                        }
                        else
                        {
                            Dbase.RollBackTransaction();
                            ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stok kartı bulunamadı : " + item.stockid.ToString(), HttpStatusCode.NotFound);
                        }


                        Dbase.DisposeDataTable(dtCurrExcTypeId);
                    }
                    // The caller's price is kept as the currency price. For any code other than
                    // 945 the local price becomes currency price times rate, so price 10 with
                    // currexc 30 stores currprice 10 and price 300. For 945 the rate is forced to
                    // 1 and the price stays as sent.
                    item.currprice = item.price;

                    if (item.currcode == "945")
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
                    // The unit is stored only as KUTU or ADET, and the movement loop near the end
                    // uses this value to choose between a stock movement and an expense movement.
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
                    row["exprevid"] = item.currcode;
                    row["currprice"] = item.currprice;
                    // Each line's duedate is the receipt's transaction date with the time cut off,
                    // not a value from the line.
                    row["duedate"] = Dbase.FieldToDateTime(newStockReceipt.transdate).Date;
                    row["total"] = item.total;
                    row["currtotal"] = item.currtotal;
                    row["paydate"] = Dbase.FieldToDateTime(item.paydocdate);
                    row["insertuserid"] = item.insertuserid;
                    row["creationdate"] = Dbase.FieldToDateTime(item.insertdate);
                    row["edituserid"] = item.edituserid;
                    dtGeciciStockMovements.Rows.Add(row);

                    // AcceptChanges marks the row as unchanged; it is written later by the
                    // explicit insert loop, not through the table.
                    dtGeciciStockMovements.AcceptChanges();


                    if (item.seriList != null)
                    {

                        // Each serial is written at once through a new BellavexEntegrasyon bound
                        // to this Dbase, as an entryexit 2 transaction tied to rootId and this
                        // line's index, before the header row is inserted.
                        foreach (SeriesList serilot in item.seriList)
                        {
                            stockSeriesInfo = new StockSeriesTrans();

                            stockSeriesInfo.CompanyId = companyId;
                            stockSeriesInfo.CPeriodId = cperiodId;
                            stockSeriesInfo.DepotId = item.depotid;
                            stockSeriesInfo.entryexit = 2;
                            stockSeriesInfo.Root = newStockReceipt.transtype.Value;
                            stockSeriesInfo.RootId = rootId;
                            stockSeriesInfo.RootReceiptItemNo = index;
                            stockSeriesInfo.RootReceiptNo = (string)newStockReceipt.receiptno;
                            stockSeriesInfo.StockSeriesId = serilot.STOCKSERIESID;
                            stockSeriesInfo.StockSeriesNo = (string)serilot.SERIESNO;
                            stockSeriesInfo.StockId = serilot.STOCKID;
                            stockSeriesInfo.TransDate = Convert.ToDateTime(newStockReceipt.transdate).Date;
                            stockSeriesInfo.WarrantyStart = Convert.ToDateTime(newStockReceipt.transdate).Date;
                            // The warranty starts on the transaction date and ends two years after
                            // it, with the time cut off from both.
                            stockSeriesInfo.WarrantyEnd = Convert.ToDateTime(newStockReceipt.transdate).AddYears(2).Date;
                            stockSeriesInfo.ActId = newStockReceipt.actid.Value;

                            new BellavexEntegrasyon { SrvLib = Dbase }.AddStockSeriesTrans(stockSeriesInfo);
                        }
                    }

                    // With lot tracking on, a line must name a LotId above 0; a LotId of 0 or less
                    // ends the call with a fault.
                    if (useStockLots)
                    {
                        if (item.LotId > 0)
                        {
                            ArrayList array = new ArrayList();
                            Dbase.AddParams(array, "CompanyId", companyId);
                            Dbase.AddParams(array, "StockLotsId", item.LotId);
                            Dbase.AddParams(array, "DepotId", item.depotid);
                            Dbase.AddParams(array, "VatBaseId", vatBaseId);
                            // The lot is matched on company, lot id, depot and the VatBaseId found
                            // for this line or carried over from an earlier one.
                            DataTable dtStockLots = (DataTable)Dbase.GetTableByFields("Amnesty.StockLots", array);
                            try
                            {
                                // A missing lot, or a BalQuantity below the requested quantity,
                                // ends the call. A balance of 5 rejects a quantity of 8 but
                                // accepts exactly 5.
                                if (!Dbase.KayitVarmi(dtStockLots))
                                {
                                    Dbase.RollBackTransaction();

                                    ExceptionHelper.ThrowFaultException<StockNotFoundException>(
                                    "Stok kartı miktarı yeterli değil : " + item.LotId.ToString(),
                                    HttpStatusCode.NotFound);
                                }
                                else if (Dbase.FieldToInt(dtStockLots.Rows[0]["BalQuantity"]) < item.quantity)
                                {
                                    Dbase.RollBackTransaction();
                                    ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stok kartı miktarı yeterli değil : " + item.LotId.ToString(), HttpStatusCode.NotFound);
                                }
                                else
                                {
                                    stockLotInfo = new StockLotTrans();

                                    stockLotInfo.CompanyId = companyId;
                                    stockLotInfo.CPeriodId = cperiodId;
                                    stockLotInfo.DepotId = item.depotid;
                                    stockLotInfo.Quantity = item.quantity;
                                    stockLotInfo.entryexit = 2;
                                    stockLotInfo.Root = newStockReceipt.transtype.Value;
                                    stockLotInfo.RootId = rootId;
                                    stockLotInfo.RootReceiptItemNo = index;
                                    stockLotInfo.StockLotsId = item.LotId;
                                    stockLotInfo.unitIdTrans = item.stockid;
                                    stockLotInfo.TransDate = Dbase.FieldToDateTime(newStockReceipt.transdate).Date;

                                    // The lot transaction is written at once, like the serials,
                                    // for this line's quantity and tied to rootId and index.
                                    new BellavexEntegrasyon { SrvLib = Dbase }.AddStockLotTrans(stockLotInfo);
                                }
                            }
                            finally
                            {
                                // The finally block disposes the lot table even when one of the
                                // faults above is thrown.
                                if (dtStockLots != null)
                                {
                                    dtStockLots.Dispose();
                                }
                            }
                        }
                        else
                        {
                            Dbase.RollBackTransaction();

                            ExceptionHelper.ThrowFaultException<StockNotFoundException>(
                                "Stok Kartina Ait Kdv Tipi Bulunamadı",
                                HttpStatusCode.NotFound);
                        }
                    }

                    // index advances for every line, so its numbers stay in step with the rows
                    // added to the item table.
                    index++;
                }
            }

            requests = new List<string>();
            requests.Add("FindEmployee,");
            requests.Add(companyId.ToString());
            requests.Add(",0,");
            requests.Add(newStockReceipt.employeeid.ToString());
            requests.Add("");
            // A scalar result that Convert.ToInt32 cannot convert throws here and sends the call
            // to the catch block.
            Convert.ToInt32(Dbase.GetScalarValue(string.Concat(requests)));

            instDbParams.Clear();

            // The header rate follows the same rule as the lines: code 945 forces currexc to 1.
            if (newStockReceipt.currcode == "945")
            {
                newStockReceipt.currexc = 1;
            }

            DataRow rowMovements = dtStockMovements.NewRow();
            rowMovements["CompanyId"] = companyId;
            rowMovements["CPeriodId"] = cperiodId;
            rowMovements["ActId"] = actid;
            rowMovements["RootId"] = rootId;
            rowMovements["no"] = newStockReceipt.receiptno;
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
            rowMovements["takeuptaxsum"] = newStockReceipt.takeuptaxsum;
            // DepotId, AddressId and DeliveryAddressId are first taken from the receipt and
            // replaced further down when depotId or the resolved addressId is above 0.
            rowMovements["DepotId"] = newStockReceipt.depotid;
            rowMovements["netdiscount"] = 0;
            rowMovements["AddressId"] = newStockReceipt.addressid;
            rowMovements["DeliveryAddressId"] = newStockReceipt.deliveryaddressid;
            rowMovements["receipttype"] = newStockReceipt.receipttype;
            rowMovements["tdate"] = Dbase.FieldToDateTime(newStockReceipt.transdate).Date;
            rowMovements["odate"] = Dbase.FieldToDateTime(newStockReceipt.deliverydate).Date;
            rowMovements["duedate"] = Dbase.FieldToDateTime(newStockReceipt.duedate).Date;
            rowMovements["currexc"] = newStockReceipt.currexc;
            rowMovements["exprevid"] = newStockReceipt.currcode;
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
            rowMovements["creationdate"] = Dbase.FieldToDateTime(newStockReceipt.insertdate);
            rowMovements["edituserid"] = newStockReceipt.edituserid;
            rowMovements["paydate"] = Dbase.FieldToDateTime(newStockReceipt.paydocdate);
            rowMovements["insertuserid"] = newStockReceipt.insertuserid;

            if (depotId > 0)
            {
                rowMovements["DepotId"] = depotId;
            }

            // A resolved address fills both AddressId and DeliveryAddressId, so the receipt's own
            // deliveryaddressid is dropped whenever an address was found or added.
            if (addressId > 0)
            {
                rowMovements["AddressId"] = addressId;
                rowMovements["DeliveryAddressId"] = addressId;
            }

            dtStockMovements.Rows.Add(rowMovements);

            dtStockMovements.AcceptChanges();

            // Only columns whose value prints as a non-empty string become parameters, so DBNull
            // values and empty strings are left out of the insert.
            ArrayList list = new ArrayList();
            for (int i = 0; i < dtStockMovements.Columns.Count; i++)
            {
                if (dtStockMovements.Rows[0][dtStockMovements.Columns[i].ColumnName].ToString() != "")
                {
                    Dbase.AddParams(list, dtStockMovements.Columns[i].ColumnName, rowMovements[dtStockMovements.Columns[i].ColumnName]);
                }
            }
            Dbase.ParamVarsayilanDegerAt(list, "Amnesty.StockMovements");

            Dbase.InsertTable("Amnesty.StockMovements", list);

            // Item rows are inserted after the header, one insert per row, with the same
            // empty-value rule. The list is cleared for each row, so no parameter carries over
            // from one row to the next.
            list = new ArrayList();
            for (int i = 0; i < dtGeciciStockMovements.Rows.Count; i++)
            {
                list.Clear();
                for (int j = 0; j < dtGeciciStockMovements.Columns.Count; j++)
                {
                    if (dtGeciciStockMovements.Rows[i][dtGeciciStockMovements.Columns[j].ColumnName].ToString() != "")
                    {
                        Dbase.AddParams(list, dtGeciciStockMovements.Columns[j].ColumnName,
                            dtGeciciStockMovements.Rows[i][dtGeciciStockMovements.Columns[j].ColumnName]);
                    }
                }
                Dbase.InsertTable("Amnesty.TmpPrtStockMovements", list);
            }

            BellavexEntegrasyon integratedService = new BellavexEntegrasyon();
            integratedService.SrvLib = Dbase;

            // The account movement is built from the header row, with its total passed through
            // FieldToInt.
            integratedService.CariHareketOlustur(
                                        rowMovements, newStockReceipt.transtype.Value,
                                        Dbase.FieldToInt(rowMovements["total"]));

            // Each item row leads to a StokHareketOlustur call when its unit is KUTU, keyed by
            // RootId and sidrecordno. Any other unit leads to a GiderHareketOlustur call for
            // StockCurrents, keyed by RootId and the row's ExchangeTypeId.
            for (int i = 0; i < dtGeciciStockMovements.Rows.Count; i++)
            {
                if (dtGeciciStockMovements.Rows[i]["unit"].ToString() == "KUTU")
                {
                    integratedService.StokHareketOlustur(
                                                newStockReceipt.transtype.Value,
                                                Dbase.FieldToInt(rowMovements["RootId"]),
                                                Dbase.FieldToInt(dtGeciciStockMovements.Rows[i]["sidrecordno"]),
                                                false,
                                                Dbase.FieldToInt(rowMovements["CompanyId"]),
                                                Dbase.FieldToInt(rowMovements["CPeriodId"])
                                                );
                }
                else
                {
                    integratedService.GiderHareketOlustur(
                                                        "StockCurrents",
                                                        newStockReceipt.transtype.Value,
                                                        Dbase.FieldToInt(rowMovements["RootId"]),
                                                        Dbase.FieldToInt(dtGeciciStockMovements.Rows[i]["ExchangeTypeId"]),
                                                        Dbase.FieldToInt(rowMovements["CompanyId"]),
                                                        Dbase.FieldToInt(rowMovements["CPeriodId"]));

                }
            }

            // RootId is read back from the header row and returned only after the commit, which
            // follows every insert and movement call.
            Dbase.CommitTransaction();

            result = Dbase.FieldToInt(rowMovements["RootId"]);
        }
        catch (Exception ex)
        {
            // The error is logged with the receipt number and also sent to Log when one is set,
            // then the transaction is rolled back and the exception is rethrown to the caller.
            Dbase.WriteLog("AddStockMovementsNew:(" + newStockReceipt.receiptno, ex);
            Log?.Error(ex.ToString());
            Dbase.RollBackTransaction();
            throw ex;
        }

        return result;
    }
}
