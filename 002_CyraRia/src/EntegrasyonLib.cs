using System;
using System.Collections;
using System.Data;
using CyraRia.WinSvc;
using CyraRia.WinSvc.Model;
namespace CyraRia.WinSvc;

public partial class EntegrasyonLib
{
    #region AddSevk Methods

        /// <summary>
        /// Sorts the receipt rows by Depot with an ordinal compare before grouping. The grouping
        /// below relies on rows of one RECEIPTID being adjacent: a document is flushed whenever
        /// RECEIPTID changes, so rows of one receipt split apart by the sort produce more than one
        /// document for that receipt.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string AddSevk(sevkModel newSevkModel)
        {
            // Any WebFaultException raised inside, including the ones newRuleError raises, is
            // logged and rethrown below. The finally block always releases the lookup lock, on
            // success and on failure alike.
            try
            {
                System.Int32 i;
                System.Data.DataTable DT;
                System.Int16 j;
                System.String IrsNo;
                // Fatura holds the document being built. It is an InvoiceAll or a DeliveryAll,
                // chosen by isInvoice or isDelivery, and it is posted when RECEIPTID changes and
                // again after the last row.
                IEvrak Fatura=null;
                StockSeriesTrans StockSeriesTransInfo=null;
                StockLotTrans StockLotTransInfo=null;
                bool DovizVar = false;
                int Root;

                #region Check ProgramSeriNo
                // Validates the caller's key against the program serial number before any work is
                // done. A failing check throws a fault with HTTP 404.
                if (Check_NetXSeriNo(Convert_SevkModel_To_CurrentApikey(newSevkModel), Dbase.ProgramSeriNo))
                {
                    CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentApikey>("Geçersiz Seri Nosu! " + Convert_SevkModel_To_CurrentApikey(newSevkModel), System.Net.HttpStatusCode.NotFound);
                }
                #endregion 
                //kaynaklara gore siralama
                newSevkModel.RECEIPT.Sort(delegate(sevkModel.eRECEIPT x, sevkModel.eRECEIPT y) { return string.Compare(x.Depot, y.Depot, StringComparison.Ordinal); });
            
                // This null test runs after RECEIPT has already been dereferenced by the sort
                // above, so a null model fails there first.
                if (newSevkModel == null) { newRuleError("Belge eklenirken hata!"); }

                DT = Dbase.NetbiReadQuery("SELECT * FROM Companies WHERE CompanyId=" + Convert.ToInt32(newSevkModel.COMPANYID));
                try
                {
                    // DovizVar is true when the company query returns usable rows. It later
                    // chooses between the plain FicheNo lookup and the series-based numbering.
                    DovizVar = DataTableConrol(LorvilioLibSrv, DT);
                }
                finally
                {
                    if (DT != null)
                        DT.Dispose();
                }
                // Flushes cached lookups so the ActId reads below see current values.
                Dbase.FlushLookUp();

                #region Check Root and Id
                Fatura = null;
                Root = 0;
                i = 0;
                // j is the running line number within one document and starts at 1. It is also
                // written as RootReceiptItemNo on serial and lot movements.
                j = 1;
                // One pass per receipt row. Consecutive rows with the same RECEIPTID add lines to
                // the same document, and a new RECEIPTID first posts the previous document.
                for (int x = 0; x < newSevkModel.RECEIPT.Count; x++)
                {
                    System.Boolean result;
                    sevkModel.eRECEIPT R = newSevkModel.RECEIPT[x];
                    // Invoice and delivery follow the same pattern and differ only in lookup
                    // table, Root (101 or 102) and concrete type.
                    if (isInvoice(newSevkModel))
                    {
                        // The first row creates the document. Every later row with a different
                        // RECEIPTID first posts the pending document, then starts a fresh one. j
                        // is reset only on the first creation, so line numbers keep counting
                        // across documents in one call.
                        if (Fatura == null)
                        {
                            Fatura = new InvoiceAll();
                            j = 1;
                        }
                        else { 
                            if (Fatura.actid != Convert.ToInt32(R.RECEIPTID)) {
                                AddInvoiceNew((InvoiceAll)Fatura, true, 1);
                                Fatura = new InvoiceAll();
                            }
                        }
                        // A new ActId is taken only when the document does not yet carry this
                        // receipt's id, so rows of the same receipt share one ActId (i) and one
                        // Root.
                        if (Fatura.actid != Convert.ToInt32(R.RECEIPTID)) 
                        {
                            i = Dbase.NetbiGetLookUpActId("InvSaleInvoice", "ActId");
                            Root = 101;
                            Fatura.LogicalRef = i.ToString();
                        }
                    }
                    else if (isDelivery(newSevkModel))
                    {
                        if (Fatura == null)
                        {
                            Fatura = new DeliveryAll();
                            j = 1;
                        }
                        else
                        {
                            if (Fatura.actid != Convert.ToInt32(R.RECEIPTID)) {
                                AddDeliveryNew((DeliveryAll)Fatura, true, 1);
                                Fatura = new DeliveryAll();
                            }
                        }
                        if (Fatura.actid != Convert.ToInt32(R.RECEIPTID))
                        {
                            i = Dbase.NetbiGetLookUpActId("SalesDeliveryNote", "ActId");
                            Root = 102;
                            Fatura.LogicalRef = i.ToString();
                        }
                    }

                    // Set after the ActId check above so that the next row can detect a change of
                    // receipt.
                    Fatura.actid = Convert.ToInt32(R.RECEIPTID);
                    Fatura.apikey = Convert_SevkModel_To_CurrentApikey(newSevkModel);
                    #region Harici Alan 1
                    // The looked-up value is stored in extrefid and then compared with currency
                    // ids, so it acts as the document currency code. An empty result becomes "xx",
                    // which then has to be found in CURR or the call fails.
                    Fatura.extrefid = (string)Dbase.NetbiLOOKUP("SELECT ExtRef FROM Bb2Tb2 WHERE CompanyId=" + Convert.ToInt32(newSevkModel.COMPANYID) + " AND ActId=" + Convert.ToInt32(R.RECEIPTID));
                    // result picks between the two invoice numbering series below: true gives
                    // salestype 4 and false gives salestype 5.
                    result = (bool)Dbase.NetbiLOOKUP("SELECT ExtRef2 FROM ExtRef2Tb2 WHERE CompanyId=" + Convert.ToInt32(newSevkModel.COMPANYID) + " AND ActId=" + Convert.ToInt32(R.RECEIPTID));
                    if (Fatura.extrefid == "")
                    {
                        Fatura.extrefid = "xx";
                    }
                    // When the document currency equals the request currency the rate is 1.
                    // Otherwise the rate comes from the matching CURR entry and must be positive,
                    // or the document is rejected.
                    if (newSevkModel.CURRENCYID == Fatura.extrefid)
                    {
                        Fatura.CCur2Rate = 1d;
                    }
                    else
                    {
                        sevkModel.eCURR cu = newSevkModel.CURR.Find(c => c.CURRID == Fatura.extrefid);
                        if (cu != null && Convert_ToDouble(cu.CURRRATE) > 0)
                        {
                            Fatura.CCur2Rate = Convert_ToDouble(sevkModel.eCURR.GetValueNotNull(cu.CURRRATE, "CURRRATE", "1"));
                        }
                        else
                        {
                            newRuleError("Belgede Tanımsız Döviz mevcut!!!");
                        }
                    }
                    #endregion 

                    // Series settings per company, Root and user. Which column is read depends on
                    // DovizVar, result and Root.
                    DT = Dbase.NetbiReadQuery("SELECT * FROM DocSeries WHERE CompanyId=" + Convert.ToInt32(newSevkModel.COMPANYID) + " AND Root=" + Root + " AND UserId=" + Convert.ToInt32(newSevkModel.USERID));
                    try
                    {
                        if (DataTableConrol(LorvilioLibSrv, DT))
                        {
                            // Without DovizVar, FicheNo is the last value looked up for the table,
                            // company and Root, and the tracking number is a copy of it.
                            if (!DovizVar)
                            {
                                Fatura.DocSeriesId = Convert.ToInt32(DT.Rows[0]["Column3944"]);
                                if (Root != 102)
                                {
                                    Fatura.FicheNo = Dbase.NetbiLOOKUP("InvSaleInvoice", "FicheNo", "CompanyId=" + Convert.ToInt32(newSevkModel.COMPANYID) + " AND Root=" + Root);
                                    ((InvoiceAll)Fatura).salestype = 0;
                                }
                                else
                                {
                                    Fatura.FicheNo = Dbase.NetbiLOOKUP("SalesDeliveryNote", "FicheNo", "CompanyId=" + Convert.ToInt32(newSevkModel.COMPANYID) + " AND Root=" + Root);
                                }
                                Fatura.DocTrackingNr = Fatura.FicheNo;
                            }
                            else if (result && Root == 101)
                            {
                                Fatura.DocSeriesId = Convert.ToInt32(DT.Rows[0]["Column3668"]);
                                // A series id of zero or less, or an empty number from
                                // newMethodReceipt, rejects the document. The same rule applies in
                                // the next two branches.
                                if (Fatura.DocSeriesId <= 0)
                                {
                                    newRuleError("Hata!");
                                }
                                else
                                {
                                    IrsNo = (string)newMethodReceipt(LorvilioLibSrv, Root, Convert.ToInt32(newSevkModel.COMPANYID), Fatura.DocSeriesId);
                                    if (string.IsNullOrEmpty(IrsNo))
                                    {
                                        newRuleError("Hata!");
                                    }
                                    else
                                    {
                                        Fatura.DocTrackingNr = IrsNo;
                                        Fatura.FicheNo = IrsNo;
                                        ((InvoiceAll)Fatura).salestype = 4;
                                    }
                                }
                            }
                            else if (!result && Root == 101)
                            {
                                Fatura.DocSeriesId = Convert.ToInt32(DT.Rows[0]["Column3864"]);
                                if (Fatura.DocSeriesId <= 0)
                                {
                                    newRuleError("Hata!");
                                }
                                else
                                {
                                    IrsNo = (string)newMethodReceipt(LorvilioLibSrv, Root, Convert.ToInt32(newSevkModel.COMPANYID), Fatura.DocSeriesId);
                                    if (string.IsNullOrEmpty(IrsNo))
                                    {
                                        newRuleError("Hata!");
                                    }
                                    else
                                    {
                                        Fatura.DocTrackingNr = IrsNo;
                                        Fatura.FicheNo = IrsNo;
                                        ((InvoiceAll)Fatura).salestype = 5;
                                    }
                                }
                            }
                            else if (Root == 102)
                            {
                                Fatura.DocSeriesId = Convert.ToInt32(DT.Rows[0]["Column3904"]);
                                if (Fatura.DocSeriesId <= 0)
                                {
                                    newRuleError("Hata!");
                                }
                                else
                                {
                                    IrsNo = (string)newMethodReceipt(LorvilioLibSrv, Root, Convert.ToInt32(newSevkModel.COMPANYID), Fatura.DocSeriesId);
                                    if (string.IsNullOrEmpty(IrsNo))
                                    {
                                        newRuleError("Hata!");
                                    }
                                    else
                                    {
                                        Fatura.DocTrackingNr = IrsNo;
                                        Fatura.FicheNo = IrsNo;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // When no series row exists, the document falls back to the table
                            // lookup. salestype is set to 0 only for invoices.
                            if (Root != 102)
                            {
                                Fatura.FicheNo = Dbase.NetbiLOOKUP("InvSaleInvoice", "FicheNo", "CompanyId=" + Convert.ToInt32(newSevkModel.COMPANYID) + " AND Root=" + Root);
                            }
                            else
                            {
                                Fatura.FicheNo = Dbase.NetbiLOOKUP("SalesDeliveryNote", "FicheNo", "CompanyId=" + Convert.ToInt32(newSevkModel.COMPANYID) + " AND Root=" + Root);
                            }
                            Fatura.DocTrackingNr = Fatura.FicheNo;
                            if (isInvoice(newSevkModel))
                            {
                                ((InvoiceAll)Fatura).salestype = 0;
                            }
                        }
                    }
                    finally
                    {
                        if (DT != null)
                            DT.Dispose();
                    }

                    Fatura.CPeriodId = Convert.ToInt32(newSevkModel.PERIODID);
                    Fatura.CompanyId = Convert.ToInt32(newSevkModel.COMPANYID);
                    Fatura.Date = Dbase.ProgramDate.ToString();
                    // LogicalRef is written again from i, the ActId taken for this receipt.
                    Fatura.LogicalRef = i.ToString();
                    Fatura.transtype = (System.Int16)Root;
                    Fatura.TransDate = Dbase.ProgramDate.ToString();
                    Fatura.insertuserid = Convert.ToInt32(newSevkModel.USERID);
                    Fatura.edituserid = Convert.ToInt32(newSevkModel.USERID);
                    Fatura.TransTime = Dbase.ProgramTime.ToString();
                    Fatura.status = 2;
                    // Staff defaults for the user. employeeid is copied to every line, and
                    // delivery notes also take the despatching employee, pay term and shipping
                    // agent.
                    DT = Dbase.NetbiReadQuery("SELECT * FROM EXtRef2Th2_3 WHERE CompanyId=" + Convert.ToInt32(newSevkModel.COMPANYID) + " AND UserId=" + Convert.ToInt32(newSevkModel.USERID));
                    try
                    {
                        if (DataTableConrol(LorvilioLibSrv, DT))
                        {
                            Fatura.employeeid = Convert.ToInt32(DT.Rows[0]["Column2000"]);
                        }
                        if (isDelivery(newSevkModel) && DataTableConrol(LorvilioLibSrv, DT))
                        {
                            ((DeliveryAll)Fatura).DespatchingEmployeeId = DT.Rows[0]["Column4150"].ToString();
                            ((DeliveryAll)Fatura).PayTermId = DT.Rows[0]["Cindex1"].ToString();
                            ((DeliveryAll)Fatura).ShippingAgentCode = DT.Rows[0]["Column4192"].ToString();
                        }
                    }
                    finally
                    {
                        if (DT != null)
                            DT.Dispose();
                    }

                    #region Fatura genel değerleri
                    // Every document gets payment type 5000.
                    Fatura.paymenttype = 5000;
                    InstLogo4Netbi _logo = new InstLogo4Netbi();
                    _logo.LorvilioLogoIns = LorvilioLibSrv;
                    ArrayList _pList = new ArrayList();
                    Dbase.NetbiAddParameter(_pList, "CompanyId", Convert.ToInt32(newSevkModel.COMPANYID));
                    Dbase.NetbiAddParameter(_pList, "PeriodId", Convert.ToInt32(newSevkModel.PERIODID));
                    Dbase.NetbiAddParameter(_pList, "ActId", R.RECEIPTID);
                    Dbase.NetbiAddParameter(_pList, "RootReceiptItemNo", R.ITEMNO);
                    Dbase.NetbiAddParameter(_pList, "StockSeriesNo", R.SERINO);
                    // Reads stock movements for this receipt line and serial number. Each row can
                    // produce lines in several external depots.
                    using (DataTable _pDs = Dbase.NetbiReadQueryP("GetStockSeriesTrans", _pList))
                    {
                        for (int pdti = 0; pdti < _pDs.Rows.Count; pdti++)
                        {
                            bool StockSeriesTrans_Status; double PropDamageCount, GrossAmountVatIncl;
                            int stockid, unitid, depotid;
                            // The column names do not match the targets, for example stockid comes
                            // from RootReceiptItemNo and depotid from StockSeriesNo. These ints
                            // are what the EXTDEPOT matching below compares against.
                            stockid = Dbase.NetbiToInt(_pDs.Rows[pdti]["RootReceiptItemNo"]);
                            unitid = Dbase.NetbiToInt(_pDs.Rows[pdti]["Quantity"]);
                            depotid = Dbase.NetbiToInt(_pDs.Rows[pdti]["StockSeriesNo"]);
                            PropDamageCount = Dbase.NetbiToDouble(_pDs.Rows[pdti]["Column2144"]);
                            GrossAmountVatIncl = Convert_ToDouble(_pDs.Rows[pdti]["Column2150"]);
                            StockSeriesTrans_Status = IsThisTrue(Dbase.NetbiToInt(_pDs.Rows[pdti]["Column2155"]));
                            double initialValue = 1.0;
                            string currCode = _pDs.Rows[pdti]["CurrCode"].ToString();
                            // A per-row currency rate, defaulting to 1.0. A matching currency
                            // overwrites the document's CCur2Rate with 1.0 rather than setting
                            // initialValue. A non-positive parsed rate falls back to 1.0.
                            if (newSevkModel.CURRENCYID == currCode)
                            {
                                Fatura.CCur2Rate = 1.0;
                            }
                            else
                            {
                                sevkModel.eCURR cu = newSevkModel.CURR.Find(c => c.CURRID == currCode);
                                // newRuleError is expected to throw here. If it returns instead,
                                // cu.CURRRATE on the next line throws NullReferenceException.
                                if (cu == null) { newRuleError("Belgede Tanımsız Döviz mevcut!!!"); }
                                if (Convert_ToDouble(cu.CURRRATE) > 0)
                                {
                                    initialValue = Convert_ToDouble(sevkModel.eCURR.GetValueNotNull(cu.CURRRATE, "CURRRATE", "1"));
                                    if (initialValue <= 0) initialValue = 1.0;
                                }
                                else
                                {
                                    newRuleError("Belgede Tanımsız Döviz mevcut!!!");
                                }
                            }

                            // The quantity still to allocate from this movement row. It is reduced
                            // as depot entries are used up.
                            double mProcessQuantity = Dbase.NetbiToDouble(_pDs.Rows[pdti]["ProcessQuantity"]);
                            for (int ix = 0; ix < newSevkModel.EXTDEPOT.Count; ix++) {
                                for (int jx = 0; jx < newSevkModel.EXTDEPOT[ix].stockArr.Count; jx++)
                                {
                                    var curArr = newSevkModel.EXTDEPOT[ix].stockArr[jx];
                                    // Only entries with the same stock and depot and remaining
                                    // capacity (PROCESSQTY - ORG_USED_CAN_QTY > 0) take a line.
                                    // For example, PROCESSQTY 10 with ORG_USED_CAN_QTY 10 is
                                    // skipped.
                                    if (curArr.STOCKID == stockid && curArr.DEPOT == depotid && curArr.PROCESSQTY - curArr.ORG_USED_CAN_QTY > 0)
                                    {
                                        IEvrakItem K0 = null;
                                        if (isInvoice(newSevkModel))
                                        {
                                            K0 = new InvoiceAllItem();
                                        }
                                        if (isDelivery(newSevkModel))
                                        {
                                            K0 = new DeliveryAllItem();
                                        }
                                        // If the model is neither an invoice nor a delivery, K0 is
                                        // still null here and this line throws.
                                        K0.CompanyId = Convert.ToInt32(newSevkModel.COMPANYID);
                                        K0.PeriodId = Convert.ToInt32(newSevkModel.PERIODID);
                                        K0.itemno = (System.Int16)j;
                                        K0.actid = curArr.STOCKID;
                                        K0.unitid = unitid;
                                        // Qty is the damage count scaled by the row currency rate.
                                        // For example, 4 at rate 2.5 gives 10.
                                        K0.Qty = PropDamageCount * initialValue;
                                        K0.SquareQty = PropDamageCount;
                                        K0.UnitCode1 = curArr.UNIT;
                                        K0.UnitCode2 = "";
                                        K0.CCurCode = currCode;
                                        K0.CCurrate = initialValue;
                                        K0.AmountDebit = Convert.ToDecimal(GrossAmountVatIncl);
                                        K0.KdvIncl = StockSeriesTrans_Status;
                                        K0.gradeid = curArr.GRADEID;
                                        K0.ColorCodeId = curArr.COLORID;
                                        K0.employeeid = Fatura.employeeid;
                                        K0.insertuserid = Convert.ToInt32(newSevkModel.USERID);
                                        K0.edituserid = Convert.ToInt32(newSevkModel.USERID);
                                        if (curArr.seriList != null)
                                        {
                                            foreach (sevkModel.SeriesList SeriesInfo in curArr.seriList)
                                            {
                                                StockSeriesTransInfo = new StockSeriesTrans();
                                                StockSeriesTransInfo.CompanyId = Convert.ToInt32(newSevkModel.COMPANYID);
                                                StockSeriesTransInfo.CPeriodId = Convert.ToInt32(newSevkModel.PERIODID);
                                                StockSeriesTransInfo.DepotId = Convert.ToInt32(SeriesInfo.Depo);
                                                StockSeriesTransInfo.entryexit=2;
                                                StockSeriesTransInfo.Root = Root;
                                                StockSeriesTransInfo.RootId = i;
                                                StockSeriesTransInfo.RootReceiptItemNo = j;
                                                StockSeriesTransInfo.RootReceiptNo = Fatura.FicheNo;
                                                StockSeriesTransInfo.StockSeriesId = SeriesInfo.EXTFICHENO;
                                                StockSeriesTransInfo.StockSeriesNo = SeriesInfo.SERINO;
                                                StockSeriesTransInfo.StockId = Convert.ToInt32(SeriesInfo.STOCKID);
                                                StockSeriesTransInfo.TransDate = ConvertToDateTime(Fatura.Date).Date;
                                                StockSeriesTransInfo.WarrantyStart = ConvertToDateTime(Fatura.Date).Date;
                                                // Warranty runs two years from the document date,
                                                // with the time part dropped.
                                                StockSeriesTransInfo.WarrantyEnd = ConvertToDateTime(Fatura.Date).AddYears(2).Date;
                                                StockSeriesTransInfo.ActId = Fatura.actid.Value;
                                                _logo.WriteSeri(StockSeriesTransInfo);
                                            }
                                        }

                                        if (curArr.lotList != null)
                                        {
                                            foreach (sevkModel.LotList Lo in curArr.lotList)
                                            {
                                                StockLotTransInfo = new StockLotTrans();
                                                StockLotTransInfo.CompanyId = Convert.ToInt32(newSevkModel.COMPANYID);
                                                StockLotTransInfo.CPeriodId = Convert.ToInt32(newSevkModel.PERIODID);
                                                StockLotTransInfo.DepotId = Convert.ToInt32(Lo.EXTDEPOSTO);
                                                StockLotTransInfo.Quantity = Convert_ToDouble(Lo.QTY);
                                                StockLotTransInfo.entryexit = 2;
                                                StockLotTransInfo.Root = Root;
                                                StockLotTransInfo.RootId = i;
                                                StockLotTransInfo.RootReceiptItemNo = j;
                                                StockLotTransInfo.StockLotsId = Lo.EXTFICHENO;
                                                StockLotTransInfo.unitIdTrans = Convert.ToInt32(Lo.UNITID);
                                                StockLotTransInfo.TransDate = ConvertToDateTime(Fatura.Date).Date;
                                                _logo.AddInLotTrans(StockLotTransInfo);
                                            }
                                        }

                                        // If the remainder fits, all of it is booked and the
                                        // entry's used quantity grows by that amount. Otherwise
                                        // only the entry's free capacity is booked and the entry
                                        // is marked full. For example, PROCESSQTY 10, used 6 and
                                        // mProcessQuantity 7 book 4. mProcessQuantity then drops
                                        // by the whole PROCESSQTY (7 - 10 = -3), not by the 4
                                        // actually booked.
                                        if (mProcessQuantity <= curArr.PROCESSQTY - curArr.ORG_USED_CAN_QTY)
                                        {
                                            InstLineInsAnmt(_logo, Convert.ToInt32(newSevkModel.COMPANYID), Convert.ToInt32(newSevkModel.PERIODID), R.RECEIPTID, depotid, Root, i, j, mProcessQuantity);
                                            // j advances only after InstLineInsAnmt has used it,
                                            // so each movement and its matching line share a
                                            // number. The K0 built above already carries the
                                            // earlier j.
                                            j = (short)(j + 1);
                                            curArr.ORG_USED_CAN_QTY = (curArr.ORG_USED_CAN_QTY + mProcessQuantity);
                                            K0.IndRate = mProcessQuantity;
                                            K0.pureAmount = curArr.netmiktar;
                                            K0.DiscTotal = curArr.TOLERANS;
                                            K0.ActTotalNet = Convert.ToDecimal(K0.pureAmount * K0.IndRate);
                                            K0.ActTotal = K0.Qty * K0.IndRate;
                                        }
                                        else
                                        {
                                            InstLineInsAnmt(_logo, Convert.ToInt32(newSevkModel.COMPANYID), Convert.ToInt32(newSevkModel.PERIODID), R.RECEIPTID, depotid, Root, i, j, (curArr.PROCESSQTY - curArr.ORG_USED_CAN_QTY));
                                            j = (short)(j + 1);
                                            curArr.ORG_USED_CAN_QTY = curArr.PROCESSQTY;
                                            mProcessQuantity = mProcessQuantity - curArr.PROCESSQTY;
                                            K0.IndRate = curArr.PROCESSQTY;
                                        }

                                        // The average price replaces pureAmount when exactly one
                                        // row comes back, and replaces DiscTotal from the second
                                        // row when more come back. Each is IndRate * AveragePrice
                                        // / Column4842. A zero in Column4842 makes the double
                                        // division infinite or NaN.
                                        using (DataTable _gdt = Dbase.NetbiReadQuery(string.Format("AdvancedAveragePrice {0},{1}", Convert.ToInt32(newSevkModel.COMPANYID), curArr.STOCKID)))
                                        {
                                            if (DataTableConrol(LorvilioLibSrv, _gdt))
                                            {
                                                if (_gdt.Rows.Count == 1)
                                                {
                                                    K0.pureAmount = K0.IndRate * Convert_ToDouble(_gdt.Rows[0]["AveragePrice"]) / Convert_ToDouble(_gdt.Rows[0]["Column4842"]);
                                                }
                                                if (_gdt.Rows.Count > 1)
                                                {
                                                    K0.DiscTotal = K0.IndRate * Convert_ToDouble(_gdt.Rows[1]["AveragePrice"]) / Convert_ToDouble(_gdt.Rows[1]["Column4842"]);
                                                }
                                            }
                                        }

                                        // Maps the row's advanced quantity flag to a mode. No
                                        // value produces "ProcessQuantity", so the first branch
                                        // below never runs.
                                        string stockseriesprosess = "false";
                                        if (_pDs.Rows[pdti]["StockSeriesAdvancedQty"].ToString() == "AD_MIKTAR")
                                        {
                                            stockseriesprosess = "AdMiktar";
                                        }
                                        if (_pDs.Rows[pdti]["StockSeriesAdvancedQty"].ToString() == "ADV_END_WEIGHT")
                                        {
                                            stockseriesprosess = "AdvEndWeight";
                                        }

                                        if (string.Equals(stockseriesprosess, "ProcessQuantity"))
                                        {
                                            K0.ActTotalNet = Convert.ToDecimal(K0.pureAmount * K0.IndRate);
                                            K0.ActTotal = K0.Qty * K0.IndRate;
                                        }
                                        // The advanced modes apply only when the item's own
                                        // quantity field is positive, and they also record which
                                        // mode was used.
                                        if (string.Equals(stockseriesprosess, "AdMiktar") && K0.AD_MIKTAR > 0)
                                        {
                                            K0.ActTotalNet = Convert.ToDecimal(K0.pureAmount * K0.AD_MIKTAR);
                                            K0.ActTotal = K0.Qty * K0.AD_MIKTAR;
                                            K0.StockSeriesAdvancedQty = "AD_MIKTAR";
                                        }
                                        if (string.Equals(stockseriesprosess, "AdvEndWeight") && K0.ADV_END_WEIGHT > 0)
                                        {
                                            K0.ActTotalNet = Convert.ToDecimal(K0.pureAmount * K0.ADV_END_WEIGHT);
                                            K0.ActTotal = K0.Qty * K0.ADV_END_WEIGHT;
                                            K0.StockSeriesAdvancedQty = "ADV_END_WEIGHT";
                                        }

                                        #region Fatura BÖlümüne Ekleniyor
                                        // Lists are created on first use and then collect every
                                        // line of the current document.
                                        if (isInvoice(newSevkModel))
                                        {
                                            if (((InvoiceAll)Fatura).InvoiceItemList == null)
                                            {
                                                ((InvoiceAll)Fatura).InvoiceItemList = new System.Collections.Generic.List<InvoiceAllItem>();
                                            }
                                            ((InvoiceAll)Fatura).InvoiceItemList.Add((InvoiceAllItem)K0);
                                        }
                                        else if (isDelivery(newSevkModel))
                                        {
                                            if (((DeliveryAll)Fatura).DeliveryItemList == null)
                                            {
                                                ((DeliveryAll)Fatura).DeliveryItemList = new System.Collections.Generic.List<DeliveryAllItem>();
                                            }
                                            ((DeliveryAll)Fatura).DeliveryItemList.Add((DeliveryAllItem)K0);
                                        }							
                                        #endregion 
                                
                                    }
                                }
                            }
                        }
                    }
                    // The last row posts the pending document, because no later RECEIPTID change
                    // will trigger it. When RECEIPT is empty nothing is posted.
                    if (x == newSevkModel.RECEIPT.Count - 1)
                    {
                        if (isInvoice(newSevkModel))
                        {
                            AddInvoiceNew((InvoiceAll)Fatura, true, 1);
                        }
                        else if (isDelivery(newSevkModel))
                        {
                            AddDeliveryNew((DeliveryAll)Fatura, true, 1);
                        }
                    }

                    #endregion
                }

                #endregion
                Dbase.NetbiFlushLookUp();
                return ("Belgenelerin Eklenmesi Tamamlandı!");
            }
            catch (System.ServiceModel.Web.WebFaultException hex)
            {
                // The lock is released here and again in finally. newRuleError may throw a new
                // fault first, so the rethrow below is not always reached.
                Dbase.NetbiLogException("tlArfDnmL", hex);
                Dbase.NetbiUnlockLookUp();
                newRuleError(hex.Message);
                throw hex;
            }
            finally
            {
                Dbase.NetbiUnlockLookUp();
            }
        }


#endregion

}
