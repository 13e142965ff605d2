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

            if (newOrder.ProgramSeriNo != ULorvilioLibSrv.ProgramSeriNo)
            {
                ULorvilioLibSrv.CloseSesion();
                Helper.ExceptionHelper.ThrowFaultException<CurrentApikey>("Invalid program serial number: " + newOrder.ProgramSeriNo, HttpStatusCode.NotFound);
                return false;
            }

            try
            {
                int Companyid = 0, Cperiodid = 0;

                if (newOrder.Companyid > 0) Companyid = newOrder.Companyid; else Companyid = ULorvilioLibSrv.Companyid;
                if (newOrder.Cperiodid > 0) Cperiodid = newOrder.Cperiodid; else Cperiodid = ULorvilioLibSrv.Cperiodid;

                ULorvilioLibSrv.OpenSesion();

                ArrayList ArrOrfiche = new ArrayList();
                int currentId = 0, currentaddrid = 0, vdepotid = ULorvilioLibSrv.vdepotid, deliveryDays = 0;
                bool newLogicalRef = false;

                int CurrentClCardId = ULorvilioLibSrv.ObjToInt(ULorvilioLibSrv.SQLEXEC_Scalar(String.Concat(new String[] { "SELECT LOGICALREF FROM CLCARD WHERE COMPANYREF = ", Companyid.ToString(), " AND CODE = '", EscapeSql(newOrder.AccountNo), "'" })));
                if (CurrentClCardId == -1 || CurrentClCardId == 0)
                {
                    ULorvilioLibSrv.CloseSesion();
                    Helper.ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>("Account not found: " + newOrder.AccountNo, HttpStatusCode.NotFound);
                }

                if (newOrder.KeyField == KeyField.Code)
                {
                    currentId = ULorvilioLibSrv.ObjToInt(ULorvilioLibSrv.SQLEXEC_Scalar(String.Concat(new String[] { "SELECT ORFICHEREF FROM ORFICHE WHERE COMPANYREF = ", Companyid.ToString(), " AND CPERIODREF = ", Cperiodid.ToString(), " AND FICHENO = '", EscapeSql(newOrder.OrderNo), "'" })));
                }
                else if (newOrder.KeyField == KeyField.TransCode)
                {
                    currentId = ULorvilioLibSrv.ObjToInt(ULorvilioLibSrv.SQLEXEC_Scalar(String.Concat(new String[] { "SELECT ORFICHEREF FROM ORFICHE WHERE COMPANYREF = ", Companyid.ToString(), " AND CPERIODREF = ", Cperiodid.ToString(), " AND DDOCODENUMER = '", EscapeSql(newOrder.ExternalNo), "'" })));
                }

                if (currentId == -1)
                {
                    ULorvilioLibSrv.CloseSesion();
                    return false;
                }

                deliveryDays = ULorvilioLibSrv.ObjToInt(ULorvilioLibSrv.SQLEXEC_Scalar(String.Concat("SELECT DELIVERYDAYS FROM CLCARD WHERE COMPANYREF = ", Companyid.ToString(), " AND LOGICALREF = ", CurrentClCardId.ToString())));

                if (currentId == 0)
                {
                    newLogicalRef = true;
                    currentId = ULorvilioLibSrv.GetNewRef("ORFICHE", "ORFICHEREF");
                }

                if (newOrder.Address != null)
                {
                    currentaddrid = ULorvilioLibSrv.ObjToInt(ULorvilioLibSrv.SQLEXEC_Scalar(String.Concat(new String[]
                                    {
                                        "SELECT LOGICALREF FROM SHIPINFO WHERE COMPANYREF = ", Companyid.ToString(), " AND ADDRTYPE = ", ((int)newOrder.Address.AddressType).ToString(), " AND ADDRESS1 LIKE '%", EscapeSql(newOrder.Address.AddressText), "%' AND CITY = '", EscapeSql(newOrder.Address.City), "' AND TOWN LIKE '%", EscapeSql(newOrder.Address.Town), "%' AND DISTRICT LIKE '%", EscapeSql(newOrder.Address.District), "%' AND POSTCODE LIKE '%", EscapeSql(newOrder.Address.PostCode), "%' AND COUNTRY = '", EscapeSql(newOrder.Address.Country), "'"
                                    })));
                    if (currentaddrid == -1)
                    {
                        ULorvilioLibSrv.CloseSesion();
                        return false;
                    }
                    else if (currentaddrid == 0)
                    {
                        currentaddrid = InsertNewAddress((Model.Address)newOrder.Address, CurrentClCardId, Companyid);
                    }
                }
                if (vdepotid <= 0 && !String.IsNullOrWhiteSpace(newOrder.DepotNo))
                {
                    vdepotid = ULorvilioLibSrv.ObjToInt(ULorvilioLibSrv.SQLEXEC_Scalar(String.Concat(new String[]
                                    {
                                        "SELECT VDEPOTID FROM KSCARD WHERE COMPANYREF = ", Companyid.ToString(), " AND CODE = '", EscapeSql(newOrder.DepotNo), "'"
                                    })));
                    if (vdepotid == -1)
                    {
                        ULorvilioLibSrv.CloseSesion();
                        return false;
                    }
                    else if (vdepotid == 0)
                    {
                        vdepotid = ULorvilioLibSrv.GetNewRef("KSCARD", "VDEPOTID", "COMPANYREF = " + Companyid.ToString());
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "COMPANYREF", Companyid);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "VDEPOTID", vdepotid);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "CODE", newOrder.DepotNo);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "DEFINITION_", newOrder.DepotNo);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "CREATEDBY", ULorvilioLibSrv.ClientID);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "CREATEDSOURCE", -505);
                        ULorvilioLibSrv.SQLEXEC_INSERT("KSCARD", ArrOrfiche);
                        ULorvilioLibSrv.WriteLog(String.Concat("Order ", newOrder.OrderNo, " depot created: ", newOrder.DepotNo), null);
                    }
                }

                if (!newLogicalRef)
                {
                    ULorvilioLibSrv.SQLEXEC_EXEC(String.Concat(new String[] { "DELETE FROM ORFLINE WHERE COMPANYREF = ", Companyid.ToString(), " AND CPERIODREF = ", Cperiodid.ToString(), " AND ORFICHEREF = ", currentId.ToString() }), null);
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
                            dtStockByRef = ULorvilioLibSrv.SQLEXEC_SELECT(String.Concat(new String[] { "SELECT * FROM ITEMS WHERE COMPANYREF = ", Companyid.ToString(), " AND STOCKREF = '", currentItem.StockRef.ToString(), "'" }));
                            if (!ULorvilioLibSrv.HasRows(dtStockByRef))
                            {
                                ULorvilioLibSrv.CloseSesion();
                                Helper.ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stock not found: " + currentItem.StockRef.ToString(), HttpStatusCode.NotFound);
                            }
                            else
                            {
                                stockRef = Helper.Helper.StrToInt(dtStockByRef.Rows[0]["STOCKREF"].ToString());
                                stockVatRate = Helper.Helper.StrToDouble(dtStockByRef.Rows[0]["VAT"].ToString());
                            }
                            ULorvilioLibSrv.DisposeTable(dtStockByRef);
                        }
                        else
                        {
                            dtStockByCode = ULorvilioLibSrv.SQLEXEC_SELECT(String.Concat(new String[] { "SELECT * FROM ITEMS WHERE COMPANYREF = ", Companyid.ToString(), " AND CODE = '", EscapeSql(currentItem.StockCode), "'" }));
                            if (!ULorvilioLibSrv.HasRows(dtStockByCode))
                            {
                                if (currentItem.StockCode.Length != 0 || currentItem.Description1.Length <= 0)
                                {
                                    ULorvilioLibSrv.CloseSesion();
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
                            ULorvilioLibSrv.DisposeTable(dtStockByCode);
                        }

                        currentItem.RemainingAmount = currentItem.Amount;
                        if (currentItem.Currency == "TL")
                            currentItem.ExchangeRate = 1d;
                        else
                            currentItem.Price = currentItem.CurrencyPrice * currentItem.ExchangeRate;

                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "COMPANYREF", Companyid);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "CPERIODREF", Cperiodid);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "ORFICHEREF", currentId);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "LINEREF", ULorvilioLibSrv.GetNewRef("ORFLINE", "LINEREF", String.Concat(new String[] { "COMPANYREF = ", Companyid.ToString(), " AND CPERIODREF = ", Cperiodid.ToString(), " AND ORFICHEREF = ", currentId.ToString() })));
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "STOCKREF", stockRef);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "DDOCODENUMER", currentItem.ExternalNo);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "VARIANTCODE", currentItem.VariantCode);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "STOCKREF", stockRef);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "VDEPOTID", vdepotid);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "PRICE", currentItem.Price);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "UNITCODE", currentItem.UnitCode);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "LINETYPE", currentItem.LineType);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "AMOUNT", currentItem.Amount);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "ACTIVE", true);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "CLOSED", 0);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "DISCPER1", currentItem.Discount1);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "DISCPER2", currentItem.Discount2);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "DISCPER3", currentItem.Discount3);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "DISCPER4", currentItem.Discount4);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "DISCPER5", currentItem.Discount5);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "DISCPER6", currentItem.Discount6);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "VAT", currentItem.VatRate > 0f ? currentItem.VatRate : stockVatRate);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "VATINC", currentItem.VatIncluded);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "VATINC", currentItem.VatIncluded);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "VATINC", currentItem.VatIncluded);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "ORDERSTATUS", (int)currentItem.LineStatus);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "EXPLANATION1", currentItem.Description1);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "EXPLANATION3", currentItem.Description3);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "RC_RATE", currentItem.ExchangeRate);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "CURRENCY", currentItem.Currency.ToString());
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "CURRENCYPRICE", currentItem.CurrencyPrice);
                        if (currentItem.DeliveryDate != "")
                        {
                            ULorvilioLibSrv.AddParameter(ArrOrfiche, "DUEDATE", Convert.ToDateTime(currentItem.DeliveryDate).Date);
                        }
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "ORDERDATE", Convert.ToDateTime(newOrder.OrderDate).Date);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "TOTAL", currentItem.Amount * currentItem.Price);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "CURRENCYTOTAL", currentItem.Amount * currentItem.Price / currentItem.ExchangeRate);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "CREATEDBY", ULorvilioLibSrv.ClientID);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "CREATEDSOURCE", -505);
                        ULorvilioLibSrv.AddParameter(ArrOrfiche, "DUEDATE", Convert.ToDateTime(currentItem.DeliveryDate).Date);
                        ULorvilioLibSrv.SQLEXEC_INSERT("ORFLINE", ArrOrfiche);
                        ULorvilioLibSrv.WriteLog(String.Concat(new String[] { "Order ", newOrder.OrderNo, " line added: ", currentItem.StockCode, " price: ", currentItem.Price.ToString() }), null);
                    }
                }

                string currencyRef = Convert.ToString(ULorvilioLibSrv.SQLEXEC_Scalar(String.Concat(new String[] { "SELECT LOGICALREF FROM DOVIZTIPI WHERE COMPANYREF = ", Companyid.ToString(), " AND DOVIZ_CINSI = '", EscapeSql(newOrder.CurrencyCode), "'" })));
                ArrOrfiche.Clear();
                if (newOrder.CurrencyType == CurrencyType.TL)
                {
                    newOrder.ExchangeRate = 1d;
                }

                ULorvilioLibSrv.AddParameter(ArrOrfiche, "FICHENO", newOrder.OrderNo);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "DDOCODENUMER", newOrder.ExternalNo);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "CLIENTREF", CurrentClCardId);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "CLOSED", 0);
                if (!String.IsNullOrWhiteSpace(newOrder.Notes))
                {
                    Model.NotesModel notes = new Model.NotesModel();
                    notes.ProgramSeriNo = newOrder.ProgramSeriNo;
                    notes.Note = newOrder.Notes;
                    notes.Companyid = Companyid;
                    notes.Cperiodid = Cperiodid;
                    ULorvilioLibSrv.AddParameter(ArrOrfiche, "NOTESREF", AddNotes(notes));
                }
                ULorvilioLibSrv.WriteLog("Order note: " + newOrder.Notes, null);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "SOURCEINDEX", 5000);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "SALESMANREF", newOrder.SalesmanRef);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "DATE_", Convert.ToDateTime(newOrder.OrderDate).Date);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "SHIPDATE", Convert.ToDateTime(newOrder.OrderDate).Date.AddDays(deliveryDays));
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "DUEDATE", Convert.ToDateTime(newOrder.OrderDate).Date);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "ORDERDATE", Convert.ToDateTime(newOrder.OrderDate).Date);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "RC_RATE", newOrder.ExchangeRate);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "CURRENCY", newOrder.CurrencyType.ToString());
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "STATUS", newOrder.ApprovalStatus);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "CUST_ACCEPTED", newOrder.CustAccepted);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "CUST_ORDER_TYPE", newOrder.CustOrderType);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "PROJECTREF", ULorvilioLibSrv.GetProjectRef(newOrder.ProjectCode));
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "PURCHRECEIVINGFICHEREF", newOrder.PurchReceivingFicheRef);
                if (!String.IsNullOrWhiteSpace(currencyRef))
                {
                    ULorvilioLibSrv.AddParameter(ArrOrfiche, "CURRENCYREF", Helper.Helper.StrToInt(currencyRef));
                }
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "CUSTORDERNO", newOrder.CustOrderNo);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "CUSTORDERDATE", newOrder.CustOrderDate);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "EXTENREF", newOrder.ExtenRef);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "EXPLANATION1", newOrder.Description1);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "EXPLANATION2", newOrder.Description2);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "EXPLANATION3", newOrder.Description3);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "TRCODE", 103);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "DELIVERYDAYS", deliveryDays);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "ORDERSTATUS", (int)newOrder.OrderStatus);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "CAPIBLOCK_CREATEDBY", newOrder.CreatedBy);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "CAPIBLOCK_MODIFIEDBY", newOrder.ModifiedBy);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "CAPIBLOCK_CREADEDDATE", newOrder.CreatedDate);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "CAPIBLOCK_MODIFIEDDATE", newOrder.ModifiedDate);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "TOTALVAT", newOrder.TotalVAT);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "VAT_EXCEPTION_REASON", newOrder.VatExceptionReason);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "WITHHOLDING_CODE", newOrder.WithholdingCode);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "VAT_WITHHOLDINGS_DONE", newOrder.VatWithholdingsDone);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "PROVOVAT_DONE", newOrder.ProvOVATDone);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "BILLED", newOrder.Billed);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "GENEXCTYPE", newOrder.GenExcTyp);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "VATEXRATE", newOrder.VatExRate);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "VATEXPRPART", newOrder.VatExPrPart);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "PURCHBRID", newOrder.PurchBranchRef);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "AFFECTORDERFICHEREF", newOrder.PurchBranchRef);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "STATUS", newOrder.ApprovalStatus);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "CUST_ACCEPTED", newOrder.CustAccepted);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "CUST_ORDER_TYPE", newOrder.CustOrderType);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "PROJECTREF", ULorvilioLibSrv.GetProjectRef(newOrder.ProjectCode));
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "PURCHRECEIVINGFICHEREF", newOrder.PurchReceivingFicheRef);

                double TotalAmount = 0d, TotalCurrency = 0d;

                if (newOrder.OrderItemList != null)
                {
                    foreach (Model.OrderItem currentItem in newOrder.OrderItemList)
                    {
                        TotalAmount += currentItem.Amount * currentItem.Price;
                        TotalCurrency += currentItem.CurrencyPrice * currentItem.Price;
                    }
                }

                ULorvilioLibSrv.AddParameter(ArrOrfiche, "TOTAL", TotalAmount);
                ULorvilioLibSrv.AddParameter(ArrOrfiche, "CURRENCYTOTAL", TotalCurrency);

                if (vdepotid > 0)
                {
                    ULorvilioLibSrv.AddParameter(ArrOrfiche, "VDEPOTID", vdepotid);
                }

                if (currentaddrid > 0)
                {
                    ULorvilioLibSrv.AddParameter(ArrOrfiche, "SHIPINFOREF", currentaddrid);
                }

                if (newLogicalRef)
                {
                    ULorvilioLibSrv.AddParameter(ArrOrfiche, "COMPANYREF", Companyid);
                    ULorvilioLibSrv.AddParameter(ArrOrfiche, "CPERIODREF", Cperiodid);
                    ULorvilioLibSrv.AddParameter(ArrOrfiche, "ORFICHEREF", currentId);
                    ULorvilioLibSrv.AddParameter(ArrOrfiche, "CREATEDBY", ULorvilioLibSrv.ClientID);
                    ULorvilioLibSrv.AddParameter(ArrOrfiche, "CREATEDSOURCE", -505);
                    ULorvilioLibSrv.SQLEXEC_INSERT("ORFICHE", ArrOrfiche);
                    ULorvilioLibSrv.WriteLog("Order inserted: " + newOrder.OrderNo, null);
                }
                else
                {
                    ULorvilioLibSrv.AddParameter(ArrOrfiche, "MODIFIEDBY", ULorvilioLibSrv.ClientID);
                    ULorvilioLibSrv.AddParameter(ArrOrfiche, "MODIFIEDSOURCE", -505);
                    ULorvilioLibSrv.SQLEXEC_UPDATE("ORFICHE", ArrOrfiche, String.Concat(new String[] { "COMPANYREF = ", Companyid.ToString(), " AND CPERIODREF = ", Cperiodid.ToString(), " AND ORFICHEREF = ", currentId.ToString() }));
                    ULorvilioLibSrv.WriteLog("Order updated: " + newOrder.OrderNo, null);
                }

                dtbl = ULorvilioLibSrv.SQLEXEC_SELECT(String.Concat(new String[] { "SELECT * FROM ORFICHE WHERE COMPANYREF = ", Companyid.ToString(), " AND CPERIODREF = ", Cperiodid.ToString(), " AND ORFICHEREF = ", currentId.ToString() }));
                dtbl2 = ULorvilioLibSrv.SQLEXEC_SELECT(String.Concat(new String[] { "SELECT * FROM ORFLINE WHERE COMPANYREF = ", Companyid.ToString(), " AND CPERIODREF = ", Cperiodid.ToString(), " AND ORFICHEREF = ", currentId.ToString() }));
                DataRow headerRow = dtbl.Rows[0];
                BaslikHesapla(ref headerRow, ref dtbl2);
                ArrParams = RowToParameters(headerRow, new List<string> { "COMPANYREF", "CPERIODREF", "ORFICHEREF" });
                ULorvilioLibSrv.SQLEXEC_UPDATE("ORFICHE", ArrParams, String.Concat(new String[] { "COMPANYREF = ", Companyid.ToString(), " AND CPERIODREF = ", Cperiodid.ToString(), " AND ORFICHEREF = ", currentId.ToString() }));

                foreach (DataRow dr in dtbl2.Rows)
                {
                    ArrParams = RowToParameters(dr, new List<string> { "COMPANYREF", "CPERIODREF", "ORFICHEREF", "LINEREF" });
                    ULorvilioLibSrv.SQLEXEC_UPDATE("ORFLINE", ArrParams, String.Concat(new String[] { "COMPANYREF = ", Companyid.ToString(), " AND CPERIODREF = ", Cperiodid.ToString(), " AND ORFICHEREF = ", currentId.ToString(), " AND LINEREF = ", Helper.Helper.StrToInt(dr["LINEREF"].ToString()).ToString() }));
                }

                dtbl.Dispose();
                dtbl2.Dispose();
                ULorvilioLibSrv.CommitSesion();
                returnValue = true;
            }
            catch (Exception ex)
            {
                ULorvilioLibSrv.WriteLog("Order could not be saved: " + newOrder.OrderNo, ex);
                SetLastError(ex.Message);
                ULorvilioLibSrv.CloseSesion();
                throw ex;
            }

            #endregion

            return returnValue;
        }

        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
