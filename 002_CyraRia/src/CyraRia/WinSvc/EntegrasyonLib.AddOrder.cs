/*
 * Saves an order: it either inserts a new order header in ORFICHE with its lines in ORFLINE, or
 * replaces the lines of an existing header and updates that header. All database work runs inside
 * one Dbase transaction. The method checks the API key and the current account, then finds the
 * existing order by receipt number or transaction code. It resolves or creates the shipping
 * address and the depot, writes each line, and builds and writes the header. It then reloads the
 * header and lines, passes them through BaslikHesapla and writes the recalculated rows back before
 * committing. Any exception is logged, stored through SetLastError, rolled back and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.ServiceModel.Web;
using System.ServiceModel.Configuration;
using System.ServiceModel;
using System.Net;

namespace CyraRia.WinSvc
{
    public partial class EntegrasyonLib
    {
        /// <summary>
        /// Sipariş Ekle
        /// </summary>
        /// <param name="newOrder">Order</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool AddOrder(Model.OrderModel newOrder)
        {
            #region Ön Hazırlık

            // These are declared outside the try block so that the success path near the end can
            // reach the reloaded header and line tables (dtbl, dtbl2) and the recalculated
            // parameter list.
            ArrayList ArrParams = null;
            DataTable dtbl = null, dtbl2 = null;
            DataTable dtStockByRef = null, dtStockByCode = null;
            // This is set to true only after CommitTransaction succeeds, so a normal return of
            // true means the whole order was committed.
            bool returnValue = false;

            // The caller's ApiKey must equal Dbase.ProgramSeriNo. On a mismatch the method rolls
            // back and raises a CurrentApikey fault with HTTP 404 before any order data is read.
            if (newOrder.ApiKey != Dbase.ProgramSeriNo)
            {
                Dbase.RollBackTransaction();
                Helper.ExceptionHelper.ThrowFaultException<CurrentApikey>("Invalid program serial number: " + newOrder.ApiKey, HttpStatusCode.NotFound);
                return false;
            }

            try
            {
                int Companyid = 0, Cperiodid = 0;

                // A positive CompanyId or Cperiodid on the request overrides the Dbase defaults.
                // For example, CompanyId 0 with Cperiodid 4 uses Dbase.Companyid together with
                // period 4. Both values scope every query and write below.
                if (newOrder.CompanyId > 0) Companyid = newOrder.CompanyId; else Companyid = Dbase.Companyid;
                if (newOrder.Cperiodid > 0) Cperiodid = newOrder.Cperiodid; else Cperiodid = Dbase.Cperiodid;

                Dbase.BeginTransaction();

                // A single parameter list is reused for the depot insert, for every order line and
                // for the header. It is cleared before each line and again before the header is
                // built.
                ArrayList ArrOrfiche = new ArrayList();
                int currentId = 0, currentaddrid = 0, vdepotid = Dbase.vdepotid, deliveryDays = 0;
                bool newLogicalRef = false;

                // The account card is looked up by its code within the company. A result of -1 or
                // 0 counts as missing and raises a CurrentAccountNotFoundException fault with HTTP
                // 404.
                int CurrentClCardId = Dbase.FieldToInt(Dbase.GetScalarValue(String.Concat(new String[] { "SELECT LOGICALREF FROM CLCARD WHERE COMPANYREF = ", Companyid.ToString(), " AND CODE = '", EscapeSqlText(newOrder.ActNo), "'" })));
                if (CurrentClCardId == -1 || CurrentClCardId == 0)
                {
                    Dbase.RollBackTransaction();
                    Helper.ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>("Account not found: " + newOrder.ActNo, HttpStatusCode.NotFound);
                }

                // KeyField chooses how an existing order is found: by FICHENO (ReceiptNo) or by
                // DDOCODENUMER (TransCode). For any other KeyField value currentId stays 0, so the
                // order is treated as new.
                if (newOrder.KeyField == KeyField.FieldNo)
                {
                    currentId = Dbase.FieldToInt(Dbase.GetScalarValue(String.Concat(new String[] { "SELECT ORFICHEREF FROM ORFICHE WHERE COMPANYREF = ", Companyid.ToString(), " AND CPERIODREF = ", Cperiodid.ToString(), " AND FICHENO = '", EscapeSqlText(newOrder.ReceiptNo), "'" })));
                }
                else if (newOrder.KeyField == KeyField.TransCode)
                {
                    currentId = Dbase.FieldToInt(Dbase.GetScalarValue(String.Concat(new String[] { "SELECT ORFICHEREF FROM ORFICHE WHERE COMPANYREF = ", Companyid.ToString(), " AND CPERIODREF = ", Cperiodid.ToString(), " AND DDOCODENUMER = '", EscapeSqlText(newOrder.TransCode), "'" })));
                }

                // A lookup result of -1 aborts with a rollback and returns false without raising a
                // fault. A result of 0 means no matching order exists.
                if (currentId == -1)
                {
                    Dbase.RollBackTransaction();
                    return false;
                }

                // The account's DELIVERYDAYS value is read here because it is needed later for the
                // header's SHIPDATE and DELIVERYDAYS columns.
                deliveryDays = Dbase.FieldToInt(Dbase.GetScalarValue(String.Concat("SELECT DELIVERYDAYS FROM CLCARD WHERE COMPANYREF = ", Companyid.ToString(), " AND LOGICALREF = ", CurrentClCardId.ToString())));

                // No existing header was found, so a fresh ORFICHEREF comes from GetTableMaxValue.
                // newLogicalRef records this choice. It decides whether old lines are deleted and
                // whether the header is inserted or updated.
                if (currentId == 0)
                {
                    newLogicalRef = true;
                    currentId = Dbase.GetTableMaxValue("ORFICHE", "ORFICHEREF");
                }

                if (newOrder.Address != null)
                {
                    // Matching an address requires ADDRTYPE, CITY and COUNTRY to be equal exactly.
                    // ADDRESS1, TOWN, DISTRICT and POSTCODE only need to contain the given text,
                    // so an empty Town becomes LIKE '%%' and matches any non-null town.
                    currentaddrid = Dbase.FieldToInt(Dbase.GetScalarValue(String.Concat(new String[]
                                    {
                                        "SELECT LOGICALREF FROM SHIPINFO WHERE COMPANYREF = ", Companyid.ToString(), " AND ADDRTYPE = ", ((int)newOrder.Address.AddressType).ToString(), " AND ADDRESS1 LIKE '%", EscapeSqlText(newOrder.Address.Address1), "%' AND CITY = '", EscapeSqlText(newOrder.Address.City), "' AND TOWN LIKE '%", EscapeSqlText(newOrder.Address.Town), "%' AND DISTRICT LIKE '%", EscapeSqlText(newOrder.Address.District), "%' AND POSTCODE LIKE '%", EscapeSqlText(newOrder.Address.PostalCode), "%' AND COUNTRY = '", EscapeSqlText(newOrder.Address.Country), "'"
                                    })));
                    // A result of -1 aborts with a rollback and false. A result of 0 inserts the
                    // address for this account and company through InsertAddress, and the new
                    // reference from that call is used as SHIPINFOREF.
                    if (currentaddrid == -1)
                    {
                        Dbase.RollBackTransaction();
                        return false;
                    }
                    else if (currentaddrid == 0)
                    {
                        currentaddrid = InsertAddress((Model.Address)newOrder.Address, CurrentClCardId, Companyid);
                    }
                }
                // The depot is resolved from DepotNo only when Dbase.vdepotid is not positive and
                // a depot code was sent. Otherwise the Dbase value is used unchanged.
                if (vdepotid <= 0 && !String.IsNullOrWhiteSpace(newOrder.DepotNo))
                {
                    vdepotid = Dbase.FieldToInt(Dbase.GetScalarValue(String.Concat(new String[]
                                    {
                                        "SELECT VDEPOTID FROM KSCARD WHERE COMPANYREF = ", Companyid.ToString(), " AND CODE = '", EscapeSqlText(newOrder.DepotNo), "'"
                                    })));
                    // A result of -1 aborts with a rollback and false. A result of 0 creates a
                    // KSCARD row that uses DepotNo as both code and definition, takes a new
                    // VDEPOTID scoped to the company and logs the creation.
                    if (vdepotid == -1)
                    {
                        Dbase.RollBackTransaction();
                        return false;
                    }
                    else if (vdepotid == 0)
                    {
                        vdepotid = Dbase.GetTableMaxValue("KSCARD", "VDEPOTID", "COMPANYREF = " + Companyid.ToString());
                        Dbase.AddParams(ArrOrfiche, "COMPANYREF", Companyid);
                        Dbase.AddParams(ArrOrfiche, "VDEPOTID", vdepotid);
                        Dbase.AddParams(ArrOrfiche, "CODE", newOrder.DepotNo);
                        Dbase.AddParams(ArrOrfiche, "DEFINITION_", newOrder.DepotNo);
                        Dbase.AddParams(ArrOrfiche, "CREATEDBY", Dbase.KullaniciGetir());
                        Dbase.AddParams(ArrOrfiche, "CREATEDSOURCE", -505);
                        Dbase.InsertTable("KSCARD", ArrOrfiche);
                        Dbase.WriteLog(String.Concat("Order ", newOrder.ReceiptNo, " depot created: ", newOrder.DepotNo), null);
                    }
                }

                // When an existing order is updated, all of its current lines are deleted first.
                // The lines below are then inserted from scratch, so the request's item list fully
                // replaces them. An empty list leaves the order with no lines.
                if (!newLogicalRef)
                {
                    Dbase.RunCommand(String.Concat(new String[] { "DELETE FROM ORFLINE WHERE COMPANYREF = ", Companyid.ToString(), " AND CPERIODREF = ", Cperiodid.ToString(), " AND ORFICHEREF = ", currentId.ToString() }), null);
                }

                #endregion

                #region Sipariş

                // stockRef and stockVatRate are reset to 0 only once, before the loop. A line that
                // keeps stockRef 0 without a stock match still sees the VAT rate found for the
                // previous item.
                int stockRef;
                double stockVatRate;
                if (newOrder.OrderItemList != null && newOrder.OrderItemList.Count > 0)
                {
                    stockRef = 0;
                    stockVatRate = 0d;
                    foreach (Model.OrderItem currentItem in newOrder.OrderItemList)
                    {
                        ArrOrfiche.Clear();

                        // A positive StockId looks the stock up by STOCKREF. Otherwise the stock
                        // is looked up by its CODE (StockNo). Either match supplies both the stock
                        // reference and the stock's VAT rate.
                        if (currentItem.StockId > 0)
                        {
                            dtStockByRef = Dbase.GetDataTable(String.Concat(new String[] { "SELECT * FROM ITEMS WHERE COMPANYREF = ", Companyid.ToString(), " AND STOCKREF = '", currentItem.StockId.ToString(), "'" }));
                            if (!Dbase.KayitVarmi(dtStockByRef))
                            {
                                Dbase.RollBackTransaction();
                                Helper.ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stock not found: " + currentItem.StockId.ToString(), HttpStatusCode.NotFound);
                            }
                            else
                            {
                                stockRef = Dbase.StrToInt(dtStockByRef.Rows[0]["STOCKREF"].ToString());
                                stockVatRate = Dbase.StrToFloat(dtStockByRef.Rows[0]["VAT"].ToString());
                            }
                            Dbase.DisposeDataTable(dtStockByRef);
                        }
                        else
                        {
                            dtStockByCode = Dbase.GetDataTable(String.Concat(new String[] { "SELECT * FROM ITEMS WHERE COMPANYREF = ", Companyid.ToString(), " AND CODE = '", EscapeSqlText(currentItem.StockNo), "'" }));
                            if (!Dbase.KayitVarmi(dtStockByCode))
                            {
                                // When no stock code matches, the request fails with a
                                // StockNotFoundException fault unless StockNo is empty and a
                                // Description is present. In that case the line is saved as a
                                // description-only line with STOCKREF 0.
                                if (currentItem.StockNo.Length != 0 || currentItem.Description.Length <= 0)
                                {
                                    Dbase.RollBackTransaction();
                                    Helper.ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stock code not found: " + currentItem.StockNo, HttpStatusCode.NotFound);
                                }
                                else
                                {
                                    stockRef = 0;
                                }
                            }
                            else
                            {
                                stockRef = Dbase.StrToInt(dtStockByCode.Rows[0]["STOCKREF"].ToString());
                                stockVatRate = Dbase.StrToFloat(dtStockByCode.Rows[0]["VAT"].ToString());
                            }
                            Dbase.DisposeDataTable(dtStockByCode);
                        }

                        // The remaining quantity starts equal to the ordered quantity. This change
                        // is made on the request object itself.
                        currentItem.RemainingAmount = currentItem.Quantity;
                        // For TL lines the exchange rate is forced to 1 and the given Price is
                        // kept. For other currencies Price is rebuilt from the foreign price, for
                        // example CurrPrice 10 × CurrExc 30 gives Price 300.
                        if (currentItem.CurrCode == "TL")
                            currentItem.CurrExc = 1d;
                        else
                            currentItem.Price = currentItem.CurrPrice * currentItem.CurrExc;

                        Dbase.AddParams(ArrOrfiche, "COMPANYREF", Companyid);
                        Dbase.AddParams(ArrOrfiche, "CPERIODREF", Cperiodid);
                        Dbase.AddParams(ArrOrfiche, "ORFICHEREF", currentId);
                        // LINEREF comes from GetTableMaxValue limited to this order's company,
                        // period and header. Each line is inserted before the next one asks, so
                        // every call sees the lines written before it.
                        Dbase.AddParams(ArrOrfiche, "LINEREF", Dbase.GetTableMaxValue("ORFLINE", "LINEREF", String.Concat(new String[] { "COMPANYREF = ", Companyid.ToString(), " AND CPERIODREF = ", Cperiodid.ToString(), " AND ORFICHEREF = ", currentId.ToString() })));
                        Dbase.AddParams(ArrOrfiche, "STOCKREF", stockRef);
                        Dbase.AddParams(ArrOrfiche, "DDOCODENUMER", currentItem.TransCode);
                        Dbase.AddParams(ArrOrfiche, "VARIANTCODE", currentItem.VariantCode);
                        Dbase.AddParams(ArrOrfiche, "STOCKREF", stockRef);
                        Dbase.AddParams(ArrOrfiche, "VDEPOTID", vdepotid);
                        Dbase.AddParams(ArrOrfiche, "PRICE", currentItem.Price);
                        Dbase.AddParams(ArrOrfiche, "UNITCODE", currentItem.UnitCode);
                        Dbase.AddParams(ArrOrfiche, "LINETYPE", currentItem.LineType);
                        Dbase.AddParams(ArrOrfiche, "AMOUNT", currentItem.Quantity);
                        Dbase.AddParams(ArrOrfiche, "ACTIVE", true);
                        Dbase.AddParams(ArrOrfiche, "CLOSED", 0);
                        Dbase.AddParams(ArrOrfiche, "DISCPER1", currentItem.Discount1);
                        Dbase.AddParams(ArrOrfiche, "DISCPER2", currentItem.Discount2);
                        Dbase.AddParams(ArrOrfiche, "DISCPER3", currentItem.Discount3);
                        Dbase.AddParams(ArrOrfiche, "DISCPER4", currentItem.Discount4);
                        Dbase.AddParams(ArrOrfiche, "DISCPER5", currentItem.Discount5);
                        Dbase.AddParams(ArrOrfiche, "DISCPER6", currentItem.Discount6);
                        // The item's own VAT is used when it is positive. Otherwise the VAT rate
                        // from the matched stock row is used.
                        Dbase.AddParams(ArrOrfiche, "VAT", currentItem.Vat > 0f ? currentItem.Vat : stockVatRate);
                        Dbase.AddParams(ArrOrfiche, "VATINC", currentItem.VatInOut);
                        Dbase.AddParams(ArrOrfiche, "VATINC", currentItem.VatInOut);
                        Dbase.AddParams(ArrOrfiche, "VATINC", currentItem.VatInOut);
                        Dbase.AddParams(ArrOrfiche, "ORDERSTATUS", (int)currentItem.Status);
                        Dbase.AddParams(ArrOrfiche, "EXPLANATION1", currentItem.Description);
                        Dbase.AddParams(ArrOrfiche, "EXPLANATION3", currentItem.Description3);
                        Dbase.AddParams(ArrOrfiche, "RC_RATE", currentItem.CurrExc);
                        Dbase.AddParams(ArrOrfiche, "CURRENCY", currentItem.CurrCode.ToString());
                        Dbase.AddParams(ArrOrfiche, "CURRENCYPRICE", currentItem.CurrPrice);
                        if (currentItem.DeliveryDate != "")
                        {
                            Dbase.AddParams(ArrOrfiche, "DUEDATE", Convert.ToDateTime(currentItem.DeliveryDate).Date);
                        }
                        // Only the date part of the order's TransDate is stored, so any time of
                        // day in the request is dropped.
                        Dbase.AddParams(ArrOrfiche, "ORDERDATE", Convert.ToDateTime(newOrder.TransDate).Date);
                        // TOTAL is in local currency and CURRENCYTOTAL converts it back using the
                        // exchange rate. For example, Quantity 2 and Price 300 give TOTAL 600, and
                        // with CurrExc 30 CURRENCYTOTAL is 20. For TL lines both values are equal
                        // because CurrExc is 1.
                        Dbase.AddParams(ArrOrfiche, "TOTAL", currentItem.Quantity * currentItem.Price);
                        Dbase.AddParams(ArrOrfiche, "CURRENCYTOTAL", currentItem.Quantity * currentItem.Price / currentItem.CurrExc);
                        Dbase.AddParams(ArrOrfiche, "CREATEDBY", Dbase.KullaniciGetir());
                        Dbase.AddParams(ArrOrfiche, "CREATEDSOURCE", -505);
                        Dbase.AddParams(ArrOrfiche, "DUEDATE", Convert.ToDateTime(currentItem.DeliveryDate).Date);
                        Dbase.InsertTable("ORFLINE", ArrOrfiche);
                        Dbase.WriteLog(String.Concat(new String[] { "Order ", newOrder.ReceiptNo, " line added: ", currentItem.StockNo, " price: ", currentItem.Price.ToString() }), null);
                    }
                }

                // The currency reference is found by matching the enum name of CurrCode against
                // DOVIZ_CINSI. It is written as CURRENCYREF only when the lookup returns non-blank
                // text.
                string currencyRef = Convert.ToString(Dbase.GetScalarValue(String.Concat(new String[] { "SELECT LOGICALREF FROM DOVIZTIPI WHERE COMPANYREF = ", Companyid.ToString(), " AND DOVIZ_CINSI = '", EscapeSqlText(newOrder.CurrCode.ToString()), "'" })));
                ArrOrfiche.Clear();
                // A TL header gets an exchange rate of 1, matching what the line loop does for TL
                // lines.
                if (newOrder.CurrCode == Model.CurrCode.TL)
                {
                    newOrder.CurrExc = 1d;
                }

                Dbase.AddParams(ArrOrfiche, "FICHENO", newOrder.ReceiptNo);
                Dbase.AddParams(ArrOrfiche, "DDOCODENUMER", newOrder.TransCode);
                Dbase.AddParams(ArrOrfiche, "CLIENTREF", CurrentClCardId);
                Dbase.AddParams(ArrOrfiche, "CLOSED", 0);
                // A notes record is created through AddNotes only when Notes has text, and its
                // returned reference becomes NOTESREF. The log line after this block runs in every
                // case.
                if (!String.IsNullOrWhiteSpace(newOrder.Notes))
                {
                    Model.NotesModel notes = new Model.NotesModel();
                    notes.ApiKey = newOrder.ApiKey;
                    notes.notes = newOrder.Notes;
                    notes.companyid = Companyid;
                    notes.cperiodid = Cperiodid;
                    Dbase.AddParams(ArrOrfiche, "NOTESREF", AddNotes(notes));
                }
                Dbase.WriteLog("Order note: " + newOrder.Notes, null);
                Dbase.AddParams(ArrOrfiche, "SOURCEINDEX", 5000);
                Dbase.AddParams(ArrOrfiche, "SALESMANREF", newOrder.SalesmanRef);
                Dbase.AddParams(ArrOrfiche, "DATE_", Convert.ToDateTime(newOrder.TransDate).Date);
                // SHIPDATE is the order date plus the account's delivery days. For example, a
                // TransDate on the 10th with DELIVERYDAYS 3 gives a SHIPDATE on the 13th.
                Dbase.AddParams(ArrOrfiche, "SHIPDATE", Convert.ToDateTime(newOrder.TransDate).Date.AddDays(deliveryDays));
                Dbase.AddParams(ArrOrfiche, "DUEDATE", Convert.ToDateTime(newOrder.TransDate).Date);
                Dbase.AddParams(ArrOrfiche, "ORDERDATE", Convert.ToDateTime(newOrder.TransDate).Date);
                Dbase.AddParams(ArrOrfiche, "RC_RATE", newOrder.CurrExc);
                Dbase.AddParams(ArrOrfiche, "CURRENCY", newOrder.CurrCode.ToString());
                Dbase.AddParams(ArrOrfiche, "STATUS", newOrder.ApprovalStatus);
                Dbase.AddParams(ArrOrfiche, "CUST_ACCEPTED", newOrder.CustAccepted);
                Dbase.AddParams(ArrOrfiche, "CUST_ORDER_TYPE", newOrder.CustOrderType);
                Dbase.AddParams(ArrOrfiche, "PROJECTREF", Dbase.GetTblId("PROJECT", "CODE", newOrder.ProjectCode, "LOGICALREF"));
                Dbase.AddParams(ArrOrfiche, "PURCHRECEIVINGFICHEREF", newOrder.PurchReceivingFicheRef);
                if (!String.IsNullOrWhiteSpace(currencyRef))
                {
                    Dbase.AddParams(ArrOrfiche, "CURRENCYREF", Dbase.StrToInt(currencyRef));
                }
                Dbase.AddParams(ArrOrfiche, "CUSTORDERNO", newOrder.CustOrderNo);
                Dbase.AddParams(ArrOrfiche, "CUSTORDERDATE", newOrder.CustOrderDate);
                Dbase.AddParams(ArrOrfiche, "EXTENREF", newOrder.ExtenRef);
                Dbase.AddParams(ArrOrfiche, "EXPLANATION1", newOrder.Description1);
                Dbase.AddParams(ArrOrfiche, "EXPLANATION2", newOrder.Description2);
                Dbase.AddParams(ArrOrfiche, "EXPLANATION3", newOrder.Description3);
                Dbase.AddParams(ArrOrfiche, "TRCODE", 103);
                Dbase.AddParams(ArrOrfiche, "DELIVERYDAYS", deliveryDays);
                Dbase.AddParams(ArrOrfiche, "ORDERSTATUS", (int)newOrder.OrderStatus);
                Dbase.AddParams(ArrOrfiche, "CAPIBLOCK_CREATEDBY", newOrder.CreatedBy);
                Dbase.AddParams(ArrOrfiche, "CAPIBLOCK_MODIFIEDBY", newOrder.ModifiedBy);
                Dbase.AddParams(ArrOrfiche, "CAPIBLOCK_CREADEDDATE", newOrder.CreatedDate);
                Dbase.AddParams(ArrOrfiche, "CAPIBLOCK_MODIFIEDDATE", newOrder.ModifiedDate);
                Dbase.AddParams(ArrOrfiche, "TOTALVAT", newOrder.TotalVAT);
                Dbase.AddParams(ArrOrfiche, "VAT_EXCEPTION_REASON", newOrder.VatExceptionReason);
                Dbase.AddParams(ArrOrfiche, "WITHHOLDING_CODE", newOrder.WithholdingCode);
                Dbase.AddParams(ArrOrfiche, "VAT_WITHHOLDINGS_DONE", newOrder.VatWithholdingsDone);
                Dbase.AddParams(ArrOrfiche, "PROVOVAT_DONE", newOrder.ProvOVATDone);
                Dbase.AddParams(ArrOrfiche, "BILLED", newOrder.Billed);
                Dbase.AddParams(ArrOrfiche, "GENEXCTYPE", newOrder.GenExcTyp);
                Dbase.AddParams(ArrOrfiche, "VATEXRATE", newOrder.VatExRate);
                Dbase.AddParams(ArrOrfiche, "VATEXPRPART", newOrder.VatExPrPart);
                Dbase.AddParams(ArrOrfiche, "PURCHBRID", newOrder.PurchBranchRef);
                Dbase.AddParams(ArrOrfiche, "AFFECTORDERFICHEREF", newOrder.PurchBranchRef);
                Dbase.AddParams(ArrOrfiche, "STATUS", newOrder.ApprovalStatus);
                Dbase.AddParams(ArrOrfiche, "CUST_ACCEPTED", newOrder.CustAccepted);
                Dbase.AddParams(ArrOrfiche, "CUST_ORDER_TYPE", newOrder.CustOrderType);
                Dbase.AddParams(ArrOrfiche, "PROJECTREF", Dbase.GetTblId("PROJECT", "CODE", newOrder.ProjectCode, "LOGICALREF"));
                Dbase.AddParams(ArrOrfiche, "PURCHRECEIVINGFICHEREF", newOrder.PurchReceivingFicheRef);

                // The header totals are computed from the item list after the line loop has
                // changed each item. TotalAmount is the sum of Quantity × Price, so lines of 2 ×
                // 300 and 1 × 50 give 650. TotalCurrency is the sum of CurrPrice × Price per item.
                double TotalAmount = 0d, TotalCurrency = 0d;

                if (newOrder.OrderItemList != null)
                {
                    foreach (Model.OrderItem currentItem in newOrder.OrderItemList)
                    {
                        TotalAmount += currentItem.Quantity * currentItem.Price;
                        TotalCurrency += currentItem.CurrPrice * currentItem.Price;
                    }
                }

                Dbase.AddParams(ArrOrfiche, "TOTAL", TotalAmount);
                Dbase.AddParams(ArrOrfiche, "CURRENCYTOTAL", TotalCurrency);

                // VDEPOTID and SHIPINFOREF are added to the header only when they resolved to a
                // positive reference.
                if (vdepotid > 0)
                {
                    Dbase.AddParams(ArrOrfiche, "VDEPOTID", vdepotid);
                }

                if (currentaddrid > 0)
                {
                    Dbase.AddParams(ArrOrfiche, "SHIPINFOREF", currentaddrid);
                }

                // A new header also receives its key columns and CREATED* fields and is inserted.
                // An existing header receives MODIFIED* fields and is updated, located by company,
                // period and ORFICHEREF.
                if (newLogicalRef)
                {
                    Dbase.AddParams(ArrOrfiche, "COMPANYREF", Companyid);
                    Dbase.AddParams(ArrOrfiche, "CPERIODREF", Cperiodid);
                    Dbase.AddParams(ArrOrfiche, "ORFICHEREF", currentId);
                    Dbase.AddParams(ArrOrfiche, "CREATEDBY", Dbase.KullaniciGetir());
                    Dbase.AddParams(ArrOrfiche, "CREATEDSOURCE", -505);
                    Dbase.InsertTable("ORFICHE", ArrOrfiche);
                    Dbase.WriteLog("Order inserted: " + newOrder.ReceiptNo, null);
                }
                else
                {
                    Dbase.AddParams(ArrOrfiche, "MODIFIEDBY", Dbase.KullaniciGetir());
                    Dbase.AddParams(ArrOrfiche, "MODIFIEDSOURCE", -505);
                    Dbase.UpdateTable("ORFICHE", ArrOrfiche, String.Concat(new String[] { "COMPANYREF = ", Companyid.ToString(), " AND CPERIODREF = ", Cperiodid.ToString(), " AND ORFICHEREF = ", currentId.ToString() }));
                    Dbase.WriteLog("Order updated: " + newOrder.ReceiptNo, null);
                }

                // The header and its lines are read back from the database after being written, so
                // BaslikHesapla works on stored rows. Rows[0] relies on the header having just
                // been inserted or updated under currentId.
                dtbl = Dbase.GetDataTable(String.Concat(new String[] { "SELECT * FROM ORFICHE WHERE COMPANYREF = ", Companyid.ToString(), " AND CPERIODREF = ", Cperiodid.ToString(), " AND ORFICHEREF = ", currentId.ToString() }));
                dtbl2 = Dbase.GetDataTable(String.Concat(new String[] { "SELECT * FROM ORFLINE WHERE COMPANYREF = ", Companyid.ToString(), " AND CPERIODREF = ", Cperiodid.ToString(), " AND ORFICHEREF = ", currentId.ToString() }));
                DataRow headerRow = dtbl.Rows[0];
                // BaslikHesapla receives the header row and the line table by reference. Its
                // changes to those rows are what CreateParams turns into the update parameters
                // that follow.
                BaslikHesapla(ref headerRow, ref dtbl2);
                // The key columns are excluded from the parameter list because they appear only in
                // the WHERE clause. Leaving them out means the update never rewrites them.
                ArrParams = CreateParams(headerRow, new List<string> { "COMPANYREF", "CPERIODREF", "ORFICHEREF" });
                Dbase.UpdateTable("ORFICHE", ArrParams, String.Concat(new String[] { "COMPANYREF = ", Companyid.ToString(), " AND CPERIODREF = ", Cperiodid.ToString(), " AND ORFICHEREF = ", currentId.ToString() }));

                // Each reloaded line is written back individually, located by the header key plus
                // its own LINEREF.
                foreach (DataRow dr in dtbl2.Rows)
                {
                    ArrParams = CreateParams(dr, new List<string> { "COMPANYREF", "CPERIODREF", "ORFICHEREF", "LINEREF" });
                    Dbase.UpdateTable("ORFLINE", ArrParams, String.Concat(new String[] { "COMPANYREF = ", Companyid.ToString(), " AND CPERIODREF = ", Cperiodid.ToString(), " AND ORFICHEREF = ", currentId.ToString(), " AND LINEREF = ", Dbase.StrToInt(dr["LINEREF"].ToString()).ToString() }));
                }

                dtbl.Dispose();
                dtbl2.Dispose();
                // Committing is the last database step. Only after it succeeds does the method
                // report success.
                Dbase.CommitTransaction();
                returnValue = true;
            }
            catch (Exception ex)
            {
                // Faults raised inside the try block by ThrowFaultException also reach this
                // handler. They are logged against the receipt number, their message is stored
                // through SetLastError, the transaction is rolled back and the exception is thrown
                // again to the caller.
                Dbase.WriteLog("Order could not be saved: " + newOrder.ReceiptNo, ex);
                SetLastError(ex.Message);
                Dbase.RollBackTransaction();
                throw ex;
            }

            #endregion

            // Reaching this line means the commit succeeded, because every failure path either
            // returned earlier or rethrew from the handler.
            return returnValue;
        }
    }
}
