/*
 * Builds a production-end summary for one production receipt by reading the receipt header and its
 * detail tables, then mapping each row into the typed lists of a ProductionEnd object. The header
 * query runs first. If it finds nothing, the method returns early with only default values.
 * Otherwise produced stocks, used stocks, losses, stoppages and employee runtimes are read in
 * turn, each with its own line-type filter. Most code columns go through Dbase.GetStDescV2 before
 * they are stored.
 */
using log4net;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.SqlClient;
using System.ServiceModel;
using Lorvilio.Contracts.Library.PG;

namespace CyraRia.WinSvc
{
    #region Üretim Sonlandırma Metot

        public partial class EntegrasyonLib{
            #region Üretim Sonlandırma
            /// <summary>
            /// Callers can tell a missing receipt from a finished one by IsSuccess. It is set to
            /// true only after every section has run, so the early return leaves it at its default.
            /// </summary>
            public ProductionEnd ProductionEnd(int receiptId){
                ProductionEnd productionEnd = new ProductionEnd();
                DataTable Dt;
                DataTable DtProduced;
                DataTable DtUsed;
                DataTable DtLosses;
                DataTable DtStoppage;
                DataTable DtEmployeeRuntime;

                // The header query limits the receipt to the current company and period and
                // excludes deleted rows. Each later query is keyed on the same receiptId.
                using (Dt = Dbase.CreateDataTable($@"SELECT ID,FISHNO FROM PRODUCTION (nOlock) WHERE ID={receiptId} AND COMPANYID={Dbase.Companyid} AND CPERIODID={Dbase.Cperiodid} AND ISDELETED=0"))
                {
                    // When the boolean overload reports false, the receipt is treated as not
                    // found. The message goes to the console, not to log4net, and the object comes
                    // back with no transaction code or lists filled.
                    if (!Dbase.CreateDataTable(Dt))
                    {
                        Console.WriteLine(receiptId.ToString() + " numaralı üretim fişi bulunamadı.");
                        return productionEnd;
                    }
                    // Only the first row is read. The ID is stored as the transaction code, so it
                    // matches receiptId when found.
                    productionEnd.TransactionCode = Dt.Rows[0]["ID"].ToString();
                    productionEnd.ReceiptNumber = Dt.Rows[0]["FISHNO"].ToString();
                }

                // Line type '0' in the result table marks produced output. This query matches both
                // FISHID and PRODUCTIONID to receiptId and has no company or period filter.
                using (DtProduced = Dbase.CreateDataTable($@"
                Select BARCODE,RECEIPTQUANTITY,STOCKCODE 
                FROM PRODUCTIONRESULTCONSUMPTED(nOlock)
                WHERE FISHID={receiptId} AND TFLINETYPE='0' AND ISDELETED=0 AND PRODUCTIONID={receiptId}"))
                {
                    if (Dbase.CreateDataTable(DtProduced))
                    {
                       
                    // A false result skips only this section. The method still runs the later
                    // sections and still reports success.
                    foreach (DataRow dr in DtProduced.Rows)
                    {
                        PFProducedStock produceReceipt = new PFProducedStock
                        {
                            Barcode = dr["BARCODE"].ToString(),
                            ReceiptQuantity = dr["RECEIPTQUANTITY"].ToString(),
                            StockCode = Dbase.GetStDescV2(dr["STOCKCODE"].ToString())
                        };
                        productionEnd.ProducedStocks.Add(produceReceipt);
                    }
                    }
                }

                // Line type '1' in the same table marks consumed material. The stock code comes
                // from USEDSTOCKCODE rather than STOCKCODE.
                using (DtUsed = Dbase.CreateDataTable($@"
                Select BARCODE,UNITCODE,RECEIPTQUANTITY,USEDSTOCKCODE
                FROM PRODUCTIONRESULTCONSUMPTED(nOlock)
                WHERE COMPANYID={Dbase.Companyid} AND CPERIODID={Dbase.Cperiodid} AND TFLINETYPE='1' AND ISDELETED=0 AND FISHID={receiptId}"))
                {
                if (Dbase.CreateDataTable(DtUsed))
                {
                   
                    foreach (DataRow dr in DtUsed.Rows)
                    {
                        PFUsedStock usedStock = new PFUsedStock();
                        usedStock.Barcode = dr["BARCODE"].ToString();
                        usedStock.UnitCode = dr["UNITCODE"].ToString();
                        // Quantities are copied as strings, with no numeric parsing or unit
                        // conversion here.
                        usedStock.ReceiptQuantity = dr["RECEIPTQUANTITY"].ToString();
                        usedStock.StockCode = Dbase.GetStDescV2(dr["USEDSTOCKCODE"].ToString());
                        productionEnd.UsedStocks.Add(usedStock);
                    }
                }
                }

                // Loss rows use line type '0' in the loss detail table. Only the loss code,
                // barcode and stock code are carried over.
                using (DtLosses = Dbase.CreateDataTable($@"
                SELECT * FROM PRODUCTIONLOSSDETAIL (nOlock)
                WHERE COMPANYID={Dbase.Companyid} AND CPERIODID={Dbase.Cperiodid} AND ISDELETED=0 AND TFLINETYPE='0' AND FISHID={receiptId}"))
                {
                if (Dbase.CreateDataTable(DtLosses))
                {

                    foreach (DataRow dr in DtLosses.Rows)
                    {
                        PFLoss loss = new PFLoss();
                        loss.LossCode = dr["LOSSCODE"].ToString();
                        loss.Barcode = dr["BARCODE"].ToString();
                        loss.StockCode = Dbase.GetStDescV2(dr["STOCKCODE"].ToString());
                        productionEnd.ProductionLoss.Add(loss);
                    }
                }
                }

                // Line type '2' in the production detail table marks stoppages. Their stop code is
                // passed through GetStDescV2 and stored as RuntimeCode.
                using (DtStoppage = Dbase.CreateDataTable($@"
SELECT * FROM PRODUCTIONDETAIL (nOlock)
WHERE COMPANYID={Dbase.Companyid} AND CPERIODID={Dbase.Cperiodid} AND FISHID={receiptId} AND ISDELETED=0 AND TFLINETYPE='2'"))
                {
                if (Dbase.CreateDataTable(DtStoppage))
                {
                    foreach (DataRow dr in DtStoppage.Rows)
                    {
                        PFStoppage stop = new PFStoppage();
                        stop.Description = dr["DESCRIPTION_"].ToString();
                        // Convert.ToDateTime throws if the formatted text cannot be parsed. That
                        // exception leaves this method and the partly built result is discarded.
                        stop.StartDate = Convert.ToDateTime(Dbase.FormatDateTime(dr["STARTDATE"].ToString()));
                        stop.EndDate = Convert.ToDateTime(Dbase.FormatDateTime(dr["ENDDATE"].ToString()));
                        stop.RuntimeCode = Dbase.GetStDescV2(dr["STOPCODE"].ToString());
                        productionEnd.ProductionStoppage.Add(stop);
                    }
                }
                }

                // Employee rows have no line-type filter, so every non-deleted row for the receipt
                // is included.
                using (DtEmployeeRuntime = Dbase.CreateDataTable($@"
SELECT * FROM PRODUCTIONEMPLOYEEDETAIL (nOlock)
WHERE COMPANYID={Dbase.Companyid} AND CPERIODID={Dbase.Cperiodid} AND FISHID={receiptId} AND ISDELETED=0"))
                {
                if (Dbase.CreateDataTable(DtEmployeeRuntime))
                {
                    foreach (DataRow dr in DtEmployeeRuntime.Rows)
                    {
                        PFEmployeeRuntime employeeRuntime = new PFEmployeeRuntime();
                        // The runtime code here is the detail row's own ID, not a lookup value.
                        employeeRuntime.RuntimeCode = dr["ID"].ToString();
                        employeeRuntime.StartDate = Convert.ToDateTime(Dbase.FormatDateTime(dr["STARTDATE"].ToString()));
                        employeeRuntime.EndDate = Convert.ToDateTime(Dbase.FormatDateTime(dr["ENDDATE"].ToString()));
                        employeeRuntime.EmployeeCode = Dbase.GetStDescV2(dr["EMPLOYEECODE"].ToString());
                        productionEnd.ProductionEmployeeRuntime.Add(employeeRuntime);
                    }
                }
                }

                // Sections that returned no rows leave their lists untouched, so success can come
                // with empty lists.
                productionEnd.IsSuccess = true;
                return productionEnd;
            }
            #endregion
        }
        #endregion
    
}
