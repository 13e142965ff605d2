using System.Collections;
using CyraRia.WinSvc;

namespace CyraRia.WinSvc
{
    partial class TransactionWriter
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        #region Class


        public TransactionWriter()
        {
            // Each instance starts with its own empty RootList.
            this.WP4Mb0U4pb = new CyraRia.WinSvc.RootList();
        }

        #endregion


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void pOlMuIjnGF(CyraRia.WinSvc.CSTrans csTrans)
        {
            ArrayList parameters = new ArrayList();

            // Every field of the record is added in a fixed order and under a fixed name. A null
            // property value is passed on as it is, without being checked here.
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CompanyId", csTrans.CompanyId);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CPeriodId", csTrans.CPeriodId);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CashId", csTrans.CashId);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "ActId", csTrans.ActId);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CSId", csTrans.CSId);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "TransDate", csTrans.TransDate);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "ItemNo", csTrans.ItemNo);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "RootReceiptNo", csTrans.RootReceiptNo);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "RootReceiptItemNo", csTrans.RootReceiptItemNo);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "Root", csTrans.Root);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "RootId", csTrans.RootId);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CurrCode", csTrans.CurrCode);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CurrExc", csTrans.CurrExc);
            // The currency-date name is not a literal. It comes from the same lookup key, 2664, in
            // all four methods, so a change to that key affects every insert.
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2664), csTrans.CurrDate);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CurrCodeTrans", csTrans.CurrCodeTrans);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "Total", csTrans.Total);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CurrTotal", csTrans.CurrTotal);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "LastPos", csTrans.LastPos);
            // The insert runs only after every field has been added. A field added after this line
            // is not part of the inserted row.
            k2acP6INZDnBxC40PgK(this.Go0MSPlf3k, jyoFt1IOj2DwZYQe6ZZ(115940), parameters);

            // This call separates the insert from the follow-up values. The same list is reused
            // afterwards, and names such as CompanyId, CashId, Debit and Credit were already added
            // for the insert, so the second set must come after it.
            yRYLLmI8KN7T6pLvfEr(parameters);
            // The follow-up takes the company from the running service, not from
            // csTrans.CompanyId, so the two can differ when the record belongs to another company.
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CompanyId", ((LorvilioLibSrv)this.Go0MSPlf3k).Companyid);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CashId", csTrans.CashId);
            // A cheque or note movement always books its whole Total as a debit on the cash
            // account. Credit is a fixed 0, so with Total 150 the follow-up carries Debit 150 and
            // Credit 0.
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "Debit", csTrans.Total);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "Credit", 0);
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WHVMLCyITq(CyraRia.WinSvc.CashTrans cashTrans)
        {
            ArrayList parameters = new ArrayList();

            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CompanyId", cashTrans.CompanyId);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CPeriodId", cashTrans.CPeriodId);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CashId", cashTrans.CashId);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "ActId", cashTrans.ActId);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "BankId", cashTrans.BankId);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "TransDate", cashTrans.TransDate);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "ItemNo", cashTrans.ItemNo);
            // TransType and Description are sent for cash and expense or revenue entries, but not
            // for cheque or note movements.
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "TransType", cashTrans.TransType);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "Description", cashTrans.Description);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "RootReceiptNo", cashTrans.RootReceiptNo);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "RootReceiptItemNo", cashTrans.RootReceiptItemNo);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "Root", cashTrans.Root);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "RootId", cashTrans.RootId);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "Debit", cashTrans.Debit);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "Credit", cashTrans.Credit);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CurrDebit", cashTrans.CurrDebit);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CurrCredit", cashTrans.CurrCredit);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CurrCode", cashTrans.CurrCode);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CurrExc", cashTrans.CurrExc);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2664), cashTrans.CurrDate);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CurrCodeTrans", cashTrans.CurrCodeTrans);
            // The statement key differs per record type, so each kind of transaction goes to its
            // own insert.
            k2acP6INZDnBxC40PgK(this.Go0MSPlf3k, jyoFt1IOj2DwZYQe6ZZ(115772), parameters);

            yRYLLmI8KN7T6pLvfEr(parameters);
            // The company comes from the service rather than from cashTrans, just as in the other
            // follow-ups.
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CompanyId", ((LorvilioLibSrv)this.Go0MSPlf3k).Companyid);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CashId", cashTrans.CashId);
            // Unlike the cheque movement, the debit and credit are passed through as the record
            // holds them. With Debit 0 and Credit 80, the follow-up carries 0 and 80.
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "Debit", cashTrans.Debit);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "Credit", cashTrans.Credit);
        }




        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void n52MBwNIOJ(CyraRia.WinSvc.ExprevTrans exprevTrans)
        {
            ArrayList parameters = new ArrayList();
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CompanyId", exprevTrans.CompanyId);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CPeriodId", exprevTrans.CPeriodId);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CashId", exprevTrans.CashId);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "ActId", exprevTrans.ActId);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "ExprevId", exprevTrans.ExprevId);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "TransDate", exprevTrans.TransDate);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "ItemNo", exprevTrans.ItemNo);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "TransType", exprevTrans.TransType);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "Description", exprevTrans.Description);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "RootReceiptNo", exprevTrans.RootReceiptNo);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "RootReceiptItemNo", exprevTrans.RootReceiptItemNo);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "Root", exprevTrans.Root);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "RootId", exprevTrans.RootId);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "Debit", exprevTrans.Debit);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "Credit", exprevTrans.Credit);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CurrDebit", exprevTrans.CurrDebit);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CurrCredit", exprevTrans.CurrCredit);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CurrCode", exprevTrans.CurrCode);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CurrExc", exprevTrans.CurrExc);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2664), exprevTrans.CurrDate);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CurrCodeTrans", exprevTrans.CurrCodeTrans);
            // Expense and revenue entries use their own statement key. The parameter set matches
            // the cash movement except for ExprevId in place of BankId.
            k2acP6INZDnBxC40PgK(this.Go0MSPlf3k, jyoFt1IOj2DwZYQe6ZZ(115794), parameters);

            yRYLLmI8KN7T6pLvfEr(parameters);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CompanyId", ((LorvilioLibSrv)this.Go0MSPlf3k).Companyid);
            // This follow-up is keyed by the expense or revenue item through ExprevId, not by the
            // cash account, even though CashId was part of the insert.
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "ExprevId", exprevTrans.ExprevId);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "Debit", exprevTrans.Debit);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "Credit", exprevTrans.Credit);
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void a1gM5pJPKS(CyraRia.WinSvc.CS cs)
        {
            ArrayList parameters = new ArrayList();
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CompanyId", cs.CompanyId);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CPeriodId", cs.CPeriodId);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CashId", cs.CashId);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "ActId", cs.ActId);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CSId", cs.CSId);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CSNo", cs.CSNo);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "TransDate", cs.TransDate);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "RootReceiptNo", cs.RootReceiptNo);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "RootReceiptItemNo", cs.RootReceiptItemNo);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "Root", cs.Root);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "RootId", cs.RootId);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CurrCode", cs.CurrCode);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CurrExc", cs.CurrExc);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2664), cs.CurrDate);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CurrCodeTrans", cs.CurrCodeTrans);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "Total", cs.Total);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CurrTotal", cs.CurrTotal);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "DueDate", cs.DueDate);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "DueDay", cs.DueDay);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "DueopsDate", cs.DueopsDate);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "LastPos", cs.LastPos);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "Selfendorse", cs.Selfendorse);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "Revrisk", cs.Revrisk);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "BankName", cs.BankName);
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "BankCheckno", cs.BankCheckno);
            // The parameter name is "CSType" while the property is Cstype. The parameter name must
            // match what the insert expects, not the property.
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "CSType", cs.Cstype);
            // Status is written as a fixed 2 for every record inserted here, whatever state the cs
            // object holds.
            kT4Ag6IGF3TeNbWsqCi(this.Go0MSPlf3k, parameters, "Status", 2);
            // There is no follow-up step here. Only the row itself is written for a cheque or
            // note.
            k2acP6INZDnBxC40PgK(this.Go0MSPlf3k, jyoFt1IOj2DwZYQe6ZZ(115932), parameters);
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        internal static object jyoFt1IOj2DwZYQe6ZZ(int a)
        {
            // This only forwards to the shared lookup. The same integer always yields the same
            // value for all callers in this class.
            return HiddenStrings.Get(a);
        }

    }
}
