/*
 * Turns a shipment request into sales invoices or delivery notes. After the API key check and a
 * sort of RECEIPT by Depot, each run of consecutive rows with the same RECEIPTID becomes one
 * IEvrak document, which AddInvoiceNew or AddDeliveryNew posts when the next row brings a
 * different RECEIPTID and once more after the last row. For every row the header is refilled with
 * currency rate, document series, numbering and user data, and the GetStockSeriesTrans procedure
 * supplies lines that are matched against the EXTDEPOT stock arrays by stock and depot. Each match
 * yields one item, series and lot transactions written through _logo, and an InstLineInsAnmt call,
 * all keyed by the shared Root, i and j. The stock arrays keep the processed amount in
 * IslenenSevkEdilenMiktar, so that state carries across procedure rows and RECEIPT rows.
 */
using System;
using System.Collections;
using System.Data;
using CyraRia.WinSvc;
using CyraRia.WinSvc.Model;
using CyraRia.WinSvc.Helper;
namespace CyraRia.WinSvc;

public partial class EntegrasyonLib
{
    #region AddSevk Methods

        /// <summary>
        /// NoInlining keeps the JIT from inlining AddSevk, so it always has its own frame in stack
        /// traces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string AddSevk(sevkModel newSevkModel)
        {
            // A rule the document breaks stops it with a GeneralException fault; a WebFaultException
            // raised inside is logged and rethrown below.
            try
            {
                // i holds the ActId fetched for the current document and is reused as its
                // receiptid and as RootId of every series and lot transaction written for it.
                System.Int32 i;
                System.Data.DataTable DT;
                // j is the item number of the next line; it is stored in each item and in its
                // series and lot transactions, then raised by one after InstLineInsAnmt.
                System.Int16 j;
                System.String IrsNo;
                // Fatura holds the document being built. It is an InvoiceAll or a DeliveryAll,
                // chosen by EvrakFatura or EvrakIrsaliye, and it is posted when RECEIPTID changes and
                // again after the last row.
                IEvrak Fatura=null;
                StockSeriesTrans StockSeriesTransInfo=null;
                StockLotTrans StockLotTransInfo=null;
                bool DovizVar = false;
                // Root is 101 for invoices and 102 for delivery notes; it picks the DocSeries row,
                // the numbering table and the transtype, and stays 0 until a row sets it.
                int Root;

                #region Check ProgramSeriNo
                // The key must match Dbase.ProgramSeriNo exactly; a mismatch throws a
                // CurrentApikey fault with HTTP 404 before any other database work, and the
                // message includes the key that was sent.
                if (newSevkModel.ApiKey != Dbase.ProgramSeriNo)
                {
                    CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentApikey>("Geçersiz Seri Nosu! " + newSevkModel.ApiKey, System.Net.HttpStatusCode.NotFound);
                }
                #endregion 
                //kaynaklara gore siralama
                newSevkModel.RECEIPT.Sort(delegate(sevkModel.eRECEIPT x, sevkModel.eRECEIPT y) { return string.Compare(x.Depot, y.Depot, StringComparison.Ordinal); });
            
                if (newSevkModel == null) { ExceptionHelper.ThrowGeneralFaultException("Belge eklenirken hata!"); }

                // DovizVar only records whether this Companies query returned a row; it later
                // decides between plain FicheNo numbering and the e-document series numbering.
                DT = Dbase.GetDataTable("SELECT * FROM Companies WHERE CompanyId=" + Convert.ToInt32(newSevkModel.CompanyId));
                try
                {
                    DovizVar = Dbase.KayitVarmi(DT);
                }
                finally
                {
                    // Disposing in finally releases the table even when KayitVarmi throws.
                    if (DT != null)
                        DT.Dispose();
                }

                #region Check Root and Id
                Fatura = null;
                Root = 0;
                i = 0;
                j = 1;
                // Rows are handled in their sorted order, and a new document starts wherever two
                // neighbouring rows differ in RECEIPTID, so the Depot sort decides how the runs
                // break.
                for (int x = 0; x < newSevkModel.RECEIPT.Count; x++)
                {
                    System.Boolean result;
                    sevkModel.eRECEIPT R = newSevkModel.RECEIPT[x];
                    if (newSevkModel.EvrakFatura)
                    {
                        if (Fatura == null)
                        {
                            Fatura = new InvoiceAll();
                            // j restarts at 1 only here, for the first document; when a later
                            // document replaces Fatura below, the count goes on from the previous
                            // one.
                            j = 1;
                        }
                        else { 
                            // A different RECEIPTID closes the current invoice: it is posted
                            // before a fresh InvoiceAll replaces it. For RECEIPTIDs 7, 7, 9 the
                            // document for 7 is posted when the third row arrives.
                            if (Fatura.actid != Convert.ToInt32(R.RECEIPTID)) {
                                AddInvoiceNew((InvoiceAll)Fatura, true, 1);
                                Fatura = new InvoiceAll();
                            }
                        }
                        // actid is null on a fresh document, so this comparison also holds for the
                        // first row of every run, and only then is a new ActId fetched into i.
                        if (Fatura.actid != Convert.ToInt32(R.RECEIPTID)) 
                        {
                            i = Dbase.GetTableMaxValue("InvSaleInvoice", "ActId");
                            Root = 101;
                            Fatura.receiptid = i.ToString();
                        }
                    }
                    else if (newSevkModel.EvrakIrsaliye)
                    {
                        if (Fatura == null)
                        {
                            Fatura = new DeliveryAll();
                            j = 1;
                        }
                        else
                        {
                            if (Fatura.actid != Convert.ToInt32(R.RECEIPTID)) {
                                // Same closing step as the invoice branch, posted through
                                // AddDeliveryNew.
                                AddDeliveryNew((DeliveryAll)Fatura, true, 1);
                                Fatura = new DeliveryAll();
                            }
                        }
                        if (Fatura.actid != Convert.ToInt32(R.RECEIPTID))
                        {
                            // Delivery notes take their ActId from SalesDeliveryNote and use Root
                            // 102.
                            i = Dbase.GetTableMaxValue("SalesDeliveryNote", "ActId");
                            Root = 102;
                            Fatura.receiptid = i.ToString();
                        }
                    }

                    // Header fields from here on are rewritten for every row, including rows that
                    // continue the current document, so the posted header carries the values read
                    // for the last row of its run.
                    Fatura.actid = Convert.ToInt32(R.RECEIPTID);
                    Fatura.ApiKey = newSevkModel.ApiKey;
                    #region Harici Alan 1
                    // The currency code comes from ExtRef for this company and RECEIPTID; an empty
                    // value becomes "xx" on the next lines.
                    Fatura.currcode = (string)Dbase.GetScalarValue("SELECT ExtRef FROM Bb2Tb2 WHERE CompanyId=" + Convert.ToInt32(newSevkModel.CompanyId) + " AND ActId=" + Convert.ToInt32(R.RECEIPTID));
                    // The cast unboxes the scalar, so it must be a bool; a null or any other type
                    // throws here.
                    result = (bool)Dbase.GetScalarValue("SELECT ExtRef2 FROM ExtRef2Tb2 WHERE CompanyId=" + Convert.ToInt32(newSevkModel.CompanyId) + " AND ActId=" + Convert.ToInt32(R.RECEIPTID));
                    if (Fatura.currcode == "")
                    {
                        Fatura.currcode = "xx";
                    }
                    // The system currency gets rate 1; any other code needs a CURR entry whose
                    // CURRSELL is above zero. With SystemDovizi "TL" and code "xx", a missing "xx"
                    // entry stops the request with a fault.
                    if (newSevkModel.SystemDovizi == Fatura.currcode)
                    {
                        Fatura.currexc = 1d;
                    }
                    else
                    {
                        sevkModel.eCURR cu = newSevkModel.CURR.Find(c => c.CURRCODE == Fatura.currcode);
                        if (cu != null && Dbase.FieldToFloat(cu.CURRSELL) > 0)
                        {
                            Fatura.currexc = Dbase.FieldToFloat(cu.CURRSELL);
                        }
                        else
                        {
                            ExceptionHelper.ThrowGeneralFaultException("Belgede Tanımsız Döviz mevcut!!!");
                        }
                    }
                    #endregion 

                    // DocSeries is looked up for this company, Root and user; the branches below
                    // choose the series column and the numbering source from DovizVar, the ExtRef2
                    // flag in result and Root.
                    DT = Dbase.GetDataTable("SELECT * FROM DocSeries WHERE CompanyId=" + Convert.ToInt32(newSevkModel.CompanyId) + " AND Root=" + Root + " AND UserId=" + Convert.ToInt32(newSevkModel.UserId));
                    try
                    {
                        if (Dbase.KayitVarmi(DT))
                        {
                            if (!DovizVar)
                            {
                                // Without a Companies row the series id comes from Column3944, the
                                // number is what GetTableMaxNo returns for FicheNo in the table
                                // matching Root, and documentno mirrors receiptno.
                                Fatura.DocSeriesId = Convert.ToInt32(DT.Rows[0]["Column3944"]);
                                if (Root != 102)
                                {
                                    Fatura.receiptno = Dbase.GetTableMaxNo("InvSaleInvoice", "FicheNo", "CompanyId=" + Convert.ToInt32(newSevkModel.CompanyId) + " AND Root=" + Root);
                                    ((InvoiceAll)Fatura).salestype = 0;
                                }
                                else
                                {
                                    Fatura.receiptno = Dbase.GetTableMaxNo("SalesDeliveryNote", "FicheNo", "CompanyId=" + Convert.ToInt32(newSevkModel.CompanyId) + " AND Root=" + Root);
                                }
                                Fatura.documentno = Fatura.receiptno;
                            }
                            else if (result && Root == 101)
                            {
                                // With a Companies row, invoices whose flag is true use the series
                                // in Column3668 and take their number from GetEBelgeOffLineNumber
                                // with salestype 4; a series id of zero or less, or an empty
                                // number, stops the request with a fault.
                                Fatura.DocSeriesId = Convert.ToInt32(DT.Rows[0]["Column3668"]);
                                if (Fatura.DocSeriesId <= 0)
                                {
                                    ExceptionHelper.ThrowGeneralFaultException("Hata!");
                                }
                                else
                                {
                                    IrsNo = (string)Dbase.GetEBelgeOffLineNumber(Root, Convert.ToInt32(newSevkModel.CompanyId), Fatura.DocSeriesId);
                                    if (string.IsNullOrEmpty(IrsNo))
                                    {
                                        ExceptionHelper.ThrowGeneralFaultException("Hata!");
                                    }
                                    else
                                    {
                                        Fatura.documentno = IrsNo;
                                        Fatura.receiptno = IrsNo;
                                        ((InvoiceAll)Fatura).salestype = 4;
                                    }
                                }
                            }
                            else if (!result && Root == 101)
                            {
                                // Invoices whose flag is false follow the same steps with
                                // Column3864 and salestype 5.
                                Fatura.DocSeriesId = Convert.ToInt32(DT.Rows[0]["Column3864"]);
                                if (Fatura.DocSeriesId <= 0)
                                {
                                    ExceptionHelper.ThrowGeneralFaultException("Hata!");
                                }
                                else
                                {
                                    IrsNo = (string)Dbase.GetEBelgeOffLineNumber(Root, Convert.ToInt32(newSevkModel.CompanyId), Fatura.DocSeriesId);
                                    if (string.IsNullOrEmpty(IrsNo))
                                    {
                                        ExceptionHelper.ThrowGeneralFaultException("Hata!");
                                    }
                                    else
                                    {
                                        Fatura.documentno = IrsNo;
                                        Fatura.receiptno = IrsNo;
                                        ((InvoiceAll)Fatura).salestype = 5;
                                    }
                                }
                            }
                            else if (Root == 102)
                            {
                                // Delivery notes use Column3904 and get no salestype, which exists
                                // only on InvoiceAll.
                                Fatura.DocSeriesId = Convert.ToInt32(DT.Rows[0]["Column3904"]);
                                if (Fatura.DocSeriesId <= 0)
                                {
                                    ExceptionHelper.ThrowGeneralFaultException("Hata!");
                                }
                                else
                                {
                                    IrsNo = (string)Dbase.GetEBelgeOffLineNumber(Root, Convert.ToInt32(newSevkModel.CompanyId), Fatura.DocSeriesId);
                                    if (string.IsNullOrEmpty(IrsNo))
                                    {
                                        ExceptionHelper.ThrowGeneralFaultException("Hata!");
                                    }
                                    else
                                    {
                                        Fatura.documentno = IrsNo;
                                        Fatura.receiptno = IrsNo;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Without a DocSeries row the number falls back to GetTableMaxNo and
                            // DocSeriesId keeps whatever value the document already had.
                            if (Root != 102)
                            {
                                Fatura.receiptno = Dbase.GetTableMaxNo("InvSaleInvoice", "FicheNo", "CompanyId=" + Convert.ToInt32(newSevkModel.CompanyId) + " AND Root=" + Root);
                            }
                            else
                            {
                                Fatura.receiptno = Dbase.GetTableMaxNo("SalesDeliveryNote", "FicheNo", "CompanyId=" + Convert.ToInt32(newSevkModel.CompanyId) + " AND Root=" + Root);
                            }
                            Fatura.documentno = Fatura.receiptno;
                            // salestype is set only for invoices, since only then is Fatura an
                            // InvoiceAll.
                            if (newSevkModel.EvrakFatura)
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

                    Fatura.cperiodid = Convert.ToInt32(newSevkModel.CPeriodId);
                    Fatura.companyid = Convert.ToInt32(newSevkModel.CompanyId);
                    Fatura.transdate = Dbase.GetDate().ToString();
                    // i is unchanged for rows that continue a document, so receiptid keeps the
                    // ActId fetched for the first row of the run.
                    Fatura.receiptid = i.ToString();
                    Fatura.transtype = (System.Int16)Root;
                    Fatura.transdate = Dbase.GetDate().ToString();
                    Fatura.insertuserid = Convert.ToInt32(newSevkModel.UserId);
                    Fatura.edituserid = Convert.ToInt32(newSevkModel.UserId);
                    // TransTime takes the 24-hour HH:mm:ss form, for example 14:05:09.
                    Fatura.TransTime = Dbase.GetDateTime().ToString("HH:mm:ss");
                    Fatura.status = 2;
                    // The user's row in EXtRef2Th2_3 supplies the employee; with no row employeeid
                    // keeps its previous value.
                    DT = Dbase.GetDataTable("SELECT * FROM EXtRef2Th2_3 WHERE CompanyId=" + Convert.ToInt32(newSevkModel.CompanyId) + " AND UserId=" + Convert.ToInt32(newSevkModel.UserId));
                    try
                    {
                        if (Dbase.KayitVarmi(DT))
                        {
                            Fatura.employeeid = Convert.ToInt32(DT.Rows[0]["Column2000"]);
                        }
                        // Despatching employee, payment term and shipping agent exist only on
                        // DeliveryAll, so they are filled only for delivery notes.
                        if (newSevkModel.EvrakIrsaliye && Dbase.KayitVarmi(DT))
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
                    // paymenttype is set to the same fixed code for every document.
                    Fatura.paymenttype = 5000;
                    // A new _logo object is created for each RECEIPT row and shares Dbase through
                    // SrvLib, so its series and lot writes go through the same database object.
                    BellavexEntegrasyon _logo = new BellavexEntegrasyon();
                    _logo.SrvLib = Dbase;
                    ArrayList _pList = new ArrayList();
                    // The procedure is filtered by company, period, RECEIPTID as ActId, the row's
                    // ITEMNO and its SERINO.
                    Dbase.AddParams(_pList, "CompanyId", Convert.ToInt32(newSevkModel.CompanyId));
                    Dbase.AddParams(_pList, "PeriodId", Convert.ToInt32(newSevkModel.CPeriodId));
                    Dbase.AddParams(_pList, "ActId", R.RECEIPTID);
                    Dbase.AddParams(_pList, "RootReceiptItemNo", R.ITEMNO);
                    Dbase.AddParams(_pList, "StockSeriesNo", R.SERINO);
                    // The using block disposes the procedure result when all its rows are done,
                    // even if an item step throws.
                    using (DataTable _pDs = Dbase.GetDataTableForCTParam("GetStockSeriesTrans", CommandType.StoredProcedure, _pList))
                    {
                        for (int pdti = 0; pdti < _pDs.Rows.Count; pdti++)
                        {
                            bool StockSeriesTrans_Status; double PropDamageCount, GrossAmountVatIncl;
                            int stockid, unitid, depotid;
                            // stockid is read from the RootReceiptItemNo column, unitid from
                            // Quantity and depotid from StockSeriesNo; these ids drive the
                            // EXTDEPOT match below.
                            stockid = Dbase.FieldToInt(_pDs.Rows[pdti]["RootReceiptItemNo"]);
                            unitid = Dbase.FieldToInt(_pDs.Rows[pdti]["Quantity"]);
                            depotid = Dbase.FieldToInt(_pDs.Rows[pdti]["StockSeriesNo"]);
                            PropDamageCount = Dbase.FieldToFloat(_pDs.Rows[pdti]["Column2144"]);
                            GrossAmountVatIncl = Dbase.FieldToFloat(_pDs.Rows[pdti]["Column2150"]);
                            StockSeriesTrans_Status = Dbase.FieldToInt(_pDs.Rows[pdti]["Column2155"]) == 1;
                            double initialValue = 1.0;
                            string currCode = _pDs.Rows[pdti]["CurrCode"].ToString();
                            // Each procedure row carries its own currency. A system-currency row
                            // sets the header rate Fatura.currexc to 1.0 and leaves initialValue
                            // at 1.0; otherwise initialValue becomes the CURRSELL of that code.
                            if (newSevkModel.SystemDovizi == currCode)
                            {
                                Fatura.currexc = 1.0;
                            }
                            else
                            {
                                sevkModel.eCURR cu = newSevkModel.CURR.Find(c => c.CURRCODE == currCode);
                                // ThrowGeneralFaultException throws here. If it returns instead,
                                // cu.CURRSELL on the next line throws NullReferenceException.
                                if (cu == null) { ExceptionHelper.ThrowGeneralFaultException("Belgede Tanımsız Döviz mevcut!!!"); }
                                if (Dbase.FieldToFloat(cu.CURRSELL) > 0)
                                {
                                    initialValue = Dbase.FieldToFloat(cu.CURRSELL);
                                    if (initialValue <= 0) initialValue = 1.0;
                                }
                                else
                                {
                                    ExceptionHelper.ThrowGeneralFaultException("Belgede Tanımsız Döviz mevcut!!!");
                                }
                            }

                            // mProcessQuantity is the amount this procedure row has to spread over
                            // the matching stock entries, consumed entry by entry below.
                            double mProcessQuantity = Dbase.FieldToFloat(_pDs.Rows[pdti]["ProcessQuantity"]);
                            for (int ix = 0; ix < newSevkModel.EXTDEPOT.Count; ix++) {
                                for (int jx = 0; jx < newSevkModel.EXTDEPOT[ix].stockArr.Count; jx++)
                                {
                                    var curArr = newSevkModel.EXTDEPOT[ix].stockArr[jx];
                                    // An entry matches when both stock and depot agree and part of
                                    // its shipped amount SevkEdilenMik is still unprocessed.
                                    if (curArr.STOCKID == stockid && curArr.DEPOTID == depotid && curArr.SevkEdilenMik - curArr.IslenenSevkEdilenMiktar > 0)
                                    {
                                        IEvrakItem K0 = null;
                                        // The item class follows the document type, so the casts
                                        // when the item is added to Fatura line up.
                                        if (newSevkModel.EvrakFatura)
                                        {
                                            K0 = new InvoiceAllItem();
                                        }
                                        if (newSevkModel.EvrakIrsaliye)
                                        {
                                            K0 = new DeliveryAllItem();
                                        }
                                        K0.companyid = Convert.ToInt32(newSevkModel.CompanyId);
                                        K0.cperiodid = Convert.ToInt32(newSevkModel.CPeriodId);
                                        // The item number is j before it is raised, the same value
                                        // given to its series and lot transactions.
                                        K0.itemno = (System.Int16)j;
                                        K0.stockid = curArr.STOCKID;
                                        K0.unitid = unitid;
                                        // quantity is scaled by the rate and quantity2 keeps the
                                        // raw count: a count of 3 at rate 2.5 gives 7.5 and 3.
                                        K0.quantity = PropDamageCount * initialValue;
                                        K0.quantity2 = PropDamageCount;
                                        K0.UnitCode1 = curArr.UNIT;
                                        K0.UnitCode2 = "";
                                        K0.currcode = currCode;
                                        K0.currexc = initialValue;
                                        K0.total = Convert.ToDecimal(GrossAmountVatIncl);
                                        K0.vatinout = StockSeriesTrans_Status;
                                        K0.gradeid = curArr.GRADEID;
                                        K0.ColorCodeId = curArr.COLORID;
                                        K0.employeeid = Fatura.employeeid;
                                        K0.insertuserid = Convert.ToInt32(newSevkModel.UserId);
                                        K0.edituserid = Convert.ToInt32(newSevkModel.UserId);
                                        // Each listed series writes one exit transaction
                                        // (entryexit 2) tied to this document's Root, ActId i and
                                        // item j.
                                        if (curArr.seriList != null)
                                        {
                                            foreach (sevkModel.SeriesList SeriesInfo in curArr.seriList)
                                            {
                                                StockSeriesTransInfo = new StockSeriesTrans();
                                                StockSeriesTransInfo.CompanyId = Convert.ToInt32(newSevkModel.CompanyId);
                                                StockSeriesTransInfo.CPeriodId = Convert.ToInt32(newSevkModel.CPeriodId);
                                                StockSeriesTransInfo.DepotId = Convert.ToInt32(SeriesInfo.DEPOTID);
                                                StockSeriesTransInfo.entryexit=2;
                                                StockSeriesTransInfo.Root = Root;
                                                StockSeriesTransInfo.RootId = i;
                                                StockSeriesTransInfo.RootReceiptItemNo = j;
                                                StockSeriesTransInfo.RootReceiptNo = Fatura.receiptno;
                                                StockSeriesTransInfo.StockSeriesId = SeriesInfo.STOCKSERIESID;
                                                StockSeriesTransInfo.StockSeriesNo = SeriesInfo.SERIESNO;
                                                StockSeriesTransInfo.StockId = Convert.ToInt32(SeriesInfo.STOCKID);
                                                StockSeriesTransInfo.TransDate = Dbase.FieldToDateTime(Fatura.transdate).Date;
                                                StockSeriesTransInfo.WarrantyStart = Dbase.FieldToDateTime(Fatura.transdate).Date;
                                                // Warranty runs two years from the document date: a
                                                // transdate of 10 March 2024 gives an end of 10
                                                // March 2026.
                                                StockSeriesTransInfo.WarrantyEnd = Dbase.FieldToDateTime(Fatura.transdate).AddYears(2).Date;
                                                StockSeriesTransInfo.ActId = Fatura.actid.Value;
                                                _logo.AddStockSeriesTrans(StockSeriesTransInfo);
                                            }
                                        }

                                        // Each listed lot writes one exit transaction with its own
                                        // shipped amount, tied to the same Root, i and j.
                                        if (curArr.lotList != null)
                                        {
                                            foreach (sevkModel.LotList Lo in curArr.lotList)
                                            {
                                                StockLotTransInfo = new StockLotTrans();
                                                StockLotTransInfo.CompanyId = Convert.ToInt32(newSevkModel.CompanyId);
                                                StockLotTransInfo.CPeriodId = Convert.ToInt32(newSevkModel.CPeriodId);
                                                StockLotTransInfo.DepotId = Convert.ToInt32(Lo.DEPOTID);
                                                StockLotTransInfo.Quantity = Dbase.FieldToFloat(Lo.LOTSevkEdilenMik);
                                                StockLotTransInfo.entryexit = 2;
                                                StockLotTransInfo.Root = Root;
                                                StockLotTransInfo.RootId = i;
                                                StockLotTransInfo.RootReceiptItemNo = j;
                                                StockLotTransInfo.StockLotsId = Lo.STOCKLOTSID;
                                                StockLotTransInfo.unitIdTrans = Convert.ToInt32(Lo.STOCKID);
                                                StockLotTransInfo.TransDate = Dbase.FieldToDateTime(Fatura.transdate).Date;
                                                _logo.AddStockLotTrans(StockLotTransInfo);
                                            }
                                        }

                                        // The line takes as much as the entry still has open. With
                                        // ProcessQuantity 10 and an entry with SevkEdilenMik 6 and
                                        // nothing processed yet, the else branch books 6, marks
                                        // the entry full and leaves 4 for the next matching entry.
                                        if (mProcessQuantity <= curArr.SevkEdilenMik - curArr.IslenenSevkEdilenMiktar)
                                        {
                                            InstLineInsAnmt(_logo, Convert.ToInt32(newSevkModel.CompanyId), Convert.ToInt32(newSevkModel.CPeriodId), R.RECEIPTID, depotid, Root, i, j, mProcessQuantity);
                                            j = (short)(j + 1);
                                            curArr.IslenenSevkEdilenMiktar = (curArr.IslenenSevkEdilenMiktar + mProcessQuantity);
                                            K0.IndRate = mProcessQuantity;
                                            K0.netprice = curArr.netmiktar;
                                            K0.DiscTotal = curArr.TOLERANS;
                                            K0.nettotal = Convert.ToDecimal(K0.netprice * K0.IndRate);
                                            // ActTotal multiplies the scaled quantity by the
                                            // booked amount: quantity 7.5 and IndRate 4 give 30.
                                            K0.ActTotal = K0.quantity * K0.IndRate;
                                        }
                                        else
                                        {
                                            // Partial case: the installment gets the entry's whole
                                            // open amount, the entry is marked fully processed,
                                            // and only IndRate is set here, while netprice,
                                            // DiscTotal and the totals are left to the steps
                                            // below.
                                            InstLineInsAnmt(_logo, Convert.ToInt32(newSevkModel.CompanyId), Convert.ToInt32(newSevkModel.CPeriodId), R.RECEIPTID, depotid, Root, i, j, (curArr.SevkEdilenMik - curArr.IslenenSevkEdilenMiktar));
                                            j = (short)(j + 1);
                                            curArr.IslenenSevkEdilenMiktar = curArr.SevkEdilenMik;
                                            mProcessQuantity = mProcessQuantity - curArr.SevkEdilenMik;
                                            K0.IndRate = curArr.SevkEdilenMik;
                                        }

                                        // AdvancedAveragePrice for this company and stock can
                                        // override the price. With one row, netprice becomes
                                        // IndRate times AveragePrice divided by Column4842, for
                                        // example 6 * 20 / 4 = 30.
                                        using (DataTable _gdt = Dbase.GetDataTable(string.Format("AdvancedAveragePrice {0},{1}", Convert.ToInt32(newSevkModel.CompanyId), curArr.STOCKID)))
                                        {
                                            if (Dbase.KayitVarmi(_gdt))
                                            {
                                                if (_gdt.Rows.Count == 1)
                                                {
                                                    K0.netprice = K0.IndRate * Dbase.FieldToFloat(_gdt.Rows[0]["AveragePrice"]) / Dbase.FieldToFloat(_gdt.Rows[0]["Column4842"]);
                                                }
                                                // With more than one row, the second row sets
                                                // DiscTotal the same way and netprice keeps the
                                                // value it had.
                                                if (_gdt.Rows.Count > 1)
                                                {
                                                    K0.DiscTotal = K0.IndRate * Dbase.FieldToFloat(_gdt.Rows[1]["AveragePrice"]) / Dbase.FieldToFloat(_gdt.Rows[1]["Column4842"]);
                                                }
                                            }
                                        }

                                        // Maps the row's advanced quantity flag to a mode. A row
                                        // without one keeps "ProcessQuantity", the default totals.
                                        string stockseriesprosess = "ProcessQuantity";
                                        if (_pDs.Rows[pdti]["StockSeriesAdvancedQty"].ToString() == "AD_MIKTAR")
                                        {
                                            stockseriesprosess = "AdMiktar";
                                        }
                                        if (_pDs.Rows[pdti]["StockSeriesAdvancedQty"].ToString() == "ADV_END_WEIGHT")
                                        {
                                            stockseriesprosess = "AdvEndWeight";
                                        }

                                        // Default mode recomputes both totals from the current
                                        // netprice, so a price set from the average above replaces
                                        // the totals set earlier: netprice 30 and IndRate 6 give
                                        // nettotal 180.
                                        if (string.Equals(stockseriesprosess, "ProcessQuantity"))
                                        {
                                            K0.nettotal = Convert.ToDecimal(K0.netprice * K0.IndRate);
                                            K0.ActTotal = K0.quantity * K0.IndRate;
                                        }
                                        // The AD_MIKTAR and ADV_END_WEIGHT modes take effect only
                                        // when the item's own field is above zero; otherwise the
                                        // totals stay as earlier steps left them.
                                        if (string.Equals(stockseriesprosess, "AdMiktar") && K0.AD_MIKTAR > 0)
                                        {
                                            K0.nettotal = Convert.ToDecimal(K0.netprice * K0.AD_MIKTAR);
                                            K0.ActTotal = K0.quantity * K0.AD_MIKTAR;
                                            K0.StockSeriesAdvancedQty = "AD_MIKTAR";
                                        }
                                        if (string.Equals(stockseriesprosess, "AdvEndWeight") && K0.ADV_END_WEIGHT > 0)
                                        {
                                            K0.nettotal = Convert.ToDecimal(K0.netprice * K0.ADV_END_WEIGHT);
                                            K0.ActTotal = K0.quantity * K0.ADV_END_WEIGHT;
                                            K0.StockSeriesAdvancedQty = "ADV_END_WEIGHT";
                                        }

                                        #region Fatura BÖlümüne Ekleniyor
                                        // The item list is created on the first item, so a
                                        // document whose rows match no stock entry is posted with
                                        // a null list.
                                        if (newSevkModel.EvrakFatura)
                                        {
                                            if (((InvoiceAll)Fatura).InvoiceItemList == null)
                                            {
                                                ((InvoiceAll)Fatura).InvoiceItemList = new System.Collections.Generic.List<InvoiceAllItem>();
                                            }
                                            ((InvoiceAll)Fatura).InvoiceItemList.Add((InvoiceAllItem)K0);
                                        }
                                        else if (newSevkModel.EvrakIrsaliye)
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
                    // The last RECEIPT row posts the open document; an empty RECEIPT list skips
                    // the loop, posts nothing and still returns the completion message.
                    if (x == newSevkModel.RECEIPT.Count - 1)
                    {
                        if (newSevkModel.EvrakFatura)
                        {
                            AddInvoiceNew((InvoiceAll)Fatura, true, 1);
                        }
                        else if (newSevkModel.EvrakIrsaliye)
                        {
                            AddDeliveryNew((DeliveryAll)Fatura, true, 1);
                        }
                    }

                    #endregion
                }

                #endregion
                // A fixed completion message is the only result; the document numbers are not
                // returned.
                return ("Belgenelerin Eklenmesi Tamamlandı!");
            }
            catch (System.ServiceModel.Web.WebFaultException hex)
            {
                // ThrowGeneralFaultException throws a new
                // fault first, so the rethrow below is not always reached.
                Dbase.WriteLog("tlArfDnmL", hex);
                // The new fault carries hex.Message, so the caller sees the text of the original
                // WebFaultException after it has been logged.
                ExceptionHelper.ThrowGeneralFaultException(hex.Message);
                throw hex;
            }
            finally
            {
            }
        }


#endregion

}
