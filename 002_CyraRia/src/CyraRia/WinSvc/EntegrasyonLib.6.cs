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

        public int AddDelivery(DeliveryModel newDelivery)
        {
            if (this.Dbase.ProgramSeriNo != newDelivery.ProgramSeriNo)
            {
                Dbase.ELicens();
                ExceptionHelper.ThrowFaultException<CurrentApikey>("Geçersiz Program Seri No : " + newDelivery.ProgramSeriNo, HttpStatusCode.NotFound);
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

                if (newDelivery.Companyid > 0) companyid = newDelivery.Companyid;
                else
                    companyid = Dbase.Companyid;

                if (newDelivery.Cperiodid > 0) cperiodid = newDelivery.Cperiodid;
                else
                    cperiodid = Dbase.Cperiodid;

                Dbase.MustLogin();
                sqlList = new ArrayList();

                informationNumber = 0; addressid = 0; depotId = Dbase.vdepotid; paymentDays = 0;
                isNewTrans = false;

                cariId = Dbase.getIntValue(Dbase.selectOneValue("select Id from CustomersSuppliers where Companyid=" + companyid + " and Code='" + EscapeSqlValue(newDelivery.CurrentAccount) + "'"));

                if (cariId == -1 || cariId == 0)
                {
                    Dbase.ELicens();
                    ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>("CurrentAccount, " + newDelivery.CurrentAccount, HttpStatusCode.NotFound);
                }

                informationNumber = Dbase.getIntValue(Dbase.selectOneValue("select InformationNumber from LorvilioConnectDespatch where Companyid=" + companyid + " and Cperiodid=" + cperiodid + " and Receiptno='" + EscapeSqlValue(newDelivery.ExternalId) + "'"));

                if (informationNumber == -1)
                {
                    Dbase.ELicens();
                    ExceptionHelper.ThrowFaultException<CurrentApikey>("Kayıt Bulunamadı!", HttpStatusCode.NotFound);
                    return -999;
                }

                paymentDays = Dbase.getIntValue(Dbase.selectOneValue("select PaymentDays from CustomersSuppliers where Companyid=" + companyid + " and Id=" + cariId));

                if (informationNumber == 0)
                {
                    isNewTrans = true;
                    informationNumber = Dbase.getIncNumber("LorvilioConnectDespatch", "InformationNumber");
                }

                //Adresi varsa adresini bulalım..
                if (newDelivery.DeliveryAddress != null)
                {
                    addressid = Dbase.getIntValue(Dbase.selectOneValue("select Id from Addresses where Companyid=" + companyid +
                        " and AddressType=" + ((int)newDelivery.DeliveryAddress.AddressType).ToString() +
                        " and Title='" + EscapeSqlValue(newDelivery.DeliveryAddress.Title) +
                        "' and Address1='" + EscapeSqlValue(newDelivery.DeliveryAddress.Address1) +
                        "' and Address2='" + EscapeSqlValue(newDelivery.DeliveryAddress.Address2) +
                        "' and City='" + EscapeSqlValue(Convert.ToString(newDelivery.DeliveryAddress.City)) +
                        "' and Town='" + EscapeSqlValue(Convert.ToString(newDelivery.DeliveryAddress.Town)) +
                        "' and CountryCode='" + EscapeSqlValue(Convert.ToString(newDelivery.DeliveryAddress.CountryCode)) +
                        "' "));
                    if (addressid == -1)
                    {
                        Dbase.ELicens();
                        ExceptionHelper.ThrowFaultException<CurrentApikey>("Kayıt Bulunamadı!", HttpStatusCode.NotFound);
                        return -999;
                    }
                    if (addressid == 0)
                        addressid = insertAdres(newDelivery.DeliveryAddress, cariId, companyid);
                }

                if (depotId <= 0 && !string.IsNullOrEmpty(newDelivery.WarehouseId))
                {
                    depotId = Dbase.getIntValue(Dbase.selectOneValue("select vdepotid from Warehouses where Companyid=" + companyid + " and WarehouseCode='" + EscapeSqlValue(newDelivery.WarehouseId) + "'"));
                    if (depotId == -1)
                    {
                        Dbase.ELicens();
                        ExceptionHelper.ThrowFaultException<CurrentApikey>("Kayıt Bulunamadı!", HttpStatusCode.NotFound);
                        return -999;
                    }
                    if (depotId == 0)
                    {
                        depotId = Dbase.getIncNumber("Warehouses", "vdepotid", "where Companyid=" + companyid);
                        Dbase.addField(sqlList, "Companyid", companyid);
                        Dbase.addField(sqlList, "vdepotid", depotId);
                        Dbase.addField(sqlList, "WarehouseCode", newDelivery.WarehouseId);
                        Dbase.addField(sqlList, "WarehouseName", newDelivery.WarehouseId);
                        Dbase.addField(sqlList, "UserMaster", Dbase.InterfaceUserId);
                        Dbase.addField(sqlList, "Recstatus", -505);
                        Dbase.insertRecord("Warehouses", sqlList);
                        Dbase.eventLog("Yeni depo eklendi. ExternalId : " + newDelivery.ExternalId + ", Depo : " + newDelivery.WarehouseId, null);
                    }
                }

                if (!isNewTrans)
                {
                    Dbase.execSql("delete from StockTransactions where Companyid=" + companyid + " and Cperiodid=" + cperiodid + " and Ftirsip=" + ((int)newDelivery.DeliveryType).ToString() + " and Ficheno=" + informationNumber, null);
                    Dbase.execSql("delete from LorvilioConnectDespatchLines where Companyid=" + companyid + " and Cperiodid=" + cperiodid + " and InformationNumber=" + informationNumber, null);
                }

                dtLorvilioConnectDespatch = (DataTable)Dbase.execSqlGetDataTable("select * from LorvilioConnectDespatch where Id is NULL");
                dtLorvilioConnectDespatchLines = (DataTable)Dbase.execSqlGetDataTable("select * from LorvilioConnectDespatchLines where Id is NULL");

                #region SATIRLAR
                if (newDelivery.DeliveryItemList != null && newDelivery.DeliveryItemList.Count() > 0)
                {
                    int itemId = 0, cindexno = 1;
                    double lastVatRate = 0;

                    foreach (DeliveryItem deliveryItem in newDelivery.DeliveryItemList)
                    {
                        sqlList.Clear();
                        DataTable dtItems = (DataTable)Dbase.execSqlGetDataTable("select Itemref from Items where Companyid=" + companyid + " and Code='" + EscapeSqlValue(deliveryItem.ProductCode) + "'");

                        if (Dbase.hasRecord(dtItems))
                        {
                            itemId = int.Parse(dtItems.Rows[0]["Itemref"].ToString());
                            lastVatRate = deliveryItem.VatRate;
                        }
                        else
                        {
                            Dbase.ELicens();
                            ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stok hareket dağıtımı beklemede" + "|" + deliveryItem.ProductCode, HttpStatusCode.NotFound);
                        }
                        Dbase.removeDataTable(dtItems);

                        deliveryItem.ExchangePrice = deliveryItem.Price;
                        if ((int)deliveryItem.Currency == 0)
                            deliveryItem.ExchangeRate = 1d;
                        else
                            deliveryItem.Price = deliveryItem.ExchangePrice * deliveryItem.ExchangeRate;

                        drLorvilioConnectDespatchLines = dtLorvilioConnectDespatchLines.NewRow();
                        drLorvilioConnectDespatchLines["InformationNumber"] = informationNumber;
                        drLorvilioConnectDespatchLines["Itemref"] = itemId;
                        drLorvilioConnectDespatchLines["vdepotid"] = depotId;
                        drLorvilioConnectDespatchLines["Companyid"] = companyid;
                        drLorvilioConnectDespatchLines["Cperiodid"] = cperiodid;
                        drLorvilioConnectDespatchLines["Cindexno"] = cindexno;
                        drLorvilioConnectDespatchLines["Price"] = deliveryItem.Price;
                        drLorvilioConnectDespatchLines["Unitid"] = getUnitId(deliveryItem.Unit, companyid);
                        drLorvilioConnectDespatchLines["Amount"] = deliveryItem.Amount;
                        drLorvilioConnectDespatchLines["BarkodNo"] = deliveryItem.Barcode;
                        drLorvilioConnectDespatchLines["Itemtype"] = deliveryItem.Type;
                        drLorvilioConnectDespatchLines["Feature"] = deliveryItem.Feature1;
                        drLorvilioConnectDespatchLines["Featurecolor"] = deliveryItem.Color;
                        drLorvilioConnectDespatchLines["Featuresize"] = deliveryItem.Size1;
                        drLorvilioConnectDespatchLines["Feature2"] = deliveryItem.Feature2;
                        drLorvilioConnectDespatchLines["Feature3"] = deliveryItem.Feature3;
                        drLorvilioConnectDespatchLines["Feature4"] = deliveryItem.Feature4;
                        drLorvilioConnectDespatchLines["Vatrate"] = deliveryItem.VatRate > 0d ? deliveryItem.VatRate : lastVatRate;
                        drLorvilioConnectDespatchLines["Discountrate"] = deliveryItem.DiscountRate;
                        drLorvilioConnectDespatchLines["Specode"] = deliveryItem.SpeCode;
                        drLorvilioConnectDespatchLines["Rate"] = deliveryItem.ExchangeRate;
                        drLorvilioConnectDespatchLines["CyCode"] = deliveryItem.Currency.ToString();
                        drLorvilioConnectDespatchLines["ExchangePrice"] = deliveryItem.ExchangePrice;
                        drLorvilioConnectDespatchLines["Vdate"] = Convert.ToDateTime(newDelivery.DeliveryTime).Date;
                        drLorvilioConnectDespatchLines["TotalValue"] = deliveryItem.Price * deliveryItem.Amount;
                        drLorvilioConnectDespatchLines["netTotalValue"] = deliveryItem.Price * deliveryItem.Amount / deliveryItem.ExchangeRate;
                        drLorvilioConnectDespatchLines["UserMaster"] = Dbase.InterfaceUserId;
                        drLorvilioConnectDespatchLines["Recstatus"] = -505;

                        dtLorvilioConnectDespatchLines.Rows.Add(drLorvilioConnectDespatchLines);
                        dtLorvilioConnectDespatchLines.AcceptChanges();
                        cindexno++;
                    }
                }
                #endregion

                paymentPlan = Convert.ToString(Dbase.selectOneValue("select Id from PaymentPlans where Companyid=" + companyid + " and Code='" + EscapeSqlValue(newDelivery.PaymentCode) + "'"));
                sqlList.Clear();
                if ((int)newDelivery.Currency == 0)
                    newDelivery.ExchangeAmount = 1d;

                #region BASLIK
                drLorvilioConnectDespatch = dtLorvilioConnectDespatch.NewRow();
                drLorvilioConnectDespatch["InformationNumber"] = informationNumber;
                drLorvilioConnectDespatch["Receiptno"] = newDelivery.ExternalId;
                drLorvilioConnectDespatch["CustomersSuppliersId"] = cariId;
                drLorvilioConnectDespatch["Companyid"] = companyid;
                drLorvilioConnectDespatch["Cperiodid"] = cperiodid;
                drLorvilioConnectDespatch["CustomersSuppliersId"] = cariId;
                drLorvilioConnectDespatch["Shipmentinfoid"] = 5000;
                drLorvilioConnectDespatch["Apikey"] = newDelivery.ApiKey;
                drLorvilioConnectDespatch["Document_Date"] = Convert.ToDateTime(newDelivery.DeliveryTime).Date;
                drLorvilioConnectDespatch["VdDesc"] = newDelivery.DueDateDesc;
                drLorvilioConnectDespatch["MasNum1"] = newDelivery.CustomerNumber1;
                drLorvilioConnectDespatch["MasNum2"] = newDelivery.CustomerNumber2;
                drLorvilioConnectDespatch["Vade_Tarihi"] = Convert.ToDateTime(newDelivery.DeliveryTime).Date.AddDays(paymentDays);
                drLorvilioConnectDespatch["Dispatch_Date"] = Convert.ToDateTime(newDelivery.DeliveryTime).Date;
                drLorvilioConnectDespatch["Vdate"] = Convert.ToDateTime(newDelivery.DeliveryTime).Date;
                drLorvilioConnectDespatch["Rate"] = newDelivery.ExchangeAmount;
                drLorvilioConnectDespatch["CyCode"] = newDelivery.Currency.ToString();
                drLorvilioConnectDespatch["PayCode"] = Dbase.getValueForNull(paymentPlan);
                drLorvilioConnectDespatch["SendDate"] = newDelivery.SendDate;
                drLorvilioConnectDespatch["Docode"] = newDelivery.DocumentCode;
                drLorvilioConnectDespatch["GondericiAltUnvani1"] = newDelivery.Uxcode1;
                drLorvilioConnectDespatch["GondericiAltUnvani2"] = newDelivery.Uxcode2;
                drLorvilioConnectDespatch["Specode"] = newDelivery.SpeCode;
                drLorvilioConnectDespatch["EBelgeIl"] = newDelivery.SendToCity;
                drLorvilioConnectDespatch["EBelgeIlce"] = newDelivery.SendToTown;
                drLorvilioConnectDespatch["ReceipttypeId"] = (int)newDelivery.DeliveryType;
                drLorvilioConnectDespatch["UserMaster"] = Dbase.InterfaceUserId;
                drLorvilioConnectDespatch["PayTime"] = paymentDays;
                drLorvilioConnectDespatch["CsTypeCode"] = (int)newDelivery.CsTypeCode;
                drLorvilioConnectDespatch["ConfirmPublic"] = 0;
                drLorvilioConnectDespatch["EBelgeTasiyiciFirma"] = newDelivery.EBelgeCargoCompany;
                drLorvilioConnectDespatch["Company_No"] = newDelivery.FirmaKodu;
                drLorvilioConnectDespatch["Shipment_Method_Code"] = newDelivery.NakliyeKodu;
                drLorvilioConnectDespatch["Shipment_Agent_Code"] = newDelivery.TasiyiciKodu;
                drLorvilioConnectDespatch["ReceiptSerial"] = newDelivery.IrsaliyeSerial;
                drLorvilioConnectDespatch["ReceiptNumber"] = newDelivery.IrsaliyeNumber;
                drLorvilioConnectDespatch["CurrentApikey_Vkn_Tckno"] = newDelivery.TaxNumber;
                drLorvilioConnectDespatch["CurrentApikey_Owner"] = newDelivery.TaxOffice;
                drLorvilioConnectDespatch["EInvoiceId"] = newDelivery.EInvoiceId;
                drLorvilioConnectDespatch["AuxilliaryCode"] = newDelivery.AuxilliaryCode;
                drLorvilioConnectDespatch["DocId"] = newDelivery.DocumentId;
                drLorvilioConnectDespatch["Description1"] = newDelivery.Description1;
                drLorvilioConnectDespatch["Description2"] = newDelivery.Description2;
                drLorvilioConnectDespatch["Description3"] = newDelivery.Description3;
                drLorvilioConnectDespatch["Shipment_Date"] = newDelivery.SevkTarihi;
                drLorvilioConnectDespatch["ProductionDateTime"] = newDelivery.ProductionDate;
                drLorvilioConnectDespatch["CargoTaxNumber"] = newDelivery.CargoTaxNumber;
                drLorvilioConnectDespatch["ExchangePrice"] = Dbase.getExchPrice(newDelivery.ReportCurrency);
                drLorvilioConnectDespatch["Explanation"] = newDelivery.Explanation;
                #endregion

                #region Notes
                if (!string.IsNullOrEmpty(newDelivery.Note))
                {
                    NotesModel note = new NotesModel();
                    note.ProgramSeriNo = newDelivery.ProgramSeriNo;
                    note.Companyid = companyid;
                    note.Cperiodid = cperiodid;
                    if (!string.IsNullOrEmpty(newDelivery.ShippingNote))
                    {
                        note.Note1 = newDelivery.Note + Environment.NewLine;
                        note.Note2 = "Sevk Notu : " + newDelivery.ShippingNote + Environment.NewLine;
                    }
                    else
                    {
                        note.Note1 = newDelivery.Note + Environment.NewLine;
                    }
                    drLorvilioConnectDespatch["NoteId"] = AddNotes(note);
                }
                #endregion

                Debug.WriteLine("DeliveryType : " + ((int)newDelivery.DeliveryType).ToString());

                if (newDelivery.DeliveryType == DeliveryType.Satis || newDelivery.DeliveryType == DeliveryType.SatinalmaIade)
                {
                    Dbase.setEBelgeOffLineNumber(drLorvilioConnectDespatch, (int)newDelivery.DeliveryType, companyid, newDelivery.WaybillItemType, newDelivery.ExternalId, "", false);
                }

                newTotal = 0;
                newExchangeTotal = 0;

                if (newDelivery.DeliveryItemList != null)
                {
                    foreach (DeliveryItem deliveryItem in newDelivery.DeliveryItemList)
                    {
                        newTotal += deliveryItem.Price * deliveryItem.Amount;
                        newExchangeTotal += deliveryItem.ExchangePrice * deliveryItem.Amount;
                    }
                }
                drLorvilioConnectDespatch["TotalValue"] = newTotal;
                drLorvilioConnectDespatch["netTotalValue"] = newExchangeTotal;

                if (depotId > 0)
                    drLorvilioConnectDespatch["vdepotid"] = depotId;
                if (addressid > 0)
                    drLorvilioConnectDespatch["AddressId"] = addressid;
                if (addressid > 0)
                    drLorvilioConnectDespatch["ShipAddressId"] = addressid;

                dtLorvilioConnectDespatch.Rows.Add(drLorvilioConnectDespatch);
                dtLorvilioConnectDespatch.AcceptChanges();
                BaslikHesapla(ref drLorvilioConnectDespatch, ref dtLorvilioConnectDespatchLines);

                fieldList = new ArrayList();
                for (int col = 0; col < dtLorvilioConnectDespatch.Columns.Count; col++)
                {
                    if (dtLorvilioConnectDespatch.Rows[0][dtLorvilioConnectDespatch.Columns[col].ColumnName].ToString() != "")
                    {
                        Dbase.addField(fieldList, dtLorvilioConnectDespatch.Columns[col].ColumnName, drLorvilioConnectDespatch[dtLorvilioConnectDespatch.Columns[col].ColumnName]);
                    }
                }
                Dbase.prepareFieldList(fieldList, "LorvilioConnectDespatch");
                if (!isNewTrans)
                {
                    Dbase.updateRecord("LorvilioConnectDespatch", fieldList, "where Companyid=" + companyid + " and Cperiodid=" + cperiodid + " and InformationNumber=" + informationNumber);
                }
                else
                {
                    Dbase.insertRecord("LorvilioConnectDespatch", fieldList);
                }

                fieldList = new ArrayList();
                for (int row = 0; row < dtLorvilioConnectDespatchLines.Rows.Count; row++)
                {
                    fieldList.Clear();
                    for (int col = 0; col < dtLorvilioConnectDespatchLines.Columns.Count; col++)
                    {
                        if (dtLorvilioConnectDespatchLines.Rows[row][dtLorvilioConnectDespatchLines.Columns[col].ColumnName].ToString() != "")
                        {
                            Dbase.addField(fieldList, dtLorvilioConnectDespatchLines.Columns[col].ColumnName, dtLorvilioConnectDespatchLines.Rows[row][dtLorvilioConnectDespatchLines.Columns[col].ColumnName]);
                        }
                    }
                    Dbase.insertRecord("LorvilioConnectDespatchLines", fieldList);
                }

                StockMovementService stockMovement = new StockMovementService();
                stockMovement.Context = Dbase;
                for (int row = 0; row < dtLorvilioConnectDespatchLines.Rows.Count; row++)
                {
                    stockMovement.CreateMovement((int)newDelivery.DeliveryType,
                        Dbase.toInt(drLorvilioConnectDespatch["InformationNumber"]),
                        Dbase.toInt(dtLorvilioConnectDespatchLines.Rows[row]["Cindexno"]),
                        false,
                        Dbase.toInt(drLorvilioConnectDespatch["Companyid"]),
                        Dbase.toInt(drLorvilioConnectDespatch["Cperiodid"]));
                }
                Dbase.ExecActivity();

                return Dbase.toInt(drLorvilioConnectDespatch["InformationNumber"]);
            }
            catch (Exception e)
            {
                Dbase.eventLog("AddDelivery Hata : " + newDelivery.ExternalId + e.Message, null);
                this.eventLogWrite(e.Message);
                Dbase.ELicens();
                throw e;
            }
        }
        #endregion

    }
}
