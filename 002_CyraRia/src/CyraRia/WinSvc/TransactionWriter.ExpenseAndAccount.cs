/*
 * Turns one source record into a saved ledger entry, either an ExprevTrans or an ActTrans. Each
 * path first reads the record through a query built from the caller's source and ids. It stops
 * early on a flagged row, or when ResolveTransType rejects the amount or root. Otherwise it fills
 * the entry from the row's columns and runs a parameterized query whose first-row value plus one
 * becomes ItemNo, then hands the entry to a save method. Both paths overwrite the shared dsTemp
 * field twice, so anything read from it must be taken before the second query runs.
 */
namespace CyraRia.WinSvc
{
using System.Runtime.CompilerServices;
using System.Collections;
using System.Data;

    internal partial class TransactionWriter
    {
        /// <summary>
        /// Builds and saves one ExprevTrans for the given company and period. The source, root,
        /// rootId and recordId select the record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ProcessExprevTransaction(string source, int root, int rootId, int recordId, int companyId, int periodId)
        {
            double amount = 0.0;
            dsTemp = GetDataTable(SrvLib, ConcatArray(new string[]
                {
                    HiddenStrings.Get(111770),
                    source,
                    HiddenStrings.Get(111830),
                    source,
                    HiddenStrings.Get(111842),
                    companyId.ToString(),
                    HiddenStrings.Get(14750),
                    periodId.ToString(),
                    HiddenStrings.Get(112084),
                    root.ToString(),
                    HiddenStrings.Get(112126),
                    recordId.ToString(),
                    HiddenStrings.Get(112164),
                    rootId.ToString()
                }));
            // Only the first row is used. Later steps keep reading from this row even after dsTemp
            // is replaced by the item-number query.
            DataRow row = (DataRow) GetRowAt(GetRows(dsTemp), 0);

            // A row whose flag column equals the compared value produces no entry at all.
            if (StringEquals(GetRowValue(row, HiddenStrings.Get(2834)).ToString(), HiddenStrings.Get(90108)))
            {
                return;
            }

            amount = FieldToFloat(SrvLib, GetRowValue(row, HiddenStrings.Get(2702)));
            CyraRia.WinSvc.ExprevTrans transaction = new CyraRia.WinSvc.ExprevTrans();

            // TransType, Debit and Credit are filled in place. A zero amount, root 0, or a lookup
            // that yields an empty side marker ends the method without saving. For root 304 the
            // three fields keep whatever the new ExprevTrans holds.
            if (!ResolveTransType(root, HiddenStrings.Get(7100), ref transaction.TransType, ref transaction.Debit, ref transaction.Credit, amount))
            {
                return;
            }

            transaction.ExprevId = StrToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(7116)).ToString());
            transaction.CompanyId = companyId;
            transaction.CPeriodId = periodId;
            transaction.TransDate = StrToDateTime(SrvLib, GetRowValue(row, HiddenStrings.Get(2434)).ToString());
            transaction.ActId = StrToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(2558)).ToString());

            ArrayList parameters = new ArrayList();
            AddParams(SrvLib, parameters, HiddenStrings.Get(2344), transaction.CompanyId);
            AddParams(SrvLib, parameters, HiddenStrings.Get(2366), transaction.CPeriodId);
            AddParams(SrvLib, parameters, HiddenStrings.Get(7116), transaction.ExprevId);
            AddParams(SrvLib, parameters, HiddenStrings.Get(2434), transaction.TransDate);
            // The query is keyed by company, period, ExprevId and date. If its first row holds 4
            // in the read column, ItemNo becomes 5.
            dsTemp = GetDataTableParam(SrvLib, HiddenStrings.Get(112206), parameters);

            transaction.ItemNo = StrToInt(SrvLib, GetRowValue(GetRowAt(GetRows(dsTemp), 0), HiddenStrings.Get(2850)).ToString()) + 1;
            transaction.Root = root;
            transaction.RootId = rootId;
            transaction.RootReceiptNo = GetRowValue(row, HiddenStrings.Get(2598)).ToString();
            // Every entry written here uses receipt item number 1.
            transaction.RootReceiptItemNo = 1;
            transaction.Description = GetRowValue(row, HiddenStrings.Get(2572)).ToString();
            transaction.CurrCode = GetRowValue(row, HiddenStrings.Get(2644)).ToString();
            // The transaction currency is the record's own currency. CurrDebit and CurrCredit copy
            // Debit and Credit as they are, with no use of CurrExc.
            transaction.CurrCodeTrans = transaction.CurrCode;
            transaction.CurrDate = StrToDateTime(SrvLib, GetRowValue(row, HiddenStrings.Get(2664)).ToString());
            transaction.CurrExc = FieldToFloat(SrvLib, GetRowValue(row, HiddenStrings.Get(2684)));
            transaction.CurrDebit = transaction.Debit;
            transaction.CurrCredit = transaction.Credit;

            SaveExprevTrans(transaction);
        }

        /// <summary>
        /// Loads one record and, if it exists, passes it and its amount to SaveActTransaction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ProcessActTransaction(string source, int root, int rootId, int recordId, int companyId)
        {
            // For root 852 the query is built without the root filter fragment. Only recordId and
            // rootId narrow it.
            if (root != 852)
            {
                dsTemp = GetDataTable(SrvLib, ConcatArray(new string[]
                {
                    HiddenStrings.Get(99692),
                    source,
                    HiddenStrings.Get(112514),
                    recordId.ToString(),
                    HiddenStrings.Get(110292),
                    root.ToString(),
                    HiddenStrings.Get(11452),
                    rootId.ToString()
                }));
            }
            else
            {
                dsTemp = GetDataTable(SrvLib, ConcatArray(new string[]
                {
                    HiddenStrings.Get(99692),
                    source,
                    HiddenStrings.Get(112514),
                    recordId.ToString(),
                    HiddenStrings.Get(11452),
                    rootId.ToString()
                }));
            }

            // Unlike the expense path, a result that KayitVarmi rejects ends here before any row
            // is read.
            if (!KayitVarmi(SrvLib, dsTemp))
            {
                return;
            }

            DataRow row = (DataRow) GetRowAt(GetRows(dsTemp), 0);
            double amount = 0.0;

            if (root != 852)
            {
                amount = StrToFloat(SrvLib, GetRowValue(row, HiddenStrings.Get(2702)).ToString());
            }
            else
            {
                // Root 852 adds two columns instead of using the single amount column. For
                // example, 100 and 25 give an amount of 125.
                amount = StrToFloat(SrvLib, GetRowValue(row, HiddenStrings.Get(9112)).ToString()) + StrToFloat(SrvLib, GetRowValue(row, HiddenStrings.Get(9098)).ToString());
            }

            // Goes through the overload that passes transType 0, so the type chosen by
            // ResolveTransType stands.
            SaveActTransaction(row, root, amount);
        }

        /// <summary>
        /// Decides the entry type and which side carries the amount, and returns whether an entry
        /// should be written. The checks run in order, so earlier cases win over the table lookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ResolveTransType(int root, string prefix, ref int transType, ref double debit, ref double credit, double amount)
        {
            // A zero amount is rejected before any root rule, so even root 852 returns false for
            // 0.0.
            if (amount == 0.0)
            {
                return false;
            }

            if (root == 0)
            {
                return false;
            }

            // Root 304 is accepted without touching transType, debit or credit.
            if (root == 304)
            {
                return true;
            }

            if (root == 852)
            {
                // Root 852 always posts the full amount as a credit with type 3562.
                transType = 3562;
                debit = 0.0;
                credit = amount;
                return true;
            }

            // Roots 503 and 511 use fixed rules only when the prefix matches one of two compared
            // values. Any other prefix falls through to the table lookup.
            if (root == 503 || root == 511)
            {
                if (StringEquals(prefix, HiddenStrings.Get(24588)) || StringEquals(prefix, HiddenStrings.Get(111462)))
                {
                    if (root != 503)
                    {
                        transType = 3533;
                    }
                    else
                    {
                        transType = 3514;
                    }

                    // The first compared prefix puts the amount on the credit side; the second
                    // puts it on the debit side.
                    if (StringEquals(prefix, HiddenStrings.Get(24588)))
                    {
                        debit = 0.0;
                        credit = amount;
                    }
                    else
                    {
                        debit = amount;
                        credit = 0.0;
                    }
                    return true;
                }
            }

            // The lookup query is built from the prefix and root. Its column names are the prefix
            // joined with fixed suffixes, so the table needs columns for every prefix passed in.
            DataTable table = (DataTable) GetDataTable(SrvLib, ConcatArray(new string[]
            {
                HiddenStrings.Get(1584),
                prefix,
                HiddenStrings.Get(112554),
                prefix,
                HiddenStrings.Get(112580),
                root.ToString()
            }));
            transType = FieldToInt(SrvLib, GetRowValue(GetRowAt(GetRows(table), 0), Concat(prefix, HiddenStrings.Get(2412))));
            debit = 0.0;
            credit = 0.0;

            // The same marker column chooses the side: a match means credit, anything else means
            // debit.
            if (StringEquals(GetRowValue(GetRowAt(GetRows(table), 0), Concat(prefix, HiddenStrings.Get(112648))).ToString(), HiddenStrings.Get(88126)))
            {
                credit = amount;
            }
            else
            {
                debit = amount;
            }

            // A marker column that is empty gives false. The refs have already been written at
            // this point, so callers must check the return before using them.
            return StringNotEquals(GetRowValue(GetRowAt(GetRows(table), 0), Concat(prefix, HiddenStrings.Get(112648))).ToString(), "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveActTransaction(DataRow row, int root, double amount)
        {
            // Passing 0 leaves the resolved type in place, since only a positive transType
            // overrides it.
            SaveActTransaction(row, root, amount, 0);
        }

        /// <summary>
        /// Builds and saves one ActTrans from a row. The row can come from different tables, so
        /// several columns are checked for existence before they are read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveActTransaction(DataRow row, int root, double amount, int transType)
        {
            // The flag column is read only if the row's table has it; otherwise the row is never
            // skipped here.
            if (ColumnIndexOf(GetColumns(GetRowTable(row)), HiddenStrings.Get(2834)) > -1
                && StringEquals(GetRowValue(row, HiddenStrings.Get(2834)).ToString(), HiddenStrings.Get(90108)))
            {
                return;
            }

            CyraRia.WinSvc.ActTrans transaction = new CyraRia.WinSvc.ActTrans();

            // The prefix here is the same value as the first fixed comparison in ResolveTransType.
            // So roots 503 and 511 get type 3514 or 3533 with the amount as credit.
            if (!ResolveTransType(root, HiddenStrings.Get(24588), ref transaction.TransType, ref transaction.Debit, ref transaction.Credit, amount))
            {
                return;
            }

            // A positive caller-supplied type replaces the resolved one. The debit and credit
            // split from ResolveTransType is kept.
            if (transType > 0)
            {
                transaction.TransType = transType;
            }

            // Root 852 takes the account id from a different column than other roots.
            if (root != 852)
            {
                transaction.ActId = StrToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(2558)).ToString());
            }
            else
            {
                transaction.ActId = StrToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(61012)).ToString());
            }

            transaction.TransDate = FieldToDateTime(SrvLib, GetRowValue(row, HiddenStrings.Get(2434)));
            transaction.CompanyId = StrToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(2344)).ToString());
            transaction.CPeriodId = StrToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(2366)).ToString());

            ArrayList parameters = new ArrayList();
            AddParams(SrvLib, parameters, HiddenStrings.Get(2344), transaction.CompanyId);
            AddParams(SrvLib, parameters, HiddenStrings.Get(2366), transaction.CPeriodId);
            AddParams(SrvLib, parameters, HiddenStrings.Get(2558), transaction.ActId);
            AddParams(SrvLib, parameters, HiddenStrings.Get(2434), transaction.TransDate);

            // When the row has no due-date column, the due date equals the transaction date.
            if (ColumnIndexOf(GetColumns(GetRowTable(row)), HiddenStrings.Get(30678)) <= -1)
            {
                transaction.DueDate = transaction.TransDate;
            }
            else
            {
                transaction.DueDate = FieldToDateTime(SrvLib, GetRowValue(row, HiddenStrings.Get(30678)));
            }

            // The parameter list was completed before DueDate was set. The item-number query is
            // keyed by company, period, ActId and date only.
            dsTemp = GetDataTableParam(SrvLib, HiddenStrings.Get(112656), parameters);
            transaction.ItemNo = StrToInt(SrvLib, GetRowValue(GetRowAt(GetRows(dsTemp), 0), HiddenStrings.Get(2850)).ToString()) + 1;
            transaction.Description = GetRowValue(row, HiddenStrings.Get(2572)).ToString();
            transaction.EmployeeId = FieldToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(2388)));
            transaction.CurrCode = GetRowValue(row, HiddenStrings.Get(2644)).ToString();
            transaction.CurrDate = FieldToDateTime(SrvLib, GetRowValue(row, HiddenStrings.Get(2664)));
            transaction.CurrExc = FieldToFloat(SrvLib, GetRowValue(row, HiddenStrings.Get(2684)));

            // DepotId stays 0 unless the row's table has the depot column.
            transaction.DepotId = 0;
            if (ColumnIndexOf(GetColumns(GetRowTable(row)), HiddenStrings.Get(8638)) > -1)
            {
                transaction.DepotId = FieldToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(8638)));
            }

            transaction.CurrDebit = transaction.Debit;
            transaction.CurrCredit = transaction.Credit;

            // Root normally comes from the row; for 852 the caller's value is kept. RootId is
            // always read from the row.
            transaction.Root = FieldToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(2412)));
            if (root == 852)
            {
                transaction.Root = root;
            }

            transaction.RootId = FieldToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(2322)));
            transaction.RootReceiptItemNo = 1;

            // The receipt number comes from the first of two receipt columns that exists. If
            // neither exists, it falls back to the text of the RootId column.
            if (ColumnIndexOf(GetColumns(GetRowTable(row)), HiddenStrings.Get(2598)) > -1)
            {
                transaction.RootReceiptNo = GetRowValue(row, HiddenStrings.Get(2598)).ToString();
            }
            else if (ColumnIndexOf(GetColumns(GetRowTable(row)), HiddenStrings.Get(2620)) > -1)
            {
                transaction.RootReceiptNo = GetRowValue(row, HiddenStrings.Get(2620)).ToString();
            }
            else
            {
                transaction.RootReceiptNo = GetRowValue(row, HiddenStrings.Get(2322)).ToString();
            }

            SaveActTrans(transaction);
        }
    }
}
