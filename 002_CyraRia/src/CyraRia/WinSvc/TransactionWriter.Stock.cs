/*
 * Writes stock transaction records for one source document, keyed by the root type a. Sales order
 * and purchase order types return at once. For other types the code settles the entry/exit flag,
 * loads the document rows through a type-specific filter, and fills a StockTrans from each row.
 * Quantity and amount go to the debit side for entries and the credit side for exits. Each detail
 * record of a row is saved as its own transaction, or the row is saved once if it has none. A
 * single StockTrans object and the shared dsTemp field are reused throughout, so any field not
 * reassigned keeps its earlier value.
 */
namespace CyraRia.WinSvc
{
    using System.Runtime.CompilerServices;
    using System.Collections;
    using System.Data;
    using CyraRia.WinSvc;

    internal partial class TransactionWriter
    {
        /// <summary>
        /// The attribute stops the JIT from inlining this method into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ProcessStockTransaction(int a, int e, int f, bool i, long j, long o)
        {
            // These two root types write no stock transactions, so the method returns before
            // running any query.
            if (a == ((RootList) RL).SatisSiparis_103)
                return;
            if (a == ((RootList) RL).SatinalmaSip_203)
                return;
            // For all types except transfer and production, the caller's i is replaced by a
            // boolean read from the first row of a settings query for a. Transfer and production
            // keep the value passed in.
            if (a != ((RootList) RL).StokTransfer_304 && a != ((RootList) RL).ImalatFisi_306)
            {
                DataTable settingsTable = (DataTable) GetDataTable(SrvLib, Concat(HiddenStrings.Get(112946), a.ToString()));
                i = FieldToBoolean(SrvLib, GetRowValue(GetRowAt(GetRows(settingsTable), 0), HiddenStrings.Get(113038)));
            }
            // Reads one column value from the first row of a query for a; the next line builds a
            // second form of it with a suffix appended, and both go into the row query.
            dsTemp = GetDataTable(SrvLib, Concat(HiddenStrings.Get(113056), a.ToString()));
            string columnValue = GetRowValue(GetRowAt(GetRows(dsTemp), 0), HiddenStrings.Get(113154)).ToString();
            string columnValueExtended = (string) Concat(columnValue, HiddenStrings.Get(2866));
            string filter;
            // Transfer, production and every other type each use their own filter fragment in the
            // row query.
            if (a == ((RootList) RL).StokTransfer_304)
                filter = HiddenStrings.Get(113180);
            else if (a == ((RootList) RL).ImalatFisi_306)
                filter = HiddenStrings.Get(113246);
            else
                filter = HiddenStrings.Get(113354);
            // The row query is built by joining text pieces with j, o, a, e and f in this order,
            // and its result becomes the row source below.
            dsTemp = GetDataTable(SrvLib, ConcatArray(new string[] { HiddenStrings.Get(113458), filter, HiddenStrings.Get(94436), columnValue, HiddenStrings.Get(111830), columnValueExtended, HiddenStrings.Get(113864), j.ToString(), HiddenStrings.Get(14750), o.ToString(), HiddenStrings.Get(112084), a.ToString(), HiddenStrings.Get(112164), e.ToString(), HiddenStrings.Get(114102), f.ToString() }));
            StockTrans trans = new StockTrans();
            // ResolveTransType fills TransType, Debit and Credit on trans; when it returns false,
            // nothing is written. Debit and Credit are cleared again for each row.
            if (!ResolveTransType(a, HiddenStrings.Get(4616), ref trans.TransType, ref trans.Debit, ref trans.Credit, -1d))
                return;
            // The source rows are kept in their own table, because dsTemp is overwritten
            // inside the loop by the item-number query.
            DataTable sourceTable = (DataTable) dsTemp;
            for (int rowIndex = 0; rowIndex < GetCount(GetRows(sourceTable)); rowIndex++)
            {
                // A row whose value in this column matches the given text ends the whole method,
                // so it and all later rows are skipped while earlier rows are already saved.
                if (StringEquals(GetRowValue(GetRowAt(GetRows(sourceTable), rowIndex), HiddenStrings.Get(2834)).ToString(), HiddenStrings.Get(90108)))
                    return;
                // This row is taken from the source rows.
                DataRow row = (DataRow) GetRowAt(GetRows(sourceTable), rowIndex);
                trans.CompanyId = (int) j;
                trans.CPeriodId = (int) o;
                trans.StockId = StrToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(4218)).ToString());
                // ActId is set only when the column exists; otherwise it keeps the value from the
                // previous row or the default of the new StockTrans.
                if (ColumnIndexOf(GetColumns(sourceTable), HiddenStrings.Get(2558)) > -1)
                    trans.ActId = StrToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(2558)).ToString());
                trans.GradeId = StrToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(9488)).ToString());
                trans.TransDate = FieldToDateTime(SrvLib, GetRowValue(row, HiddenStrings.Get(2434)).ToString());
                DataTable lotTable = (DataTable) GetDataTable(SrvLib, ConcatArray(new string[] { HiddenStrings.Get(114138), j.ToString(), HiddenStrings.Get(114254), ((LorvilioLibSrv) SrvLib).Cperiodid.ToString(), HiddenStrings.Get(114290), a.ToString(), HiddenStrings.Get(114314), e.ToString(), HiddenStrings.Get(114342), GetRowValue(row, HiddenStrings.Get(2850)).ToString() }));
                if (KayitVarmi(SrvLib, lotTable))
                    trans.StockLotsId = FieldToInt(SrvLib, GetRowValueAt(GetRowAt(GetRows(lotTable), 0), 0));
                ArrayList parameters = new ArrayList();
                AddParams(SrvLib, parameters, HiddenStrings.Get(2344), j);
                AddParams(SrvLib, parameters, HiddenStrings.Get(2366), o);
                AddParams(SrvLib, parameters, HiddenStrings.Get(4218), trans.StockId);
                AddParams(SrvLib, parameters, HiddenStrings.Get(2434), trans.TransDate);
                // Parameterized query on company, period, stock and date. The next ItemNo is the
                // returned value plus one, so a returned 4 gives 5.
                dsTemp = GetDataTableParam(SrvLib, HiddenStrings.Get(114390), parameters);
                trans.ItemNo = StrToInt(SrvLib, GetRowValue(GetRowAt(GetRows(dsTemp), 0), HiddenStrings.Get(2850)).ToString()) + 1;
                trans.Debit = 0;
                trans.Credit = 0;
                trans.QEntry = 0;
                trans.QExit = 0;
                trans.Description = GetRowValue(row, HiddenStrings.Get(2572)).ToString();
                trans.EmployeeId = StrToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(2388)).ToString());
                trans.Root = a;
                trans.RootId = StrToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(2322)).ToString());
                trans.RootReceiptNo = GetRowValue(row, HiddenStrings.Get(2598)).ToString();
                trans.RootReceiptItemNo = f;
                // GradeId is set a second time here, through FieldToInt, replacing the StrToInt
                // value read above.
                trans.GradeId = FieldToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(9488)));
                // A transfer with i true takes one depot column and type 3549, a transfer with i
                // false takes another column and 3550, and every other type takes a third depot
                // column.
                if (a == ((RootList) RL).StokTransfer_304 & i)
                {
                    trans.DepotId = StrToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(27718)).ToString());
                    trans.TransType = 3549;
                }
                else if (a == ((RootList) RL).StokTransfer_304 & !i)
                {
                    trans.DepotId = StrToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(27808)).ToString());
                    trans.TransType = 3550;
                }
                else
                {
                    trans.DepotId = StrToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(8638)).ToString());
                }
                // Production overrides the movement type set by ResolveTransType; other non-transfer
                // types keep it.
                if (a == ((RootList) RL).ImalatFisi_306)
                    trans.TransType = 3521;
                // Transfers, stock exits and stock entries read the price from one column; all
                // other types read it from another.
                if (a == ((RootList) RL).StokTransfer_304 || a == ((RootList) RL).StokCikis_303 || a == ((RootList) RL).StokGiris_302)
                    trans.Price = StrToFloat(SrvLib, GetRowValue(row, HiddenStrings.Get(9438)).ToString());
                else
                    trans.Price = StrToFloat(SrvLib, GetRowValue(row, HiddenStrings.Get(57316)).ToString());
                // Total is price times the row quantity, for example 2.5 × 4 = 10.
                trans.Total = trans.Price * StrToFloat(SrvLib, GetRowValue(row, HiddenStrings.Get(4596)).ToString());
                if (FieldToFloat(SrvLib, GetRowValue(row, HiddenStrings.Get(2684))) > 1d)
                    trans.CurrPrice = FieldToFloat(SrvLib, GetRowValue(row, HiddenStrings.Get(4544)));
                else
                    trans.CurrPrice = FieldToFloat(SrvLib, GetRowValue(row, HiddenStrings.Get(9438)));
                trans.CurrCode = GetRowValue(row, HiddenStrings.Get(2644)).ToString();
                trans.CurrExc = FieldToFloat(SrvLib, GetRowValue(row, HiddenStrings.Get(2684)));
                trans.CurrDate = FieldToDateTime(SrvLib, GetRowValue(row, HiddenStrings.Get(2664)));
                trans.Vat = 0;
                trans.VatTotal = 0;
                // VAT fields start at 0 and are read only when the row's table has the column.
                if (ColumnIndexOf(GetColumns(GetRowTable(row)), HiddenStrings.Get(4566)) > -1)
                    trans.Vat = FieldToFloat(SrvLib, GetRowValue(row, HiddenStrings.Get(4566)));
                if (ColumnIndexOf(GetColumns(GetRowTable(row)), HiddenStrings.Get(57336)) > -1)
                    trans.VatTotal = FieldToFloat(SrvLib, GetRowValue(row, HiddenStrings.Get(57336)));
                // Lot, quantities and amounts are cleared so that only one side is filled below.
                trans.StockLotsId = 0;
                trans.QEntry = 0;
                trans.Debit = 0;
                trans.QExit = 0;
                trans.Credit = 0;
                // An entry puts the quantity in QEntry and the amount in Debit; an exit uses QExit
                // and Credit. CurrPrice is amount / CurrExc / quantity, so quantity 4, price 10
                // and rate 2 give Debit 40 and CurrPrice 5.
                if (i)
                {
                    trans.QEntry = StrToFloat(SrvLib, GetRowValue(row, HiddenStrings.Get(4596)).ToString());
                    trans.Debit = trans.QEntry * trans.Price;
                    trans.CurrPrice = (trans.Debit + trans.Credit) / trans.CurrExc / trans.QEntry;
                }
                else
                {
                    trans.QExit = StrToFloat(SrvLib, GetRowValue(row, HiddenStrings.Get(4596)).ToString());
                    trans.Credit = trans.QExit * trans.Price;
                    trans.CurrPrice = (trans.Debit + trans.Credit) / trans.CurrExc / trans.QExit;
                }
                // The other side is 0, so this is the one-sided amount over the rate: 40 / 2 = 20.
                trans.CurrTotal = (trans.Debit + trans.Credit) / trans.CurrExc;
                // Detail records are matched on a, e, and the row's stock and item values. Each
                // detail becomes a separate transaction.
                DataTable detailTable = (DataTable) GetDataTable(SrvLib, ConcatArray(new string[] { HiddenStrings.Get(114692), (string) CompanyWhere(SrvLib), HiddenStrings.Get(30030), a.ToString(), HiddenStrings.Get(30058), e.ToString(), HiddenStrings.Get(114806), GetRowValue(row, HiddenStrings.Get(4218)).ToString(), HiddenStrings.Get(114342), GetRowValue(row, HiddenStrings.Get(2850)).ToString() }));
                for (int detailIndex = 0; detailIndex < GetCount(GetRows(detailTable)); detailIndex++)
                {
                    DataRow detailRow = (DataRow) GetRowAt(GetRows(detailTable), detailIndex);
                    // Each detail sets its own lot and quantity, while price, depot and CurrPrice
                    // stay as computed for the row.
                    trans.StockLotsId = StrToInt(SrvLib, GetRowValue(detailRow, HiddenStrings.Get(26880)).ToString());
                    if (i)
                    {
                        trans.QEntry = StrToFloat(SrvLib, GetRowValue(detailRow, HiddenStrings.Get(4596)).ToString());
                        trans.Debit = trans.QEntry * trans.Price;
                    }
                    else
                    {
                        trans.QExit = StrToFloat(SrvLib, GetRowValue(detailRow, HiddenStrings.Get(4596)).ToString());
                        trans.Credit = trans.QExit * trans.Price;
                    }
                    // Recomputed from the detail amount, so a detail quantity of 1 at price 10 and
                    // rate 2 gives 5.
                    trans.CurrTotal = (trans.Debit + trans.Credit) / trans.CurrExc;
                    SaveStockTrans(trans);
                    // The item number advances after each save, so the details of one row get
                    // consecutive numbers starting at the queried value plus one.
                    trans.ItemNo += 1;
                }
                // A row without details is saved once, with the row quantity and lot 0.
                if (GetCount(GetRows(detailTable)) == 0)
                    SaveStockTrans(trans);
            }
        }
    }
}
