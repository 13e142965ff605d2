/*
 * Turns a source record into bank ledger rows, or into one cash ledger row, and passes each row to
 * SaveBankTrans or SaveCashTrans. Both methods follow the same path. They first skip the record on
 * early checks. ResolveTransType then sets the transaction type and the debit or credit side from
 * the root type and amount. Ids, dates, receipt and currency fields are copied off the record, and
 * the next item number comes from a parameterized query keyed on company, period, account and
 * date. Both methods store query results in the shared dsTemp field, so each call overwrites it,
 * and the bank path can split one total into several dated parts.
 */
using Microsoft.Win32;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;
using System.ServiceProcess;

namespace CyraRia.WinSvc
{
    internal partial class TransactionWriter
    {
        /// <summary>
        /// Writes nothing when the root type is 602, when the total is exactly zero, when a column
        /// of pRow equals a fixed hidden value, or when ResolveTransType rejects the root type.
        /// Every column read below is fetched from pRow by name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void BankTransSaveToLorvilio(DataRow pRow, int pRootType, double pTotal)
        {
            BankTrans Ret = null;
            DataTable dt = null;
            DataTable dtBank = null;
            double Share = 0;
            double Sum = 0;
            double Diff = 0;
            double CutTotal = 0;
            ArrayList brr = null;

            if (pRootType == 602)
                return;
            if (pTotal == 0d)
                return;
            if (StringEquals(GetRowValue(pRow, HiddenStrings.Get(2834)).ToString(), HiddenStrings.Get(90108)))
                return;

            Ret = new BankTrans();
            if (!ResolveTransType(pRootType, HiddenStrings.Get(110678), ref Ret.TransType, ref Ret.Debit, ref Ret.Credit, pTotal))
                return;

            Ret.BankId = FieldToInt(SrvLib, GetRowValue(pRow, HiddenStrings.Get(2472)));
            Ret.TransDate = StrToDateTime(SrvLib, GetRowValue(pRow, HiddenStrings.Get(2434)).ToString());
            Ret.ActId = FieldToInt(SrvLib, GetRowValue(pRow, HiddenStrings.Get(2558)));
            Ret.CompanyId = FieldToInt(SrvLib, GetRowValue(pRow, HiddenStrings.Get(2344)));
            Ret.CPeriodId = FieldToInt(SrvLib, GetRowValue(pRow, HiddenStrings.Get(2366)));

            dt = null;
            // Looks up a row tied to the company, the bank and an integer from pRow. That same
            // integer is used below as the expected row count of dt and as the divisor of the
            // total. dt stays null unless this lookup finds a row.
            dtBank = (DataTable)GetDataTable(SrvLib, Format(HiddenStrings.Get(110690), Ret.CompanyId, Ret.BankId, FieldToInt(SrvLib, GetRowValue(pRow, HiddenStrings.Get(2488)))));
            if (KayitVarmi(SrvLib, dtBank))
            {
                // The first row of the bank lookup supplies the key for a second lookup. Each row
                // of that second result carries two rates and a day offset for one part of the
                // split.
                dt = (DataTable)GetDataTable(SrvLib, Format(HiddenStrings.Get(110864), Ret.CompanyId, Ret.CPeriodId, FieldToInt(SrvLib, GetRowValue(GetRowAt(GetRows(dtBank), 0), HiddenStrings.Get(111036)))));
            }

            // Splitting happens only for root type 605, and only when dt holds exactly as many
            // rows as the integer from pRow. Otherwise the single-row path below runs. Because the
            // counts must match and dt has rows, the divisor on the next line is not zero.
            if (KayitVarmi(SrvLib, dt) && pRootType == 605
                && GetCount(GetRows(dt)) == FieldToInt(SrvLib, GetRowValue(pRow, HiddenStrings.Get(2488))))
            {
                // Example: a total of 100 over 3 rows gives a share of 33.33.
                Share = Round(pTotal / FieldToInt(SrvLib, GetRowValue(pRow, HiddenStrings.Get(2488))), 2);
                Sum = 0d;
                Diff = 0d;
                CutTotal = 0d;
                for (int i = 0; i < GetCount(GetRows(dt)); i++)
                {
                    Sum += Share;
                    // On the last row the rounding remainder goes into the final share. With 100
                    // over 3, Sum reaches 99.99, Diff is 0.01 and the last share becomes 33.34, so
                    // the shares add back up to the total.
                    if (i == GetCount(GetRows(dt)) - 1)
                    {
                        Diff = Round(pTotal - Sum, 2);
                        if (Diff != 0d)
                            Share += Diff;
                    }
                    // Worked example: with a share of 33.33 and rates 2 and 3, CutTotal is
                    // round(33.33 × 5 / 100, 2) = 1.67.
                    if (FieldToInt(SrvLib, GetRowValue(GetRowAt(GetRows(dt), i), HiddenStrings.Get(111058))) + FieldToInt(SrvLib, GetRowValue(GetRowAt(GetRows(dt), i), HiddenStrings.Get(111086))) > 0)
                    {
                        // The share is multiplied by the sum of the two rates and then divided by
                        // 100, and the result is rounded to 2 places.
                        CutTotal = Round(Share * (FieldToInt(SrvLib, GetRowValue(GetRowAt(GetRows(dt), i), HiddenStrings.Get(111058))) + FieldToInt(SrvLib, GetRowValue(GetRowAt(GetRows(dt), i), HiddenStrings.Get(111086)))) / 100d, 2);
                    }

                    brr = new ArrayList();
                    AddParams(SrvLib, brr, HiddenStrings.Get(2344), Ret.CompanyId);
                    AddParams(SrvLib, brr, HiddenStrings.Get(2366), Ret.CPeriodId);
                    AddParams(SrvLib, brr, HiddenStrings.Get(2472), Ret.BankId);
                    AddParams(SrvLib, brr, HiddenStrings.Get(2434), Ret.TransDate);
                    // The item number is looked up again on every pass, taken from the first row
                    // of the result plus one.
                    dsTemp = GetDataTableParam(SrvLib, HiddenStrings.Get(111110), brr);

                    Ret.ItemNo = FieldToInt(SrvLib, GetRowValue(GetRowAt(GetRows(dsTemp), 0), HiddenStrings.Get(2850))) + 1;
                    Ret.Root = pRootType;
                    Ret.CutTotal = CutTotal;
                    // Each part falls due its dt row's day offset after the transaction date, with
                    // the time of day dropped.
                    Ret.DueDate = FieldToDateTime(SrvLib, Ret.TransDate).AddDays(FieldToInt(SrvLib, GetRowValue(GetRowAt(GetRows(dt), i), HiddenStrings.Get(24988)))).Date;
                    Ret.RootId = FieldToInt(SrvLib, GetRowValue(pRow, HiddenStrings.Get(2322)));
                    Ret.RootReceiptNo = GetRowValue(pRow, HiddenStrings.Get(2598)).ToString();
                    Ret.RootReceiptItemNo = 1;
                    Ret.Description = GetRowValue(pRow, HiddenStrings.Get(2572)).ToString();
                    Ret.CurrCode = GetRowValue(pRow, HiddenStrings.Get(2644)).ToString();
                    Ret.CurrCodeTrans = Ret.CurrCode;
                    Ret.CurrDate = StrToDateTime(SrvLib, GetRowValue(pRow, HiddenStrings.Get(2664)).ToString());
                    Ret.CurrExc = StrToInt(SrvLib, GetRowValue(pRow, HiddenStrings.Get(2684)).ToString());
                    // Both the debit and its currency copy take the share, replacing the debit set
                    // by ResolveTransType, while the credit keeps the value ResolveTransType set.
                    // The same Ret object is refilled and handed to SaveBankTrans on every pass.
                    Ret.CurrDebit = Share;
                    Ret.Debit = Share;
                    Ret.CurrCredit = Ret.Credit;
                    SaveBankTrans(Ret);
                }
                // Returning here keeps the single-row path from also saving the full total.
                return;
            }

            brr = new ArrayList();
            AddParams(SrvLib, brr, HiddenStrings.Get(2344), Ret.CompanyId);
            AddParams(SrvLib, brr, HiddenStrings.Get(2366), Ret.CPeriodId);
            AddParams(SrvLib, brr, HiddenStrings.Get(2472), Ret.BankId);
            AddParams(SrvLib, brr, HiddenStrings.Get(2434), Ret.TransDate);
            dsTemp = GetDataTableParam(SrvLib, HiddenStrings.Get(111110), brr);

            Ret.ItemNo = FieldToInt(SrvLib, GetRowValue(GetRowAt(GetRows(dsTemp), 0), HiddenStrings.Get(2850))) + 1;
            Ret.Root = pRootType;
            // Without a split the whole total becomes one row, due on the transaction date and
            // with no cut.
            Ret.DueDate = Ret.TransDate;
            Ret.CutTotal = 0d;
            Ret.RootId = FieldToInt(SrvLib, GetRowValue(pRow, HiddenStrings.Get(2322)));
            Ret.RootReceiptNo = GetRowValue(pRow, HiddenStrings.Get(2598)).ToString();
            Ret.RootReceiptItemNo = 1;
            Ret.Description = GetRowValue(pRow, HiddenStrings.Get(2572)).ToString();
            Ret.CurrCode = GetRowValue(pRow, HiddenStrings.Get(2644)).ToString();
            Ret.CurrCodeTrans = Ret.CurrCode;
            Ret.CurrDate = StrToDateTime(SrvLib, GetRowValue(pRow, HiddenStrings.Get(2664)).ToString());
            Ret.CurrExc = StrToInt(SrvLib, GetRowValue(pRow, HiddenStrings.Get(2684)).ToString());
            // The currency amounts equal the local amounts that ResolveTransType set.
            Ret.CurrDebit = Ret.Debit;
            Ret.CurrCredit = Ret.Credit;
            SaveBankTrans(Ret);
        }

        /// <summary>
        /// Reads the record from pTableName by root type and root id and writes one cash ledger row
        /// for it. Nothing is written when a column of the record equals the fixed hidden value or
        /// when ResolveTransType rejects the root type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CashTransSaveToLorvilio(string pTableName, int pRootType, int pRootId, int pCompanyId, int pCPeriodid)
        {
            CashTrans ctr = null;
            ArrayList brr = null;
            DataRow dr = null;
            double T = 0;

            ((LorvilioLibSrv)SrvLib).Companyid = pCompanyId;
            ((LorvilioLibSrv)SrvLib).Cperiodid = pCPeriodid;
            // The company and period are stored on SrvLib before any query below is run through
            // it.
            T = 0d;
            // The query text is joined from fixed parts plus the table name, the company filter,
            // the root type and the root id. Only the first row returned is used, as dr.
            dsTemp = GetDataTable(SrvLib, ConcatArray(new string[] { HiddenStrings.Get(99692), pTableName, HiddenStrings.Get(97300), (string)CompanyWhere(SrvLib), HiddenStrings.Get(110292), pRootType.ToString(), HiddenStrings.Get(11452), pRootId.ToString() }));
            dr = (DataRow)GetRowAt(GetRows(dsTemp), 0);
            if (StringEquals(GetRowValue(dr, HiddenStrings.Get(2834)).ToString(), HiddenStrings.Get(90108)))
                return;

            T = FieldToFloat(SrvLib, GetRowValue(dr, HiddenStrings.Get(2702)));
            // If the result has the extra amount column, the amount becomes that column minus a
            // second one. For example, 250 and 50 give 200.
            if (ColumnIndexOf(GetColumns(dsTemp), HiddenStrings.Get(111406)) > -1)
            {
                T = FieldToFloat(SrvLib, GetRowValue(dr, HiddenStrings.Get(111406))) - FieldToFloat(SrvLib, GetRowValue(dr, HiddenStrings.Get(111428)));
            }

            ctr = new CashTrans();
            if (!ResolveTransType(pRootType, HiddenStrings.Get(111462), ref ctr.TransType, ref ctr.Debit, ref ctr.Credit, T))
                return;

            ctr.CashId = StrToInt(SrvLib, GetRowValue(dr, HiddenStrings.Get(2456)).ToString());
            ctr.TransDate = StrToDateTime(SrvLib, GetRowValue(dr, HiddenStrings.Get(2434)).ToString());
            ctr.ActId = StrToInt(SrvLib, GetRowValue(dr, HiddenStrings.Get(2558)).ToString());
            ctr.CompanyId = StrToInt(SrvLib, GetRowValue(dr, HiddenStrings.Get(2344)).ToString());
            ctr.CPeriodId = StrToInt(SrvLib, GetRowValue(dr, HiddenStrings.Get(2366)).ToString());

            brr = new ArrayList();
            AddParams(SrvLib, brr, HiddenStrings.Get(2344), ctr.CompanyId);
            AddParams(SrvLib, brr, HiddenStrings.Get(2366), ctr.CPeriodId);
            AddParams(SrvLib, brr, HiddenStrings.Get(2456), ctr.CashId);
            AddParams(SrvLib, brr, HiddenStrings.Get(2434), ctr.TransDate);
            // The next item number is the first row's value plus one, keyed on company, period,
            // cash account and date.
            dsTemp = GetDataTableParam(SrvLib, HiddenStrings.Get(111474), brr);

            ctr.ItemNo = StrToInt(SrvLib, GetRowValue(GetRowAt(GetRows(dsTemp), 0), HiddenStrings.Get(2850)).ToString()) + 1;
            ctr.Root = pRootType;
            // Unlike the bank path, the root id comes from the parameter and not from the record.
            ctr.RootId = pRootId;
            ctr.RootReceiptNo = GetRowValue(dr, HiddenStrings.Get(2598)).ToString();
            ctr.RootReceiptItemNo = 1;
            ctr.Description = GetRowValue(dr, HiddenStrings.Get(2572)).ToString();
            ctr.CurrCode = GetRowValue(dr, HiddenStrings.Get(2644)).ToString();
            ctr.CurrCodeTrans = ctr.CurrCode;
            ctr.CurrDate = StrToDateTime(SrvLib, GetRowValue(dr, HiddenStrings.Get(2664)).ToString());
            ctr.CurrExc = StrToInt(SrvLib, GetRowValue(dr, HiddenStrings.Get(2684)).ToString());
            ctr.CurrDebit = ctr.Debit;
            ctr.CurrCredit = ctr.Credit;
            SaveCashTrans(ctr);
        }
    }
}
