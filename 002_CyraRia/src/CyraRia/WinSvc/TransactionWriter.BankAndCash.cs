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

            // Root type 602 is never posted as a bank movement.
            if (pRootType == 602)
                return;
            // A zero total posts nothing.
            if (pTotal == 0d)
                return;
            // A row whose flag field matches the given value has already been handled, or is
            // excluded, and is skipped.
            if (LNINNnIdTRUDVN5Wxcb(z3x2SgIQ6uyIrk024c8(pRow, jyoFt1IOj2DwZYQe6ZZ(2834)).ToString(), jyoFt1IOj2DwZYQe6ZZ(90108)))
                return;

            Ret = new BankTrans();
            // The helper fills TransType, Debit and Credit from the root type and total. When it
            // returns false, nothing is posted.
            if (!IopMgswHFy(pRootType, (string)jyoFt1IOj2DwZYQe6ZZ(110678), ref Ret.TransType, ref Ret.Debit, ref Ret.Credit, pTotal))
                return;

            Ret.BankId = WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(pRow, jyoFt1IOj2DwZYQe6ZZ(2472)));
            Ret.TransDate = QxusowIg1lwu3tFLxor(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(pRow, jyoFt1IOj2DwZYQe6ZZ(2434)).ToString());
            Ret.ActId = WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(pRow, jyoFt1IOj2DwZYQe6ZZ(2558)));
            Ret.CompanyId = WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(pRow, jyoFt1IOj2DwZYQe6ZZ(2344)));
            Ret.CPeriodId = WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(pRow, jyoFt1IOj2DwZYQe6ZZ(2366)));

            dt = null;
            // The definition table is read only when the bank lookup passes its check. Otherwise
            // dt stays null and the check below fails.
            dtBank = (DataTable)Ui4kCXIVLsmBQfVHHHf(Go0MSPlf3k, lce9avISq8Qh0lh0ajC(jyoFt1IOj2DwZYQe6ZZ(110690), Ret.CompanyId, Ret.BankId, WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(pRow, jyoFt1IOj2DwZYQe6ZZ(2488)))));
            if (VNQhckIvS0ymcZy0nbG(Go0MSPlf3k, dtBank))
            {
                dt = (DataTable)Ui4kCXIVLsmBQfVHHHf(Go0MSPlf3k, lce9avISq8Qh0lh0ajC(jyoFt1IOj2DwZYQe6ZZ(110864), Ret.CompanyId, Ret.CPeriodId, WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(CktvXPIWUMYGewL4ESQ(LysaXTItS82YJhIyoyY(dtBank), 0), jyoFt1IOj2DwZYQe6ZZ(111036)))));
            }

            // The instalment split runs only for root type 605, and only when the number of
            // definitions found matches the count on the source row. In every other case one entry
            // is posted for the whole total.
            if (VNQhckIvS0ymcZy0nbG(Go0MSPlf3k, dt) && pRootType == 605
                && OLR0vEID97qZjiqCpoi(LysaXTItS82YJhIyoyY(dt)) == WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(pRow, jyoFt1IOj2DwZYQe6ZZ(2488))))
            {
                // Each instalment gets the total divided by the count from the source row, rounded
                // to 2 places. That count equals the row count of dt, as checked above. For 100.00
                // over 3 this gives 33.33 each.
                Share = afg1WDIF8uXsAasScWd(pTotal / WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(pRow, jyoFt1IOj2DwZYQe6ZZ(2488))), 2);
                Sum = 0d;
                Diff = 0d;
                CutTotal = 0d;
                for (int i = 0; i < OLR0vEID97qZjiqCpoi(LysaXTItS82YJhIyoyY(dt)); i++)
                {
                    Sum += Share;
                    if (i == OLR0vEID97qZjiqCpoi(LysaXTItS82YJhIyoyY(dt)) - 1)
                    {
                        // On the last instalment the rounding remainder is added to its share. For
                        // 100.00 over 3, Sum is 99.99, Diff is 0.01 and the last share becomes
                        // 33.34, so the posted debits add up exactly to pTotal. Sum is built from
                        // the unadjusted shares, so Diff is measured before the last share
                        // changes.
                        Diff = afg1WDIF8uXsAasScWd(pTotal - Sum, 2);
                        if (Diff != 0d)
                            Share += Diff;
                    }
                    // CutTotal is recomputed only when the two rate fields of this row add up to
                    // more than zero. Otherwise it keeps the value from an earlier iteration, or 0
                    // on the first one.
                    if (WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(CktvXPIWUMYGewL4ESQ(LysaXTItS82YJhIyoyY(dt), i), jyoFt1IOj2DwZYQe6ZZ(111058))) + WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(CktvXPIWUMYGewL4ESQ(LysaXTItS82YJhIyoyY(dt), i), jyoFt1IOj2DwZYQe6ZZ(111086))) > 0)
                    {
                        // The share is multiplied by the sum of the two rates and then divided by
                        // 100, and the result is rounded to 2 places.
                        CutTotal = afg1WDIF8uXsAasScWd(Share * (WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(CktvXPIWUMYGewL4ESQ(LysaXTItS82YJhIyoyY(dt), i), jyoFt1IOj2DwZYQe6ZZ(111058))) + WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(CktvXPIWUMYGewL4ESQ(LysaXTItS82YJhIyoyY(dt), i), jyoFt1IOj2DwZYQe6ZZ(111086)))) / 100d, 2);
                    }

                    brr = new ArrayList();
                    kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, brr, jyoFt1IOj2DwZYQe6ZZ(2344), Ret.CompanyId);
                    kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, brr, jyoFt1IOj2DwZYQe6ZZ(2366), Ret.CPeriodId);
                    kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, brr, jyoFt1IOj2DwZYQe6ZZ(2472), Ret.BankId);
                    kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, brr, jyoFt1IOj2DwZYQe6ZZ(2434), Ret.TransDate);
                    // The last item number is read again on every iteration. Each instalment must
                    // be saved before the next query so that ItemNo keeps increasing. The filter
                    // uses company, period, bank and transaction date.
                    qykMkyrkIr = mu4w9DIKbTQGSKBpgJD(Go0MSPlf3k, jyoFt1IOj2DwZYQe6ZZ(111110), brr);

                    // The next item number is one above the value in the first row of the result.
                    Ret.ItemNo = WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(CktvXPIWUMYGewL4ESQ(LysaXTItS82YJhIyoyY(qykMkyrkIr), 0), jyoFt1IOj2DwZYQe6ZZ(2850))) + 1;
                    Ret.Root = pRootType;
                    Ret.CutTotal = CutTotal;
                    // The due date is the transaction date plus this row's day offset, with the
                    // time part dropped.
                    Ret.DueDate = HjcPw4IZyfOxfrxyg72(Go0MSPlf3k, Ret.TransDate).AddDays(WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(CktvXPIWUMYGewL4ESQ(LysaXTItS82YJhIyoyY(dt), i), jyoFt1IOj2DwZYQe6ZZ(24988)))).Date;
                    Ret.RootId = WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(pRow, jyoFt1IOj2DwZYQe6ZZ(2322)));
                    Ret.RootReceiptNo = z3x2SgIQ6uyIrk024c8(pRow, jyoFt1IOj2DwZYQe6ZZ(2598)).ToString();
                    Ret.RootReceiptItemNo = 1;
                    Ret.Description = z3x2SgIQ6uyIrk024c8(pRow, jyoFt1IOj2DwZYQe6ZZ(2572)).ToString();
                    Ret.CurrCode = z3x2SgIQ6uyIrk024c8(pRow, jyoFt1IOj2DwZYQe6ZZ(2644)).ToString();
                    Ret.CurrCodeTrans = Ret.CurrCode;
                    Ret.CurrDate = QxusowIg1lwu3tFLxor(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(pRow, jyoFt1IOj2DwZYQe6ZZ(2664)).ToString());
                    Ret.CurrExc = TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(pRow, jyoFt1IOj2DwZYQe6ZZ(2684)).ToString());
                    // Debit is replaced with this instalment's share. Credit keeps the value set
                    // by the type helper for the whole total.
                    Ret.CurrDebit = Share;
                    Ret.Debit = Share;
                    Ret.CurrCredit = Ret.Credit;
                    uWJMJyeO11(Ret);
                }
                // Return here so the single-entry posting below does not run as well.
                return;
            }

            brr = new ArrayList();
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, brr, jyoFt1IOj2DwZYQe6ZZ(2344), Ret.CompanyId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, brr, jyoFt1IOj2DwZYQe6ZZ(2366), Ret.CPeriodId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, brr, jyoFt1IOj2DwZYQe6ZZ(2472), Ret.BankId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, brr, jyoFt1IOj2DwZYQe6ZZ(2434), Ret.TransDate);
            qykMkyrkIr = mu4w9DIKbTQGSKBpgJD(Go0MSPlf3k, jyoFt1IOj2DwZYQe6ZZ(111110), brr);

            Ret.ItemNo = WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(CktvXPIWUMYGewL4ESQ(LysaXTItS82YJhIyoyY(qykMkyrkIr), 0), jyoFt1IOj2DwZYQe6ZZ(2850))) + 1;
            Ret.Root = pRootType;
            // A single entry is due on its transaction date and carries no cut total.
            Ret.DueDate = Ret.TransDate;
            Ret.CutTotal = 0d;
            Ret.RootId = WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(pRow, jyoFt1IOj2DwZYQe6ZZ(2322)));
            Ret.RootReceiptNo = z3x2SgIQ6uyIrk024c8(pRow, jyoFt1IOj2DwZYQe6ZZ(2598)).ToString();
            Ret.RootReceiptItemNo = 1;
            Ret.Description = z3x2SgIQ6uyIrk024c8(pRow, jyoFt1IOj2DwZYQe6ZZ(2572)).ToString();
            Ret.CurrCode = z3x2SgIQ6uyIrk024c8(pRow, jyoFt1IOj2DwZYQe6ZZ(2644)).ToString();
            Ret.CurrCodeTrans = Ret.CurrCode;
            Ret.CurrDate = QxusowIg1lwu3tFLxor(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(pRow, jyoFt1IOj2DwZYQe6ZZ(2664)).ToString());
            Ret.CurrExc = TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(pRow, jyoFt1IOj2DwZYQe6ZZ(2684)).ToString());
            // The currency amounts mirror the local debit and credit, so a single exchange rate
            // field is stored alongside them.
            Ret.CurrDebit = Ret.Debit;
            Ret.CurrCredit = Ret.Credit;
            uWJMJyeO11(Ret);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CashTransSaveToLorvilio(string pTableName, int pRootType, int pRootId, int pCompanyId, int pCPeriodid)
        {
            CashTrans ctr = null;
            ArrayList brr = null;
            DataRow dr = null;
            double T = 0;

            ((LorvilioLibSrv)Go0MSPlf3k).Companyid = pCompanyId;
            ((LorvilioLibSrv)Go0MSPlf3k).Cperiodid = pCPeriodid;
            T = 0d;
            // One row is selected from the named table by root type and root id.
            qykMkyrkIr = Ui4kCXIVLsmBQfVHHHf(Go0MSPlf3k, zJoMVDIh70ksInyveLx(new string[] { (string)jyoFt1IOj2DwZYQe6ZZ(99692), pTableName, (string)jyoFt1IOj2DwZYQe6ZZ(97300), (string)xvAhvpIRCM2ufeLPlHa(Go0MSPlf3k), (string)jyoFt1IOj2DwZYQe6ZZ(110292), pRootType.ToString(), (string)jyoFt1IOj2DwZYQe6ZZ(11452), pRootId.ToString() }));
            // Only the first row is used. An empty result fails here instead of returning quietly.
            dr = (DataRow)CktvXPIWUMYGewL4ESQ(LysaXTItS82YJhIyoyY(qykMkyrkIr), 0);
            if (LNINNnIdTRUDVN5Wxcb(z3x2SgIQ6uyIrk024c8(dr, jyoFt1IOj2DwZYQe6ZZ(2834)).ToString(), jyoFt1IOj2DwZYQe6ZZ(90108)))
                return;

            T = XbDhq7IIeXdU2g2qe0y(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(dr, jyoFt1IOj2DwZYQe6ZZ(2702)));
            // When the result has the named column, the amount is the difference of two columns
            // instead of the single amount column.
            if (Adeh1nIfWcus9LvyIwr(Xtc1duIeyPEG5SxMHWx(qykMkyrkIr), jyoFt1IOj2DwZYQe6ZZ(111406)) > -1)
            {
                T = XbDhq7IIeXdU2g2qe0y(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(dr, jyoFt1IOj2DwZYQe6ZZ(111406))) - XbDhq7IIeXdU2g2qe0y(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(dr, jyoFt1IOj2DwZYQe6ZZ(111428)));
            }

            ctr = new CashTrans();
            // As with bank entries, a false result from the type helper means the cash entry is
            // not posted.
            if (!IopMgswHFy(pRootType, (string)jyoFt1IOj2DwZYQe6ZZ(111462), ref ctr.TransType, ref ctr.Debit, ref ctr.Credit, T))
                return;

            ctr.CashId = TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(dr, jyoFt1IOj2DwZYQe6ZZ(2456)).ToString());
            ctr.TransDate = QxusowIg1lwu3tFLxor(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(dr, jyoFt1IOj2DwZYQe6ZZ(2434)).ToString());
            ctr.ActId = TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(dr, jyoFt1IOj2DwZYQe6ZZ(2558)).ToString());
            ctr.CompanyId = TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(dr, jyoFt1IOj2DwZYQe6ZZ(2344)).ToString());
            ctr.CPeriodId = TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(dr, jyoFt1IOj2DwZYQe6ZZ(2366)).ToString());

            brr = new ArrayList();
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, brr, jyoFt1IOj2DwZYQe6ZZ(2344), ctr.CompanyId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, brr, jyoFt1IOj2DwZYQe6ZZ(2366), ctr.CPeriodId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, brr, jyoFt1IOj2DwZYQe6ZZ(2456), ctr.CashId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, brr, jyoFt1IOj2DwZYQe6ZZ(2434), ctr.TransDate);
            // The next item number is found the same way as for bank entries, filtered by company,
            // period, cash id and date.
            qykMkyrkIr = mu4w9DIKbTQGSKBpgJD(Go0MSPlf3k, jyoFt1IOj2DwZYQe6ZZ(111474), brr);

            ctr.ItemNo = TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(CktvXPIWUMYGewL4ESQ(LysaXTItS82YJhIyoyY(qykMkyrkIr), 0), jyoFt1IOj2DwZYQe6ZZ(2850)).ToString()) + 1;
            ctr.Root = pRootType;
            ctr.RootId = pRootId;
            ctr.RootReceiptNo = z3x2SgIQ6uyIrk024c8(dr, jyoFt1IOj2DwZYQe6ZZ(2598)).ToString();
            ctr.RootReceiptItemNo = 1;
            ctr.Description = z3x2SgIQ6uyIrk024c8(dr, jyoFt1IOj2DwZYQe6ZZ(2572)).ToString();
            ctr.CurrCode = z3x2SgIQ6uyIrk024c8(dr, jyoFt1IOj2DwZYQe6ZZ(2644)).ToString();
            ctr.CurrCodeTrans = ctr.CurrCode;
            ctr.CurrDate = QxusowIg1lwu3tFLxor(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(dr, jyoFt1IOj2DwZYQe6ZZ(2664)).ToString());
            ctr.CurrExc = TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(dr, jyoFt1IOj2DwZYQe6ZZ(2684)).ToString());
            ctr.CurrDebit = ctr.Debit;
            ctr.CurrCredit = ctr.Credit;
            WHVMLCyITq(ctr);
        }
    }
}
