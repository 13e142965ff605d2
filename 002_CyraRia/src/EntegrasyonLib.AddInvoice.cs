/*
 * Saves an invoice and its item lines in one transaction and returns the invoice number. It first
 * checks the caller's key against the program serial, then resolves the company and period, the
 * current account, any existing invoice with the same receipt number, the address and the depot,
 * creating an address or depot when none matches. An existing invoice is cleared with a series of
 * commands and rewritten; otherwise a new number is allocated. Item rows and one header row are
 * built in empty tables, header totals are summed from the items, and BaslikHesapla adjusts them.
 * The header is then updated or inserted, items are inserted, and BellavexEntegrasyon builds the
 * account, stock and expense movements before the commit.
 */
using System;
using System.Collections;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using CyraRia.WinSvc.Helper;
using CyraRia.WinSvc.Model;
namespace CyraRia.WinSvc;

public partial class EntegrasyonLib
{
    /// <summary>
    /// Returns the invoice number taken from the header row; -999 is returned only on the early
    /// exits, after the fault helper has been called, if that helper does not throw.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int AddInvoice(InvoiceModel newInvoice)
    {
        // The key check runs before this method begins its own transaction, so a mismatched key
        // stops the call before any lookup is made.
        if (newInvoice.ApiKey != Dbase.ProgramSeriNo)
        {
            Dbase.RollBackTransaction();
            ExceptionHelper.ThrowFaultException<CurrentApikey>(string.Concat(ResourceString(1694), newInvoice.ApiKey), HttpStatusCode.NotFound);
            return -999;
        }

        try
        {
            int companyId, periodId;
            // A zero or negative company id in the request falls back to the installation's
            // company; the period below follows the same rule.
            if (newInvoice.CompanyId > 0)
            {
                companyId = newInvoice.CompanyId;
            }
            else
            {
                companyId = Dbase.Companyid;
            }

            if (newInvoice.Cperiodid > 0)
            {
                periodId = newInvoice.Cperiodid;
            }
            else
            {
                periodId = Dbase.Cperiodid;
            }

            // The transaction starts only after the ids are resolved. Each later early exit rolls
            // back before raising its fault, and the catch block rolls back on any exception.
            Dbase.BeginTransaction();

            // This list is reused: first for the parameters of a new depot, then cleared before
            // each item and again before the header is built.
            var fatFat_Master = new ArrayList();
            int lastFat_Fatno = 0;
            int adresId = 0;
            // The depot starts from the installation default. A lookup by DepotNo is tried only
            // when that default is zero or negative.
            int depotId = Dbase.vdepotid;
            int paymentDays = 0;
            bool isNewInvoice = false;
            bool isEInvoiceUser = false;

            // The account number is quoted through SqlText before being placed in the query text;
            // both -1 and 0 are treated as no matching account.
            var cariId = Dbase.FieldToInt(Dbase.GetScalarValue(string.Concat(new string[] { ResourceString(1802), companyId.ToString(), ResourceString(24448), SqlText(newInvoice.ActNo), ResourceString(1688) })));
            if (cariId == -1 || cariId == 0)
            {
                Dbase.RollBackTransaction();
                ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>(string.Concat(ResourceString(29318), newInvoice.ActNo), HttpStatusCode.NotFound);
            }
            else
            {
                var cariData = Dbase.GetDataTable(string.Concat(ResourceString(35596), companyId.ToString(), ResourceString(3284), cariId.ToString()));
                // Tax number, tax office and title are copied from the account only when the
                // request has no tax number, and all three are replaced together in that case.
                if (string.IsNullOrWhiteSpace(newInvoice.TaxNo))
                {
                    newInvoice.TaxNo = cariData.Rows[0][ResourceString(24722)].ToString();
                    newInvoice.TaxOffice = cariData.Rows[0][ResourceString(24700)].ToString();
                    newInvoice.Title = cariData.Rows[0][ResourceString(35732)].ToString();
                }
                // The account's e-invoice flag is kept for setEBelgeOffLineNumber further down.
                isEInvoiceUser = Dbase.FieldToBoolean(cariData.Rows[0][ResourceString(24934)]);
            }

            // Looks up an invoice by company, period and receipt number: -1 aborts the call, 0
            // means a new invoice, and a positive value is the number of the invoice to rewrite.
            lastFat_Fatno = Dbase.FieldToInt(Dbase.GetScalarValue(string.Concat(new string[] { ResourceString(35750), companyId.ToString(), ResourceString(10884), periodId.ToString(), ResourceString(10922), SqlText(newInvoice.ReceiptNo), ResourceString(1688) })));

            if (lastFat_Fatno == -1)
            {
                Dbase.RollBackTransaction();
                ExceptionHelper.ThrowFaultException<CurrentApikey>(ResourceString(25574), HttpStatusCode.NotFound);
                return -999;
            }

            // The account's payment days are added to the invoice date to give the due date; for
            // example, 30 days on an invoice dated the 1st gives the 31st.
            paymentDays = Dbase.FieldToInt(Dbase.GetScalarValue(string.Concat(ResourceString(29516), companyId.ToString(), ResourceString(29612), cariId.ToString())));

            if (lastFat_Fatno == 0)
            {
                isNewInvoice = true;
                // A new invoice takes its number from the max-value helper over the invoice table,
                // and isNewInvoice selects insert rather than update later on.
                lastFat_Fatno = Dbase.GetTableMaxValue(ResourceString(3158), ResourceString(2322));
            }

            // The address is handled only when one is supplied. It is matched on id and on each
            // text field: -1 aborts, 0 creates a new address for this account and company through
            // AddAddress, and a positive id is reused.
            if (newInvoice.Address != null)
            {
                adresId = Dbase.FieldToInt(Dbase.GetScalarValue(string.Concat(new string[]
                {
                    ResourceString(29644), companyId.ToString(),
                    ResourceString(29756), newInvoice.Address.Id.ToString(),
                    ResourceString(29804), SqlText(newInvoice.Address.Name),
                    ResourceString(29842), SqlText(newInvoice.Address.Address1),
                    ResourceString(29882), SqlText(newInvoice.Address.Town),
                    ResourceString(29922), SqlText(newInvoice.Address.City),
                    ResourceString(29966), SqlText(newInvoice.Address.Country),
                    ResourceString(29998), SqlText(newInvoice.Address.PostalCode),
                    ResourceString(7818)
                })));
                if (adresId == -1)
                {
                    Dbase.RollBackTransaction();
                    ExceptionHelper.ThrowFaultException<CurrentApikey>(ResourceString(25574), HttpStatusCode.NotFound);
                    return -999;
                }

                if (adresId == 0)
                {
                    adresId = AddAddress((Address)newInvoice.Address, cariId, companyId);
                }
            }

            // When no default depot exists and a depot number is given, a depot unknown for this
            // company is created. Its id comes from the max-value helper within the company,
            // DepotNo fills two columns, and the current user and the fixed value -505 fill two
            // more. A log line records the creation.
            if (depotId <= 0 && !string.IsNullOrWhiteSpace(newInvoice.DepotNo))
            {
                depotId = Dbase.FieldToInt(Dbase.GetScalarValue(string.Concat(new string[] { ResourceString(25410), companyId.ToString(), ResourceString(25538), SqlText(newInvoice.DepotNo), ResourceString(1688) })));
                if (depotId == -1)
                {
                    Dbase.RollBackTransaction();
                    ExceptionHelper.ThrowFaultException<CurrentApikey>(ResourceString(25574), HttpStatusCode.NotFound);
                    return -999;
                }

                if (depotId == 0)
                {
                    depotId = Dbase.GetTableMaxValue(ResourceString(25620), ResourceString(8638), string.Concat(ResourceString(7790), companyId.ToString()));
                    Dbase.AddParams(fatFat_Master, ResourceString(2344), companyId);
                    Dbase.AddParams(fatFat_Master, ResourceString(8638), depotId);
                    Dbase.AddParams(fatFat_Master, ResourceString(25634), newInvoice.DepotNo);
                    Dbase.AddParams(fatFat_Master, ResourceString(25652), newInvoice.DepotNo);
                    Dbase.AddParams(fatFat_Master, ResourceString(2738), Dbase.KullaniciGetir());
                    Dbase.AddParams(fatFat_Master, ResourceString(2762), -505);
                    Dbase.InsertTable(ResourceString(25620), fatFat_Master);
                    Dbase.WriteLog(string.Concat(ResourceString(25674), newInvoice.ReceiptNo, ResourceString(25786), newInvoice.DepotNo), null);
                }
            }

            // For an existing invoice, five commands keyed by company, period, invoice type and
            // invoice number run first, followed by a sixth keyed only by company, period and
            // number. Only after these does the header get updated and the items get inserted
            // again.
            if (!isNewInvoice)
            {
                foreach (var queryId in new[] { 35850, 35938, 25814, 36022, 36106 })
                {
                    Dbase.RunCommand(string.Concat(new string[] { ResourceString(queryId), companyId.ToString(), ResourceString(10884), periodId.ToString(), ResourceString(30030), ((int)newInvoice.InvoiceType).ToString(), ResourceString(30058), lastFat_Fatno.ToString() }), null);
                }
                Dbase.RunCommand(string.Concat(new string[] { ResourceString(36188), companyId.ToString(), ResourceString(10884), periodId.ToString(), ResourceString(11452), lastFat_Fatno.ToString() }), null);
            }

            // These two tables are used only as templates: NewRow gives rows with their columns,
            // and the rows added here are written out by the loops further down.
            var invoiceMasterData = Dbase.GetDataTable(ResourceString(36276));
            var invoiceItemsData = Dbase.GetDataTable(ResourceString(36346));

            if (newInvoice.InvoiceItemList != null && newInvoice.InvoiceItemList.Count() > 0)
            {
                int lineNo = 1;
                double lastPrice = 0d;
                foreach (InvoiceItem item in newInvoice.InvoiceItemList)
                {
                    int stockId = 0;
                    int serviceId = 0;
                    fatFat_Master.Clear();

                    // ItemType 0 resolves StockNo against stock cards and fills stockId. Any other
                    // type resolves it against services and fills serviceId, leaving stockId at 0.
                    // A miss in either case rolls back and raises a stock-not-found fault.
                    if ((int)item.ItemType == 0)
                    {
                        var stockData = Dbase.GetDataTable(string.Concat(new string[] { ResourceString(30332), companyId.ToString(), ResourceString(8290), SqlText(item.StockNo), ResourceString(1688) }));
                        if (!Dbase.KayitVarmi(stockData))
                        {
                            Dbase.RollBackTransaction();
                            ExceptionHelper.ThrowFaultException<StockNotFoundException>(string.Concat(ResourceString(26660), item.StockNo), HttpStatusCode.NotFound);
                        }
                        else
                        {
                            stockId = Convert.ToInt32(stockData.Rows[0][ResourceString(4218)].ToString());
                            lastPrice = item.UnitPrice;
                        }
                        Dbase.DisposeDataTable(stockData);
                    }
                    else
                    {
                        var serviceData = Dbase.GetDataTable(string.Concat(new string[] { ResourceString(36424), companyId.ToString(), ResourceString(36528), SqlText(item.StockNo), ResourceString(1688) }));
                        if (!Dbase.KayitVarmi(serviceData))
                        {
                            Dbase.RollBackTransaction();
                            ExceptionHelper.ThrowFaultException<StockNotFoundException>(string.Concat(ResourceString(26660), item.StockNo), HttpStatusCode.NotFound);
                        }
                        else
                        {
                            serviceId = Convert.ToInt32(serviceData.Rows[0][ResourceString(7116)].ToString());
                            lastPrice = item.UnitPrice;
                        }
                        Dbase.DisposeDataTable(serviceData);
                    }

                    // The item is changed in place. CurrPrice keeps the price as sent, and for a
                    // foreign currency Price becomes the local amount: price 10 at rate 30 gives
                    // Price 300 and CurrPrice 10. Currency code 0 forces the rate to 1. The header
                    // total loop later reads these changed values.
                    item.CurrPrice = item.Price;
                    if ((int)item.CurrCode == 0)
                    {
                        item.CurrExc = 1d;
                    }
                    else
                    {
                        item.Price = item.CurrPrice * item.CurrExc;
                    }

                    var rowDeliveryNote = invoiceItemsData.NewRow();
                    rowDeliveryNote[ResourceString(2322)] = lastFat_Fatno;
                    rowDeliveryNote[ResourceString(4218)] = stockId;
                    rowDeliveryNote[ResourceString(7116)] = serviceId;
                    rowDeliveryNote[ResourceString(4528)] = Convert.ToInt32(Dbase.GetScalarValue(string.Format(ResourceString(36566), companyId, stockId)));
                    rowDeliveryNote[ResourceString(8638)] = depotId;
                    rowDeliveryNote[ResourceString(2344)] = companyId;
                    rowDeliveryNote[ResourceString(2366)] = periodId;
                    rowDeliveryNote[ResourceString(2850)] = lineNo;
                    rowDeliveryNote[ResourceString(9438)] = item.Price;
                    rowDeliveryNote[ResourceString(4596)] = item.Quantity;
                    rowDeliveryNote[ResourceString(4906)] = item.UnitDimension;
                    rowDeliveryNote[ResourceString(4934)] = item.qty;
                    // The line kind is one resource text for stock lines and another for service
                    // lines; the movement loop at the end compares against the stock text to
                    // choose between a stock and an expense movement.
                    rowDeliveryNote[ResourceString(36690)] = (int)item.ItemType == 0 ? ResourceString(4616) : ResourceString(7100);
                    rowDeliveryNote[ResourceString(30442)] = item.Discount1;
                    rowDeliveryNote[ResourceString(30464)] = item.Discount2;
                    rowDeliveryNote[ResourceString(30486)] = item.Discount3;
                    rowDeliveryNote[ResourceString(30508)] = item.Discount4;
                    rowDeliveryNote[ResourceString(30530)] = item.Discount5;
                    rowDeliveryNote[ResourceString(30552)] = item.Vat;
                    rowDeliveryNote[ResourceString(30740)] = item.VatInOut;
                    rowDeliveryNote[ResourceString(2510)] = item.Speccode1;
                    rowDeliveryNote[ResourceString(8704)] = item.Speccode2;
                    rowDeliveryNote[ResourceString(8726)] = item.SpecialCode3;
                    rowDeliveryNote[ResourceString(36714)] = item.WaybillNumber;
                    rowDeliveryNote[ResourceString(4566)] = item.UnitPrice > 0d ? item.UnitPrice : lastPrice;
                    rowDeliveryNote[ResourceString(4576)] = item.VatWithholdingRate;
                    rowDeliveryNote[ResourceString(2834)] = (int)item.PaymentType;
                    rowDeliveryNote[ResourceString(2572)] = item.CostCenter;
                    rowDeliveryNote[ResourceString(36744)] = item.Barcode;
                    rowDeliveryNote[ResourceString(36764)] = item.StockName;
                    rowDeliveryNote[ResourceString(36784)] = item.PromotionCode;
                    rowDeliveryNote[ResourceString(36804)] = item.partyno;
                    rowDeliveryNote[ResourceString(36824)] = item.SerialNumber;
                    rowDeliveryNote[ResourceString(36844)] = item.SalesPersonCode;
                    rowDeliveryNote[ResourceString(36864)] = item.Description;
                    rowDeliveryNote[ResourceString(24172)] = item.ProjectCode;
                    rowDeliveryNote[ResourceString(2684)] = item.CurrExc;
                    rowDeliveryNote[ResourceString(2644)] = item.CurrCode.ToString();
                    rowDeliveryNote[ResourceString(4544)] = item.CurrPrice;
                    rowDeliveryNote[ResourceString(2664)] = Convert.ToDateTime(newInvoice.TransDate).Date;
                    // Local line total rounded to two places, for example Price 300 × Quantity 2 =
                    // 600. The next column divides this by the rate, 600 / 30 = 20, and the two
                    // are equal when the rate is 1.
                    rowDeliveryNote[ResourceString(2702)] = Math.Round(item.Price * item.Quantity, 2);
                    rowDeliveryNote[ResourceString(2716)] = Math.Round(item.Price * item.Quantity / item.CurrExc, 2);
                    rowDeliveryNote[ResourceString(2738)] = Dbase.KullaniciGetir();
                    rowDeliveryNote[ResourceString(2762)] = -505;
                    // AcceptChanges marks the row unchanged; rows are written later through
                    // explicit parameter lists, not through an adapter.
                    invoiceItemsData.Rows.Add(rowDeliveryNote);
                    invoiceItemsData.AcceptChanges();
                    lineNo++;
                }
            }

            var priceListValue = Convert.ToString(Dbase.GetScalarValue(string.Concat(new string[] { ResourceString(27854), companyId.ToString(), ResourceString(27970), SqlText(newInvoice.PriceListCode), ResourceString(1688) })));
            fatFat_Master.Clear();
            // A currency code of 0 forces the header rate to 1, matching the rule used for items.
            if ((int)newInvoice.CurrCode == 0)
            {
                newInvoice.CurrExc = 1d;
            }

            var headerRow = invoiceMasterData.NewRow();
            // A receipt number is generated from the series only when none was sent and SeriesNo
            // is positive. Sales and sales returns with SeriesNo 0 instead go through
            // setEBelgeOffLineNumber below.
            if (string.IsNullOrWhiteSpace(newInvoice.ReceiptNo) && newInvoice.SeriesNo > 0d)
            {
                newInvoice.ReceiptNo = Dbase.GetEBelgeOffLineNumber((int)newInvoice.InvoiceType, companyId, (int)newInvoice.SeriesNo);
            }

            // Only the date part of TransDate is kept; it fills several header dates and is the
            // base for the due date.
            var invoiceDate = Convert.ToDateTime(newInvoice.TransDate).Date;
            headerRow[ResourceString(2322)] = lastFat_Fatno;
            headerRow[ResourceString(2598)] = newInvoice.ReceiptNo;
            headerRow[ResourceString(2620)] = newInvoice.ReceiptNo;
            headerRow[ResourceString(2558)] = cariId;
            headerRow[ResourceString(2344)] = companyId;
            headerRow[ResourceString(2366)] = periodId;
            headerRow[ResourceString(2558)] = cariId;
            headerRow[ResourceString(30574)] = 5000;
            headerRow[ResourceString(30740)] = newInvoice.IsVatIncluded;
            headerRow[ResourceString(30740)] = newInvoice.IsVatIncluded;
            headerRow[ResourceString(36714)] = newInvoice.WaybillNumber;
            headerRow[ResourceString(2532)] = newInvoice.SeriesNo;
            headerRow[ResourceString(2434)] = invoiceDate;
            headerRow[ResourceString(30678)] = invoiceDate.AddDays(paymentDays);
            headerRow[ResourceString(30696)] = invoiceDate;
            headerRow[ResourceString(2664)] = invoiceDate;
            headerRow[ResourceString(2684)] = newInvoice.CurrExc;
            headerRow[ResourceString(2644)] = newInvoice.CurrCode.ToString();
            headerRow[ResourceString(2388)] = Dbase.FieldToFloat(priceListValue);
            headerRow[ResourceString(2572)] = newInvoice.CostCenter;
            headerRow[ResourceString(24144)] = newInvoice.DocumentTime;
            headerRow[ResourceString(24172)] = newInvoice.ProjectCode;
            headerRow[ResourceString(24700)] = newInvoice.TaxOffice;
            headerRow[ResourceString(24722)] = newInvoice.TaxNo;
            headerRow[ResourceString(35732)] = newInvoice.Title;
            headerRow[ResourceString(2510)] = newInvoice.SpecCode1;
            headerRow[ResourceString(8704)] = newInvoice.SpecCode2;
            headerRow[ResourceString(8726)] = newInvoice.SpecialCode3;
            headerRow[ResourceString(10112)] = newInvoice.Description;
            headerRow[ResourceString(2412)] = (int)newInvoice.InvoiceType;
            headerRow[ResourceString(36882)] = newInvoice.DiscountAmount;
            headerRow[ResourceString(30724)] = paymentDays;
            headerRow[ResourceString(2834)] = (int)newInvoice.PaymentType;
            headerRow[ResourceString(30760)] = newInvoice.EInvoiceScenario;
            headerRow[ResourceString(30790)] = newInvoice.EInvoiceProfile;
            headerRow[ResourceString(36904)] = newInvoice.ShippingMethod;
            headerRow[ResourceString(30822)] = newInvoice.CargoCompany;
            headerRow[ResourceString(30854)] = newInvoice.CargoTrackingNumber;
            headerRow[ResourceString(30886)] = newInvoice.DriverName;
            headerRow[ResourceString(30914)] = newInvoice.DriverIdentityNo;
            headerRow[ResourceString(30952)] = newInvoice.VehiclePlate;
            headerRow[ResourceString(30990)] = newInvoice.TrailerPlate;
            headerRow[ResourceString(31028)] = newInvoice.OrderNumber;
            headerRow[ResourceString(31058)] = newInvoice.OrderDate;
            headerRow[ResourceString(31088)] = newInvoice.DispatchNumber;
            headerRow[ResourceString(31122)] = newInvoice.DispatchDate;
            headerRow[ResourceString(31154)] = newInvoice.ReturnInvoiceNumber;
            headerRow[ResourceString(36944)] = newInvoice.ReturnInvoiceDate;
            headerRow[ResourceString(31230)] = newInvoice.IsExport;
            headerRow[ResourceString(31252)] = newInvoice.WithholdingRate;
            headerRow[ResourceString(31288)] = newInvoice.WithholdingCode;
            headerRow[ResourceString(31322)] = Dbase.FieldToDateTime(newInvoice.DeliveryDate);
            headerRow[ResourceString(31354)] = newInvoice.Notes;

            // A scenario given without a profile gets a default profile, which overwrites the
            // empty value written to the header a few lines above.
            if (!string.IsNullOrWhiteSpace(newInvoice.EInvoiceScenario) && string.IsNullOrWhiteSpace(newInvoice.EInvoiceProfile))
            {
                newInvoice.EInvoiceProfile = ResourceString(36984);
                headerRow[ResourceString(30790)] = newInvoice.EInvoiceProfile;
            }

            if (newInvoice.InvoiceType == InvoiceType.Satis || newInvoice.InvoiceType == InvoiceType.SatisIade)
            {
                if (newInvoice.SeriesNo == 0d)
                {
                    // The profile is passed when present, otherwise the tax number, together with
                    // the account's e-invoice flag.
                    Dbase.setEBelgeOffLineNumber(headerRow, (int)newInvoice.InvoiceType, companyId, newInvoice.EDocumentPrefix, newInvoice.ReceiptNo, !string.IsNullOrWhiteSpace(newInvoice.EInvoiceProfile) ? newInvoice.EInvoiceProfile : newInvoice.TaxNo, isEInvoiceUser);
                }
            }

            // Totals are summed from the converted items. For example, items (Price 300, CurrPrice
            // 10, Qty 2) and (Price 50, CurrPrice 50, Qty 1) give total 650 and currencyTotal 70,
            // each rounded to two places; total fills two header columns.
            double total = 0d;
            double currencyTotal = 0d;
            if (newInvoice.InvoiceItemList != null)
            {
                foreach (InvoiceItem item in newInvoice.InvoiceItemList)
                {
                    total += item.Price * item.Quantity;
                    currencyTotal += item.CurrPrice * item.Quantity;
                }
            }

            headerRow[ResourceString(2702)] = Math.Round(total, 2);
            headerRow[ResourceString(37010)] = Math.Round(total, 2);
            headerRow[ResourceString(2716)] = Math.Round(currencyTotal, 2);
            // Depot and address columns are set only for positive ids, so an unset one stays empty
            // and is left out of the parameters.
            if (depotId > 0)
            {
                headerRow[ResourceString(8638)] = depotId;
            }
            if (adresId > 0)
            {
                headerRow[ResourceString(31500)] = adresId;
            }

            invoiceMasterData.Rows.Add(headerRow);
            invoiceMasterData.AcceptChanges();

            // BaslikHesapla gets the header row and the item table after both are filled, and
            // before the parameters are built, so any changes it makes are saved with them.
            BaslikHesapla(ref headerRow, ref invoiceItemsData);

            var fatFat_Array = new ArrayList();
            // Only columns whose value converts to a non-empty string become parameters; DBNull
            // converts to an empty string, so unset columns are skipped. ParamVarsayilanDegerAt
            // then runs on the list with the invoice table name.
            for (int col = 0; col < invoiceMasterData.Columns.Count; col++)
            {
                var columnName = invoiceMasterData.Columns[col].ColumnName;
                if (invoiceMasterData.Rows[0][columnName].ToString() != "")
                {
                    Dbase.AddParams(fatFat_Array, columnName, headerRow[columnName]);
                }
            }

            Dbase.ParamVarsayilanDegerAt(fatFat_Array, ResourceString(3158));
            // The update is keyed by company, period and invoice number, the same keys used in the
            // clearing commands above.
            if (!isNewInvoice)
            {
                Dbase.UpdateTable(ResourceString(3158), fatFat_Array, string.Concat(new string[] { ResourceString(7790), companyId.ToString(), ResourceString(10884), periodId.ToString(), ResourceString(11452), lastFat_Fatno.ToString() }));
            }
            else
            {
                Dbase.InsertTable(ResourceString(3158), fatFat_Array);
            }

            // Each item row is inserted on its own, using the same non-empty filter; items do not
            // go through ParamVarsayilanDegerAt.
            fatFat_Array = new ArrayList();
            for (int row = 0; row < invoiceItemsData.Rows.Count; row++)
            {
                fatFat_Array.Clear();
                for (int col = 0; col < invoiceItemsData.Columns.Count; col++)
                {
                    var columnName = invoiceItemsData.Columns[col].ColumnName;
                    if (invoiceItemsData.Rows[row][columnName].ToString() != "")
                    {
                        Dbase.AddParams(fatFat_Array, columnName, invoiceItemsData.Rows[row][columnName]);
                    }
                }

                Dbase.InsertTable(ResourceString(37034), fatFat_Array);
            }

            // The movement builder is handed this Dbase instance before any of its methods are
            // called.
            var stokHesapla_Flag = new BellavexEntegrasyon();
            stokHesapla_Flag.SrvLib = Dbase;

            // The account movement uses the header row and its rounded local total.
            stokHesapla_Flag.CariHareketOlustur(headerRow, (int)newInvoice.InvoiceType, Dbase.FieldToFloat(headerRow[ResourceString(2702)]));

            // Stock lines create stock movements keyed by invoice number and line number; every
            // other line creates an expense movement keyed by its service id.
            for (int row = 0; row < invoiceItemsData.Rows.Count; row++)
            {
                if (invoiceItemsData.Rows[row][ResourceString(36690)].ToString() == ResourceString(4616))
                {
                    stokHesapla_Flag.StokHareketOlustur((int)newInvoice.InvoiceType, Dbase.FieldToInt(headerRow[ResourceString(2322)]), Dbase.FieldToInt(invoiceItemsData.Rows[row][ResourceString(2850)]), false, Dbase.FieldToInt(headerRow[ResourceString(2344)]), Dbase.FieldToInt(headerRow[ResourceString(2366)]));
                }
                else
                {
                    stokHesapla_Flag.GiderHareketOlustur(ResourceString(3158), (int)newInvoice.InvoiceType, Dbase.FieldToInt(headerRow[ResourceString(2322)]), Dbase.FieldToInt(invoiceItemsData.Rows[row][ResourceString(7116)]), Dbase.FieldToInt(headerRow[ResourceString(2344)]), Dbase.FieldToInt(headerRow[ResourceString(2366)]));
                }
            }

            Dbase.CommitTransaction();

            // The result is the number read back from the header row, either the existing
            // invoice's number or the newly allocated one.
            return Dbase.FieldToInt(headerRow[ResourceString(2322)]);
        }
        catch (Exception ex)
        {
            // Logs with the receipt number and the exception, rolls back, and rethrows with throw;
            // so the original stack trace is kept.
            Dbase.WriteLog(string.Concat(ResourceString(37060), newInvoice.ReceiptNo), ex);
            Log?.Error(ex.Message);
            Dbase.RollBackTransaction();
            throw;
        }
    }

    /// <summary>
    /// Doubles each single quote so a value can sit inside a quoted SQL literal, for example O'Neil
    /// becomes O''Neil; null stays null.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }
}
