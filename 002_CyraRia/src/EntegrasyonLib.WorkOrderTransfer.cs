/*
 * Transfers one work order into the LORVILIO service order tables and reports the stored header
 * row back to the caller. It first runs StockTransfer on the main stock and every additional
 * stock, stopping at the first one that fails, and then looks up an existing service order by
 * KeyField or by refNo to choose between insert (UpdateEt 1) and update (UpdateEt 2). Column
 * values are gathered in one ArrayList through ConnectionData.KaydetData and written with
 * KaydetInsert or KaydetUpdate, first for the header, then for one detail row per additional
 * stock, then for one stock-detail row per WODetail entry. Each failure path runs IslemTamam, logs
 * through IslemHatasi where a message is built, calls TransferIsaretle with false and returns
 * null; success runs PlanTransfer and IslemBirlestir, then re-reads the header row.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using CyraRia.WinSvc.Models.BaseModel;
namespace CyraRia.WinSvc;

public partial class EntegrasyonLib
{
    /// <summary>
    /// Stops the JIT from inlining this method, so it always runs as its own stack frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DataTable WorkOrderTransfer(WorkOrderModel workOrder)
    {
        try
        {
            // deger decides at the end whether the transfer is finished with PlanTransfer and
            // IslemBirlestir or is rolled into the failure path.
            bool deger = false;
            // LogYaz is called once, before any stock is transferred.
            ConnectionData.LogYaz();

            Tuple<bool, int> stockSonuc;
            // StockTransfer returns a pair: Item1 tells whether the stock was transferred, and
            // Item2 is the id that StockTransferDetail needs for the same stock.
            stockSonuc = StockTransfer((StockModel)workOrder.Stock);
            if (stockSonuc.Item1)
            {
                StockTransferDetail((StockModel)workOrder.Stock, stockSonuc.Item2);
            }
            else
            {
                // Failure order here is IslemTamam, then the error text with the work order key in
                // brackets, then TransferIsaretle(false); no service order row has been written
                // yet at this point.
                ConnectionData.IslemTamam();
                ConnectionData.IslemHatasi(string.Format("({0}) {1}", workOrder.KeyField, stockInformation((StockModel)workOrder.Stock)), null);
                TransferIsaretle(workOrder, false);
                return null;
            }

            if (workOrder.AdditionalStocks != null)
            {
                // Each additional stock goes through the same transfer as the main stock; the
                // first failure returns null, and stocks handled before it are not revisited.
                foreach (StockModel additionalStock in workOrder.AdditionalStocks)
                {
                    stockSonuc = StockTransfer(additionalStock);
                    if (stockSonuc.Item1)
                    {
                        StockTransferDetail(additionalStock, stockSonuc.Item2);
                    }
                    else
                    {
                        ConnectionData.IslemTamam();
                        ConnectionData.IslemHatasi(string.Format("({0}) {1}", workOrder.KeyField, stockInformation(additionalStock)), null);
                        TransferIsaretle(workOrder, false);
                        return null;
                    }
                }
            }

            int serviceOrderID = 0;
            // UpdateEt is a member shared by the class and is reused below for the header and for
            // each detail row, so its value changes during this call.
            UpdateEt = 0;
            // dtList holds the column values handed to KaydetData and is cleared before each new
            // row is built.
            ArrayList dtList = new ArrayList();

            DataTable dataTable = null;
            if (workOrder.KeyFieldType == KeyField.None)
            {
                // Single quotes in KeyField are doubled so the value stays inside the SQL literal,
                // e.g. O'Neil becomes O''Neil; only rows with RefNo=0 are matched in this mode.
                dataTable = (DataTable)ConnectionData.SqlServerBilgiver("select KeyFieldID, UserReferance, LogicalReference from LORVILIO_SERVICEORDER where CompanyID=" + ConnectionData.Companyid + " and WorkingYear=" + ConnectionData.Cperiodid + " and KeyField='" + workOrder.KeyField?.Replace("'", "''") + "' and RefNo=0");
            }
            else if (workOrder.KeyFieldType == KeyField.TransCode)
            {
                // In TransCode mode the existing order is found by the value that refNo builds
                // from the work order, quoted the same way.
                dataTable = (DataTable)ConnectionData.SqlServerBilgiver("select KeyFieldID, UserReferance, LogicalReference from LORVILIO_SERVICEORDER where CompanyID=" + ConnectionData.Companyid + " and WorkingYear=" + ConnectionData.Cperiodid + " and RefNo='" + refNo(workOrder)?.Replace("'", "''") + "'");
            }

            if (dataTable.Rows.Count > 0)
            {
                // A matching row switches the method to update mode and takes its KeyFieldID as
                // the id that every later row refers to.
                UpdateEt = 2;
                serviceOrderID = Convert.ToInt32(dataTable.Rows[0]["KeyFieldID"].ToString());
            }
            else
            {
                UpdateEt = 1;
            }

            if (UpdateEt > 0)
            {
                ConnectionData.KaydetData(dtList, "CompanyID", ConnectionData.Companyid);
                ConnectionData.KaydetData(dtList, "WorkingYear", ConnectionData.Cperiodid);
                if (UpdateEt == 1)
                {
                    // In insert mode a new KeyFieldID is taken from sifirIdileTransferFisi for
                    // this table and column before any column is written.
                    serviceOrderID = ConnectionData.sifirIdileTransferFisi("LORVILIO_SERVICEORDER", "KeyFieldID", "");
                    ConnectionData.KaydetData(dtList, "KeyFieldID", serviceOrderID);
                }
                else
                {
                    ConnectionData.KaydetData(dtList, "KeyFieldID", serviceOrderID);
                }

                // The id is written back onto the work order object, which is later passed to
                // PlanTransfer and TransferIsaretle.
                workOrder.KeyFieldID = serviceOrderID;

                ConnectionData.KaydetData(dtList, "InsertionDate", ConnectionData.SunucuTarihSaat);
                ConnectionData.KaydetData(dtList, "TransCode", 15170);

                ConnectionData.KaydetData(dtList, "TransLink", workOrder.KeyField);
                ConnectionData.KaydetData(dtList, "RefNo", refNo(workOrder));
                ConnectionData.KaydetData(dtList, "StockFK", workOrder.Stock.StockRef);

                // The customer is found by the account code on the work order; a result of 0 or
                // less is treated as not found and ends the transfer with an error.
                int carikartid = ConnectionData.KayitDegeriOku("LORVILIO_CUSTOMER", "CustomerAccountCode", workOrder.GencComHesapKod, "CustomerID");
                if (carikartid > 0)
                {
                    workOrder.Cari_Fk = carikartid;

                    // CustomerCode is filled by a second lookup, this time keyed by the customer
                    // id that was just found.
                    workOrder.CustomerCode = ConnectionData.KayitDegeriOku("LORVILIO_CUSTOMER", "CustomerID", workOrder.Cari_Fk.ToString(), "CustomerCode");

                    ConnectionData.KaydetData(dtList, "CustomerID", carikartid);
                }
                else
                {
                    ConnectionData.IslemTamam();
                    // The format arguments are swapped in the text: {1} is the account code and
                    // {0} is the work order key.
                    ConnectionData.IslemHatasi(string.Format("IKICOMPANYCODE Cari Kart no: {1} kodu altındaki {0} nolu takip tablosunda kayıtlı cari kart trexte yoktur.", workOrder.KeyField, workOrder.GencComHesapKod), null);
                    TransferIsaretle(workOrder, false);
                    return null;
                }

                workOrder.IRTECHEVRAKACIKLAMA = DataCleaner((string)workOrder.IRTECHEVRAKACIKLAMA);
                ConnectionData.KaydetData(dtList, "SourceTerminalID", workOrder.TERMINALID);

                // The two term columns are added only when set, so a null term adds no column to
                // the row.
                if (workOrder.TRACKINGTERM != null)
                {
                    ConnectionData.KaydetData(dtList, "LotTrackingTerm", workOrder.TRACKINGTERM);
                }

                if (workOrder.PRODUCTIONTERM != null)
                {
                    ConnectionData.KaydetData(dtList, "ProductionTerm", workOrder.PRODUCTIONTERM);
                }

                // The two term descriptions are merged by DataCleaner, stored on the work order,
                // and saved in the CustomerStockName column.
                workOrder.TERMS = DataCleaner((string)workOrder.PRODUCTIONTERMDESCRIPTION, (string)workOrder.TRACKINGTERMDESCRIPTION);
                ConnectionData.KaydetData(dtList, "CustomerStockName", workOrder.TERMS);

                // ISONLINE true is stored as 2 and false as 3.
                ConnectionData.KaydetData(dtList, "IsCreatedByMobile", workOrder.ISONLINE ? 2 : 3);
                ConnectionData.KaydetData(dtList, "IsProcess", workOrder.ISPROCESS);

                ConnectionData.KaydetData(dtList, "Amount", workOrder.Quantity);

                // karardakilerin ortalamaları alınarak amount gidecek
                if (workOrder.AMOUNTDECISIONDIE > 0)
                {
                    // An inspection amount already on the work order is used as it is; the
                    // fallbacks below apply only when it is 0 or less.
                    ConnectionData.KaydetData(dtList, "InspectionQuantity", workOrder.AMOUNTDECISIONDIE);
                }
                else if (workOrder.Stock.DECISIONDIEQUANTITYCOUNTER > 1)
                {
                    // With no amount given and a die counter above 1, the quantity is divided by
                    // the counter, e.g. 120 / 4 gives 30; the result is also written back for the
                    // detail rows.
                    ConnectionData.KaydetData(dtList, "InspectionQuantity", workOrder.Quantity / workOrder.Stock.DECISIONDIEQUANTITYCOUNTER);
                    workOrder.AMOUNTDECISIONDIE = workOrder.Quantity / workOrder.Stock.DECISIONDIEQUANTITYCOUNTER;
                }
                else if (workOrder.Stock.DECISIONAPPROVEDQUANTITYCOUNTER > 1)
                {
                    // Otherwise an approved counter above 1 multiplies the quantity, e.g. 120 * 2
                    // gives 240; counters of 1 or less fall through to 0.
                    ConnectionData.KaydetData(dtList, "InspectionQuantity", workOrder.Quantity * workOrder.Stock.DECISIONAPPROVEDQUANTITYCOUNTER);
                    workOrder.AMOUNTDECISIONDIE = workOrder.Quantity * workOrder.Stock.DECISIONAPPROVEDQUANTITYCOUNTER;
                }
                else
                {
                    ConnectionData.KaydetData(dtList, "InspectionQuantity", 0);
                }

                if (workOrder.AMOUNTDECISIONAPPROVED > 0)
                {
                    // The approve quantity follows the same order of choices as
                    // InspectionQuantity, but uses the APPROVED counters and
                    // AMOUNTDECISIONAPPROVED.
                    ConnectionData.KaydetData(dtList, "InspectionApproveQuantity", workOrder.AMOUNTDECISIONAPPROVED);
                }
                else if (workOrder.Stock.APPROVEDDIEQUANTITYCOUNTER > 1)
                {
                    ConnectionData.KaydetData(dtList, "InspectionApproveQuantity", workOrder.Quantity / workOrder.Stock.APPROVEDDIEQUANTITYCOUNTER);
                    workOrder.AMOUNTDECISIONAPPROVED = workOrder.Quantity / workOrder.Stock.APPROVEDDIEQUANTITYCOUNTER;
                }
                else if (workOrder.Stock.APPROVEDAPPROVEDQUANTITYCOUNTER > 1)
                {
                    ConnectionData.KaydetData(dtList, "InspectionApproveQuantity", workOrder.Quantity * workOrder.Stock.APPROVEDAPPROVEDQUANTITYCOUNTER);
                    workOrder.AMOUNTDECISIONAPPROVED = workOrder.Quantity * workOrder.Stock.APPROVEDAPPROVEDQUANTITYCOUNTER;
                }
                else
                {
                    ConnectionData.KaydetData(dtList, "InspectionApproveQuantity", 0);
                }

                // OrderNumber is cut to at most 200 characters: a 250-character value keeps its
                // first 200 and a 50-character value is kept whole. A null ORDERNUMBER throws here
                // and is handled by the general catch.
                int sipno = workOrder.ORDERNUMBER.Length;
                if (sipno > 200)
                {
                    sipno = 200;
                }
                ConnectionData.KaydetData(dtList, "OrderNumber", workOrder.ORDERNUMBER.Substring(0, sipno));

                ConnectionData.KaydetData(dtList, "CustomerVISACode", workOrder.GENCCOMVISACODE);
                ConnectionData.KaydetData(dtList, "ByWatchServices", workOrder.BYWATCHSERVICES);
                ConnectionData.KaydetData(dtList, "WhoseUseCodeInFirm", workOrder.YASIALKULLANANCODE);
                ConnectionData.KaydetData(dtList, "SellerCode", workOrder.SELLERCODE);
                ConnectionData.KaydetData(dtList, "Explanation2", workOrder.YASIALKULLANANRAPORNUMARASI);

                if (UpdateEt == 1)
                {
                    // A new header row takes the current LogicalReferance from ConnectionData and
                    // the fixed UserReferance -505, and the inserted values are then passed to
                    // MikroJalbelia_IstekKaydetInfoServiceOrder.
                    ConnectionData.KaydetData(dtList, "LogicalReference", ConnectionData.LogicalReferance);
                    ConnectionData.KaydetData(dtList, "UserReferance", -505);

                    ConnectionData.KaydetInsert(dtList, "LORVILIO_SERVICEORDER");

                    ConnectionData.MikroJalbelia_IstekKaydetInfoServiceOrder("LORVILIO_SERVICEORDER", dtList);
                }
                else
                {
                    // An update keeps the references read from the existing row and records the
                    // current ones in the Update columns instead.
                    ConnectionData.KaydetData(dtList, "UserReferance", (object)Convert.ToInt32(dataTable.Rows[0]["UserReferance"].ToString()));
                    ConnectionData.KaydetData(dtList, "LogicalReference", (object)Convert.ToInt32(dataTable.Rows[0]["LogicalReference"].ToString()));
                    ConnectionData.KaydetData(dtList, "UpdateLogicalReference", ConnectionData.LogicalReferance);
                    ConnectionData.KaydetData(dtList, "UpdateUserLogicalReference", -505);
                    ConnectionData.KaydetUpdate("LORVILIO_SERVICEORDER", dtList, "COMPANYID=" + ConnectionData.Companyid + " and WorkingYear=" + ConnectionData.Cperiodid + " and SERVICEORDERID=" + serviceOrderID.ToString());
                }

                // sira numbers the additional-stock detail rows from 1, e.g. three stocks get
                // Order 1, 2 and 3.
                int sira = 1;

                if (workOrder.AdditionalStocks != null)
                {
                    foreach (StockModel additionalStock in workOrder.AdditionalStocks)
                    {
                        // A detail row is matched by its stock reference and service order id,
                        // which sets UpdateEt per stock.
                        DataTable detailTable = (DataTable)ConnectionData.SqlServerBilgiver("select SERVICEORDERDETAILID, UserReferance, LogicalReference from LORVILIO_SERVICEORDERDETAIL where CompanyID=" + ConnectionData.Companyid + " and WorkingYear=" + ConnectionData.Cperiodid + " and StockFk=" + additionalStock.StockRef + " and SERVICEORDERID=" + serviceOrderID);
                        if (detailTable != null && detailTable.Rows.Count > 0)
                        {
                            UpdateEt = 2;
                        }
                        else
                        {
                            UpdateEt = 1;
                        }

                        // Clearing is needed because dtList still holds the header columns, which
                        // would otherwise be written into the detail row.
                        dtList.Clear();
                        ConnectionData.KaydetData(dtList, "CompanyID", ConnectionData.Companyid);
                        ConnectionData.KaydetData(dtList, "WorkingYear", ConnectionData.Cperiodid);
                        ConnectionData.KaydetData(dtList, "KeyFieldID", serviceOrderID);
                        ConnectionData.KaydetData(dtList, "Order", sira);
                        ConnectionData.KaydetData(dtList, "StockFK", additionalStock.StockRef);
                        ConnectionData.KaydetData(dtList, "Amount", workOrder.Quantity);
                        // Detail rows copy the header quantity and the inspection amounts,
                        // including any values derived above and written back onto the work order.
                        ConnectionData.KaydetData(dtList, "InspectionQuantity", workOrder.AMOUNTDECISIONDIE);
                        ConnectionData.KaydetData(dtList, "InspectionApproveQuantity", workOrder.AMOUNTDECISIONAPPROVED);

                        if (UpdateEt == 1)
                        {
                            ConnectionData.KaydetData(dtList, "LogicalReference", ConnectionData.LogicalReferance);
                            ConnectionData.KaydetData(dtList, "UserReferance", -505);
                            ConnectionData.KaydetInsert(dtList, "LORVILIO_SERVICEORDERDETAIL");
                            ConnectionData.MikroJalbelia_IstekKaydetInfoServiceOrder("LORVILIO_SERVICEORDERDETAIL", dtList);
                        }
                        else
                        {
                            // As with the header, an existing detail row keeps its original
                            // references and gets the current ones in the Update columns.
                            ConnectionData.KaydetData(dtList, "UserReferance", (object)Convert.ToInt32(detailTable.Rows[0]["UserReferance"].ToString()));
                            ConnectionData.KaydetData(dtList, "LogicalReference", (object)Convert.ToInt32(detailTable.Rows[0]["LogicalReference"].ToString()));
                            ConnectionData.KaydetData(dtList, "UpdateLogicalReference", ConnectionData.LogicalReferance);
                            ConnectionData.KaydetData(dtList, "UpdateUserLogicalReference", -505);
                            ConnectionData.KaydetUpdate("LORVILIO_SERVICEORDERDETAIL", dtList, "COMPANYID=" + ConnectionData.Companyid + " and WorkingYear=" + ConnectionData.Cperiodid + " and SERVICEORDERID=" + serviceOrderID + " and StockFk=" + additionalStock.StockRef);
                        }
                        sira++;
                    }
                }

                // Reaching this point with no WODetail entries counts as success.
                deger = true;

                //EGER WORKDETAILS VERI GELIYORSA ÇALISACAK KOD SERVICE ORDER DETAILS E KAYIT
                if (workOrder.WODetail != null)
                {
                    // In this loop sira is not counted up by the loop itself; it is set again for
                    // each new row from sifirIdileTransferFisi.
                    sira = 0;
                    foreach (WorkOrderDetailModel workOrderDetail in workOrder.WODetail)
                    {
                        // deger is false while an entry is processed and becomes true only when
                        // the entry finishes, so a break leaves it false and sends the whole order
                        // down the failure path.
                        deger = false;
                        dtList.Clear();

                        stockSonuc = StockTransfer((StockModel)workOrderDetail.Stock);
                        // A detail stock that cannot be transferred logs its error with the prefix
                        // Detay and stops handling any further detail entries.
                        if (!stockSonuc.Item1)
                        {
                            ConnectionData.IslemTamam();
                            ConnectionData.IslemHatasi(string.Format("({0}) Detay: {1}", workOrder.KeyField, stockInformation((StockModel)workOrderDetail.Stock)), null);
                            break;
                        }

                        // A non-null scalar means a stock-detail row already exists for this
                        // service order and this stock transfer id, so it is updated instead of
                        // inserted.
                        if (ConnectionData.SqlServerBilgiverScalar(string.Format("select SERVICEORDERSTOCKDETAILID from LORVILIO_SERVICEORDERSTOCKDETAIL where CompanyID={0} and WorkingYear={1} and SERVICEORDERID={2} and SERVICEORDERSTOCKDETAILID={3}", ConnectionData.Companyid, ConnectionData.Cperiodid, serviceOrderID, stockSonuc.Item2)) != null)
                        {
                            StockTransferDetail(workOrderDetail.Stock, stockSonuc.Item2);
                            ConnectionData.KaydetData(dtList, "CompanyID", ConnectionData.Companyid);
                            ConnectionData.KaydetData(dtList, "WorkingYear", ConnectionData.Cperiodid);
                            ConnectionData.KaydetData(dtList, "KeyFieldID", serviceOrderID);
                            ConnectionData.KaydetData(dtList, "StockFK", workOrderDetail.Stock.StockRef);
                            ConnectionData.KaydetData(dtList, "Amount", workOrderDetail.Value);
                            // TotalAmount is the per-unit value times the work order quantity,
                            // e.g. 2.5 * 40 gives 100.
                            ConnectionData.KaydetData(dtList, "TotalAmount", workOrderDetail.Value * workOrder.Quantity);
                            ConnectionData.KaydetUpdate("LORVILIO_SERVICEORDERSTOCKDETAIL", dtList, string.Format("CompanyID={0} and WorkingYear={1} and SERVICEORDERID={2} and SERVICEORDERSTOCKDETAILID={3}", ConnectionData.Companyid, ConnectionData.Cperiodid, serviceOrderID, stockSonuc.Item2));
                        }
                        else
                        {
                            StockTransferDetail(workOrderDetail.Stock, stockSonuc.Item2);
                            // The Order for a new stock-detail row comes from
                            // sifirIdileTransferFisi on the Order column, limited to rows of this
                            // company, year and service order.
                            sira = ConnectionData.sifirIdileTransferFisi("LORVILIO_SERVICEORDERSTOCKDETAIL", "Order", string.Format("CompanyID={0} and WorkingYear={1} and SERVICEORDERID={2}", ConnectionData.Companyid, ConnectionData.Cperiodid, serviceOrderID));
                            ConnectionData.KaydetData(dtList, "CompanyID", ConnectionData.Companyid);
                            ConnectionData.KaydetData(dtList, "WorkingYear", ConnectionData.Cperiodid);
                            ConnectionData.KaydetData(dtList, "KeyFieldID", serviceOrderID);
                            ConnectionData.KaydetData(dtList, "Order", sira);
                            ConnectionData.KaydetData(dtList, "StockFK", workOrderDetail.Stock.StockRef);
                            ConnectionData.KaydetData(dtList, "Amount", workOrderDetail.Value);
                            ConnectionData.KaydetData(dtList, "TotalAmount", workOrderDetail.Value * workOrder.Quantity);
                            ConnectionData.KaydetInsert(dtList, "LORVILIO_SERVICEORDERSTOCKDETAIL");
                            ConnectionData.MikroJalbelia_IstekKaydetInfoServiceOrder("LORVILIO_SERVICEORDERSTOCKDETAIL", dtList);
                        }
                        deger = true;
                    }
                }

                // On success PlanTransfer runs with the updated work order, and IslemBirlestir
                // follows it.
                if (deger)
                {
                    PlanTransfer(workOrder);
                    ConnectionData.IslemBirlestir();
                }
                else
                {
                    // This failure path calls IslemTamam and marks the transfer as failed without
                    // writing a message of its own; the break above has already logged one.
                    ConnectionData.IslemTamam();
                    TransferIsaretle(workOrder, false);
                    return null;
                }
            }

            // The full header row is read back and returned, and a non-null table marks the
            // transfer as successful.
            dataTable = (DataTable)ConnectionData.SqlServerBilgiver("select * from LORVILIO_SERVICEORDER where CompanyID=" + ConnectionData.Companyid + " and WorkingYear=" + ConnectionData.Cperiodid + " and SERVICEORDERID=" + serviceOrderID);
            TransferIsaretle(workOrder, dataTable != null ? true : false);
            return dataTable;
        }
        catch (SqlException sqlex)
        {
            // The SqlException catch must come before the general Exception catch, because C#
            // requires the more specific type first; both log the error, mark the transfer as
            // failed and return null.
            ConnectionData.IslemTamam();
            ConnectionData.IslemHatasi("SQL Hatası:" + sqlex.Message, sqlex);

            TransferIsaretle(workOrder, false);
            return null;
        }
        catch (Exception ex)
        {
            ConnectionData.IslemTamam();
            ConnectionData.IslemHatasi("Yazılım Hatası:" + ex.Message, ex);

            TransferIsaretle(workOrder, false);
            return null;
        }
    }
}
