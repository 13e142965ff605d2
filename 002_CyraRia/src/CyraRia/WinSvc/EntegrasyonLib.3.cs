using log4net;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.SqlClient;
using System.ServiceModel;
using CyraRiaLib.Library;

namespace CyraRia.WinSvc
{
    #region Üretim Sonlandırma Metot

        public partial class EntegrasyonLib{
            #region Üretim Sonlandırma
            /// <summary>
            /// Builds the end-of-production record for one receipt, scoped to the current company
            /// and period, skipping deleted rows. Each section below fills its own list from a
            /// separate query.
            /// </summary>
            public ProductionEnd ProductionEnd(int receiptId){
                ProductionEnd productionEnd = new ProductionEnd();
                DataTable Dt;
                DataTable DtProduced;
                DataTable DtUsed;
                DataTable DtLosses;
                DataTable DtStoppage;
                DataTable DtEmployeeRuntime;

                using (Dt = UjgumSexm.CreateDataTable($@"SELECT ID,FISHNO FROM PRODUCTION (nOlock) WHERE ID={receiptId} AND COMPANYID={UjgumSexm.Companyid} AND CPERIODID={UjgumSexm.Cperiodid} AND ISDELETED=0"))
                {
                    if (!UjgumSexm.CreateDataTable(Dt))
                        Console.WriteLine(receiptId.ToString() + " numaralı üretim fişi bulunamadı.");
                    productionEnd.TransactionCode = Dt.Rows[0]["ID"].ToString();
                    productionEnd.ReceiptNumber = Dt.Rows[0]["FISHNO"].ToString();
                }

                // Produced and consumed lines share one table and are told apart by TFLINETYPE:
                // '0' is produced here, '1' is consumed below. This query matches the receipt id
                // against both FISHID and PRODUCTIONID.
                using (DtProduced = UjgumSexm.CreateDataTable($@"
                Select BARCODE,RECEIPTQUANTITY,STOCKCODE 
                FROM PRODUCTIONRESULTCONSUMPTED(nOlock)
                WHERE FISHID={receiptId} AND TFLINETYPE='0' AND ISDELETED=0 AND PRODUCTIONID={receiptId}"))
                {
                    // When the check fails, the produced list is left as it was, so the record can
                    // still go on with no produced stocks. The other sections below follow the
                    // same rule.
                    if (UjgumSexm.CreateDataTable(DtProduced))
                    {
                       
                    foreach (DataRow dr in DtProduced.Rows)
                    {
                        PFProducedStock produceReceipt = new PFProducedStock
                        {
                            Barcode = dr["BARCODE"].ToString(),
                            ReceiptQuantity = dr["RECEIPTQUANTITY"].ToString(),
                            StockCode = UjgumSexm.GetStDescV2(dr["STOCKCODE"].ToString())
                        };
                        productionEnd.ProducedStocks.Add(produceReceipt);
                    }
                    }
                }

                // Unlike the produced query, this one filters by company and period and not by
                // PRODUCTIONID.
                using (DtUsed = UjgumSexm.CreateDataTable($@"
                Select BARCODE,UNITCODE,RECEIPTQUANTITY,USEDSTOCKCODE
                FROM PRODUCTIONRESULTCONSUMPTED(nOlock)
                WHERE COMPANYID={UjgumSexm.Companyid} AND CPERIODID={UjgumSexm.Cperiodid} AND TFLINETYPE='1' AND ISDELETED=0 AND FISHID={receiptId}"))
                {
                if (UjgumSexm.CreateDataTable(DtUsed))
                {
                   
                    foreach (DataRow dr in DtUsed.Rows)
                    {
                        PFUsedStock usedStock = new PFUsedStock();
                        usedStock.Barcode = dr["BARCODE"].ToString();
                        usedStock.UnitCode = dr["UNITCODE"].ToString();
                        usedStock.ReceiptQuantity = dr["RECEIPTQUANTITY"].ToString();
                        usedStock.StockCode = UjgumSexm.GetStDescV2(dr["USEDSTOCKCODE"].ToString());
                        productionEnd.UsedStocks.Add(usedStock);
                    }
                }
                }

                using (DtLosses = UjgumSexm.CreateDataTable($@"
                SELECT * FROM PRODUCTIONLOSSDETAIL (nOlock)
                WHERE COMPANYID={UjgumSexm.Companyid} AND CPERIODID={UjgumSexm.Cperiodid} AND ISDELETED=0 AND TFLINETYPE='0' AND FISHID={receiptId}"))
                {
                if (UjgumSexm.CreateDataTable(DtLosses))
                {

                    foreach (DataRow dr in DtLosses.Rows)
                    {
                        PFLoss loss = new PFLoss();
                        loss.LossCode = dr["LOSSCODE"].ToString();
                        loss.Barcode = dr["BARCODE"].ToString();
                        loss.StockCode = UjgumSexm.GetStDescV2(dr["STOCKCODE"].ToString());
                        productionEnd.ProductionLoss.Add(loss);
                    }
                }
                }

                // Stoppages are the TFLINETYPE '2' rows of PRODUCTIONDETAIL.
                using (DtStoppage = UjgumSexm.CreateDataTable($@"
SELECT * FROM PRODUCTIONDETAIL (nOlock)
WHERE COMPANYID={UjgumSexm.Companyid} AND CPERIODID={UjgumSexm.Cperiodid} AND FISHID={receiptId} AND ISDELETED=0 AND TFLINETYPE='2'"))
                {
                if (UjgumSexm.CreateDataTable(DtStoppage))
                {
                    foreach (DataRow dr in DtStoppage.Rows)
                    {
                        PFStoppage stop = new PFStoppage();
                        stop.Description = dr["DESCRIPTION_"].ToString();
                        // Dates pass through FormatDateTime before Convert.ToDateTime, which
                        // throws a FormatException on text it cannot parse. Such an exception ends
                        // the whole method, not just this row.
                        stop.StartDate = Convert.ToDateTime(UjgumSexm.FormatDateTime(dr["STARTDATE"].ToString()));
                        stop.EndDate = Convert.ToDateTime(UjgumSexm.FormatDateTime(dr["ENDDATE"].ToString()));
                        // The stop code is translated with the same GetStDescV2 lookup used for
                        // stock codes.
                        stop.RuntimeCode = UjgumSexm.GetStDescV2(dr["STOPCODE"].ToString());
                        productionEnd.ProductionStoppage.Add(stop);
                    }
                }
                }

                using (DtEmployeeRuntime = UjgumSexm.CreateDataTable($@"
SELECT * FROM PRODUCTIONEMPLOYEEDETAIL (nOlock)
WHERE COMPANYID={UjgumSexm.Companyid} AND CPERIODID={UjgumSexm.Cperiodid} AND FISHID={receiptId} AND ISDELETED=0"))
                {
                if (UjgumSexm.CreateDataTable(DtEmployeeRuntime))
                {
                    foreach (DataRow dr in DtEmployeeRuntime.Rows)
                    {
                        PFEmployeeRuntime employeeRuntime = new PFEmployeeRuntime();
                        // RuntimeCode takes the employee detail row's own ID.
                        employeeRuntime.RuntimeCode = dr["ID"].ToString();
                        employeeRuntime.StartDate = Convert.ToDateTime(UjgumSexm.FormatDateTime(dr["STARTDATE"].ToString()));
                        employeeRuntime.EndDate = Convert.ToDateTime(UjgumSexm.FormatDateTime(dr["ENDDATE"].ToString()));
                        employeeRuntime.EmployeeCode = UjgumSexm.GetStDescV2(dr["EMPLOYEECODE"].ToString());
                        productionEnd.ProductionEmployeeRuntime.Add(employeeRuntime);
                    }
                }
                }

                // This is reached only when every section finished without throwing, so an
                // exception means no record is returned at all.
                productionEnd.IsSuccess = true;
                return productionEnd;
            }
            #endregion
        }
        #endregion
    
}
