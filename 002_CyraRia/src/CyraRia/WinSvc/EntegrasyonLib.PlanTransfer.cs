/*
 * Turns one work order into a plan header row and its stock detail rows, and returns the plan id.
 * It first reads any existing plan for the work order, the operation's linked plan, and a transfer
 * type. From the cycle time it derives a unit rate and a cycle rate. It then inserts or updates
 * the header in t13262 under the shared Planpid field, and after that writes one t14054 detail row
 * for the main stock and one for each additional stock. The header must be written before the
 * details because every detail carries Planpid. One ArrayList of parameters is reused and cleared
 * between records.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Script;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using log4net;
using CyraRia.WinSvc.Models.BaseModel;

namespace CyraRia.WinSvc
{
    public partial class EntegrasyonLib
    {
        /// <summary>
        /// NoInlining keeps the JIT from inlining this method, so it always runs as its own call
        /// frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int PlanTransfer(WorkOrderModel workOrder)
        {
            int planMode, bagliPlan = 0, transferType = 0, valueId;
            DataTable dtPlan, dtOperation, dtTypetransfer, dtDetail, dtStock;
            bool planFlag;
            double cycleTime, setupTime, unitRate, cycleRate;
            ArrayList plnNR;
            int cavity, multiplier;

            // The plan lookup by work order id decides the rest of the run: a row means update and
            // reuse its planpid, no row means insert under a new id.
            dtPlan = Dbase.myMsSql("q12568" + workOrder.WorkOrderID.ToString() + "q12832");
            dtOperation = Dbase.myMsSql("q12876" + Dbase.Companyid.ToString() + "q12978"
                + workOrder.OperationID.ToString() + "q13026");
            // When there is no row or the value reads as 0, transferType falls back to 7604 just
            // below.
            dtTypetransfer = Dbase.myMsSql("q13110" + Dbase.Companyid.ToString() + "q12978"
                + workOrder.OperationID.ToString());
            // This is true only when a plan row exists and its p13212 text equals "v312"; the bool
            // is written back as p13212 on the header.
            planFlag = dtPlan.Rows.Count > 0 && dtPlan.Rows[0]["p13212"].ToString() == "v312";
            if (dtTypetransfer.Rows.Count > 0)
            {
                transferType = Dbase.ToInt(dtTypetransfer.Rows[0]["p13230"].ToString());
            }
            if (transferType == 0)
            {
                transferType = 7604;
            }
            if (dtOperation.Rows.Count > 0)
            {
                // The planpid of the operation's row becomes bagliPlan, stored as p13336; it stays
                // 0 when the operation has no row.
                bagliPlan = Dbase.ToInt(dtOperation.Rows[0]["planpid"].ToString());
            }

            cycleTime = Dbase.ToDouble(workOrder.CycleTime.ToString());
            // A positive UstSisDuration field replaces the work order's cycle time, both for the
            // rates and for the duration values below.
            if (UstSisDuration > 0)
            {
                cycleTime = UstSisDuration;
            }
            setupTime = Dbase.ToDouble(workOrder.SetupTime.ToString());
            // Both rates stay 0 when cycleTime is not positive or transferType is outside 7601 to
            // 7606.
            unitRate = 0;
            cycleRate = unitRate;
            //Cycle time hesapla : Motor bir saatin (3600 sn) kaç çevrim yapabildiği
            if (cycleTime > 0)
            {
                if (transferType == 7601 || transferType == 7603)
                {
                    // For a cycle time of 30 s: unitRate 2, cycleRate 120. All three branches give
                    // cycleRate = 3600 / cycleTime and differ only in unitRate.
                    unitRate = 60d / cycleTime;
                    cycleRate = 60d * unitRate;
                }
                else if (transferType == 7602 || transferType == 7604)
                {
                    // For a cycle time of 30 s: unitRate 120 and cycleRate 120.
                    unitRate = 3600d / cycleTime;
                    cycleRate = unitRate;
                }
                else if (transferType == 7605 || transferType == 7606)
                {
                    // For a cycle time of 30 s: unitRate about 0.0333 and cycleRate 120.
                    unitRate = 1d / cycleTime;
                    cycleRate = 3600d * unitRate;
                }
            }

            plnNR = new ArrayList();
            if (dtPlan.Rows.Count != 0)
            {
                planMode = 2;
                // Planpid is set before any parameters are built, because it is written both as
                // planpid and as p13294.
                Planpid = Dbase.ToInt(dtPlan.Rows[0]["planpid"].ToString());
            }
            else
            {
                planMode = 1;
                Planpid = Dbase.GetNewId("t13262", "planpid", "");
            }

            Dbase.AddParam(plnNR, "companyid", Dbase.Companyid);
            Dbase.AddParam(plnNR, "planpid", Planpid);
            Dbase.AddParam(plnNR, "p13294", Planpid);
            // A null or empty work order lot number falls back to the stock's lot number.
            if (!string.IsNullOrEmpty(workOrder.LotNumber))
            {
                Dbase.AddParam(plnNR, "job_lotno", workOrder.LotNumber);
            }
            else
            {
                Dbase.AddParam(plnNR, "job_lotno", workOrder.Stock.LotNumber);
            }
            Dbase.AddParam(plnNR, "orderrecordnumber", workOrder.WorkOrderID);
            Dbase.AddParam(plnNR, "p13336", bagliPlan);
            Dbase.AddParam(plnNR, "p2850", 2);
            // Total seconds converted to days: a 30 s cycle, quantity 100 and 600 s setup give
            // 3600 s, so 0.041666 days. The same value also goes to civrim.
            Dbase.AddParam(plnNR, "p11394", (cycleTime * workOrder.Quantity + setupTime) / 86400d);
            Dbase.AddParam(plnNR, "setupduration", setupTime);
            Dbase.AddParam(plnNR, "civrim", (cycleTime * workOrder.Quantity + setupTime) / 86400d);
            Dbase.AddParam(plnNR, "p11330", workOrder.Unit);
            Dbase.AddParam(plnNR, "p11352", workOrder.Description);
            Dbase.AddParam(plnNR, "p13414", 7);
            Dbase.AddParam(plnNR, "p13440", 2);
            Dbase.AddParam(plnNR, "p13460", workOrder.OrderCode);
            Dbase.AddParam(plnNR, "p11092", workOrder.OperationID);
            // p13490 is added only when this lookup returns a positive value.
            valueId = Dbase.GetIntValue("t11032", "p11092", "", "p13490");
            if (valueId > 0)
            {
                Dbase.AddParam(plnNR, "p13490", valueId);
            }
            Dbase.AddParam(plnNR, "qcycletime", cycleTime);
            Dbase.AddParam(plnNR, "cavity", 1);
            // p13568 is sent only for a positive multiplier. The header always gets p11434 below,
            // with 0 defaulted to 1.
            if (workOrder.Multiplier > 0)
            {
                Dbase.AddParam(plnNR, "p13568", workOrder.Multiplier);
            }
            Dbase.AddParam(plnNR, "p13596", 1);
            Dbase.AddParam(plnNR, "p11124", workOrder.DueDate);
            Dbase.AddParam(plnNR, "p11370", workOrder.Priority);
            Dbase.AddParam(plnNR, "stockcode", workOrder.Stock.StockID);
            Dbase.AddParam(plnNR, "PlanQty", workOrder.Quantity);
            Dbase.AddParam(plnNR, "p4906", workOrder.StartDate);
            Dbase.AddParam(plnNR, "p4934", workOrder.MachineCode);
            Dbase.AddParam(plnNR, "p11302", workOrder.EndDate);
            Dbase.AddParam(plnNR, "p11994", 0);
            Dbase.AddParam(plnNR, "p13212", planFlag);
            // Urgent orders store 2, all others 3.
            Dbase.AddParam(plnNR, "p13618", workOrder.IsUrgent ? 2 : 3);

            // A zero cavity or multiplier defaults to 1, so the cavity / multiplier scaling below
            // never divides by zero.
            cavity = workOrder.Cavity;
            multiplier = workOrder.Multiplier;
            if (multiplier == 0)
            {
                multiplier = 1;
            }
            if (cavity == 0)
            {
                cavity = 1;
            }
            Dbase.AddParam(plnNR, "p11414", cavity);
            Dbase.AddParam(plnNR, "p11434", multiplier);
            if (transferType == 7603 || transferType == 7604 || transferType == 7606)
            {
                if (cavity > 1)
                {
                    // The rates are scaled by the ratio cavity / multiplier as a fraction:
                    // cavity 3, multiplier 2 gives 1.5; cavity 2, multiplier 4 gives 0.5. Only
                    // taken for transfer types 7603, 7604 and 7606 with cavity above 1.
                    cycleRate *= (double)cavity / multiplier;
                    unitRate *= (double)cavity / multiplier;
                }
            }
            // The rates are written after the optional cavity scaling, so these are the scaled
            // values.
            Dbase.AddParam(plnNR, "p13640", cycleRate);
            Dbase.AddParam(plnNR, "p13660", 0);
            Dbase.AddParam(plnNR, "p13682", unitRate);
            Dbase.AddParam(plnNR, "p13230", transferType);
            Dbase.AddParam(plnNR, "p2762", -505);
            Dbase.AddParam(plnNR, "p2738", DateTime.Now);
            // PrepareParams runs for the header table only after every AddParam call, and before
            // the removals below.
            Dbase.PrepareParams(plnNR, "t13262");

            // None of these four names comes from the AddParam calls above. For an existing plan
            // they are taken out, so the update does not send them.
            if (dtPlan.Rows.Count > 0)
            {
                if (FindParam(plnNR, "p13696") != null)
                {
                    plnNR.Remove(FindParam(plnNR, "p13696"));
                }
                if (FindParam(plnNR, "p13716") != null)
                {
                    plnNR.Remove(FindParam(plnNR, "p13716"));
                }
                if (FindParam(plnNR, "p13738") != null)
                {
                    plnNR.Remove(FindParam(plnNR, "p13738"));
                }
                if (FindParam(plnNR, "p13762") != null)
                {
                    plnNR.Remove(FindParam(plnNR, "p13762"));
                }
            }

            // The update is filtered by company and Planpid; with no prior plan a new row is
            // inserted under the new id.
            if (planMode != 1)
            {
                Dbase.UpdateRecord("t13262", plnNR, "q7790" + Dbase.Companyid.ToString() + "q13786" + Planpid.ToString());
            }
            else
            {
                Dbase.InsertRecord("t13262", plnNR);
            }

            // The main stock's detail row is built next, reusing the cleared list. It has an empty
            // lot number and p11092 set to 0, unlike the header.
            plnNR.Clear();
            Dbase.AddParam(plnNR, "companyid", Dbase.Companyid);
            Dbase.AddParam(plnNR, "planpid", Planpid);
            Dbase.AddParam(plnNR, "stockcode", workOrder.Stock.StockID);
            Dbase.AddParam(plnNR, "job_lotno", "");
            Dbase.AddParam(plnNR, "orderrecordnumber", workOrder.WorkOrderID);
            Dbase.AddParam(plnNR, "undeliveredqty", 0);
            Dbase.AddParam(plnNR, "serialno", 0);
            Dbase.AddParam(plnNR, "PlanQty", workOrder.Quantity);
            Dbase.AddParam(plnNR, "p4906", workOrder.StartDate);
            Dbase.AddParam(plnNR, "p4934", workOrder.MachineCode);
            Dbase.AddParam(plnNR, "p13836", workOrder.Stock.StockCode);
            Dbase.AddParam(plnNR, "p13856", workOrder.Stock.StockName);
            // Carries the defaulted cavity and multiplier, so neither is 0 here.
            Dbase.AddParam(plnNR, "cavity", cavity);
            Dbase.AddParam(plnNR, "p13568", multiplier);
            Dbase.AddParam(plnNR, "qcycletime", cycleTime);
            Dbase.AddParam(plnNR, "p11092", 0);
            Dbase.AddParam(plnNR, "p13876", 0);
            // Looks up an existing detail by company, Planpid, work order id and stock id; a match
            // is updated using that row's p2850 in the filter.
            dtDetail = Dbase.myMsSql("q13900" + Dbase.Companyid.ToString() + "q13786" + Planpid.ToString()
                + "q14012" + workOrder.WorkOrderID.ToString() + "q9290" + workOrder.Stock.StockID.ToString());
            if (dtDetail.Rows.Count > 0)
            {
                Dbase.UpdateRecord("t14054", plnNR, "q14090" + Dbase.Companyid.ToString() + "q13786" + Planpid.ToString()
                    + "q14012" + workOrder.WorkOrderID.ToString() + "q14120" + dtDetail.Rows[0]["p2850"].ToString());
            }
            else
            {
                // p2850 is only added for inserts: it takes p14328 from this company/plan query,
                // or 1 when the query returns nothing. Updates therefore never change p2850.
                dtStock = Dbase.myMsSql("q14152" + Dbase.Companyid.ToString() + "q13786" + Planpid.ToString());
                if (dtStock.Rows.Count > 0)
                {
                    Dbase.AddParam(plnNR, "p2850", Dbase.ToInt(dtStock.Rows[0]["p14328"].ToString()));
                }
                else
                {
                    Dbase.AddParam(plnNR, "p2850", 1);
                }
                // PrepareParams is called for the detail table just before the insert, after p2850
                // has been added.
                Dbase.PrepareParams(plnNR, "t14054");
                Dbase.InsertRecord("t14054", plnNR);
            }

            // A null list is skipped. Each additional stock gets a detail row built the same way,
            // with only the stock fields changed.
            if (workOrder.AdditionalStocks != null)
            {
                foreach (StockModel item in workOrder.AdditionalStocks)
                {
                    // A zero item cavity becomes -1 here, not 1 as for the main stock; a zero
                    // multiplier becomes 1.
                    cavity = item.Cavity != 0 ? item.Cavity : -1;
                    multiplier = item.Multiplier != 0 ? item.Multiplier : 1;
                    plnNR.Clear();
                    Dbase.AddParam(plnNR, "companyid", Dbase.Companyid);
                    Dbase.AddParam(plnNR, "planpid", Planpid);
                    Dbase.AddParam(plnNR, "stockcode", item.StockID);
                    Dbase.AddParam(plnNR, "job_lotno", "");
                    Dbase.AddParam(plnNR, "orderrecordnumber", workOrder.WorkOrderID);
                    Dbase.AddParam(plnNR, "undeliveredqty", 0);
                    Dbase.AddParam(plnNR, "serialno", 0);
                    Dbase.AddParam(plnNR, "PlanQty", workOrder.Quantity);
                    Dbase.AddParam(plnNR, "p4906", workOrder.StartDate);
                    Dbase.AddParam(plnNR, "p4934", workOrder.MachineCode);
                    Dbase.AddParam(plnNR, "p13836", item.StockCode);
                    Dbase.AddParam(plnNR, "p13856", item.StockName);
                    Dbase.AddParam(plnNR, "cavity", cavity);
                    Dbase.AddParam(plnNR, "p13568", multiplier);
                    Dbase.AddParam(plnNR, "qcycletime", cycleTime);
                    Dbase.AddParam(plnNR, "p11092", 0);
                    Dbase.AddParam(plnNR, "p13876", 0);
                    dtDetail = Dbase.myMsSql("q13900" + Dbase.Companyid.ToString() + "q13786" + Planpid.ToString()
                        + "q14012" + workOrder.WorkOrderID.ToString() + "q9290" + item.StockID.ToString());
                    if (dtDetail.Rows.Count > 0)
                    {
                        Dbase.UpdateRecord("t14054", plnNR, "q14090" + Dbase.Companyid.ToString() + "q13786" + Planpid.ToString()
                            + "q14012" + workOrder.WorkOrderID.ToString() + "q14120" + dtDetail.Rows[0]["p2850"].ToString());
                        // After an update the insert path for this item is skipped.
                        continue;
                    }
                    // This query runs once per inserted item, so it sees any detail rows written
                    // earlier in the loop.
                    dtStock = Dbase.myMsSql("q14152" + Dbase.Companyid.ToString() + "q13786" + Planpid.ToString());
                    if (dtStock.Rows.Count > 0)
                    {
                        Dbase.AddParam(plnNR, "p2850", Dbase.ToInt(dtStock.Rows[0]["p14328"].ToString()));
                    }
                    else
                    {
                        Dbase.AddParam(plnNR, "p2850", 1);
                    }
                    Dbase.PrepareParams(plnNR, "t14054");
                    Dbase.InsertRecord("t14054", plnNR);
                }
            }
            // The same id is also left in the Planpid field for later use.
            return Planpid;
        }
    }
}
