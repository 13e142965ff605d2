namespace CyraRia.WinSvc
{
using System.Runtime.CompilerServices;
using System.Collections;
using System.Data;

    internal partial class TransactionWriter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ProcessExprevTransaction(string source, int root, int rootId, int recordId, int companyId, int periodId)
        {
            double amount = 0.0;
            qykMkyrkIr = Ui4kCXIVLsmBQfVHHHf(Go0MSPlf3k, zJoMVDIh70ksInyveLx(new string[]
                {
                    (string) jyoFt1IOj2DwZYQe6ZZ(111770),
                    source,
                    (string) jyoFt1IOj2DwZYQe6ZZ(111830),
                    source,
                    (string) jyoFt1IOj2DwZYQe6ZZ(111842),
                    companyId.ToString(),
                    (string) jyoFt1IOj2DwZYQe6ZZ(14750),
                    periodId.ToString(),
                    (string) jyoFt1IOj2DwZYQe6ZZ(112084),
                    root.ToString(),
                    (string) jyoFt1IOj2DwZYQe6ZZ(112126),
                    recordId.ToString(),
                    (string) jyoFt1IOj2DwZYQe6ZZ(112164),
                    rootId.ToString()
                }));
            DataRow row = (DataRow) CktvXPIWUMYGewL4ESQ(LysaXTItS82YJhIyoyY(qykMkyrkIr), 0);

            // A row whose status column holds this value is skipped before any amount is read or
            // type resolved.
            if (LNINNnIdTRUDVN5Wxcb(z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2834)).ToString(), jyoFt1IOj2DwZYQe6ZZ(90108)))
            {
                return;
            }

            amount = XbDhq7IIeXdU2g2qe0y(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2702)));
            CyraRia.WinSvc.ExprevTrans transaction = new CyraRia.WinSvc.ExprevTrans();

            // ResolveTransType fills the type and both sides through ref; a false result means no
            // record is saved.
            if (!ResolveTransType(root, (string)jyoFt1IOj2DwZYQe6ZZ(7100), ref transaction.TransType, ref transaction.Debit, ref transaction.Credit, amount))
            {
                return;
            }

            transaction.ExprevId = TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(7116)).ToString());
            transaction.CompanyId = companyId;
            transaction.CPeriodId = periodId;
            transaction.TransDate = QxusowIg1lwu3tFLxor(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2434)).ToString());
            transaction.ActId = TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2558)).ToString());

            ArrayList parameters = new ArrayList();
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2344), transaction.CompanyId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2366), transaction.CPeriodId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(7116), transaction.ExprevId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2434), transaction.TransDate);
            // The next item number is one above the value returned for the same company, period,
            // item and date, e.g. 7 gives 8; when the query's value is empty or zero the numbering
            // starts at 1.
            qykMkyrkIr = mu4w9DIKbTQGSKBpgJD(Go0MSPlf3k, jyoFt1IOj2DwZYQe6ZZ(112206), parameters);

            transaction.ItemNo = TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(CktvXPIWUMYGewL4ESQ(LysaXTItS82YJhIyoyY(qykMkyrkIr), 0), jyoFt1IOj2DwZYQe6ZZ(2850)).ToString()) + 1;
            transaction.Root = root;
            transaction.RootId = rootId;
            transaction.RootReceiptNo = z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2598)).ToString();
            transaction.RootReceiptItemNo = 1;
            transaction.Description = z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2572)).ToString();
            transaction.CurrCode = z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2644)).ToString();
            // The transaction currency and the foreign-currency amounts mirror the base values, so
            // no conversion is applied here.
            transaction.CurrCodeTrans = transaction.CurrCode;
            transaction.CurrDate = QxusowIg1lwu3tFLxor(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2664)).ToString());
            transaction.CurrExc = XbDhq7IIeXdU2g2qe0y(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2684)));
            transaction.CurrDebit = transaction.Debit;
            transaction.CurrCredit = transaction.Credit;

            n52MBwNIOJ(transaction);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ProcessActTransaction(string source, int root, int rootId, int recordId, int companyId)
        {
            // Root 852 reads its record without the root filter, since the query for it takes only
            // the record and root ids.
            if (root != 852)
            {
                qykMkyrkIr = Ui4kCXIVLsmBQfVHHHf(Go0MSPlf3k, zJoMVDIh70ksInyveLx(new string[]
                {
                    (string) jyoFt1IOj2DwZYQe6ZZ(99692),
                    source,
                    (string) jyoFt1IOj2DwZYQe6ZZ(112514),
                    recordId.ToString(),
                    (string) jyoFt1IOj2DwZYQe6ZZ(110292),
                    root.ToString(),
                    (string) jyoFt1IOj2DwZYQe6ZZ(11452),
                    rootId.ToString()
                }));
            }
            else
            {
                qykMkyrkIr = Ui4kCXIVLsmBQfVHHHf(Go0MSPlf3k, zJoMVDIh70ksInyveLx(new string[]
                {
                    (string) jyoFt1IOj2DwZYQe6ZZ(99692),
                    source,
                    (string) jyoFt1IOj2DwZYQe6ZZ(112514),
                    recordId.ToString(),
                    (string) jyoFt1IOj2DwZYQe6ZZ(11452),
                    rootId.ToString()
                }));
            }

            // Nothing is processed when the query returns no usable data.
            if (!VNQhckIvS0ymcZy0nbG(Go0MSPlf3k, qykMkyrkIr))
            {
                return;
            }

            DataRow row = (DataRow) CktvXPIWUMYGewL4ESQ(LysaXTItS82YJhIyoyY(qykMkyrkIr), 0);
            double amount = 0.0;

            if (root != 852)
            {
                amount = VealYAIUCP3t4ef9vUq(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2702)).ToString());
            }
            else
            {
                // For root 852 the amount is the sum of two columns, e.g. 100 and 40 give 140.
                amount = VealYAIUCP3t4ef9vUq(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(9112)).ToString()) + VealYAIUCP3t4ef9vUq(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(9098)).ToString());
            }

            SaveActTransaction(row, root, amount);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ResolveTransType(int root, string prefix, ref int transType, ref double debit, ref double credit, double amount)
        {
            // A zero amount never produces a record; both ProcessExprevTransaction and
            // SaveActTransaction stop here without saving.
            if (amount == 0.0)
            {
                return false;
            }

            if (root == 0)
            {
                return false;
            }

            // Root 304 returns true without touching transType, debit or credit, so the caller
            // saves the record with whatever those fields already held.
            if (root == 304)
            {
                return true;
            }

            // Root 852 is always a credit of the full amount with a fixed type, and never reaches
            // the lookup query below.
            if (root == 852)
            {
                transType = 3562;
                debit = 0.0;
                credit = amount;
                return true;
            }

            // For roots 503 and 511 only the two recognised prefixes are resolved here; any other
            // prefix falls through to the lookup query.
            if (root == 503 || root == 511)
            {
                if (LNINNnIdTRUDVN5Wxcb(prefix, jyoFt1IOj2DwZYQe6ZZ(24588)) || LNINNnIdTRUDVN5Wxcb(prefix, jyoFt1IOj2DwZYQe6ZZ(111462)))
                {
                    if (root != 503)
                    {
                        transType = 3533;
                    }
                    else
                    {
                        transType = 3514;
                    }

                    // The first prefix books the amount as a credit and the second as a debit,
                    // e.g. amount 250 gives credit 250, debit 0 for the first.
                    if (LNINNnIdTRUDVN5Wxcb(prefix, jyoFt1IOj2DwZYQe6ZZ(24588)))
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

            // The type and side come from the first row of this lookup; column names are built by
            // joining the prefix to a fixed suffix, so the prefix must match the table's column
            // naming.
            DataTable table = (DataTable) Ui4kCXIVLsmBQfVHHHf(Go0MSPlf3k, zJoMVDIh70ksInyveLx(new string[]
            {
                (string) jyoFt1IOj2DwZYQe6ZZ(1584),
                prefix,
                (string) jyoFt1IOj2DwZYQe6ZZ(112554),
                prefix,
                (string) jyoFt1IOj2DwZYQe6ZZ(112580),
                root.ToString()
            }));
            transType = WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(CktvXPIWUMYGewL4ESQ(LysaXTItS82YJhIyoyY(table), 0), xG0js7I4bLF2HIBvZYW(prefix, jyoFt1IOj2DwZYQe6ZZ(2412))));
            // Both sides are cleared first so exactly one of debit or credit carries the amount.
            debit = 0.0;
            credit = 0.0;

            if (LNINNnIdTRUDVN5Wxcb(z3x2SgIQ6uyIrk024c8(CktvXPIWUMYGewL4ESQ(LysaXTItS82YJhIyoyY(table), 0), xG0js7I4bLF2HIBvZYW(prefix, jyoFt1IOj2DwZYQe6ZZ(112648))).ToString(), jyoFt1IOj2DwZYQe6ZZ(88126)))
            {
                credit = amount;
            }
            else
            {
                debit = amount;
            }

            // The result is false when the side column is empty, so the caller drops the record
            // even though transType and one amount were already written.
            return VDpxgDIjmZGMJ53v8yY(z3x2SgIQ6uyIrk024c8(CktvXPIWUMYGewL4ESQ(LysaXTItS82YJhIyoyY(table), 0), xG0js7I4bLF2HIBvZYW(prefix, jyoFt1IOj2DwZYQe6ZZ(112648))).ToString(), "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveActTransaction(DataRow row, int root, double amount)
        {
            // A transType of 0 keeps whatever ResolveTransType chose.
            SaveActTransaction(row, root, amount, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveActTransaction(DataRow row, int root, double amount, int transType)
        {
            // The status check runs only when the row has that column, since rows from different
            // sources carry different columns.
            if (Adeh1nIfWcus9LvyIwr(Xtc1duIeyPEG5SxMHWx(UTTVsxI3MLqDVDK72e6(row)), jyoFt1IOj2DwZYQe6ZZ(2834)) > -1
                && LNINNnIdTRUDVN5Wxcb(z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2834)).ToString(), jyoFt1IOj2DwZYQe6ZZ(90108)))
            {
                return;
            }

            CyraRia.WinSvc.ActTrans transaction = new CyraRia.WinSvc.ActTrans();

            // Account records always resolve with the same fixed prefix, unlike expense and
            // revenue records.
            if (!ResolveTransType(root, (string)jyoFt1IOj2DwZYQe6ZZ(24588), ref transaction.TransType, ref transaction.Debit, ref transaction.Credit, amount))
            {
                return;
            }

            // A positive override replaces the resolved type but keeps the debit and credit sides
            // ResolveTransType set.
            if (transType > 0)
            {
                transaction.TransType = transType;
            }

            // Root 852 rows take the account id from a different column.
            if (root != 852)
            {
                transaction.ActId = TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2558)).ToString());
            }
            else
            {
                transaction.ActId = TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(61012)).ToString());
            }

            transaction.TransDate = HjcPw4IZyfOxfrxyg72(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2434)));
            transaction.CompanyId = TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2344)).ToString());
            transaction.CPeriodId = TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2366)).ToString());

            ArrayList parameters = new ArrayList();
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2344), transaction.CompanyId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2366), transaction.CPeriodId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2558), transaction.ActId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2434), transaction.TransDate);

            // A row without a due date column uses the transaction date as its due date.
            if (Adeh1nIfWcus9LvyIwr(Xtc1duIeyPEG5SxMHWx(UTTVsxI3MLqDVDK72e6(row)), jyoFt1IOj2DwZYQe6ZZ(30678)) <= -1)
            {
                transaction.DueDate = transaction.TransDate;
            }
            else
            {
                transaction.DueDate = HjcPw4IZyfOxfrxyg72(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(30678)));
            }

            // The next item number is one above the value returned for this company, period,
            // account and date.
            qykMkyrkIr = mu4w9DIKbTQGSKBpgJD(Go0MSPlf3k, jyoFt1IOj2DwZYQe6ZZ(112656), parameters);
            transaction.ItemNo = TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(CktvXPIWUMYGewL4ESQ(LysaXTItS82YJhIyoyY(qykMkyrkIr), 0), jyoFt1IOj2DwZYQe6ZZ(2850)).ToString()) + 1;
            transaction.Description = z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2572)).ToString();
            transaction.EmployeeId = WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2388)));
            transaction.CurrCode = z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2644)).ToString();
            transaction.CurrDate = HjcPw4IZyfOxfrxyg72(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2664)));
            transaction.CurrExc = XbDhq7IIeXdU2g2qe0y(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2684)));

            // Depot stays 0 when the row has no depot column.
            transaction.DepotId = 0;
            if (Adeh1nIfWcus9LvyIwr(Xtc1duIeyPEG5SxMHWx(UTTVsxI3MLqDVDK72e6(row)), jyoFt1IOj2DwZYQe6ZZ(8638)) > -1)
            {
                transaction.DepotId = WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(8638)));
            }

            transaction.CurrDebit = transaction.Debit;
            transaction.CurrCredit = transaction.Credit;

            // The root and root id are taken from the row, except that root 852 keeps the caller's
            // value.
            transaction.Root = WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2412)));
            if (root == 852)
            {
                transaction.Root = root;
            }

            transaction.RootId = WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2322)));
            transaction.RootReceiptItemNo = 1;

            // The receipt number falls back through two columns and finally to the root id column.
            if (Adeh1nIfWcus9LvyIwr(Xtc1duIeyPEG5SxMHWx(UTTVsxI3MLqDVDK72e6(row)), jyoFt1IOj2DwZYQe6ZZ(2598)) > -1)
            {
                transaction.RootReceiptNo = z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2598)).ToString();
            }
            else if (Adeh1nIfWcus9LvyIwr(Xtc1duIeyPEG5SxMHWx(UTTVsxI3MLqDVDK72e6(row)), jyoFt1IOj2DwZYQe6ZZ(2620)) > -1)
            {
                transaction.RootReceiptNo = z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2620)).ToString();
            }
            else
            {
                transaction.RootReceiptNo = z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2322)).ToString();
            }

            oZMMrgHr8s(transaction);
        }
    }
}
