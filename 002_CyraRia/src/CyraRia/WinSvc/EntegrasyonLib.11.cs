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

            ArrayList ArrParams = null;
            DataTable dtbl = null, dtbl2 = null;
            DataTable dtStockByRef = null, dtStockByCode = null;
            bool returnValue = false;

            if (newOrder.ProgramSeriNo != Dbase.ProgramSeriNo)
            {
                Dbase.CloseSesion();
                Helper.ExceptionHelper.ThrowFaultException<CurrentApikey>("Invalid program serial number: " + newOrder.ProgramSeriNo, HttpStatusCode.NotFound);
                return false;
            }

            try
            {
                int Companyid = 0, Cperiodid = 0;

                if (newOrder.Companyid > 0) Companyid = newOrder.Companyid; else Companyid = Dbase.Companyid;
                if (newOrder.Cperiodid > 0) Cperiodid = newOrder.Cperiodid; else Cperiodid = Dbase.Cperiodid;

                Dbase.OpenSesion();

                ArrayList ArrOrfiche = new ArrayList();
                int currentId = 0, currentaddrid = 0, vdepotid = Dbase.vdepotid, deliveryDays = 0;
                bool newLogicalRef = false;

                int CurrentClCardId = Dbase.ObjToInt(Dbase.SQLEXEC_Scalar(String.Concat(new String[] { "SELECT LOGICALREF FROM CLCARD WHERE COMPANYREF = ", Companyid.ToString(), " AND CODE = '", EscapeSql(newOrder.AccountNo), "'" })));
                if (CurrentClCardId == -1 || CurrentClCardId == 0)
                {
                    Dbase.CloseSesion();
                    Helper.ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>("Account not found: " + newOrder.AccountNo, HttpStatusCode.NotFound);
                }

                if (newOrder.KeyField == KeyField.Code)
                {
                    currentId = Dbase.ObjToInt(Dbase.SQLEXEC_Scalar(String.Concat(new String[] { "SELECT ORFICHEREF FROM ORFICHE WHERE COMPANYREF = ", Companyid.ToString(), " AND CPERIODREF = ", Cperiodid.ToString(), " AND FICHENO = '", EscapeSql(newOrder.OrderNo), "'" })));
                }
                else if (newOrder.KeyField == KeyField.TransCode)
                {
                    currentId = Dbase.ObjToInt(Dbase.SQLEXEC_Scalar(String.Concat(new String[] { "SELECT ORFICHEREF FROM ORFICHE WHERE COMPANYREF = ", Companyid.ToString(), " AND CPERIODREF = ", Cperiodid.ToString(), " AND DDOCODENUMER = '", EscapeSql(newOrder.ExternalNo), "'" })));
                }

                if (currentId == -1)
                {
                    Dbase.CloseSesion();
                    return false;
                }

                deliveryDays = Dbase.ObjToInt(Dbase.SQLEXEC_Scalar(String.Concat("SELECT DELIVERYDAYS FROM CLCARD WHERE COMPANYREF = ", Companyid.ToString(), " AND LOGICALREF = ", CurrentClCardId.ToString())));

                if (currentId == 0)
                {
                    newLogicalRef = true;
                    currentId = Dbase.GetNewRef("ORFICHE", "ORFICHEREF");
                }

                if (newOrder.Address != null)
                {
                    currentaddrid = Dbase.ObjToInt(Dbase.SQLEXEC_Scalar(String.Concat(new String[]
                                    {
                                        "SELECT LOGICALREF FROM SHIPINFO WHERE COMPANYREF = ", Companyid.ToString(), " AND ADDRTYPE = ", ((int)newOrder.Address.AddressType).ToString(), " AND ADDRESS1 LIKE '%", EscapeSql(newOrder.Address.AddressText), "%' AND CITY = '", EscapeSql(newOrder.Address.City), "' AND TOWN LIKE '%", EscapeSql(newOrder.Address.Town), "%' AND DISTRICT LIKE '%", EscapeSql(newOrder.Address.District), "%' AND POSTCODE LIKE '%", EscapeSql(newOrder.Address.PostCode), "%' AND COUNTRY = '", EscapeSql(newOrder.Address.Country), "'"
                                    })));
                    if (currentaddrid == -1)
                    {
                        Dbase.CloseSesion();
                        return false;
                    }
                    else if (currentaddrid == 0)
                    {
                        currentaddrid = InsertNewAddress((Model.Address)newOrder.Address, CurrentClCardId, Companyid);
                    }
                }
                if (vdepotid <= 0 && !String.IsNullOrWhiteSpace(newOrder.DepotNo))
                {
                    vdepotid = Dbase.ObjToInt(Dbase.SQLEXEC_Scalar(String.Concat(new String[]
                                    {
                                        "SELECT VDEPOTID FROM KSCARD WHERE COMPANYREF = ", Companyid.ToString(), " AND CODE = '", EscapeSql(newOrder.DepotNo), "'"
                                    })));
                    if (vdepotid == -1)
                    {
                        Dbase.CloseSesion();
                        return false;
                    }
                    else if (vdepotid == 0)
                    {
                        vdepotid = Dbase.GetNewRef("KSCARD", "VDEPOTID", "COMPANYREF = " + Companyid.ToString());
                        Dbase.AddParameter(ArrOrfiche, "COMPANYREF", Companyid);
                        Dbase.AddParameter(ArrOrfiche, "VDEPOTID", vdepotid);
                        Dbase.AddParameter(ArrOrfiche, "CODE", newOrder.DepotNo);
                        Dbase.AddParameter(ArrOrfiche, "DEFINITION_", newOrder.DepotNo);
                        Dbase.AddParameter(ArrOrfiche, "CREATEDBY", Dbase.ClientID);
                        Dbase.AddParameter(ArrOrfiche, "CREATEDSOURCE", -505);
                        Dbase.SQLEXEC_INSERT("KSCARD", ArrOrfiche);
                        Dbase.WriteLog(String.Concat("Order ", newOrder.OrderNo, " depot created: ", newOrder.DepotNo), null);
                    }
                }

                if (!newLogicalRef)
                {
                    Dbase.SQLEXEC_EXEC(String.Concat(new String[] { "DELETE FROM ORFLINE WHERE COMPANYREF = ", Companyid.ToString(), " AND CPERIODREF = ", Cperiodid.ToString(), " AND ORFICHEREF = ", currentId.ToString() }), null);
                }

                #endregion

                #region Sipariş

                int stockRef;
                double stockVatRate;
                if (newOrder.OrderItemList != null && newOrder.OrderItemList.Count > 0)
                {
                    stockRef = 0;
                    stockVatRate = 0d;
                    foreach (Model.OrderItem currentItem in newOrder.OrderItemList)
                    {
                        ArrOrfiche.Clear();

                        if (currentItem.StockRef > 0)
                        {
                            dtStockByRef = Dbase.SQLEXEC_SELECT(String.Concat(new String[] { "SELECT * FROM ITEMS WHERE COMPANYREF = ", Companyid.ToString(), " AND STOCKREF = '", currentItem.StockRef.ToString(), "'" }));
                            if (!Dbase.HasRows(dtStockByRef))
                            {
                                Dbase.CloseSesion();
                                Helper.ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stock not found: " + currentItem.StockRef.ToString(), HttpStatusCode.NotFound);
                            }
                            else
                            {
                                stockRef = Helper.Helper.StrToInt(dtStockByRef.Rows[0]["STOCKREF"].ToString());
                                stockVatRate = Helper.Helper.StrToDouble(dtStockByRef.Rows[0]["VAT"].ToString());
                            }
                            Dbase.DisposeTable(dtStockByRef);
                        }
                        else
                        {
                            dtStockByCode = Dbase.SQLEXEC_SELECT(String.Concat(new String[] { "SELECT * FROM ITEMS WHERE COMPANYREF = ", Companyid.ToString(), " AND CODE = '", EscapeSql(currentItem.StockCode), "'" }));
                            if (!Dbase.HasRows(dtStockByCode))
                            {
                                if (currentItem.StockCode.Length != 0 || currentItem.Description1.Length <= 0)
                                {
                                    Dbase.CloseSesion();
                                    Helper.ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stock code not found: " + currentItem.StockCode, HttpStatusCode.NotFound);
                                }
                                else
                                {
                                    stockRef = 0;
                                }
                            }
                            else
                            {
                                stockRef = Helper.Helper.StrToInt(dtStockByCode.Rows[0]["STOCKREF"].ToString());
                                stockVatRate = Helper.Helper.StrToDouble(dtStockByCode.Rows[0]["VAT"].ToString());
                            }
                            Dbase.DisposeTable(dtStockByCode);
                        }

                        currentItem.RemainingAmount = currentItem.Amount;
                        if (currentItem.Currency == "TL")
                            currentItem.ExchangeRate = 1d;
                        else
                            currentItem.Price = currentItem.CurrencyPrice * currentItem.ExchangeRate;

                        Dbase.AddParameter(ArrOrfiche, "COMPANYREF", Companyid);
                        Dbase.AddParameter(ArrOrfiche, "CPERIODREF", Cperiodid);
                        Dbase.AddParameter(ArrOrfiche, "ORFICHEREF", currentId);
                        Dbase.AddParameter(ArrOrfiche, "LINEREF", Dbase.GetNewRef("ORFLINE", "LINEREF", String.Concat(new String[] { "COMPANYREF = ", Companyid.ToString(), " AND CPERIODREF = ", Cperiodid.ToString(), " AND ORFICHEREF = ", currentId.ToString() })));
                        Dbase.AddParameter(ArrOrfiche, "STOCKREF", stockRef);
                        Dbase.AddParameter(ArrOrfiche, "DDOCODENUMER", currentItem.ExternalNo);
                        Dbase.AddParameter(ArrOrfiche, "VARIANTCODE", currentItem.VariantCode);
                        Dbase.AddParameter(ArrOrfiche, "STOCKREF", stockRef);
                        Dbase.AddParameter(ArrOrfiche, "VDEPOTID", vdepotid);
                        Dbase.AddParameter(ArrOrfiche, "PRICE", currentItem.Price);
                        Dbase.AddParameter(ArrOrfiche, "UNITCODE", currentItem.UnitCode);
                        Dbase.AddParameter(ArrOrfiche, "LINETYPE", currentItem.LineType);
                        Dbase.AddParameter(ArrOrfiche, "AMOUNT", currentItem.Amount);
                        Dbase.AddParameter(ArrOrfiche, "ACTIVE", true);
                        Dbase.AddParameter(ArrOrfiche, "CLOSED", 0);
                        Dbase.AddParameter(ArrOrfiche, "DISCPER1", currentItem.Discount1);
                        Dbase.AddParameter(ArrOrfiche, "DISCPER2", currentItem.Discount2);
                        Dbase.AddParameter(ArrOrfiche, "DISCPER3", currentItem.Discount3);
                        Dbase.AddParameter(ArrOrfiche, "DISCPER4", currentItem.Discount4);
                        Dbase.AddParameter(ArrOrfiche, "DISCPER5", currentItem.Discount5);
                        Dbase.AddParameter(ArrOrfiche, "DISCPER6", currentItem.Discount6);
                        Dbase.AddParameter(ArrOrfiche, "VAT", currentItem.VatRate > 0f ? currentItem.VatRate : stockVatRate);
                        Dbase.AddParameter(ArrOrfiche, "VATINC", currentItem.VatIncluded);
                        Dbase.AddParameter(ArrOrfiche, "VATINC", currentItem.VatIncluded);
                        Dbase.AddParameter(ArrOrfiche, "VATINC", currentItem.VatIncluded);
                        Dbase.AddParameter(ArrOrfiche, "ORDERSTATUS", (int)currentItem.LineStatus);
                        Dbase.AddParameter(ArrOrfiche, "EXPLANATION1", currentItem.Description1);
                        Dbase.AddParameter(ArrOrfiche, "EXPLANATION3", currentItem.Description3);
                        Dbase.AddParameter(ArrOrfiche, "RC_RATE", currentItem.ExchangeRate);
                        Dbase.AddParameter(ArrOrfiche, "CURRENCY", currentItem.Currency.ToString());
                        Dbase.AddParameter(ArrOrfiche, "CURRENCYPRICE", currentItem.CurrencyPrice);
                        if (currentItem.DeliveryDate != "")
                        {
                            Dbase.AddParameter(ArrOrfiche, "DUEDATE", Convert.ToDateTime(currentItem.DeliveryDate).Date);
                        }
                        Dbase.AddParameter(ArrOrfiche, "ORDERDATE", Convert.ToDateTime(newOrder.OrderDate).Date);
                        Dbase.AddParameter(ArrOrfiche, "TOTAL", currentItem.Amount * currentItem.Price);
                        Dbase.AddParameter(ArrOrfiche, "CURRENCYTOTAL", currentItem.Amount * currentItem.Price / currentItem.ExchangeRate);
                        Dbase.AddParameter(ArrOrfiche, "CREATEDBY", Dbase.ClientID);
                        Dbase.AddParameter(ArrOrfiche, "CREATEDSOURCE", -505);
                        Dbase.AddParameter(ArrOrfiche, "DUEDATE", Convert.ToDateTime(currentItem.DeliveryDate).Date);
                        Dbase.SQLEXEC_INSERT("ORFLINE", ArrOrfiche);
                        Dbase.WriteLog(String.Concat(new String[] { "Order ", newOrder.OrderNo, " line added: ", currentItem.StockCode, " price: ", currentItem.Price.ToString() }), null);
                    }
                }

                string currencyRef = Convert.ToString(Dbase.SQLEXEC_Scalar(String.Concat(new String[] { "SELECT LOGICALREF FROM DOVIZTIPI WHERE COMPANYREF = ", Companyid.ToString(), " AND DOVIZ_CINSI = '", EscapeSql(newOrder.CurrencyCode), "'" })));
                ArrOrfiche.Clear();
                if (newOrder.CurrencyType == CurrencyType.TL)
                {
                    newOrder.ExchangeRate = 1d;
                }

                Dbase.AddParameter(ArrOrfiche, "FICHENO", newOrder.OrderNo);
                Dbase.AddParameter(ArrOrfiche, "DDOCODENUMER", newOrder.ExternalNo);
                Dbase.AddParameter(ArrOrfiche, "CLIENTREF", CurrentClCardId);
                Dbase.AddParameter(ArrOrfiche, "CLOSED", 0);
                if (!String.IsNullOrWhiteSpace(newOrder.Notes))
                {
                    Model.NotesModel notes = new Model.NotesModel();
                    notes.ProgramSeriNo = newOrder.ProgramSeriNo;
                    notes.Note = newOrder.Notes;
                    notes.Companyid = Companyid;
                    notes.Cperiodid = Cperiodid;
                    Dbase.AddParameter(ArrOrfiche, "NOTESREF", AddNotes(notes));
                }
                Dbase.WriteLog("Order note: " + newOrder.Notes, null);
                Dbase.AddParameter(ArrOrfiche, "SOURCEINDEX", 5000);
                Dbase.AddParameter(ArrOrfiche, "SALESMANREF", newOrder.SalesmanRef);
                Dbase.AddParameter(ArrOrfiche, "DATE_", Convert.ToDateTime(newOrder.OrderDate).Date);
                Dbase.AddParameter(ArrOrfiche, "SHIPDATE", Convert.ToDateTime(newOrder.OrderDate).Date.AddDays(deliveryDays));
                Dbase.AddParameter(ArrOrfiche, "DUEDATE", Convert.ToDateTime(newOrder.OrderDate).Date);
                Dbase.AddParameter(ArrOrfiche, "ORDERDATE", Convert.ToDateTime(newOrder.OrderDate).Date);
                Dbase.AddParameter(ArrOrfiche, "RC_RATE", newOrder.ExchangeRate);
                Dbase.AddParameter(ArrOrfiche, "CURRENCY", newOrder.CurrencyType.ToString());
                Dbase.AddParameter(ArrOrfiche, "STATUS", newOrder.ApprovalStatus);
                Dbase.AddParameter(ArrOrfiche, "CUST_ACCEPTED", newOrder.CustAccepted);
                Dbase.AddParameter(ArrOrfiche, "CUST_ORDER_TYPE", newOrder.CustOrderType);
                Dbase.AddParameter(ArrOrfiche, "PROJECTREF", Dbase.GetProjectRef(newOrder.ProjectCode));
                Dbase.AddParameter(ArrOrfiche, "PURCHRECEIVINGFICHEREF", newOrder.PurchReceivingFicheRef);
                if (!String.IsNullOrWhiteSpace(currencyRef))
                {
                    Dbase.AddParameter(ArrOrfiche, "CURRENCYREF", Helper.Helper.StrToInt(currencyRef));
                }
                Dbase.AddParameter(ArrOrfiche, "CUSTORDERNO", newOrder.CustOrderNo);
                Dbase.AddParameter(ArrOrfiche, "CUSTORDERDATE", newOrder.CustOrderDate);
                Dbase.AddParameter(ArrOrfiche, "EXTENREF", newOrder.ExtenRef);
                Dbase.AddParameter(ArrOrfiche, "EXPLANATION1", newOrder.Description1);
                Dbase.AddParameter(ArrOrfiche, "EXPLANATION2", newOrder.Description2);
                Dbase.AddParameter(ArrOrfiche, "EXPLANATION3", newOrder.Description3);
                Dbase.AddParameter(ArrOrfiche, "TRCODE", 103);
                Dbase.AddParameter(ArrOrfiche, "DELIVERYDAYS", deliveryDays);
                Dbase.AddParameter(ArrOrfiche, "ORDERSTATUS", (int)newOrder.OrderStatus);
                Dbase.AddParameter(ArrOrfiche, "CAPIBLOCK_CREATEDBY", newOrder.CreatedBy);
                Dbase.AddParameter(ArrOrfiche, "CAPIBLOCK_MODIFIEDBY", newOrder.ModifiedBy);
                Dbase.AddParameter(ArrOrfiche, "CAPIBLOCK_CREADEDDATE", newOrder.CreatedDate);
                Dbase.AddParameter(ArrOrfiche, "CAPIBLOCK_MODIFIEDDATE", newOrder.ModifiedDate);
                Dbase.AddParameter(ArrOrfiche, "TOTALVAT", newOrder.TotalVAT);
                Dbase.AddParameter(ArrOrfiche, "VAT_EXCEPTION_REASON", newOrder.VatExceptionReason);
                Dbase.AddParameter(ArrOrfiche, "WITHHOLDING_CODE", newOrder.WithholdingCode);
                Dbase.AddParameter(ArrOrfiche, "VAT_WITHHOLDINGS_DONE", newOrder.VatWithholdingsDone);
                Dbase.AddParameter(ArrOrfiche, "PROVOVAT_DONE", newOrder.ProvOVATDone);
                Dbase.AddParameter(ArrOrfiche, "BILLED", newOrder.Billed);
                Dbase.AddParameter(ArrOrfiche, "GENEXCTYPE", newOrder.GenExcTyp);
                Dbase.AddParameter(ArrOrfiche, "VATEXRATE", newOrder.VatExRate);
                Dbase.AddParameter(ArrOrfiche, "VATEXPRPART", newOrder.VatExPrPart);
                Dbase.AddParameter(ArrOrfiche, "PURCHBRID", newOrder.PurchBranchRef);
                Dbase.AddParameter(ArrOrfiche, "AFFECTORDERFICHEREF", newOrder.PurchBranchRef);
                Dbase.AddParameter(ArrOrfiche, "STATUS", newOrder.ApprovalStatus);
                Dbase.AddParameter(ArrOrfiche, "CUST_ACCEPTED", newOrder.CustAccepted);
                Dbase.AddParameter(ArrOrfiche, "CUST_ORDER_TYPE", newOrder.CustOrderType);
                Dbase.AddParameter(ArrOrfiche, "PROJECTREF", Dbase.GetProjectRef(newOrder.ProjectCode));
                Dbase.AddParameter(ArrOrfiche, "PURCHRECEIVINGFICHEREF", newOrder.PurchReceivingFicheRef);

                double TotalAmount = 0d, TotalCurrency = 0d;

                if (newOrder.OrderItemList != null)
                {
                    foreach (Model.OrderItem currentItem in newOrder.OrderItemList)
                    {
                        TotalAmount += currentItem.Amount * currentItem.Price;
                        TotalCurrency += currentItem.CurrencyPrice * currentItem.Price;
                    }
                }

                Dbase.AddParameter(ArrOrfiche, "TOTAL", TotalAmount);
                Dbase.AddParameter(ArrOrfiche, "CURRENCYTOTAL", TotalCurrency);

                if (vdepotid > 0)
                {
                    Dbase.AddParameter(ArrOrfiche, "VDEPOTID", vdepotid);
                }

                if (currentaddrid > 0)
                {
                    Dbase.AddParameter(ArrOrfiche, "SHIPINFOREF", currentaddrid);
                }

                if (newLogicalRef)
                {
                    Dbase.AddParameter(ArrOrfiche, "COMPANYREF", Companyid);
                    Dbase.AddParameter(ArrOrfiche, "CPERIODREF", Cperiodid);
                    Dbase.AddParameter(ArrOrfiche, "ORFICHEREF", currentId);
                    Dbase.AddParameter(ArrOrfiche, "CREATEDBY", Dbase.ClientID);
                    Dbase.AddParameter(ArrOrfiche, "CREATEDSOURCE", -505);
                    Dbase.SQLEXEC_INSERT("ORFICHE", ArrOrfiche);
                    Dbase.WriteLog("Order inserted: " + newOrder.OrderNo, null);
                }
                else
                {
                    Dbase.AddParameter(ArrOrfiche, "MODIFIEDBY", Dbase.ClientID);
                    Dbase.AddParameter(ArrOrfiche, "MODIFIEDSOURCE", -505);
                    Dbase.SQLEXEC_UPDATE("ORFICHE", ArrOrfiche, String.Concat(new String[] { "COMPANYREF = ", Companyid.ToString(), " AND CPERIODREF = ", Cperiodid.ToString(), " AND ORFICHEREF = ", currentId.ToString() }));
                    Dbase.WriteLog("Order updated: " + newOrder.OrderNo, null);
                }

                dtbl = Dbase.SQLEXEC_SELECT(String.Concat(new String[] { "SELECT * FROM ORFICHE WHERE COMPANYREF = ", Companyid.ToString(), " AND CPERIODREF = ", Cperiodid.ToString(), " AND ORFICHEREF = ", currentId.ToString() }));
                dtbl2 = Dbase.SQLEXEC_SELECT(String.Concat(new String[] { "SELECT * FROM ORFLINE WHERE COMPANYREF = ", Companyid.ToString(), " AND CPERIODREF = ", Cperiodid.ToString(), " AND ORFICHEREF = ", currentId.ToString() }));
                DataRow headerRow = dtbl.Rows[0];
                BaslikHesapla(ref headerRow, ref dtbl2);
                ArrParams = RowToParameters(headerRow, new List<string> { "COMPANYREF", "CPERIODREF", "ORFICHEREF" });
                Dbase.SQLEXEC_UPDATE("ORFICHE", ArrParams, String.Concat(new String[] { "COMPANYREF = ", Companyid.ToString(), " AND CPERIODREF = ", Cperiodid.ToString(), " AND ORFICHEREF = ", currentId.ToString() }));

                foreach (DataRow dr in dtbl2.Rows)
                {
                    ArrParams = RowToParameters(dr, new List<string> { "COMPANYREF", "CPERIODREF", "ORFICHEREF", "LINEREF" });
                    Dbase.SQLEXEC_UPDATE("ORFLINE", ArrParams, String.Concat(new String[] { "COMPANYREF = ", Companyid.ToString(), " AND CPERIODREF = ", Cperiodid.ToString(), " AND ORFICHEREF = ", currentId.ToString(), " AND LINEREF = ", Helper.Helper.StrToInt(dr["LINEREF"].ToString()).ToString() }));
                }

                dtbl.Dispose();
                dtbl2.Dispose();
                Dbase.CommitSesion();
                returnValue = true;
            }
            catch (Exception ex)
            {
                Dbase.WriteLog("Order could not be saved: " + newOrder.OrderNo, ex);
                SetLastError(ex.Message);
                Dbase.CloseSesion();
                throw ex;
            }

            #endregion

            return returnValue;
        }
    }
}
