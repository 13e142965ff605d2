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
            if (newOrder.ApiKey != LorvilioSrvLib.ProgramSeriNo)
            {
                LorvilioSrvLib.Rollback();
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
                    companyid = LorvilioSrvLib.Companyid;
                }
                if (newOrder.FirmPeriodId > 0)
                {
                    firmperiod = newOrder.FirmPeriodId;
                }
                else
                {
                    firmperiod = LorvilioSrvLib.Cperiodid;
                }
                LorvilioSrvLib.BeginTransaction();
                ArrayList alParameters = new ArrayList();
                int orderRecId = 0;
                int delivery_addrid = 0;
                int reasonId = LorvilioSrvLib.vdepotid;
                if (newOrder.ReasonId > 0)
                {
                    reasonId = newOrder.ReasonId;
                }
                int paymentDay = 0;
                int uniqueId = 0;
                bool newRecord = false;
                if (newOrder.CustomerId == 0)
                {
                    uniqueId = LorvilioSrvLib.GetInt(LorvilioSrvLib.ExecuteScalar(string.Concat(new string[]
                    {
                        "select customer_recid from " + FormConstants.T_CURRENTACC + " (nolock) where deleted=0 and m_cari_recid =",
                        companyid.ToString(),
                        " and identity_num =N'",
                        SqlText(newOrder.IdentityNum),
                        "'"
                    })));
                    if (uniqueId == -1 || uniqueId == 0)
                    {
                        LorvilioSrvLib.Rollback();
                        ThrowFaultException<CurrentAccountNotFoundException>("Kimlik numarasıyla kayıtlı firma - tedarikçi bulunamadı: " + newOrder.IdentityNum, HttpStatusCode.NotFound);
                    }

                }
                else
                {
                    uniqueId = LorvilioSrvLib.GetInt(LorvilioSrvLib.ExecuteScalar(string.Concat(new string[]
                    {
                        "select customer_recid from " + FormConstants.T_CURRENTACC + " (nolock) where deleted=0 and m_cari_recid =",
                        companyid.ToString(),
                        " and customer_recid ='",
                        newOrder.CustomerId.ToString(),
                        "'"
                    })));
                    if (uniqueId == -1 || uniqueId == 0)
                    {
                        LorvilioSrvLib.Rollback();
                        ThrowFaultException<CurrentAccountNotFoundException>("Nolu firma - tedarikçi bulunamadı: " + newOrder.CustomerId.ToString(), HttpStatusCode.NotFound);
                    }
                }

                orderRecId = LorvilioSrvLib.GetInt(LorvilioSrvLib.ExecuteScalar(string.Concat(new string[]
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
                    LorvilioSrvLib.Rollback();
                    ThrowFaultException<CurrentApikey>("Kayıt bilgisi alınamadı.", HttpStatusCode.NotFound);
                    return -999;
                }

                paymentDay = LorvilioSrvLib.GetInt(LorvilioSrvLib.ExecuteScalar(string.Concat(
                    "select isnull(payment_day,0) from " + FormConstants.T_CURRENTACC + " (nolock) where m_cari_recid =",
                    companyid.ToString(),
                    " and customer_recid =",
                    uniqueId.ToString())));
                if (orderRecId == 0)
                {
                    newRecord = true;
                    orderRecId = LorvilioSrvLib.GetNewRecId(FormConstants.T_STOCKORDER, "b_order_recid");
                }

                //adres bilgileri
                if (newOrder.InvoiceAddress != null)
                {
                    delivery_addrid = LorvilioSrvLib.GetInt(LorvilioSrvLib.ExecuteScalar(string.Concat(new string[]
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
                        LorvilioSrvLib.Rollback();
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
                    reasonId = LorvilioSrvLib.GetInt(LorvilioSrvLib.ExecuteScalar(string.Concat(new string[]
                    {
                        "select srvreason_recid from " + FormConstants.T_CNF_SERVICE_REASON + " (nolock) where deleted=0 and m_cari_recid =",
                        companyid.ToString(),
                        " and srvreason_definition_ =N'",
                        SqlText(newOrder.OrderReason),
                        "'"
                    })));
                    if (reasonId == -1)
                    {
                        LorvilioSrvLib.Rollback();
                        ThrowFaultException<CurrentApikey>("Kayıt bilgisi alınamadı.", HttpStatusCode.NotFound);
                        return -999;
                    }
                    if (reasonId == 0)
                    {
                        reasonId = LorvilioSrvLib.GetNewRecId(FormConstants.T_CNF_SERVICE_REASON, "srvreason_recid", string.Concat(" where m_cari_recid =", companyid.ToString()));
                        LorvilioSrvLib.AddParameter(alParameters, "m_cari_recid", companyid);
                        LorvilioSrvLib.AddParameter(alParameters, "srvreason_recid", reasonId);
                        LorvilioSrvLib.AddParameter(alParameters, "srvreason_definition_", newOrder.OrderReason);
                        LorvilioSrvLib.AddParameter(alParameters, "srvreason_definition_2_", newOrder.OrderReason);
                        LorvilioSrvLib.AddParameter(alParameters, "ins_user", LorvilioSrvLib.UserId);
                        LorvilioSrvLib.AddParameter(alParameters, "ins_source", -505);
                        LorvilioSrvLib.Insert(FormConstants.T_CNF_SERVICE_REASON, alParameters);
                        LorvilioSrvLib.AddLog(string.Concat("Sipariş nedeni eklendi. Sipariş no:", newOrder.OrderNo, " Neden:", newOrder.OrderReason), null);
                    }
                }
                if (!newRecord)
                {
                    LorvilioSrvLib.ExecuteSQL(string.Concat(new string[]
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
                            DataTable dtProduct = (DataTable)LorvilioSrvLib.GetDataSQL(string.Concat(new string[]
                            {
                                "select stock_recid, sale_price, unit_recid from " + FormConstants.T_CNF_STOCKCARD + " (nolock) where deleted=0 and m_cari_recid =",
                                companyid.ToString(),
                                " and stock_code =N'",
                                SqlText(orderItem.ProductNo),
                                "'"
                            }));
                            if (LorvilioSrvLib.HasRows(dtProduct))
                            {
                                cardRecId = Convert.ToInt32(dtProduct.Rows[0]["stock_recid"].ToString());
                                cardPrice = Convert.ToDouble(dtProduct.Rows[0]["sale_price"].ToString());
                                unitRecId = Convert.ToInt32(dtProduct.Rows[0]["unit_recid"].ToString());
                            }
                            else if (!string.IsNullOrEmpty(orderItem.ProductNo) || string.IsNullOrEmpty(orderItem.Description))
                            {
                                LorvilioSrvLib.Rollback();
                                ThrowFaultException<StockNotFoundException>("Malzeme bulunamadı: " + orderItem.ProductNo, HttpStatusCode.NotFound);
                            }
                            else
                            {
                                cardRecId = 0;
                            }
                            LorvilioSrvLib.ClearTable(dtProduct);
                        }
                        else
                        {
                            if (orderItem.ItemType == "Malzeme")
                            {
                                DataTable dtStock = (DataTable)LorvilioSrvLib.GetDataSQL(string.Concat(new string[]
                                {
                                    "select stock_recid, sale_price, unit_recid from " + FormConstants.T_CNF_STOCKCARD + " (nolock) where deleted=0 and m_cari_recid =",
                                    companyid.ToString(),
                                    " and stock_recid ='",
                                    orderItem.StockId.ToString(),
                                    "'"
                                }));
                                if (!LorvilioSrvLib.HasRows(dtStock))
                                {
                                    LorvilioSrvLib.Rollback();
                                    ThrowFaultException<StockNotFoundException>("Nolu stok bulunamadı: " + orderItem.StockId.ToString(), HttpStatusCode.NotFound);
                                }
                                else
                                {
                                    cardRecId = Convert.ToInt32(dtStock.Rows[0]["stock_recid"].ToString());
                                    cardPrice = Convert.ToDouble(dtStock.Rows[0]["sale_price"].ToString());
                                    unitRecId = Convert.ToInt32(dtStock.Rows[0]["unit_recid"].ToString());
                                }
                                LorvilioSrvLib.ClearTable(dtStock);
                            }
                            if (orderItem.ItemType == "Hizmet")
                            {
                                DataTable dtService = (DataTable)LorvilioSrvLib.GetDataSQL(string.Concat(new string[]
                                {
                                    "select service_recid, price, unit_recid from SERVICECARD (nolock) where deleted=0 and m_cari_recid =",
                                    companyid.ToString(),
                                    " and service_recid ='",
                                    orderItem.StockId.ToString(),
                                    "'"
                                }));
                                if (!LorvilioSrvLib.HasRows(dtService))
                                {
                                    LorvilioSrvLib.Rollback();
                                    ThrowFaultException<StockNotFoundException>("Nolu stok bulunamadı: " + orderItem.StockId.ToString(), HttpStatusCode.NotFound);
                                }
                                else
                                {
                                    cardRecId = Convert.ToInt32(dtService.Rows[0]["service_recid"].ToString());
                                    cardPrice = Convert.ToDouble(dtService.Rows[0]["price"].ToString());
                                    unitRecId = Convert.ToInt32(dtService.Rows[0]["unit_recid"].ToString());
                                }
                                LorvilioSrvLib.ClearTable(dtService);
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

                        LorvilioSrvLib.AddParameter(alParameters, "m_cari_recid", companyid);
                        LorvilioSrvLib.AddParameter(alParameters, "firmaperiod_recid", firmperiod);
                        LorvilioSrvLib.AddParameter(alParameters, "b_order_recid", orderRecId);
                        LorvilioSrvLib.AddParameter(alParameters, "rowid", rowId);
                        LorvilioSrvLib.AddParameter(alParameters, "stock_recid", cardRecId);
                        LorvilioSrvLib.AddParameter(alParameters, "item_type", orderItem.ItemType);
                        if (orderItem.ItemType == "Malzeme")
                        {
                            LorvilioSrvLib.AddParameter(alParameters, "card_recid", cardRecId);
                        }
                        if (orderItem.ItemType == "Hizmet")
                        {
                            LorvilioSrvLib.AddParameter(alParameters, "card_recid", cardRecId);
                            LorvilioSrvLib.AddParameter(alParameters, "stock_recid", 0);
                            LorvilioSrvLib.AddParameter(alParameters, "service_recid", cardRecId);
                        }
                        LorvilioSrvLib.AddParameter(alParameters, "note", orderItem.Note);
                        LorvilioSrvLib.AddParameter(alParameters, "srvreason_recid", reasonId);
                        LorvilioSrvLib.AddParameter(alParameters, "unit_recid", unitRecId);
                        LorvilioSrvLib.AddParameter(alParameters, "quantity", orderItem.Quantity);
                        LorvilioSrvLib.AddParameter(alParameters, "vatrate", orderItem.VatRate);
                        LorvilioSrvLib.AddParameter(alParameters, "vatamount", orderItem.VatAmount);
                        LorvilioSrvLib.AddParameter(alParameters, "net_price", orderItem.Price);
                        LorvilioSrvLib.AddParameter(alParameters, "discount1_rate", orderItem.Discount1Rate);
                        LorvilioSrvLib.AddParameter(alParameters, "discount1_amount", orderItem.Discount1Amount);
                        LorvilioSrvLib.AddParameter(alParameters, "discount2_rate", orderItem.Discount2Rate);
                        LorvilioSrvLib.AddParameter(alParameters, "discount2_amount", orderItem.Discount2Amount);
                        LorvilioSrvLib.AddParameter(alParameters, "discount3_rate", orderItem.Discount3Rate);
                        LorvilioSrvLib.AddParameter(alParameters, "discount3_amount", orderItem.Discount3Amount);
                        LorvilioSrvLib.AddParameter(alParameters, "budget_id", orderItem.BudgetId);
                        LorvilioSrvLib.AddParameter(alParameters, "price", orderItem.ListPrice > 0f ? orderItem.ListPrice : cardPrice);
                        LorvilioSrvLib.AddParameter(alParameters, "quantity_2_", orderItem.Quantity2);
                        LorvilioSrvLib.AddParameter(alParameters, "special_code1", orderItem.SpecialCode1);
                        LorvilioSrvLib.AddParameter(alParameters, "special_code2", orderItem.SpecialCode2);
                        LorvilioSrvLib.AddParameter(alParameters, "special_code3", orderItem.SpecialCode3);
                        LorvilioSrvLib.AddParameter(alParameters, "special_code4", orderItem.SpecialCode4);
                        LorvilioSrvLib.AddParameter(alParameters, "special_code5", orderItem.SpecialCode5);
                        LorvilioSrvLib.AddParameter(alParameters, "special_code6", orderItem.SpecialCode6);
                        LorvilioSrvLib.AddParameter(alParameters, "status", (int)orderItem.OrderRowState);
                        LorvilioSrvLib.AddParameter(alParameters, "description", orderItem.Description);
                        LorvilioSrvLib.AddParameter(alParameters, "special_code", orderItem.SpecialCode);
                        LorvilioSrvLib.AddParameter(alParameters, "currency_rate", orderItem.CurrencyRate);
                        LorvilioSrvLib.AddParameter(alParameters, "currency", orderItem.Currency.ToString());
                        LorvilioSrvLib.AddParameter(alParameters, "currency_price", orderItem.CurrencyPrice);
                        LorvilioSrvLib.AddParameter(alParameters, "budget_id", orderItem.BudgetId);
                        if (orderItem.DeliveryDate != "")
                        {
                            object deliveryDate = orderItem.DeliveryDate;
                            LorvilioSrvLib.AddParameter(alParameters, "deliverydate", deliveryDate == null ? (DateTime?)null : Convert.ToDateTime(deliveryDate).Date);
                        }
                        LorvilioSrvLib.AddParameter(alParameters, "date_", Convert.ToDateTime(newOrder.OrderDate).Date);
                        LorvilioSrvLib.AddParameter(alParameters, "amount", orderItem.Price * orderItem.Quantity);
                        LorvilioSrvLib.AddParameter(alParameters, "currency_amount", orderItem.Price * orderItem.Quantity / orderItem.CurrencyRate);
                        LorvilioSrvLib.AddParameter(alParameters, "ins_user", LorvilioSrvLib.UserId);
                        LorvilioSrvLib.AddParameter(alParameters, "ins_source", -505);
                        LorvilioSrvLib.Insert("B_ORDERROW", alParameters);
                        LorvilioSrvLib.AddLog(string.Concat(new string[]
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
                string salesmanRecId = Convert.ToString(LorvilioSrvLib.ExecuteScalar(string.Concat(new string[]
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
                LorvilioSrvLib.AddParameter(alParameters, "docno", newOrder.OrderNo);
                LorvilioSrvLib.AddParameter(alParameters, "ficheno", newOrder.OrderNo);
                LorvilioSrvLib.AddParameter(alParameters, "note", newOrder.Note);
                LorvilioSrvLib.AddParameter(alParameters, "customer_recid", uniqueId);
                LorvilioSrvLib.AddParameter(alParameters, "trcode", 5000);
                LorvilioSrvLib.AddParameter(alParameters, "order_type", newOrder.OrderType);
                LorvilioSrvLib.AddParameter(alParameters, "docdate", Convert.ToDateTime(newOrder.OrderDate).Date);
                LorvilioSrvLib.AddParameter(alParameters, "duedate", Convert.ToDateTime(newOrder.OrderDate).Date.AddDays((double)paymentDay));
                LorvilioSrvLib.AddParameter(alParameters, "deliverydate", Convert.ToDateTime(newOrder.OrderDate).Date);
                LorvilioSrvLib.AddParameter(alParameters, "date_", Convert.ToDateTime(newOrder.OrderDate).Date);
                LorvilioSrvLib.AddParameter(alParameters, "currency_rate", newOrder.CurrencyRate);
                LorvilioSrvLib.AddParameter(alParameters, "currency", newOrder.Currency.ToString());
                if (!string.IsNullOrEmpty(salesmanRecId))
                {
                    LorvilioSrvLib.AddParameter(alParameters, "salesman_recid", Convert.ToInt32(salesmanRecId));
                }
                LorvilioSrvLib.AddParameter(alParameters, "description", newOrder.Description);
                LorvilioSrvLib.AddParameter(alParameters, "project_code", newOrder.ProjectCode);
                LorvilioSrvLib.AddParameter(alParameters, "special_code", newOrder.SpecialCode);
                LorvilioSrvLib.AddParameter(alParameters, "payment_type", newOrder.PaymentType);
                LorvilioSrvLib.AddParameter(alParameters, "payment_day", paymentDay);
                LorvilioSrvLib.AddParameter(alParameters, "shipping_agent", newOrder.ShippingAgent);
                LorvilioSrvLib.AddParameter(alParameters, "trading_group", newOrder.TradingGroup);
                LorvilioSrvLib.AddParameter(alParameters, "auth_code", newOrder.AuthCode);
                LorvilioSrvLib.AddParameter(alParameters, "status", (int)newOrder.OrderState);
                LorvilioSrvLib.AddParameter(alParameters, "budget_id", newOrder.BudgetId);
                LorvilioSrvLib.AddParameter(alParameters, "cnf_wh_text6_", newOrder.CnfText6);
                LorvilioSrvLib.AddParameter(alParameters, "cnf_wh_cds10_", newOrder.CnfCsd10);
                LorvilioSrvLib.AddParameter(alParameters, "cnf_wh_text7_", newOrder.CnfText7);
                LorvilioSrvLib.AddParameter(alParameters, "cnf_wh_text8_", newOrder.CnfText8);
                LorvilioSrvLib.AddParameter(alParameters, "cnf_wh_text9_", newOrder.CnfText9);
                LorvilioSrvLib.AddParameter(alParameters, "cnf_wh_text10_", newOrder.CnfText10);
                LorvilioSrvLib.AddParameter(alParameters, "cnf_wh_date2_", newOrder.CnfDate2);
                LorvilioSrvLib.AddParameter(alParameters, "cnf_wh_date3_", newOrder.CnfDate3);
                LorvilioSrvLib.AddParameter(alParameters, "cnf_wh_date4_", newOrder.CnfDate4);
                LorvilioSrvLib.AddParameter(alParameters, "cnf_wh_date5_", newOrder.CnfDate5);
                LorvilioSrvLib.AddParameter(alParameters, "cnf_wh_date6_", newOrder.CnfDate6);
                LorvilioSrvLib.AddParameter(alParameters, "cnf_wh_n8_", newOrder.Cnf8);
                LorvilioSrvLib.AddParameter(alParameters, "cnf_wh_n9_", newOrder.Cnf9);
                LorvilioSrvLib.AddParameter(alParameters, "shipping_info", newOrder.ShippingInfo);
                LorvilioSrvLib.AddParameter(alParameters, "shipping_info_2_", newOrder.ShippingInfo);
                LorvilioSrvLib.AddParameter(alParameters, "extra14", newOrder.Extra14);
                LorvilioSrvLib.AddParameter(alParameters, "extra15", newOrder.Extra15);
                LorvilioSrvLib.AddParameter(alParameters, "extra16", newOrder.Extra16);
                LorvilioSrvLib.AddParameter(alParameters, "warehouse_recid", LorvilioSrvLib.GetWarehouseRecId(newOrder.WarehouseCode));
                LorvilioSrvLib.AddParameter(alParameters, "extra17", newOrder.Extra17);
                LorvilioSrvLib.AddParameter(alParameters, "stopaj", Convert.ToDouble((object)newOrder.Stopaj));
                LorvilioSrvLib.AddParameter(alParameters, "stopaj_rate", Convert.ToDouble((object)newOrder.StopajRate));
                if (!string.IsNullOrEmpty(newOrder.Notes))
                {
                    NotesModel notes = new NotesModel();
                    notes.ApiKey = newOrder.ApiKey;
                    notes.Note = newOrder.Notes;
                    notes.FirmId = companyid;
                    notes.FirmPeriodId = firmperiod;
                    LorvilioSrvLib.AddParameter(alParameters, "notes_recid", AddNotes(notes));
                }
                LorvilioSrvLib.AddLog("Sipariş notu: " + newOrder.Notes, null);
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
                LorvilioSrvLib.AddParameter(alParameters, "amount", totalAmount);
                LorvilioSrvLib.AddParameter(alParameters, "currency_amount", currencyTotal - Convert.ToDouble((object)newOrder.Stopaj));
                if (reasonId > 0)
                {
                    LorvilioSrvLib.AddParameter(alParameters, "srvreason_recid", reasonId);
                }
                if (delivery_addrid > 0)
                {
                    LorvilioSrvLib.AddParameter(alParameters, "delivery_addrid", delivery_addrid);
                    LorvilioSrvLib.AddParameter(alParameters, "invoice_addrid", delivery_addrid);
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
                    LorvilioSrvLib.AddParameter(alParameters, "m_cari_recid", companyid);
                    LorvilioSrvLib.AddParameter(alParameters, "firmaperiod_recid", firmperiod);
                    LorvilioSrvLib.AddParameter(alParameters, "b_order_recid", orderRecId);
                    LorvilioSrvLib.AddParameter(alParameters, "ins_user", LorvilioSrvLib.UserId);
                    LorvilioSrvLib.AddParameter(alParameters, "ins_source", -505);
                    LorvilioSrvLib.Insert(FormConstants.T_STOCKORDER, alParameters);
                    LorvilioSrvLib.AddLog("Sipariş eklendi. Sipariş no:" + newOrder.OrderNo, null);
                }
                else
                {
                    LorvilioSrvLib.AddParameter(alParameters, "upd_user", LorvilioSrvLib.UserId);
                    LorvilioSrvLib.AddParameter(alParameters, "upd_source", -505);
                    LorvilioSrvLib.Update(FormConstants.T_STOCKORDER, alParameters, whereClause);
                    LorvilioSrvLib.AddLog("Sipariş güncellendi. Sipariş no:" + newOrder.OrderNo, null);
                }
                #endregion

                DataTable dtOrder = (DataTable)LorvilioSrvLib.GetDataSQL("select * from " + FormConstants.T_STOCKORDER + " (nolock)" + whereClause);
                DataTable dtRows = (DataTable)LorvilioSrvLib.GetDataSQL("select * from B_ORDERROW (nolock)" + whereClause);
                DataRow orderRow = dtOrder.Rows[0];
                BaslikHesapla(ref orderRow, ref dtRows);
                ArrayList updateParameters = GetParameters(orderRow, new List<string>() { "m_cari_recid", "firmaperiod_recid", "b_order_recid" });
                LorvilioSrvLib.Update(FormConstants.T_STOCKORDER, updateParameters, whereClause);
                foreach (DataRow rowItem in dtRows.Rows)
                {
                    updateParameters = GetParameters(rowItem, new List<string>() { "m_cari_recid", "firmaperiod_recid", "b_order_recid", "rowid" });
                    LorvilioSrvLib.Update("B_ORDERROW", updateParameters, whereClause + " and rowid =" + Convert.ToInt32(rowItem["rowid"].ToString()).ToString());
                }
                dtOrder.Dispose();
                dtRows.Dispose();
                LorvilioSrvLib.Commit();
                LorvilioSrvLib.AddHistory(103, 1, orderRecId, companyid);
                return orderRecId;


            }
            catch (Exception ex)
            {
                LorvilioSrvLib.AddLog("Sipariş kaydedilirken hata oluştu. Sipariş no:" + newOrder.OrderNo, ex);
                WriteError(ex.Message);
                LorvilioSrvLib.Rollback();
                throw ex;
            }
        }

        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
