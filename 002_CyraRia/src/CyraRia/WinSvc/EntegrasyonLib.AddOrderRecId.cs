/*
 * Saves an incoming OrderModel as one header row in the T_STOCKORDER table and its item lines in
 * B_ORDERROW, and returns the order id. If the same receipt number already exists in the same
 * company and period, the header is updated and its lines are replaced instead of creating a new
 * order. After the API key check, all work runs inside one Dbase transaction, in this order:
 * resolve the customer, the existing order, the payment day, the delivery address and the order
 * reason; delete old rows; resolve each item against its stock or service card and insert it; then
 * insert or update the header. The header and rows are then read back, passed through
 * BaslikHesapla and written again before the commit and an event alert. Lookup failures roll back
 * and call ExceptionHelper.ThrowFaultException with NotFound, and any exception in the body is
 * logged, stored with SetLastError, rolled back and rethrown.
 */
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
        /// <summary>
        /// NoInlining stops the JIT from inlining this method into its callers, so it always runs
        /// as its own stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddOrderRecId(OrderModel newOrder)
        {

            #region Res
            // The request's API key must equal Dbase.ProgramSeriNo, otherwise the NotFound path is
            // taken; this check runs before the method opens its own transaction below.
            if (newOrder.ApiKey != Dbase.ProgramSeriNo)
            {
                Dbase.RollBackTransaction();
                ExceptionHelper.ThrowFaultException<CurrentApikey>("Geçersiz api anahtarı: " + newOrder.ApiKey, HttpStatusCode.NotFound);
                return -999;
            }
            #endregion


            try
            {
                // Company and period come from the request when positive and otherwise fall back
                // to the Dbase defaults; for example CompanyId 0 with Cperiodid 3 uses
                // Dbase.Companyid and period 3. Both values then scope every later query, insert
                // and update.
                int companyid = 0;
                int firmperiod = 0;
                if (newOrder.CompanyId > 0)
                {
                    companyid = newOrder.CompanyId;
                }
                else
                {
                    companyid = Dbase.Companyid;
                }
                if (newOrder.Cperiodid > 0)
                {
                    firmperiod = newOrder.Cperiodid;
                }
                else
                {
                    firmperiod = Dbase.Cperiodid;
                }
                // From here on, every read and write belongs to one transaction that is committed
                // near the end. Each failure path below rolls it back before calling the fault
                // helper.
                Dbase.BeginTransaction();
                // The parameter list is shared and filled in turn by the order reason insert, each
                // item row and the header, so it is cleared before each reuse.
                ArrayList alParameters = new ArrayList();
                int orderRecId = 0;
                int delivery_addrid = 0;
                int reasonId = 0;
                // A positive ReasonId is used as given, which skips the lookup by reason text
                // further down.
                if (newOrder.ReasonId > 0)
                {
                    reasonId = newOrder.ReasonId;
                }
                int paymentDay = 0;
                int uniqueId = 0;
                // newRecord becomes true only when no order with this receipt number exists. It
                // decides whether old rows are deleted and whether the header is inserted or
                // updated.
                bool newRecord = false;
                // With ActId 0 the customer is found by identity_num matching Receiver_Taxno;
                // otherwise ActId must be an existing customer_recid. Both lookups are limited to
                // the company and to rows with deleted=0. The code treats -1 from FieldToInt as a
                // failed read and 0 as no match, and reports either as not found.
                if (newOrder.ActId == 0)
                {
                    uniqueId = Dbase.FieldToInt(Dbase.GetScalarValue(string.Concat(new string[]
                    {
                        "select customer_recid from " + FormConstants.T_CURRENTACC + " (nolock) where deleted=0 and m_cari_recid =",
                        companyid.ToString(),
                        " and identity_num =N'",
                        EscapeSqlText(newOrder.Receiver_Taxno),
                        "'"
                    })));
                    if (uniqueId == -1 || uniqueId == 0)
                    {
                        Dbase.RollBackTransaction();
                        ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>("Kimlik numarasıyla kayıtlı firma - tedarikçi bulunamadı: " + newOrder.Receiver_Taxno, HttpStatusCode.NotFound);
                    }

                }
                else
                {
                    uniqueId = Dbase.FieldToInt(Dbase.GetScalarValue(string.Concat(new string[]
                    {
                        "select customer_recid from " + FormConstants.T_CURRENTACC + " (nolock) where deleted=0 and m_cari_recid =",
                        companyid.ToString(),
                        " and customer_recid ='",
                        newOrder.ActId.ToString(),
                        "'"
                    })));
                    if (uniqueId == -1 || uniqueId == 0)
                    {
                        Dbase.RollBackTransaction();
                        ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>("Nolu firma - tedarikçi bulunamadı: " + newOrder.ActId.ToString(), HttpStatusCode.NotFound);
                    }
                }

                // The order is identified by its receipt number (docno) within the company and
                // period. A match turns this call into an update, 0 means a new order, and -1 is
                // treated as a failed read.
                orderRecId = Dbase.FieldToInt(Dbase.GetScalarValue(string.Concat(new string[]
                {
                    "select b_order_recid from " + FormConstants.T_STOCKORDER + " (nolock) where deleted=0 and m_cari_recid =",
                    companyid.ToString(),
                    " and firmaperiod_recid =",
                    firmperiod.ToString(),
                    " and docno =N'",
                    EscapeSqlText(newOrder.ReceiptNo),
                    "'"
                })));
                if (orderRecId == -1)
                {
                    Dbase.RollBackTransaction();
                    ExceptionHelper.ThrowFaultException<CurrentApikey>("Kayıt bilgisi alınamadı.", HttpStatusCode.NotFound);
                    return -999;
                }

                // The customer's payment_day is read with NULL turned into 0; it later sets the
                // header's due date and payment_day column.
                paymentDay = Dbase.FieldToInt(Dbase.GetScalarValue(string.Concat(
                    "select isnull(payment_day,0) from " + FormConstants.T_CURRENTACC + " (nolock) where m_cari_recid =",
                    companyid.ToString(),
                    " and customer_recid =",
                    uniqueId.ToString())));
                // When no order exists, the header will be inserted under an id taken from
                // Dbase.GetTableMaxValue over b_order_recid.
                if (orderRecId == 0)
                {
                    newRecord = true;
                    orderRecId = Dbase.GetTableMaxValue(FormConstants.T_STOCKORDER, "b_order_recid");
                }

                //adres bilgileri
                if (newOrder.Address != null)
                {
                    // An address is reused only when type, title, country, city, town, district
                    // and address text all match exactly for an m_customer_recid equal to the
                    // company id. Any difference makes InsertAddress create a new one for the
                    // customer. The resulting id becomes both the delivery and the invoice address
                    // of the header.
                    delivery_addrid = Dbase.FieldToInt(Dbase.GetScalarValue(string.Concat(new string[]
                    {
                        "select addrid from " + FormConstants.T_ADDRESS + " (nolock) where deleted=0 and m_customer_recid =",
                        companyid.ToString(),
                        " and addr_type =",
                        ((int)newOrder.Address.AddressType).ToString(),
                        " and addr_caption =N'",
                        EscapeSqlText(newOrder.Address.Title),
                        "' and country =N'",
                        EscapeSqlText(newOrder.Address.Country),
                        "' and city =N'",
                        EscapeSqlText(newOrder.Address.City),
                        "' and town =N'",
                        EscapeSqlText(newOrder.Address.Town),
                        "' and district =N'",
                        EscapeSqlText(newOrder.Address.District),
                        "' and address =N'",
                        EscapeSqlText(newOrder.Address.Address1),
                        "'"
                    })));
                    if (delivery_addrid == -1)
                    {
                        Dbase.RollBackTransaction();
                        ExceptionHelper.ThrowFaultException<CurrentApikey>("Kayıt bilgisi alınamadı.", HttpStatusCode.NotFound);
                        return -999;
                    }
                    if (delivery_addrid == 0)
                    {
                        delivery_addrid = InsertAddress(newOrder.Address, uniqueId, companyid);
                    }
                }
                // Without a positive ReasonId, a non-empty OrderReason is matched by its
                // definition text. When no such reason exists, it is created with an id from
                // GetTableMaxValue limited to the company, the same text goes into both definition
                // columns, and the insert is logged.
                if (reasonId <= 0 && !string.IsNullOrEmpty(newOrder.OrderReason))
                {
                    reasonId = Dbase.FieldToInt(Dbase.GetScalarValue(string.Concat(new string[]
                    {
                        "select srvreason_recid from " + FormConstants.T_CNF_SERVICE_REASON + " (nolock) where deleted=0 and m_cari_recid =",
                        companyid.ToString(),
                        " and srvreason_definition_ =N'",
                        EscapeSqlText(newOrder.OrderReason),
                        "'"
                    })));
                    if (reasonId == -1)
                    {
                        Dbase.RollBackTransaction();
                        ExceptionHelper.ThrowFaultException<CurrentApikey>("Kayıt bilgisi alınamadı.", HttpStatusCode.NotFound);
                        return -999;
                    }
                    if (reasonId == 0)
                    {
                        reasonId = Dbase.GetTableMaxValue(FormConstants.T_CNF_SERVICE_REASON, "srvreason_recid", string.Concat(" where m_cari_recid =", companyid.ToString()));
                        Dbase.AddParams(alParameters, "m_cari_recid", companyid);
                        Dbase.AddParams(alParameters, "srvreason_recid", reasonId);
                        Dbase.AddParams(alParameters, "srvreason_definition_", newOrder.OrderReason);
                        Dbase.AddParams(alParameters, "srvreason_definition_2_", newOrder.OrderReason);
                        Dbase.AddParams(alParameters, "ins_user", Dbase.KullaniciGetir());
                        Dbase.AddParams(alParameters, "ins_source", -505);
                        Dbase.InsertTable(FormConstants.T_CNF_SERVICE_REASON, alParameters);
                        Dbase.WriteLog(string.Concat("Sipariş nedeni eklendi. Sipariş no:", newOrder.ReceiptNo, " Neden:", newOrder.OrderReason), null);
                    }
                }
                // For an existing order, all of its rows are deleted first. The incoming item list
                // then fully replaces the old rows, and rowid numbering restarts at 1 without
                // clashing with old rows.
                if (!newRecord)
                {
                    Dbase.RunCommand(string.Concat(new string[]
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
                // A null or empty item list inserts no rows; the header is still written below,
                // with zero totals.
                if (newOrder.OrderItemList != null && newOrder.OrderItemList.Count > 0)
                {
                    int rowId = 0;
                    foreach (OrderItem orderItem in newOrder.OrderItemList)
                    {
                        int cardRecId = 0;
                        int unitRecId = 0;
                        double cardPrice = 0d;
                        // rowId is incremented before use, so the first item gets rowid 1, the
                        // second gets 2, and so on.
                        rowId++;
                        // This clear also drops the parameters left over from the order reason
                        // insert above.
                        alParameters.Clear();
                        // Without a StockId, the item is found by StockNo on the stock card,
                        // taking the card's id, sale price and unit. When no card matches, the
                        // line is rejected if StockNo is given or Description is empty. Only a
                        // line with an empty StockNo and a Description is kept, as a free-text row
                        // with card id 0, price 0 and unit 0.
                        if (orderItem.StockId <= 0)
                        {
                            DataTable dtProduct = Dbase.GetDataTable(string.Concat(new string[]
                            {
                                "select stock_recid, sale_price, unit_recid from " + FormConstants.T_CNF_STOCKCARD + " (nolock) where deleted=0 and m_cari_recid =",
                                companyid.ToString(),
                                " and stock_code =N'",
                                EscapeSqlText(orderItem.StockNo),
                                "'"
                            }));
                            if (Dbase.KayitVarmi(dtProduct))
                            {
                                cardRecId = Convert.ToInt32(dtProduct.Rows[0]["stock_recid"].ToString());
                                cardPrice = Convert.ToDouble(dtProduct.Rows[0]["sale_price"].ToString());
                                unitRecId = Convert.ToInt32(dtProduct.Rows[0]["unit_recid"].ToString());
                            }
                            else if (!string.IsNullOrEmpty(orderItem.StockNo) || string.IsNullOrEmpty(orderItem.Description))
                            {
                                Dbase.RollBackTransaction();
                                ExceptionHelper.ThrowFaultException<StockNotFoundException>("Malzeme bulunamadı: " + orderItem.StockNo, HttpStatusCode.NotFound);
                            }
                            else
                            {
                                cardRecId = 0;
                            }
                            Dbase.DisposeDataTable(dtProduct);
                        }
                        else
                        {
                            // With a StockId, ItemType picks the table: "Malzeme" reads the stock
                            // card and "Hizmet" reads SERVICECARD by service_recid. Any other
                            // ItemType matches neither branch and leaves card id, price and unit
                            // at 0 without an error.
                            if (orderItem.ItemType == "Malzeme")
                            {
                                DataTable dtStock = Dbase.GetDataTable(string.Concat(new string[]
                                {
                                    "select stock_recid, sale_price, unit_recid from " + FormConstants.T_CNF_STOCKCARD + " (nolock) where deleted=0 and m_cari_recid =",
                                    companyid.ToString(),
                                    " and stock_recid ='",
                                    orderItem.StockId.ToString(),
                                    "'"
                                }));
                                if (!Dbase.KayitVarmi(dtStock))
                                {
                                    Dbase.RollBackTransaction();
                                    ExceptionHelper.ThrowFaultException<StockNotFoundException>("Nolu stok bulunamadı: " + orderItem.StockId.ToString(), HttpStatusCode.NotFound);
                                }
                                else
                                {
                                    cardRecId = Convert.ToInt32(dtStock.Rows[0]["stock_recid"].ToString());
                                    cardPrice = Convert.ToDouble(dtStock.Rows[0]["sale_price"].ToString());
                                    unitRecId = Convert.ToInt32(dtStock.Rows[0]["unit_recid"].ToString());
                                }
                                Dbase.DisposeDataTable(dtStock);
                            }
                            if (orderItem.ItemType == "Hizmet")
                            {
                                DataTable dtService = Dbase.GetDataTable(string.Concat(new string[]
                                {
                                    "select service_recid, price, unit_recid from SERVICECARD (nolock) where deleted=0 and m_cari_recid =",
                                    companyid.ToString(),
                                    " and service_recid ='",
                                    orderItem.StockId.ToString(),
                                    "'"
                                }));
                                if (!Dbase.KayitVarmi(dtService))
                                {
                                    Dbase.RollBackTransaction();
                                    ExceptionHelper.ThrowFaultException<StockNotFoundException>("Nolu stok bulunamadı: " + orderItem.StockId.ToString(), HttpStatusCode.NotFound);
                                }
                                else
                                {
                                    cardRecId = Convert.ToInt32(dtService.Rows[0]["service_recid"].ToString());
                                    cardPrice = Convert.ToDouble(dtService.Rows[0]["price"].ToString());
                                    unitRecId = Convert.ToInt32(dtService.Rows[0]["unit_recid"].ToString());
                                }
                                Dbase.DisposeDataTable(dtService);
                            }
                        }

                        // The incoming Price is kept as CurrPrice, and for currencies other than
                        // TL, Price is converted with CurrExc: Price 10 with CurrExc 30 gives
                        // CurrPrice 10 and Price 300. For TL the rate is forced to 1 and Price
                        // stays unchanged. These changed item values are reused later when the
                        // header totals are summed.
                        orderItem.CurrPrice = orderItem.Price;
                        if (orderItem.CurrCode == "TL")
                        {
                            orderItem.CurrExc = 1d;
                        }
                        else
                        {
                            orderItem.Price = orderItem.CurrPrice * orderItem.CurrExc;
                        }

                        Dbase.AddParams(alParameters, "m_cari_recid", companyid);
                        Dbase.AddParams(alParameters, "firmaperiod_recid", firmperiod);
                        Dbase.AddParams(alParameters, "b_order_recid", orderRecId);
                        Dbase.AddParams(alParameters, "rowid", rowId);
                        Dbase.AddParams(alParameters, "stock_recid", cardRecId);
                        Dbase.AddParams(alParameters, "item_type", orderItem.ItemType);
                        // Material lines add card_recid only. Service lines add card_recid and
                        // service_recid, plus a stock_recid of 0 after the earlier stock_recid
                        // entry.
                        if (orderItem.ItemType == "Malzeme")
                        {
                            Dbase.AddParams(alParameters, "card_recid", cardRecId);
                        }
                        if (orderItem.ItemType == "Hizmet")
                        {
                            Dbase.AddParams(alParameters, "card_recid", cardRecId);
                            Dbase.AddParams(alParameters, "stock_recid", 0);
                            Dbase.AddParams(alParameters, "service_recid", cardRecId);
                        }
                        Dbase.AddParams(alParameters, "note", orderItem.Note);
                        Dbase.AddParams(alParameters, "srvreason_recid", reasonId);
                        Dbase.AddParams(alParameters, "unit_recid", unitRecId);
                        Dbase.AddParams(alParameters, "quantity", orderItem.Quantity);
                        Dbase.AddParams(alParameters, "vatrate", orderItem.Vat);
                        Dbase.AddParams(alParameters, "vatamount", orderItem.VatAmount);
                        Dbase.AddParams(alParameters, "net_price", orderItem.Price);
                        Dbase.AddParams(alParameters, "discount1_rate", orderItem.Discount1);
                        Dbase.AddParams(alParameters, "discount1_amount", orderItem.Discount1Amount);
                        Dbase.AddParams(alParameters, "discount2_rate", orderItem.Discount2);
                        Dbase.AddParams(alParameters, "discount2_amount", orderItem.Discount2Amount);
                        Dbase.AddParams(alParameters, "discount3_rate", orderItem.Discount3);
                        Dbase.AddParams(alParameters, "discount3_amount", orderItem.Discount3Amount);
                        Dbase.AddParams(alParameters, "budget_id", orderItem.BudgetId);
                        // A positive ListPrice from the request takes precedence; otherwise the
                        // price read from the card is stored, which is 0 for free-text lines.
                        Dbase.AddParams(alParameters, "price", orderItem.ListPrice > 0f ? orderItem.ListPrice : cardPrice);
                        Dbase.AddParams(alParameters, "quantity_2_", orderItem.Quantity2);
                        Dbase.AddParams(alParameters, "special_code1", orderItem.Reserve1);
                        Dbase.AddParams(alParameters, "special_code2", orderItem.Reserve2);
                        Dbase.AddParams(alParameters, "special_code3", orderItem.Reserve3);
                        Dbase.AddParams(alParameters, "special_code4", orderItem.Reserve4);
                        Dbase.AddParams(alParameters, "special_code5", orderItem.Reserve5);
                        Dbase.AddParams(alParameters, "special_code6", orderItem.Reserve6);
                        Dbase.AddParams(alParameters, "status", (int)orderItem.Status);
                        Dbase.AddParams(alParameters, "description", orderItem.Description);
                        Dbase.AddParams(alParameters, "special_code", orderItem.SpecialCode);
                        Dbase.AddParams(alParameters, "currency_rate", orderItem.CurrExc);
                        Dbase.AddParams(alParameters, "currency", orderItem.CurrCode.ToString());
                        Dbase.AddParams(alParameters, "currency_price", orderItem.CurrPrice);
                        Dbase.AddParams(alParameters, "budget_id", orderItem.BudgetId);
                        // An empty DeliveryDate string leaves the column out and null passes a
                        // null date. Any other text is parsed by Convert.ToDateTime under the
                        // current culture, and its time part is dropped.
                        if (orderItem.DeliveryDate != "")
                        {
                            object deliveryDate = orderItem.DeliveryDate;
                            Dbase.AddParams(alParameters, "deliverydate", deliveryDate == null ? (DateTime?)null : Convert.ToDateTime(deliveryDate).Date);
                        }
                        // TransDate is parsed the same way for every row; if it cannot be
                        // converted, the exception ends the whole save and rolls it back.
                        Dbase.AddParams(alParameters, "date_", Convert.ToDateTime(newOrder.TransDate).Date);
                        // The row amount uses the converted Price, and currency_amount divides it
                        // back by the rate: quantity 2 at Price 300 with CurrExc 30 gives amount
                        // 600 and currency_amount 20.
                        Dbase.AddParams(alParameters, "amount", orderItem.Price * orderItem.Quantity);
                        Dbase.AddParams(alParameters, "currency_amount", orderItem.Price * orderItem.Quantity / orderItem.CurrExc);
                        Dbase.AddParams(alParameters, "ins_user", Dbase.KullaniciGetir());
                        Dbase.AddParams(alParameters, "ins_source", -505);
                        Dbase.InsertTable("B_ORDERROW", alParameters);
                        Dbase.WriteLog(string.Concat(new string[]
                        {
                            "Sipariş satırı eklendi. Sipariş no:",
                            newOrder.ReceiptNo,
                            " Malzeme:",
                            orderItem.StockNo,
                            " Miktar:",
                            orderItem.Quantity.ToString()
                        }), null);
                    }
                }
                // The salesman is looked up by EmployeeNo; an empty result leaves salesman_recid
                // out of the header.
                string salesmanRecId = Convert.ToString(Dbase.GetScalarValue(string.Concat(new string[]
                {
                    "select salesman_recid from SALESMAN (nolock) where deleted=0 and m_cari_recid =",
                    companyid.ToString(),
                    " and salesman_code =N'",
                    EscapeSqlText(newOrder.EmployeeNo),
                    "'"
                })));
                alParameters.Clear();
                // The rate is truncated to int for this check, so any value whose integer part is
                // 0, such as 0 or 0.5, is replaced with 1.
                if ((int)newOrder.CurrExc == 0)
                {
                    newOrder.CurrExc = 1d;
                }
                Dbase.AddParams(alParameters, "docno", newOrder.ReceiptNo);
                Dbase.AddParams(alParameters, "ficheno", newOrder.ReceiptNo);
                Dbase.AddParams(alParameters, "note", newOrder.Notes);
                Dbase.AddParams(alParameters, "customer_recid", uniqueId);
                // trcode 5000 and the ins_source or upd_source value -505 are fixed values written
                // with every order and row.
                Dbase.AddParams(alParameters, "trcode", 5000);
                Dbase.AddParams(alParameters, "order_type", newOrder.TransType);
                Dbase.AddParams(alParameters, "docdate", Convert.ToDateTime(newOrder.TransDate).Date);
                // The due date is the transaction date plus the customer's payment days, so 30
                // payment days put it 30 days after the order date. Document, delivery and record
                // dates all use the transaction date itself.
                Dbase.AddParams(alParameters, "duedate", Convert.ToDateTime(newOrder.TransDate).Date.AddDays((double)paymentDay));
                Dbase.AddParams(alParameters, "deliverydate", Convert.ToDateTime(newOrder.TransDate).Date);
                Dbase.AddParams(alParameters, "date_", Convert.ToDateTime(newOrder.TransDate).Date);
                Dbase.AddParams(alParameters, "currency_rate", newOrder.CurrExc);
                Dbase.AddParams(alParameters, "currency", newOrder.CurrExc.ToString());
                if (!string.IsNullOrEmpty(salesmanRecId))
                {
                    Dbase.AddParams(alParameters, "salesman_recid", Convert.ToInt32(salesmanRecId));
                }
                Dbase.AddParams(alParameters, "description", newOrder.Description);
                Dbase.AddParams(alParameters, "project_code", newOrder.ProjectCode);
                Dbase.AddParams(alParameters, "special_code", newOrder.SpecCode1);
                Dbase.AddParams(alParameters, "payment_type", newOrder.paymentmeanscode);
                Dbase.AddParams(alParameters, "payment_day", paymentDay);
                Dbase.AddParams(alParameters, "shipping_agent", newOrder.ShippingAgent);
                Dbase.AddParams(alParameters, "trading_group", newOrder.GroupCode);
                Dbase.AddParams(alParameters, "auth_code", newOrder.AuthCode);
                Dbase.AddParams(alParameters, "status", (int)newOrder.OrderStatus);
                Dbase.AddParams(alParameters, "budget_id", newOrder.BudgetId);
                Dbase.AddParams(alParameters, "cnf_wh_text6_", newOrder.CnfText6);
                Dbase.AddParams(alParameters, "cnf_wh_cds10_", newOrder.CnfCsd10);
                Dbase.AddParams(alParameters, "cnf_wh_text7_", newOrder.CnfText7);
                Dbase.AddParams(alParameters, "cnf_wh_text8_", newOrder.CnfText8);
                Dbase.AddParams(alParameters, "cnf_wh_text9_", newOrder.CnfText9);
                Dbase.AddParams(alParameters, "cnf_wh_text10_", newOrder.CnfText10);
                Dbase.AddParams(alParameters, "cnf_wh_date2_", newOrder.CnfDate2);
                Dbase.AddParams(alParameters, "cnf_wh_date3_", newOrder.CnfDate3);
                Dbase.AddParams(alParameters, "cnf_wh_date4_", newOrder.CnfDate4);
                Dbase.AddParams(alParameters, "cnf_wh_date5_", newOrder.CnfDate5);
                Dbase.AddParams(alParameters, "cnf_wh_date6_", newOrder.CnfDate6);
                Dbase.AddParams(alParameters, "cnf_wh_n8_", newOrder.Cnf8);
                Dbase.AddParams(alParameters, "cnf_wh_n9_", newOrder.Cnf9);
                Dbase.AddParams(alParameters, "shipping_info", newOrder.ShippingInfo);
                Dbase.AddParams(alParameters, "shipping_info_2_", newOrder.ShippingInfo);
                Dbase.AddParams(alParameters, "extra14", newOrder.Extra14);
                Dbase.AddParams(alParameters, "extra15", newOrder.Extra15);
                Dbase.AddParams(alParameters, "extra16", newOrder.Extra16);
                // warehouse_recid comes from Dbase.GetTblId, which matches DepotNo against
                // warehouse_code in WAREHOUSE.
                Dbase.AddParams(alParameters, "warehouse_recid", Dbase.GetTblId("WAREHOUSE", "warehouse_code", newOrder.DepotNo, "warehouse_recid"));
                Dbase.AddParams(alParameters, "extra17", newOrder.Extra17);
                Dbase.AddParams(alParameters, "stopaj", Convert.ToDouble((object)newOrder.Stopaj));
                Dbase.AddParams(alParameters, "stopaj_rate", Convert.ToDouble((object)newOrder.StopajRate));
                // Non-empty notes are also stored through AddNotes with the same API key, company
                // and period. The id that AddNotes returns is linked to the header as notes_recid.
                if (!string.IsNullOrEmpty(newOrder.Notes))
                {
                    NotesModel notes = new NotesModel();
                    notes.ApiKey = newOrder.ApiKey;
                    notes.notes = newOrder.Notes;
                    notes.companyid = companyid;
                    notes.cperiodid = firmperiod;
                    Dbase.AddParams(alParameters, "notes_recid", AddNotes(notes));
                }
                Dbase.WriteLog("Sipariş notu: " + newOrder.Notes, null);
                // Totals are summed from the item list after the row loop has changed it:
                // totalAmount uses the converted Price and currencyTotal uses CurrPrice. Items of
                // 10 x 2 and 5 x 4 in the order currency give a currencyTotal of 40; with Stopaj
                // 4, the stored currency_amount is 36.
                double totalAmount = 0d;
                double currencyTotal = 0d;
                if (newOrder.OrderItemList != null)
                {
                    foreach (OrderItem orderItem in newOrder.OrderItemList)
                    {
                        totalAmount += orderItem.Price * orderItem.Quantity;
                        currencyTotal += orderItem.CurrPrice * orderItem.Quantity;
                    }
                }
                Dbase.AddParams(alParameters, "amount", totalAmount);
                Dbase.AddParams(alParameters, "currency_amount", currencyTotal - Convert.ToDouble((object)newOrder.Stopaj));
                if (reasonId > 0)
                {
                    Dbase.AddParams(alParameters, "srvreason_recid", reasonId);
                }
                // Only an address id above 0 is written; otherwise the header's address columns
                // are left out of the parameters.
                if (delivery_addrid > 0)
                {
                    Dbase.AddParams(alParameters, "delivery_addrid", delivery_addrid);
                    Dbase.AddParams(alParameters, "invoice_addrid", delivery_addrid);
                }
                // One where clause, keyed by company, period and order id, serves the header
                // update, the read-back and, with rowid added, each row update.
                string whereClause = string.Concat(new string[]
                {
                    " where m_cari_recid =",
                    companyid.ToString(),
                    " and firmaperiod_recid =",
                    firmperiod.ToString(),
                    " and b_order_recid =",
                    orderRecId.ToString()
                });
                // A new header also gets its key columns and insert user. An existing header is
                // updated in place with the update user and keeps its keys.
                if (newRecord)
                {
                    Dbase.AddParams(alParameters, "m_cari_recid", companyid);
                    Dbase.AddParams(alParameters, "firmaperiod_recid", firmperiod);
                    Dbase.AddParams(alParameters, "b_order_recid", orderRecId);
                    Dbase.AddParams(alParameters, "ins_user", Dbase.KullaniciGetir());
                    Dbase.AddParams(alParameters, "ins_source", -505);
                    Dbase.InsertTable(FormConstants.T_STOCKORDER, alParameters);
                    Dbase.WriteLog("Sipariş eklendi. Sipariş no:" + newOrder.ReceiptNo, null);
                }
                else
                {
                    Dbase.AddParams(alParameters, "upd_user", Dbase.KullaniciGetir());
                    Dbase.AddParams(alParameters, "upd_source", -505);
                    Dbase.UpdateTable(FormConstants.T_STOCKORDER, alParameters, whereClause);
                    Dbase.WriteLog("Sipariş güncellendi. Sipariş no:" + newOrder.ReceiptNo, null);
                }
                #endregion

                // The header and its rows are read back after writing. dtOrder.Rows[0] therefore
                // expects the header just inserted or updated to be readable here.
                DataTable dtOrder = Dbase.GetDataTable("select * from " + FormConstants.T_STOCKORDER + " (nolock)" + whereClause);
                DataTable dtRows = Dbase.GetDataTable("select * from B_ORDERROW (nolock)" + whereClause);
                DataRow orderRow = dtOrder.Rows[0];
                // BaslikHesapla receives the header row and its rows by ref. Both are then written
                // back through CreateParams, which is given the key column names: the header by
                // the order key, and each row by the order key plus its rowid.
                BaslikHesapla(ref orderRow, ref dtRows);
                ArrayList updateParameters = CreateParams(orderRow, new List<string>() { "m_cari_recid", "firmaperiod_recid", "b_order_recid" });
                Dbase.UpdateTable(FormConstants.T_STOCKORDER, updateParameters, whereClause);
                foreach (DataRow rowItem in dtRows.Rows)
                {
                    updateParameters = CreateParams(rowItem, new List<string>() { "m_cari_recid", "firmaperiod_recid", "b_order_recid", "rowid" });
                    Dbase.UpdateTable("B_ORDERROW", updateParameters, whereClause + " and rowid =" + Convert.ToInt32(rowItem["rowid"].ToString()).ToString());
                }
                dtOrder.Dispose();
                dtRows.Dispose();
                // The commit happens only after every row update. The event alert is created after
                // the commit, and the order id is then returned to the caller.
                Dbase.CommitTransaction();
                Dbase.CreateEventAlert(103, 1, orderRecId, companyid);
                return orderRecId;


            }
            catch (Exception ex)
            {
                // Any exception raised in the body is logged with the receipt number, stored via
                // SetLastError and rolled back, then rethrown to the caller.
                Dbase.WriteLog("Sipariş kaydedilirken hata oluştu. Sipariş no:" + newOrder.ReceiptNo, ex);
                SetLastError(ex.Message);
                Dbase.RollBackTransaction();
                throw ex;
            }
        }
    }
}
