using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.Eventing.Reader;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using CyraRia.WinSvc.Helper;
using CyraRia.WinSvc.Model;
using static CyraRia.WinSvc.Helper.ExceptionHelper;
namespace CyraRia.WinSvc
{
    public partial class EntegrasyonLib : IEntegrasyonLib
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddOrderRecId(OrderModel newOrder)
        {

            #region Res
            if (newOrder.ApiKey != Dbase.ProgramSeriNo)
            {
                Dbase.Rollback();
                ThrowFaultException<CurrentApikey>("Geçersiz api anahtarı: " + newOrder.ApiKey, HttpStatusCode.NotFound);
                return -999;
            }
            #endregion


            try
            {
                int companyid = 0;
                int firmperiod = 0;
                if (newOrder.FirmId > 0)
                {
                    companyid = newOrder.FirmId;
                }
                else
                {
                    companyid = Dbase.Companyid;
                }
                if (newOrder.FirmPeriodId > 0)
                {
                    firmperiod = newOrder.FirmPeriodId;
                }
                else
                {
                    firmperiod = Dbase.Cperiodid;
                }
                Dbase.BeginTransaction();
                ArrayList alParameters = new ArrayList();
                int orderRecId = 0;
                int delivery_addrid = 0;
                int reasonId = Dbase.vdepotid;
                if (newOrder.ReasonId > 0)
                {
                    reasonId = newOrder.ReasonId;
                }
                int paymentDay = 0;
                int uniqueId = 0;
                bool newRecord = false;
                if (newOrder.CustomerId == 0)
                {
                    uniqueId = Dbase.GetInt(Dbase.ExecuteScalar(string.Concat(new string[]
                    {
                        "select customer_recid from " + FormConstants.T_CURRENTACC + " (nolock) where deleted=0 and m_cari_recid =",
                        companyid.ToString(),
                        " and identity_num =N'",
                        SqlText(newOrder.IdentityNum),
                        "'"
                    })));
                    if (uniqueId == -1 || uniqueId == 0)
                    {
                        Dbase.Rollback();
                        ThrowFaultException<CurrentAccountNotFoundException>("Kimlik numarasıyla kayıtlı firma - tedarikçi bulunamadı: " + newOrder.IdentityNum, HttpStatusCode.NotFound);
                    }

                }
                else
                {
                    uniqueId = Dbase.GetInt(Dbase.ExecuteScalar(string.Concat(new string[]
                    {
                        "select customer_recid from " + FormConstants.T_CURRENTACC + " (nolock) where deleted=0 and m_cari_recid =",
                        companyid.ToString(),
                        " and customer_recid ='",
                        newOrder.CustomerId.ToString(),
                        "'"
                    })));
                    if (uniqueId == -1 || uniqueId == 0)
                    {
                        Dbase.Rollback();
                        ThrowFaultException<CurrentAccountNotFoundException>("Nolu firma - tedarikçi bulunamadı: " + newOrder.CustomerId.ToString(), HttpStatusCode.NotFound);
                    }
                }

                orderRecId = Dbase.GetInt(Dbase.ExecuteScalar(string.Concat(new string[]
                {
                    "select b_order_recid from " + FormConstants.T_STOCKORDER + " (nolock) where deleted=0 and m_cari_recid =",
                    companyid.ToString(),
                    " and firmaperiod_recid =",
                    firmperiod.ToString(),
                    " and docno =N'",
                    SqlText(newOrder.OrderNo),
                    "'"
                })));
                if (orderRecId == -1)
                {
                    Dbase.Rollback();
                    ThrowFaultException<CurrentApikey>("Kayıt bilgisi alınamadı.", HttpStatusCode.NotFound);
                    return -999;
                }

                paymentDay = Dbase.GetInt(Dbase.ExecuteScalar(string.Concat(
                    "select isnull(payment_day,0) from " + FormConstants.T_CURRENTACC + " (nolock) where m_cari_recid =",
                    companyid.ToString(),
                    " and customer_recid =",
                    uniqueId.ToString())));
                if (orderRecId == 0)
                {
                    newRecord = true;
                    orderRecId = Dbase.GetNewRecId(FormConstants.T_STOCKORDER, "b_order_recid");
                }

                //adres bilgileri
                if (newOrder.InvoiceAddress != null)
                {
                    delivery_addrid = Dbase.GetInt(Dbase.ExecuteScalar(string.Concat(new string[]
                    {
                        "select addrid from " + FormConstants.T_ADDRESS + " (nolock) where deleted=0 and m_customer_recid =",
                        companyid.ToString(),
                        " and addr_type =",
                        ((int)newOrder.InvoiceAddress.AddressType).ToString(),
                        " and addr_caption =N'",
                        SqlText(newOrder.InvoiceAddress.AccountTitle),
                        "' and country =N'",
                        SqlText(newOrder.InvoiceAddress.Country),
                        "' and city =N'",
                        SqlText(newOrder.InvoiceAddress.City),
                        "' and town =N'",
                        SqlText(newOrder.InvoiceAddress.Town),
                        "' and district =N'",
                        SqlText(newOrder.InvoiceAddress.District),
                        "' and address =N'",
                        SqlText(newOrder.InvoiceAddress.AddressText),
                        "'"
                    })));
                    if (delivery_addrid == -1)
                    {
                        Dbase.Rollback();
                        ThrowFaultException<CurrentApikey>("Kayıt bilgisi alınamadı.", HttpStatusCode.NotFound);
                        return -999;
                    }
                    if (delivery_addrid == 0)
                    {
                        delivery_addrid = InsertAddress(newOrder.InvoiceAddress, uniqueId, companyid);
                    }
                }
                if (reasonId <= 0 && !string.IsNullOrEmpty(newOrder.OrderReason))
                {
                    reasonId = Dbase.GetInt(Dbase.ExecuteScalar(string.Concat(new string[]
                    {
                        "select srvreason_recid from " + FormConstants.T_CNF_SERVICE_REASON + " (nolock) where deleted=0 and m_cari_recid =",
                        companyid.ToString(),
                        " and srvreason_definition_ =N'",
                        SqlText(newOrder.OrderReason),
                        "'"
                    })));
                    if (reasonId == -1)
                    {
                        Dbase.Rollback();
                        ThrowFaultException<CurrentApikey>("Kayıt bilgisi alınamadı.", HttpStatusCode.NotFound);
                        return -999;
                    }
                    if (reasonId == 0)
                    {
                        reasonId = Dbase.GetNewRecId(FormConstants.T_CNF_SERVICE_REASON, "srvreason_recid", string.Concat(" where m_cari_recid =", companyid.ToString()));
                        Dbase.AddParameter(alParameters, "m_cari_recid", companyid);
                        Dbase.AddParameter(alParameters, "srvreason_recid", reasonId);
                        Dbase.AddParameter(alParameters, "srvreason_definition_", newOrder.OrderReason);
                        Dbase.AddParameter(alParameters, "srvreason_definition_2_", newOrder.OrderReason);
                        Dbase.AddParameter(alParameters, "ins_user", Dbase.UserId);
                        Dbase.AddParameter(alParameters, "ins_source", -505);
                        Dbase.Insert(FormConstants.T_CNF_SERVICE_REASON, alParameters);
                        Dbase.AddLog(string.Concat("Sipariş nedeni eklendi. Sipariş no:", newOrder.OrderNo, " Neden:", newOrder.OrderReason), null);
                    }
                }
                if (!newRecord)
                {
                    Dbase.ExecuteSQL(string.Concat(new string[]
                    {
                        "delete from B_ORDERROW where m_cari_recid =",
                        companyid.ToString(),
                        " and firmaperiod_recid =",
                        firmperiod.ToString(),
                        " and b_order_recid =",
                        orderRecId.ToString()
                    }), null);
                }
                #region B_ORDER
                if (newOrder.OrderItemList != null && newOrder.OrderItemList.Count > 0)
                {
                    int cardRecId = 0;
                    int unitRecId = 0;
                    double cardPrice = 0d;
                    int rowId = 0;
                    foreach (OrderItem orderItem in newOrder.OrderItemList)
                    {
                        rowId++;
                        alParameters.Clear();
                        if (orderItem.StockId <= 0)
                        {
                            DataTable dtProduct = (DataTable)Dbase.GetDataSQL(string.Concat(new string[]
                            {
                                "select stock_recid, sale_price, unit_recid from " + FormConstants.T_CNF_STOCKCARD + " (nolock) where deleted=0 and m_cari_recid =",
                                companyid.ToString(),
                                " and stock_code =N'",
                                SqlText(orderItem.ProductNo),
                                "'"
                            }));
                            if (Dbase.HasRows(dtProduct))
                            {
                                cardRecId = Convert.ToInt32(dtProduct.Rows[0]["stock_recid"].ToString());
                                cardPrice = Convert.ToDouble(dtProduct.Rows[0]["sale_price"].ToString());
                                unitRecId = Convert.ToInt32(dtProduct.Rows[0]["unit_recid"].ToString());
                            }
                            else if (!string.IsNullOrEmpty(orderItem.ProductNo) || string.IsNullOrEmpty(orderItem.Description))
                            {
                                Dbase.Rollback();
                                ThrowFaultException<StockNotFoundException>("Malzeme bulunamadı: " + orderItem.ProductNo, HttpStatusCode.NotFound);
                            }
                            else
                            {
                                cardRecId = 0;
                            }
                            Dbase.ClearTable(dtProduct);
                        }
                        else
                        {
                            if (orderItem.ItemType == "Malzeme")
                            {
                                DataTable dtStock = (DataTable)Dbase.GetDataSQL(string.Concat(new string[]
                                {
                                    "select stock_recid, sale_price, unit_recid from " + FormConstants.T_CNF_STOCKCARD + " (nolock) where deleted=0 and m_cari_recid =",
                                    companyid.ToString(),
                                    " and stock_recid ='",
                                    orderItem.StockId.ToString(),
                                    "'"
                                }));
                                if (!Dbase.HasRows(dtStock))
                                {
                                    Dbase.Rollback();
                                    ThrowFaultException<StockNotFoundException>("Nolu stok bulunamadı: " + orderItem.StockId.ToString(), HttpStatusCode.NotFound);
                                }
                                else
                                {
                                    cardRecId = Convert.ToInt32(dtStock.Rows[0]["stock_recid"].ToString());
                                    cardPrice = Convert.ToDouble(dtStock.Rows[0]["sale_price"].ToString());
                                    unitRecId = Convert.ToInt32(dtStock.Rows[0]["unit_recid"].ToString());
                                }
                                Dbase.ClearTable(dtStock);
                            }
                            if (orderItem.ItemType == "Hizmet")
                            {
                                DataTable dtService = (DataTable)Dbase.GetDataSQL(string.Concat(new string[]
                                {
                                    "select service_recid, price, unit_recid from SERVICECARD (nolock) where deleted=0 and m_cari_recid =",
                                    companyid.ToString(),
                                    " and service_recid ='",
                                    orderItem.StockId.ToString(),
                                    "'"
                                }));
                                if (!Dbase.HasRows(dtService))
                                {
                                    Dbase.Rollback();
                                    ThrowFaultException<StockNotFoundException>("Nolu stok bulunamadı: " + orderItem.StockId.ToString(), HttpStatusCode.NotFound);
                                }
                                else
                                {
                                    cardRecId = Convert.ToInt32(dtService.Rows[0]["service_recid"].ToString());
                                    cardPrice = Convert.ToDouble(dtService.Rows[0]["price"].ToString());
                                    unitRecId = Convert.ToInt32(dtService.Rows[0]["unit_recid"].ToString());
                                }
                                Dbase.ClearTable(dtService);
                            }
                        }

                        orderItem.CurrencyPrice = orderItem.Price;
                        if (orderItem.Currency == "TL")
                        {
                            orderItem.CurrencyRate = 1d;
                        }
                        else
                        {
                            orderItem.Price = orderItem.CurrencyPrice * orderItem.CurrencyRate;
                        }

                        Dbase.AddParameter(alParameters, "m_cari_recid", companyid);
                        Dbase.AddParameter(alParameters, "firmaperiod_recid", firmperiod);
                        Dbase.AddParameter(alParameters, "b_order_recid", orderRecId);
                        Dbase.AddParameter(alParameters, "rowid", rowId);
                        Dbase.AddParameter(alParameters, "stock_recid", cardRecId);
                        Dbase.AddParameter(alParameters, "item_type", orderItem.ItemType);
                        if (orderItem.ItemType == "Malzeme")
                        {
                            Dbase.AddParameter(alParameters, "card_recid", cardRecId);
                        }
                        if (orderItem.ItemType == "Hizmet")
                        {
                            Dbase.AddParameter(alParameters, "card_recid", cardRecId);
                            Dbase.AddParameter(alParameters, "stock_recid", 0);
                            Dbase.AddParameter(alParameters, "service_recid", cardRecId);
                        }
                        Dbase.AddParameter(alParameters, "note", orderItem.Note);
                        Dbase.AddParameter(alParameters, "srvreason_recid", reasonId);
                        Dbase.AddParameter(alParameters, "unit_recid", unitRecId);
                        Dbase.AddParameter(alParameters, "quantity", orderItem.Quantity);
                        Dbase.AddParameter(alParameters, "vatrate", orderItem.VatRate);
                        Dbase.AddParameter(alParameters, "vatamount", orderItem.VatAmount);
                        Dbase.AddParameter(alParameters, "net_price", orderItem.Price);
                        Dbase.AddParameter(alParameters, "discount1_rate", orderItem.Discount1Rate);
                        Dbase.AddParameter(alParameters, "discount1_amount", orderItem.Discount1Amount);
                        Dbase.AddParameter(alParameters, "discount2_rate", orderItem.Discount2Rate);
                        Dbase.AddParameter(alParameters, "discount2_amount", orderItem.Discount2Amount);
                        Dbase.AddParameter(alParameters, "discount3_rate", orderItem.Discount3Rate);
                        Dbase.AddParameter(alParameters, "discount3_amount", orderItem.Discount3Amount);
                        Dbase.AddParameter(alParameters, "budget_id", orderItem.BudgetId);
                        Dbase.AddParameter(alParameters, "price", orderItem.ListPrice > 0f ? orderItem.ListPrice : cardPrice);
                        Dbase.AddParameter(alParameters, "quantity_2_", orderItem.Quantity2);
                        Dbase.AddParameter(alParameters, "special_code1", orderItem.SpecialCode1);
                        Dbase.AddParameter(alParameters, "special_code2", orderItem.SpecialCode2);
                        Dbase.AddParameter(alParameters, "special_code3", orderItem.SpecialCode3);
                        Dbase.AddParameter(alParameters, "special_code4", orderItem.SpecialCode4);
                        Dbase.AddParameter(alParameters, "special_code5", orderItem.SpecialCode5);
                        Dbase.AddParameter(alParameters, "special_code6", orderItem.SpecialCode6);
                        Dbase.AddParameter(alParameters, "status", (int)orderItem.OrderRowState);
                        Dbase.AddParameter(alParameters, "description", orderItem.Description);
                        Dbase.AddParameter(alParameters, "special_code", orderItem.SpecialCode);
                        Dbase.AddParameter(alParameters, "currency_rate", orderItem.CurrencyRate);
                        Dbase.AddParameter(alParameters, "currency", orderItem.Currency.ToString());
                        Dbase.AddParameter(alParameters, "currency_price", orderItem.CurrencyPrice);
                        Dbase.AddParameter(alParameters, "budget_id", orderItem.BudgetId);
                        if (orderItem.DeliveryDate != "")
                        {
                            object deliveryDate = orderItem.DeliveryDate;
                            Dbase.AddParameter(alParameters, "deliverydate", deliveryDate == null ? (DateTime?)null : Convert.ToDateTime(deliveryDate).Date);
                        }
                        Dbase.AddParameter(alParameters, "date_", Convert.ToDateTime(newOrder.OrderDate).Date);
                        Dbase.AddParameter(alParameters, "amount", orderItem.Price * orderItem.Quantity);
                        Dbase.AddParameter(alParameters, "currency_amount", orderItem.Price * orderItem.Quantity / orderItem.CurrencyRate);
                        Dbase.AddParameter(alParameters, "ins_user", Dbase.UserId);
                        Dbase.AddParameter(alParameters, "ins_source", -505);
                        Dbase.Insert("B_ORDERROW", alParameters);
                        Dbase.AddLog(string.Concat(new string[]
                        {
                            "Sipariş satırı eklendi. Sipariş no:",
                            newOrder.OrderNo,
                            " Malzeme:",
                            orderItem.ProductNo,
                            " Miktar:",
                            orderItem.Quantity.ToString()
                        }), null);
                    }
                }
                string salesmanRecId = Convert.ToString(Dbase.ExecuteScalar(string.Concat(new string[]
                {
                    "select salesman_recid from SALESMAN (nolock) where deleted=0 and m_cari_recid =",
                    companyid.ToString(),
                    " and salesman_code =N'",
                    SqlText(newOrder.SalesmanCode),
                    "'"
                })));
                alParameters.Clear();
                if ((int)newOrder.Currency == 0)
                {
                    newOrder.Currency = 1d;
                }
                Dbase.AddParameter(alParameters, "docno", newOrder.OrderNo);
                Dbase.AddParameter(alParameters, "ficheno", newOrder.OrderNo);
                Dbase.AddParameter(alParameters, "note", newOrder.Note);
                Dbase.AddParameter(alParameters, "customer_recid", uniqueId);
                Dbase.AddParameter(alParameters, "trcode", 5000);
                Dbase.AddParameter(alParameters, "order_type", newOrder.OrderType);
                Dbase.AddParameter(alParameters, "docdate", Convert.ToDateTime(newOrder.OrderDate).Date);
                Dbase.AddParameter(alParameters, "duedate", Convert.ToDateTime(newOrder.OrderDate).Date.AddDays((double)paymentDay));
                Dbase.AddParameter(alParameters, "deliverydate", Convert.ToDateTime(newOrder.OrderDate).Date);
                Dbase.AddParameter(alParameters, "date_", Convert.ToDateTime(newOrder.OrderDate).Date);
                Dbase.AddParameter(alParameters, "currency_rate", newOrder.CurrencyRate);
                Dbase.AddParameter(alParameters, "currency", newOrder.Currency.ToString());
                if (!string.IsNullOrEmpty(salesmanRecId))
                {
                    Dbase.AddParameter(alParameters, "salesman_recid", Convert.ToInt32(salesmanRecId));
                }
                Dbase.AddParameter(alParameters, "description", newOrder.Description);
                Dbase.AddParameter(alParameters, "project_code", newOrder.ProjectCode);
                Dbase.AddParameter(alParameters, "special_code", newOrder.SpecialCode);
                Dbase.AddParameter(alParameters, "payment_type", newOrder.PaymentType);
                Dbase.AddParameter(alParameters, "payment_day", paymentDay);
                Dbase.AddParameter(alParameters, "shipping_agent", newOrder.ShippingAgent);
                Dbase.AddParameter(alParameters, "trading_group", newOrder.TradingGroup);
                Dbase.AddParameter(alParameters, "auth_code", newOrder.AuthCode);
                Dbase.AddParameter(alParameters, "status", (int)newOrder.OrderState);
                Dbase.AddParameter(alParameters, "budget_id", newOrder.BudgetId);
                Dbase.AddParameter(alParameters, "cnf_wh_text6_", newOrder.CnfText6);
                Dbase.AddParameter(alParameters, "cnf_wh_cds10_", newOrder.CnfCsd10);
                Dbase.AddParameter(alParameters, "cnf_wh_text7_", newOrder.CnfText7);
                Dbase.AddParameter(alParameters, "cnf_wh_text8_", newOrder.CnfText8);
                Dbase.AddParameter(alParameters, "cnf_wh_text9_", newOrder.CnfText9);
                Dbase.AddParameter(alParameters, "cnf_wh_text10_", newOrder.CnfText10);
                Dbase.AddParameter(alParameters, "cnf_wh_date2_", newOrder.CnfDate2);
                Dbase.AddParameter(alParameters, "cnf_wh_date3_", newOrder.CnfDate3);
                Dbase.AddParameter(alParameters, "cnf_wh_date4_", newOrder.CnfDate4);
                Dbase.AddParameter(alParameters, "cnf_wh_date5_", newOrder.CnfDate5);
                Dbase.AddParameter(alParameters, "cnf_wh_date6_", newOrder.CnfDate6);
                Dbase.AddParameter(alParameters, "cnf_wh_n8_", newOrder.Cnf8);
                Dbase.AddParameter(alParameters, "cnf_wh_n9_", newOrder.Cnf9);
                Dbase.AddParameter(alParameters, "shipping_info", newOrder.ShippingInfo);
                Dbase.AddParameter(alParameters, "shipping_info_2_", newOrder.ShippingInfo);
                Dbase.AddParameter(alParameters, "extra14", newOrder.Extra14);
                Dbase.AddParameter(alParameters, "extra15", newOrder.Extra15);
                Dbase.AddParameter(alParameters, "extra16", newOrder.Extra16);
                Dbase.AddParameter(alParameters, "warehouse_recid", Dbase.GetWarehouseRecId(newOrder.WarehouseCode));
                Dbase.AddParameter(alParameters, "extra17", newOrder.Extra17);
                Dbase.AddParameter(alParameters, "stopaj", Convert.ToDouble((object)newOrder.Stopaj));
                Dbase.AddParameter(alParameters, "stopaj_rate", Convert.ToDouble((object)newOrder.StopajRate));
                if (!string.IsNullOrEmpty(newOrder.Notes))
                {
                    NotesModel notes = new NotesModel();
                    notes.ApiKey = newOrder.ApiKey;
                    notes.Note = newOrder.Notes;
                    notes.FirmId = companyid;
                    notes.FirmPeriodId = firmperiod;
                    Dbase.AddParameter(alParameters, "notes_recid", AddNotes(notes));
                }
                Dbase.AddLog("Sipariş notu: " + newOrder.Notes, null);
                double totalAmount = 0d;
                double currencyTotal = 0d;
                if (newOrder.OrderItemList != null)
                {
                    foreach (OrderItem orderItem in newOrder.OrderItemList)
                    {
                        totalAmount += orderItem.Price * orderItem.Quantity;
                        currencyTotal += orderItem.CurrencyPrice * orderItem.Quantity;
                    }
                }
                Dbase.AddParameter(alParameters, "amount", totalAmount);
                Dbase.AddParameter(alParameters, "currency_amount", currencyTotal - Convert.ToDouble((object)newOrder.Stopaj));
                if (reasonId > 0)
                {
                    Dbase.AddParameter(alParameters, "srvreason_recid", reasonId);
                }
                if (delivery_addrid > 0)
                {
                    Dbase.AddParameter(alParameters, "delivery_addrid", delivery_addrid);
                    Dbase.AddParameter(alParameters, "invoice_addrid", delivery_addrid);
                }
                string whereClause = string.Concat(new string[]
                {
                    " where m_cari_recid =",
                    companyid.ToString(),
                    " and firmaperiod_recid =",
                    firmperiod.ToString(),
                    " and b_order_recid =",
                    orderRecId.ToString()
                });
                if (newRecord)
                {
                    Dbase.AddParameter(alParameters, "m_cari_recid", companyid);
                    Dbase.AddParameter(alParameters, "firmaperiod_recid", firmperiod);
                    Dbase.AddParameter(alParameters, "b_order_recid", orderRecId);
                    Dbase.AddParameter(alParameters, "ins_user", Dbase.UserId);
                    Dbase.AddParameter(alParameters, "ins_source", -505);
                    Dbase.Insert(FormConstants.T_STOCKORDER, alParameters);
                    Dbase.AddLog("Sipariş eklendi. Sipariş no:" + newOrder.OrderNo, null);
                }
                else
                {
                    Dbase.AddParameter(alParameters, "upd_user", Dbase.UserId);
                    Dbase.AddParameter(alParameters, "upd_source", -505);
                    Dbase.Update(FormConstants.T_STOCKORDER, alParameters, whereClause);
                    Dbase.AddLog("Sipariş güncellendi. Sipariş no:" + newOrder.OrderNo, null);
                }
                #endregion

                DataTable dtOrder = (DataTable)Dbase.GetDataSQL("select * from " + FormConstants.T_STOCKORDER + " (nolock)" + whereClause);
                DataTable dtRows = (DataTable)Dbase.GetDataSQL("select * from B_ORDERROW (nolock)" + whereClause);
                DataRow orderRow = dtOrder.Rows[0];
                BaslikHesapla(ref orderRow, ref dtRows);
                ArrayList updateParameters = GetParameters(orderRow, new List<string>() { "m_cari_recid", "firmaperiod_recid", "b_order_recid" });
                Dbase.Update(FormConstants.T_STOCKORDER, updateParameters, whereClause);
                foreach (DataRow rowItem in dtRows.Rows)
                {
                    updateParameters = GetParameters(rowItem, new List<string>() { "m_cari_recid", "firmaperiod_recid", "b_order_recid", "rowid" });
                    Dbase.Update("B_ORDERROW", updateParameters, whereClause + " and rowid =" + Convert.ToInt32(rowItem["rowid"].ToString()).ToString());
                }
                dtOrder.Dispose();
                dtRows.Dispose();
                Dbase.Commit();
                Dbase.AddHistory(103, 1, orderRecId, companyid);
                return orderRecId;


            }
            catch (Exception ex)
            {
                Dbase.AddLog("Sipariş kaydedilirken hata oluştu. Sipariş no:" + newOrder.OrderNo, ex);
                WriteError(ex.Message);
                Dbase.Rollback();
                throw ex;
            }
        }
    }
}
