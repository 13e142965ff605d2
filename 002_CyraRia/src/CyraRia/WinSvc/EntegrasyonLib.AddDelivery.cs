/*
 * Saves a delivery request as one header row in LorvilioConnectDespatch and one row per item in
 * LorvilioConnectDespatchLines, then creates a stock movement for each line. All of this runs in
 * one Dbase transaction that is committed at the end or rolled back when an exception is caught.
 * The method first turns the request's codes into database ids: current account, existing despatch
 * by receipt number, address, depot and each item. A receipt number that is already stored turns
 * the call into an update: the old stock transactions and lines are deleted and the header is
 * updated in place. An unknown receipt number gets a new InformationNumber and an insert. Rows are
 * built in in-memory DataTables and then copied column by column into parameter lists.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net;
using CyraRia.WinSvc.Model;
using CyraRia.WinSvc.Helper;

namespace CyraRia.WinSvc
{
    public partial class EntegrasyonLib
    {
        #region DELIVERIES

        /// <summary>
        /// Returns the InformationNumber of the saved despatch. On an update this is the existing
        /// number, and on an insert it is the newly assigned one. Validation failures go through
        /// ExceptionHelper.ThrowFaultException with HttpStatusCode.NotFound.
        /// </summary>
        public int AddDelivery(DeliveryModel newDelivery)
        {
            // The request's ApiKey must equal the program serial number held by Dbase. This check
            // runs before any lookup or transaction work.
            if (this.Dbase.ProgramSeriNo != newDelivery.ApiKey)
            {
                Dbase.RollBackTransaction();
                ExceptionHelper.ThrowFaultException<CurrentApikey>("Geçersiz Program Seri No : " + newDelivery.ApiKey, HttpStatusCode.NotFound);
                return -999;
            }
            try
            {
                int companyid = 0, cperiodid = 0;
                DataTable dtLorvilioConnectDespatch, dtLorvilioConnectDespatchLines;
                DataRow drLorvilioConnectDespatch, drLorvilioConnectDespatchLines;

                double newTotal, newExchangeTotal;
                ArrayList sqlList, fieldList;
                int informationNumber, addressid, depotId, paymentDays, cariId;
                bool isNewTrans;
                string paymentPlan;

                // A positive CompanyId or Cperiodid in the request overrides the Dbase defaults.
                // Zero or a negative value falls back to the defaults. Every later query and row
                // is scoped by these two values.
                if (newDelivery.CompanyId > 0) companyid = newDelivery.CompanyId;
                else
                    companyid = Dbase.Companyid;

                if (newDelivery.Cperiodid > 0) cperiodid = newDelivery.Cperiodid;
                else
                    cperiodid = Dbase.Cperiodid;

                Dbase.BeginTransaction();
                sqlList = new ArrayList();

                // depotId starts from the Dbase default warehouse. It is only looked up from
                // DepotNo later if this default is not positive.
                informationNumber = 0; addressid = 0; depotId = Dbase.vdepotid; paymentDays = 0;
                isNewTrans = false;

                // Resolves the current account by its code (ActNo) within the company. Both -1 and
                // 0 are treated as "not found" and reported as CurrentAccountNotFoundException.
                cariId = Dbase.FieldToInt(Dbase.GetScalarValue("select Id from CustomersSuppliers where Companyid=" + companyid + " and Code='" + EscapeSqlValue(newDelivery.ActNo) + "'"));

                if (cariId == -1 || cariId == 0)
                {
                    Dbase.RollBackTransaction();
                    ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>("CurrentAccount, " + newDelivery.ActNo, HttpStatusCode.NotFound);
                }

                // Looks for an existing despatch with the same receipt number in this company and
                // period. The result decides between insert and update: -1 aborts, 0 means insert,
                // and any other value is reused as the InformationNumber to update.
                informationNumber = Dbase.FieldToInt(Dbase.GetScalarValue("select InformationNumber from LorvilioConnectDespatch where Companyid=" + companyid + " and Cperiodid=" + cperiodid + " and Receiptno='" + EscapeSqlValue(newDelivery.ReceiptNo) + "'"));

                if (informationNumber == -1)
                {
                    Dbase.RollBackTransaction();
                    ExceptionHelper.ThrowFaultException<CurrentApikey>("Kayıt Bulunamadı!", HttpStatusCode.NotFound);
                    return -999;
                }

                // The account's PaymentDays is read here and used twice: once to compute the
                // header due date, and once stored as PayTime.
                paymentDays = Dbase.FieldToInt(Dbase.GetScalarValue("select PaymentDays from CustomersSuppliers where Companyid=" + companyid + " and Id=" + cariId));

                if (informationNumber == 0)
                {
                    isNewTrans = true;
                    // A new despatch takes its InformationNumber from GetTableMaxValue over the
                    // whole LorvilioConnectDespatch table.
                    informationNumber = Dbase.GetTableMaxValue("LorvilioConnectDespatch", "InformationNumber");
                }

                //Adresi varsa adresini bulalım..
                if (newDelivery.Address != null)
                {
                    // An address is reused only if all of these fields match exactly: type, title,
                    // both address lines, city, town and country code. A difference in any one
                    // field leads to a new address.
                    addressid = Dbase.FieldToInt(Dbase.GetScalarValue("select Id from Addresses where Companyid=" + companyid +
                        " and AddressType=" + ((int)newDelivery.Address.AddressType).ToString() +
                        " and Title='" + EscapeSqlValue(newDelivery.Address.Name) +
                        "' and Address1='" + EscapeSqlValue(newDelivery.Address.Address1) +
                        "' and Address2='" + EscapeSqlValue(newDelivery.Address.Address2) +
                        "' and City='" + EscapeSqlValue(Convert.ToString(newDelivery.Address.City)) +
                        "' and Town='" + EscapeSqlValue(Convert.ToString(newDelivery.Address.Town)) +
                        "' and CountryCode='" + EscapeSqlValue(Convert.ToString(newDelivery.Address.Country)) +
                        "' "));
                    if (addressid == -1)
                    {
                        Dbase.RollBackTransaction();
                        ExceptionHelper.ThrowFaultException<CurrentApikey>("Kayıt Bulunamadı!", HttpStatusCode.NotFound);
                        return -999;
                    }
                    // No exact match was found, so AddAddress creates the address for the resolved
                    // current account. The id it returns is stored as both AddressId and
                    // ShipAddressId.
                    if (addressid == 0)
                        addressid = AddAddress(newDelivery.Address, cariId, companyid);
                }

                // The warehouse code is only consulted when the Dbase default depot is not
                // positive. A request without DepotNo leaves depotId at that default.
                if (depotId <= 0 && !string.IsNullOrEmpty(newDelivery.DepotNo))
                {
                    depotId = Dbase.FieldToInt(Dbase.GetScalarValue("select vdepotid from Warehouses where Companyid=" + companyid + " and WarehouseCode='" + EscapeSqlValue(newDelivery.DepotNo) + "'"));
                    if (depotId == -1)
                    {
                        Dbase.RollBackTransaction();
                        ExceptionHelper.ThrowFaultException<CurrentApikey>("Kayıt Bulunamadı!", HttpStatusCode.NotFound);
                        return -999;
                    }
                    // An unknown warehouse code creates a new Warehouses row. Its vdepotid comes
                    // from GetTableMaxValue for this company, and the code is used as both
                    // WarehouseCode and WarehouseName. The insert is written to the log together
                    // with the receipt number.
                    if (depotId == 0)
                    {
                        depotId = Dbase.GetTableMaxValue("Warehouses", "vdepotid", "Companyid=" + companyid);
                        Dbase.AddParams(sqlList, "Companyid", companyid);
                        Dbase.AddParams(sqlList, "vdepotid", depotId);
                        Dbase.AddParams(sqlList, "WarehouseCode", newDelivery.DepotNo);
                        Dbase.AddParams(sqlList, "WarehouseName", newDelivery.DepotNo);
                        Dbase.AddParams(sqlList, "UserMaster", Dbase.KullaniciGetir());
                        Dbase.AddParams(sqlList, "Recstatus", -505);
                        Dbase.InsertTable("Warehouses", sqlList);
                        Dbase.WriteLog("Yeni depo eklendi. ExternalId : " + newDelivery.ReceiptNo + ", Depo : " + newDelivery.DepotNo, null);
                    }
                }

                // On an update, the existing stock transactions for this delivery type and fiche
                // number are deleted, along with all existing lines. This happens before the new
                // lines are inserted. Without it, re-sending a receipt would add lines on top of
                // the old ones under the same InformationNumber.
                if (!isNewTrans)
                {
                    Dbase.RunCommand("delete from StockTransactions where Companyid=" + companyid + " and Cperiodid=" + cperiodid + " and Ftirsip=" + ((int)newDelivery.DeliveryType).ToString() + " and Ficheno=" + informationNumber, null);
                    Dbase.RunCommand("delete from LorvilioConnectDespatchLines where Companyid=" + companyid + " and Cperiodid=" + cperiodid + " and InformationNumber=" + informationNumber, null);
                }

                // The "Id is NULL" filter loads only the column layout, giving empty tables. New
                // rows are filled into these tables first and sent to the database later.
                dtLorvilioConnectDespatch = Dbase.GetDataTable("select * from LorvilioConnectDespatch where Id is NULL");
                dtLorvilioConnectDespatchLines = Dbase.GetDataTable("select * from LorvilioConnectDespatchLines where Id is NULL");

                #region SATIRLAR
                if (newDelivery.DeliveryItemList != null && newDelivery.DeliveryItemList.Count() > 0)
                {
                    int itemId = 0, cindexno = 1;
                    double lastVatRate = 0;

                    foreach (DeliveryItem deliveryItem in newDelivery.DeliveryItemList)
                    {
                        // sqlList was last used for a possible warehouse insert. It is cleared
                        // here on each item and is not used again inside the loop.
                        sqlList.Clear();
                        DataTable dtItems = Dbase.GetDataTable("select Itemref from Items where Companyid=" + companyid + " and Code='" + EscapeSqlValue(deliveryItem.StockNo) + "'");

                        // Each StockNo must exist in Items for the company. The Itemref of the
                        // first matching row becomes the line's item id. An unknown stock number
                        // is reported as StockNotFoundException, with the stock number after a "|"
                        // separator.
                        if (Dbase.KayitVarmi(dtItems))
                        {
                            itemId = int.Parse(dtItems.Rows[0]["Itemref"].ToString());
                            lastVatRate = deliveryItem.Vat;
                        }
                        else
                        {
                            Dbase.RollBackTransaction();
                            ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stok hareket dağıtımı beklemede" + "|" + deliveryItem.StockNo, HttpStatusCode.NotFound);
                        }
                        Dbase.DisposeDataTable(dtItems);

                        // Price is converted to the local currency and CurrPrice keeps the price
                        // as sent. With CurrCode 0 the rate is forced to 1 and both stay equal.
                        // Otherwise, for example, price 10 at rate 30 gives Price 300 and
                        // CurrPrice 10.
                        deliveryItem.CurrPrice = deliveryItem.Price;
                        if ((int)deliveryItem.CurrCode == 0)
                            deliveryItem.CurrExc = 1d;
                        else
                            deliveryItem.Price = deliveryItem.CurrPrice * deliveryItem.CurrExc;

                        drLorvilioConnectDespatchLines = dtLorvilioConnectDespatchLines.NewRow();
                        drLorvilioConnectDespatchLines["InformationNumber"] = informationNumber;
                        drLorvilioConnectDespatchLines["Itemref"] = itemId;
                        drLorvilioConnectDespatchLines["vdepotid"] = depotId;
                        drLorvilioConnectDespatchLines["Companyid"] = companyid;
                        drLorvilioConnectDespatchLines["Cperiodid"] = cperiodid;
                        drLorvilioConnectDespatchLines["Cindexno"] = cindexno;
                        drLorvilioConnectDespatchLines["Price"] = deliveryItem.Price;
                        drLorvilioConnectDespatchLines["Unitid"] = getUnitId(deliveryItem.UnitName, companyid);
                        drLorvilioConnectDespatchLines["Amount"] = deliveryItem.Quantity;
                        drLorvilioConnectDespatchLines["BarkodNo"] = deliveryItem.Barcode;
                        drLorvilioConnectDespatchLines["Itemtype"] = deliveryItem.Type;
                        drLorvilioConnectDespatchLines["Feature"] = deliveryItem.Feature1;
                        drLorvilioConnectDespatchLines["Featurecolor"] = deliveryItem.Color;
                        drLorvilioConnectDespatchLines["Featuresize"] = deliveryItem.Size1;
                        drLorvilioConnectDespatchLines["Feature2"] = deliveryItem.Feature2;
                        drLorvilioConnectDespatchLines["Feature3"] = deliveryItem.Feature3;
                        drLorvilioConnectDespatchLines["Feature4"] = deliveryItem.Feature4;
                        // A positive item VAT is used as is. Otherwise lastVatRate is used, which
                        // is assigned from the item's own Vat when the item was found.
                        drLorvilioConnectDespatchLines["Vatrate"] = deliveryItem.Vat > 0d ? deliveryItem.Vat : lastVatRate;
                        drLorvilioConnectDespatchLines["Discountrate"] = deliveryItem.Discount1;
                        drLorvilioConnectDespatchLines["Specode"] = deliveryItem.SpeCode;
                        drLorvilioConnectDespatchLines["Rate"] = deliveryItem.CurrExc;
                        // CyCode stores the string form of the currency code, not its numeric
                        // value. ExchangePrice keeps the unconverted price.
                        drLorvilioConnectDespatchLines["CyCode"] = deliveryItem.CurrCode.ToString();
                        drLorvilioConnectDespatchLines["ExchangePrice"] = deliveryItem.CurrPrice;
                        // Only the date part of TransDate is stored, so any time of day is
                        // dropped.
                        drLorvilioConnectDespatchLines["Vdate"] = Convert.ToDateTime(newDelivery.TransDate).Date;
                        // TotalValue is in local currency and netTotalValue divides it back by the
                        // rate. Example: Price 300, Quantity 2 and rate 30 give 600 and 20. With
                        // CurrCode 0 the rate is 1, so both values are equal.
                        drLorvilioConnectDespatchLines["TotalValue"] = deliveryItem.Price * deliveryItem.Quantity;
                        drLorvilioConnectDespatchLines["netTotalValue"] = deliveryItem.Price * deliveryItem.Quantity / deliveryItem.CurrExc;
                        drLorvilioConnectDespatchLines["UserMaster"] = Dbase.KullaniciGetir();
                        drLorvilioConnectDespatchLines["Recstatus"] = -505;

                        dtLorvilioConnectDespatchLines.Rows.Add(drLorvilioConnectDespatchLines);
                        // AcceptChanges marks the row as unchanged. The rows are not saved through
                        // a data adapter; the loops further down read them back into parameter
                        // lists instead.
                        dtLorvilioConnectDespatchLines.AcceptChanges();
                        cindexno++;
                    }
                }
                #endregion

                // The payment plan id is looked up by PaymentCode as a string. It is converted
                // with FieldToInt when it is written into PayCode.
                paymentPlan = Convert.ToString(Dbase.GetScalarValue("select Id from PaymentPlans where Companyid=" + companyid + " and Code='" + EscapeSqlValue(newDelivery.PaymentCode) + "'"));
                sqlList.Clear();
                // The header follows the same rule as the lines: currency code 0 forces the
                // exchange rate to 1.
                if ((int)newDelivery.CurrCode == 0)
                    newDelivery.CurrExc = 1d;

                #region BASLIK
                drLorvilioConnectDespatch = dtLorvilioConnectDespatch.NewRow();
                drLorvilioConnectDespatch["InformationNumber"] = informationNumber;
                drLorvilioConnectDespatch["Receiptno"] = newDelivery.ReceiptNo;
                drLorvilioConnectDespatch["CustomersSuppliersId"] = cariId;
                drLorvilioConnectDespatch["Companyid"] = companyid;
                drLorvilioConnectDespatch["Cperiodid"] = cperiodid;
                drLorvilioConnectDespatch["CustomersSuppliersId"] = cariId;
                drLorvilioConnectDespatch["Shipmentinfoid"] = 5000;
                drLorvilioConnectDespatch["Apikey"] = newDelivery.ApiKey;
                drLorvilioConnectDespatch["Document_Date"] = Convert.ToDateTime(newDelivery.TransDate).Date;
                drLorvilioConnectDespatch["VdDesc"] = newDelivery.DueDateDesc;
                drLorvilioConnectDespatch["MasNum1"] = newDelivery.CustomerNumber1;
                drLorvilioConnectDespatch["MasNum2"] = newDelivery.CustomerNumber2;
                // The due date is the transaction date plus the account's payment days. For
                // example, a transaction date of the 1st and 30 PaymentDays give a due date on the
                // 31st.
                drLorvilioConnectDespatch["Vade_Tarihi"] = Convert.ToDateTime(newDelivery.TransDate).Date.AddDays(paymentDays);
                drLorvilioConnectDespatch["Dispatch_Date"] = Convert.ToDateTime(newDelivery.TransDate).Date;
                drLorvilioConnectDespatch["Vdate"] = Convert.ToDateTime(newDelivery.TransDate).Date;
                drLorvilioConnectDespatch["Rate"] = newDelivery.CurrExc;
                drLorvilioConnectDespatch["CyCode"] = newDelivery.CurrCode.ToString();
                drLorvilioConnectDespatch["PayCode"] = Dbase.FieldToInt(paymentPlan);
                drLorvilioConnectDespatch["SendDate"] = newDelivery.SendDate;
                drLorvilioConnectDespatch["Docode"] = newDelivery.DocumentCode;
                drLorvilioConnectDespatch["GondericiAltUnvani1"] = newDelivery.Uxcode1;
                drLorvilioConnectDespatch["GondericiAltUnvani2"] = newDelivery.Uxcode2;
                drLorvilioConnectDespatch["Specode"] = newDelivery.SpecCode1;
                drLorvilioConnectDespatch["EBelgeIl"] = newDelivery.Receiver_City;
                drLorvilioConnectDespatch["EBelgeIlce"] = newDelivery.Receiver_Town;
                drLorvilioConnectDespatch["ReceipttypeId"] = (int)newDelivery.DeliveryType;
                drLorvilioConnectDespatch["UserMaster"] = Dbase.KullaniciGetir();
                drLorvilioConnectDespatch["PayTime"] = paymentDays;
                drLorvilioConnectDespatch["CsTypeCode"] = (int)newDelivery.CsTypeCode;
                drLorvilioConnectDespatch["ConfirmPublic"] = 0;
                drLorvilioConnectDespatch["EBelgeTasiyiciFirma"] = newDelivery.EBelgeCargoCompany;
                drLorvilioConnectDespatch["Company_No"] = newDelivery.FirmaKodu;
                drLorvilioConnectDespatch["Shipment_Method_Code"] = newDelivery.NakliyeKodu;
                drLorvilioConnectDespatch["Shipment_Agent_Code"] = newDelivery.TasiyiciKodu;
                drLorvilioConnectDespatch["ReceiptSerial"] = newDelivery.IrsaliyeSerial;
                drLorvilioConnectDespatch["ReceiptNumber"] = newDelivery.IrsaliyeNumber;
                drLorvilioConnectDespatch["CurrentApikey_Vkn_Tckno"] = newDelivery.Receiver_Taxno;
                drLorvilioConnectDespatch["CurrentApikey_Owner"] = newDelivery.TaxOffice;
                drLorvilioConnectDespatch["EInvoiceId"] = newDelivery.Ettn;
                drLorvilioConnectDespatch["AuxilliaryCode"] = newDelivery.AuxilliaryCode;
                drLorvilioConnectDespatch["DocId"] = newDelivery.DocumentId;
                drLorvilioConnectDespatch["Description1"] = newDelivery.Description1;
                drLorvilioConnectDespatch["Description2"] = newDelivery.Description2;
                drLorvilioConnectDespatch["Description3"] = newDelivery.Description3;
                drLorvilioConnectDespatch["Shipment_Date"] = newDelivery.SevkTarihi;
                drLorvilioConnectDespatch["ProductionDateTime"] = newDelivery.ProductionDate;
                drLorvilioConnectDespatch["CargoTaxNumber"] = newDelivery.CargoTaxNumber;
                drLorvilioConnectDespatch["ExchangePrice"] = Dbase.getExchPrice(newDelivery.ReportCurrency);
                drLorvilioConnectDespatch["Explanation"] = newDelivery.Description;
                #endregion

                #region Notes
                // A note is only stored when Note is non-empty. A ShippingNote is saved, prefixed
                // with "Sevk Notu : ", only if a Note is also present. The id returned by AddNotes
                // links the note to the header through NoteId.
                if (!string.IsNullOrEmpty(newDelivery.Note))
                {
                    NotesModel note = new NotesModel();
                    note.ApiKey = newDelivery.ApiKey;
                    note.companyid = companyid;
                    note.cperiodid = cperiodid;
                    if (!string.IsNullOrEmpty(newDelivery.ShippingNote))
                    {
                        note.notes = newDelivery.Note + Environment.NewLine;
                        note.notes2 = "Sevk Notu : " + newDelivery.ShippingNote + Environment.NewLine;
                    }
                    else
                    {
                        note.notes = newDelivery.Note + Environment.NewLine;
                    }
                    drLorvilioConnectDespatch["NoteId"] = AddNotes(note);
                }
                #endregion

                Debug.WriteLine("DeliveryType : " + ((int)newDelivery.DeliveryType).ToString());

                // Offline e-document numbering is applied to the header row only for the Satis and
                // SatinalmaIade delivery types. All other types skip this call.
                if (newDelivery.DeliveryType == DeliveryType.Satis || newDelivery.DeliveryType == DeliveryType.SatinalmaIade)
                {
                    Dbase.setEBelgeOffLineNumber(drLorvilioConnectDespatch, (int)newDelivery.DeliveryType, companyid, newDelivery.WaybillItemType, newDelivery.ReceiptNo, "", false);
                }

                // The header totals are summed from the item list after the per-item conversion
                // above. newTotal adds the local Price × Quantity values and newExchangeTotal adds
                // CurrPrice × Quantity. Example: two lines of 300 × 2 and 150 × 1 give 750.
                newTotal = 0;
                newExchangeTotal = 0;

                if (newDelivery.DeliveryItemList != null)
                {
                    foreach (DeliveryItem deliveryItem in newDelivery.DeliveryItemList)
                    {
                        newTotal += deliveryItem.Price * deliveryItem.Quantity;
                        newExchangeTotal += deliveryItem.CurrPrice * deliveryItem.Quantity;
                    }
                }
                drLorvilioConnectDespatch["TotalValue"] = newTotal;
                drLorvilioConnectDespatch["netTotalValue"] = newExchangeTotal;

                // Depot and address ids are set only when positive. Otherwise the columns stay
                // DBNull, and the copy loop below leaves them out of the parameters.
                if (depotId > 0)
                    drLorvilioConnectDespatch["vdepotid"] = depotId;
                if (addressid > 0)
                    drLorvilioConnectDespatch["AddressId"] = addressid;
                if (addressid > 0)
                    drLorvilioConnectDespatch["ShipAddressId"] = addressid;

                // The header row is added to its table before BaslikHesapla is called.
                // BaslikHesapla receives the header row and the line table by reference, after the
                // totals and ids above are set.
                dtLorvilioConnectDespatch.Rows.Add(drLorvilioConnectDespatch);
                dtLorvilioConnectDespatch.AcceptChanges();
                BaslikHesapla(ref drLorvilioConnectDespatch, ref dtLorvilioConnectDespatchLines);

                // Only columns whose value is not an empty string are passed on. DBNull converts
                // to an empty string, so unset columns are skipped. ParamVarsayilanDegerAt is then
                // applied to the list for the LorvilioConnectDespatch table.
                fieldList = new ArrayList();
                for (int col = 0; col < dtLorvilioConnectDespatch.Columns.Count; col++)
                {
                    if (dtLorvilioConnectDespatch.Rows[0][dtLorvilioConnectDespatch.Columns[col].ColumnName].ToString() != "")
                    {
                        Dbase.AddParams(fieldList, dtLorvilioConnectDespatch.Columns[col].ColumnName, drLorvilioConnectDespatch[dtLorvilioConnectDespatch.Columns[col].ColumnName]);
                    }
                }
                Dbase.ParamVarsayilanDegerAt(fieldList, "LorvilioConnectDespatch");
                // An existing despatch is updated in place by company, period and
                // InformationNumber. A new one is inserted. Its lines were already deleted above,
                // so the line inserts that follow replace them completely.
                if (!isNewTrans)
                {
                    Dbase.UpdateTable("LorvilioConnectDespatch", fieldList, "Companyid=" + companyid + " and Cperiodid=" + cperiodid + " and InformationNumber=" + informationNumber);
                }
                else
                {
                    Dbase.InsertTable("LorvilioConnectDespatch", fieldList);
                }

                fieldList = new ArrayList();
                // Each line row is copied into a freshly cleared parameter list and inserted on
                // its own. The same non-empty rule as for the header decides which columns are
                // sent.
                for (int row = 0; row < dtLorvilioConnectDespatchLines.Rows.Count; row++)
                {
                    fieldList.Clear();
                    for (int col = 0; col < dtLorvilioConnectDespatchLines.Columns.Count; col++)
                    {
                        if (dtLorvilioConnectDespatchLines.Rows[row][dtLorvilioConnectDespatchLines.Columns[col].ColumnName].ToString() != "")
                        {
                            Dbase.AddParams(fieldList, dtLorvilioConnectDespatchLines.Columns[col].ColumnName, dtLorvilioConnectDespatchLines.Rows[row][dtLorvilioConnectDespatchLines.Columns[col].ColumnName]);
                        }
                    }
                    Dbase.InsertTable("LorvilioConnectDespatchLines", fieldList);
                }

                // BellavexEntegrasyon uses this Dbase instance, so its stock movements run inside
                // the same transaction as the rows above. The loop makes one call per line. Each
                // call is keyed by the delivery type, the header's InformationNumber, the line's
                // Cindexno, and the company and period read back from the header row.
                BellavexEntegrasyon stockMovement = new BellavexEntegrasyon();
                stockMovement.SrvLib = Dbase;
                for (int row = 0; row < dtLorvilioConnectDespatchLines.Rows.Count; row++)
                {
                    stockMovement.StokHareketOlustur((int)newDelivery.DeliveryType,
                        Dbase.FieldToInt(drLorvilioConnectDespatch["InformationNumber"]),
                        Dbase.FieldToInt(dtLorvilioConnectDespatchLines.Rows[row]["Cindexno"]),
                        false,
                        Dbase.FieldToInt(drLorvilioConnectDespatch["Companyid"]),
                        Dbase.FieldToInt(drLorvilioConnectDespatch["Cperiodid"]));
                }
                // The commit happens only after the header, all lines and all stock movements have
                // been written.
                Dbase.CommitTransaction();

                return Dbase.FieldToInt(drLorvilioConnectDespatch["InformationNumber"]);
            }
            catch (Exception e)
            {
                // On any exception the receipt number and message are written to the Dbase log and
                // to Log (if it is set). The transaction is then rolled back and the exception is
                // rethrown to the caller.
                Dbase.WriteLog("AddDelivery Hata : " + newDelivery.ReceiptNo + e.Message, null);
                Log?.Error(e.Message);
                Dbase.RollBackTransaction();
                throw e;
            }
        }
        #endregion

    }
}
