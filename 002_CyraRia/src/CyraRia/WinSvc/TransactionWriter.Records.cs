/*
 * Writes four kinds of transaction record to the database through SrvLib. Each Save method builds
 * a new ArrayList of column/value pairs from one record object's properties by calling AddParams.
 * It then passes that list and a table name to InsertTable in a single call. The table names, and
 * the column name used for the currency date, come from HiddenStrings.Get ids rather than
 * literals. The constructor only sets up RL, which none of the Save methods read.
 */
using System.Collections;
using CyraRia.WinSvc;

namespace CyraRia.WinSvc
{
    partial class TransactionWriter
    {
        /// <summary>
        /// This attribute sits before the region directive, so it still applies to the constructor
        /// below and keeps the constructor from being inlined.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        #region Class


        public TransactionWriter()
        {
            // Each writer builds its own RootList when it is constructed, so RL is non-null from
            // the first call onward.
            this.RL = new CyraRia.WinSvc.RootList();
        }

        #endregion


        /// <summary>
        /// Inserts one CSTrans row. Unlike the cash and exprev methods, it sends no TransType,
        /// Description or Debit/Credit columns. It sends Total, CurrTotal and LastPos instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveCSTrans(CyraRia.WinSvc.CSTrans csTrans)
        {
            // A new list is made on every call, so no parameters carry over from an earlier save.
            ArrayList parameters = new ArrayList();

            // Only the pairs added before InsertTable reach the insert, so a new column must be
            // added somewhere above that call.
            AddParams(this.SrvLib, parameters, "CompanyId", csTrans.CompanyId);
            AddParams(this.SrvLib, parameters, "CPeriodId", csTrans.CPeriodId);
            AddParams(this.SrvLib, parameters, "CashId", csTrans.CashId);
            AddParams(this.SrvLib, parameters, "ActId", csTrans.ActId);
            AddParams(this.SrvLib, parameters, "CSId", csTrans.CSId);
            AddParams(this.SrvLib, parameters, "TransDate", csTrans.TransDate);
            AddParams(this.SrvLib, parameters, "ItemNo", csTrans.ItemNo);
            AddParams(this.SrvLib, parameters, "RootReceiptNo", csTrans.RootReceiptNo);
            AddParams(this.SrvLib, parameters, "RootReceiptItemNo", csTrans.RootReceiptItemNo);
            AddParams(this.SrvLib, parameters, "Root", csTrans.Root);
            AddParams(this.SrvLib, parameters, "RootId", csTrans.RootId);
            AddParams(this.SrvLib, parameters, "CurrCode", csTrans.CurrCode);
            AddParams(this.SrvLib, parameters, "CurrExc", csTrans.CurrExc);
            // The CurrDate column name comes from HiddenStrings.Get(2664). All four Save methods
            // use this same id, so changing that entry renames the column in every insert at once.
            AddParams(this.SrvLib, parameters, HiddenStrings.Get(2664), csTrans.CurrDate);
            AddParams(this.SrvLib, parameters, "CurrCodeTrans", csTrans.CurrCodeTrans);
            AddParams(this.SrvLib, parameters, "Total", csTrans.Total);
            AddParams(this.SrvLib, parameters, "CurrTotal", csTrans.CurrTotal);
            AddParams(this.SrvLib, parameters, "LastPos", csTrans.LastPos);
            // The insert runs once, after the full list is built. Its table name comes from id
            // 115940, which differs from the ids used for the cash, exprev and CS tables.
            InsertTable(this.SrvLib, HiddenStrings.Get(115940), parameters);

            ClearList(parameters);
            AddParams(this.SrvLib, parameters, "CompanyId", ((LorvilioLibSrv)this.SrvLib).Companyid);
            AddParams(this.SrvLib, parameters, "CashId", csTrans.CashId);
            AddParams(this.SrvLib, parameters, "Debit", csTrans.Total);
            AddParams(this.SrvLib, parameters, "Credit", 0);
        }



        /// <summary>
        /// Inserts one CashTrans row with the same column set as SaveExprevTrans. The only
        /// differences are that BankId takes the place of ExprevId and the table id is different.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveCashTrans(CyraRia.WinSvc.CashTrans cashTrans)
        {
            // A fresh list per call, as in the other Save methods.
            ArrayList parameters = new ArrayList();

            AddParams(this.SrvLib, parameters, "CompanyId", cashTrans.CompanyId);
            AddParams(this.SrvLib, parameters, "CPeriodId", cashTrans.CPeriodId);
            AddParams(this.SrvLib, parameters, "CashId", cashTrans.CashId);
            AddParams(this.SrvLib, parameters, "ActId", cashTrans.ActId);
            AddParams(this.SrvLib, parameters, "BankId", cashTrans.BankId);
            AddParams(this.SrvLib, parameters, "TransDate", cashTrans.TransDate);
            AddParams(this.SrvLib, parameters, "ItemNo", cashTrans.ItemNo);
            AddParams(this.SrvLib, parameters, "TransType", cashTrans.TransType);
            AddParams(this.SrvLib, parameters, "Description", cashTrans.Description);
            AddParams(this.SrvLib, parameters, "RootReceiptNo", cashTrans.RootReceiptNo);
            AddParams(this.SrvLib, parameters, "RootReceiptItemNo", cashTrans.RootReceiptItemNo);
            AddParams(this.SrvLib, parameters, "Root", cashTrans.Root);
            AddParams(this.SrvLib, parameters, "RootId", cashTrans.RootId);
            // Debit and Credit are sent exactly as given, along with CurrDebit and CurrCredit.
            // Nothing here checks that only one side is non-zero or that CurrExc links the local
            // and currency amounts.
            AddParams(this.SrvLib, parameters, "Debit", cashTrans.Debit);
            AddParams(this.SrvLib, parameters, "Credit", cashTrans.Credit);
            AddParams(this.SrvLib, parameters, "CurrDebit", cashTrans.CurrDebit);
            AddParams(this.SrvLib, parameters, "CurrCredit", cashTrans.CurrCredit);
            AddParams(this.SrvLib, parameters, "CurrCode", cashTrans.CurrCode);
            AddParams(this.SrvLib, parameters, "CurrExc", cashTrans.CurrExc);
            AddParams(this.SrvLib, parameters, HiddenStrings.Get(2664), cashTrans.CurrDate);
            AddParams(this.SrvLib, parameters, "CurrCodeTrans", cashTrans.CurrCodeTrans);
            // The table name comes from id 115772. Rows from this method and from SaveExprevTrans
            // therefore go to separate tables even though their columns match.
            InsertTable(this.SrvLib, HiddenStrings.Get(115772), parameters);

            ClearList(parameters);
            AddParams(this.SrvLib, parameters, "CompanyId", ((LorvilioLibSrv)this.SrvLib).Companyid);
            AddParams(this.SrvLib, parameters, "CashId", cashTrans.CashId);
            AddParams(this.SrvLib, parameters, "Debit", cashTrans.Debit);
            AddParams(this.SrvLib, parameters, "Credit", cashTrans.Credit);
        }




        /// <summary>
        /// Inserts one ExprevTrans row, using the cash-transaction column layout with ExprevId in
        /// place of BankId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveExprevTrans(CyraRia.WinSvc.ExprevTrans exprevTrans)
        {
            ArrayList parameters = new ArrayList();
            AddParams(this.SrvLib, parameters, "CompanyId", exprevTrans.CompanyId);
            AddParams(this.SrvLib, parameters, "CPeriodId", exprevTrans.CPeriodId);
            AddParams(this.SrvLib, parameters, "CashId", exprevTrans.CashId);
            AddParams(this.SrvLib, parameters, "ActId", exprevTrans.ActId);
            // ExprevId is the one column that sets this row apart from a cash transaction with the
            // same values.
            AddParams(this.SrvLib, parameters, "ExprevId", exprevTrans.ExprevId);
            AddParams(this.SrvLib, parameters, "TransDate", exprevTrans.TransDate);
            AddParams(this.SrvLib, parameters, "ItemNo", exprevTrans.ItemNo);
            AddParams(this.SrvLib, parameters, "TransType", exprevTrans.TransType);
            AddParams(this.SrvLib, parameters, "Description", exprevTrans.Description);
            AddParams(this.SrvLib, parameters, "RootReceiptNo", exprevTrans.RootReceiptNo);
            AddParams(this.SrvLib, parameters, "RootReceiptItemNo", exprevTrans.RootReceiptItemNo);
            AddParams(this.SrvLib, parameters, "Root", exprevTrans.Root);
            AddParams(this.SrvLib, parameters, "RootId", exprevTrans.RootId);
            // As with cash rows, both sides and their currency amounts pass through unchanged, so
            // any balancing must happen before this call.
            AddParams(this.SrvLib, parameters, "Debit", exprevTrans.Debit);
            AddParams(this.SrvLib, parameters, "Credit", exprevTrans.Credit);
            AddParams(this.SrvLib, parameters, "CurrDebit", exprevTrans.CurrDebit);
            AddParams(this.SrvLib, parameters, "CurrCredit", exprevTrans.CurrCredit);
            AddParams(this.SrvLib, parameters, "CurrCode", exprevTrans.CurrCode);
            AddParams(this.SrvLib, parameters, "CurrExc", exprevTrans.CurrExc);
            AddParams(this.SrvLib, parameters, HiddenStrings.Get(2664), exprevTrans.CurrDate);
            AddParams(this.SrvLib, parameters, "CurrCodeTrans", exprevTrans.CurrCodeTrans);
            // The table name comes from id 115794.
            InsertTable(this.SrvLib, HiddenStrings.Get(115794), parameters);

            ClearList(parameters);
            AddParams(this.SrvLib, parameters, "CompanyId", ((LorvilioLibSrv)this.SrvLib).Companyid);
            AddParams(this.SrvLib, parameters, "ExprevId", exprevTrans.ExprevId);
            AddParams(this.SrvLib, parameters, "Debit", exprevTrans.Debit);
            AddParams(this.SrvLib, parameters, "Credit", exprevTrans.Credit);
        }



        /// <summary>
        /// Inserts one CS record. Besides the shared identity and currency columns, it sends due
        /// dates, a due day, endorsement and risk fields, and the bank name and check number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveCS(CyraRia.WinSvc.CS cs)
        {
            // A new list per call. Unlike the transaction methods, it has no ItemNo, Debit or
            // Credit columns.
            ArrayList parameters = new ArrayList();
            AddParams(this.SrvLib, parameters, "CompanyId", cs.CompanyId);
            AddParams(this.SrvLib, parameters, "CPeriodId", cs.CPeriodId);
            AddParams(this.SrvLib, parameters, "CashId", cs.CashId);
            AddParams(this.SrvLib, parameters, "ActId", cs.ActId);
            AddParams(this.SrvLib, parameters, "CSId", cs.CSId);
            AddParams(this.SrvLib, parameters, "CSNo", cs.CSNo);
            AddParams(this.SrvLib, parameters, "TransDate", cs.TransDate);
            AddParams(this.SrvLib, parameters, "RootReceiptNo", cs.RootReceiptNo);
            AddParams(this.SrvLib, parameters, "RootReceiptItemNo", cs.RootReceiptItemNo);
            AddParams(this.SrvLib, parameters, "Root", cs.Root);
            AddParams(this.SrvLib, parameters, "RootId", cs.RootId);
            AddParams(this.SrvLib, parameters, "CurrCode", cs.CurrCode);
            AddParams(this.SrvLib, parameters, "CurrExc", cs.CurrExc);
            AddParams(this.SrvLib, parameters, HiddenStrings.Get(2664), cs.CurrDate);
            AddParams(this.SrvLib, parameters, "CurrCodeTrans", cs.CurrCodeTrans);
            AddParams(this.SrvLib, parameters, "Total", cs.Total);
            AddParams(this.SrvLib, parameters, "CurrTotal", cs.CurrTotal);
            // DueDate, DueDay and DueopsDate are all sent as the record holds them. Nothing here
            // derives one from another or checks them against TransDate.
            AddParams(this.SrvLib, parameters, "DueDate", cs.DueDate);
            AddParams(this.SrvLib, parameters, "DueDay", cs.DueDay);
            AddParams(this.SrvLib, parameters, "DueopsDate", cs.DueopsDate);
            AddParams(this.SrvLib, parameters, "LastPos", cs.LastPos);
            AddParams(this.SrvLib, parameters, "Selfendorse", cs.Selfendorse);
            AddParams(this.SrvLib, parameters, "Revrisk", cs.Revrisk);
            AddParams(this.SrvLib, parameters, "BankName", cs.BankName);
            AddParams(this.SrvLib, parameters, "BankCheckno", cs.BankCheckno);
            // The column name "CSType" is filled from the differently cased Cstype property. If
            // either is renamed, the column string must stay as it is.
            AddParams(this.SrvLib, parameters, "CSType", cs.Cstype);
            // Status is always 2 on insert, whatever the cs object holds, so every CS row written
            // here starts in the same status.
            AddParams(this.SrvLib, parameters, "Status", 2);
            // The table name comes from id 115932. As in the other Save methods, the insert
            // happens only after every column has been added.
            InsertTable(this.SrvLib, HiddenStrings.Get(115932), parameters);
        }



    }
}
