/*
 * These methods turn transaction objects into named parameter lists and hand them to stored
 * procedures through InsertTable, one procedure each for cash, expense, check/note and check/note
 * movement records. GiderHareketOlustur is the only one that gathers its own data. It reads a
 * source row from a caller-named table by root and root_id, derives the type and debit/credit
 * through SetTransTypeDebitCredit, asks proc_cmn_expreceipts_sel for the current item number, and
 * passes the built record to SaveExpenseTrans. Cash and expense inserts are scoped by Companyid
 * and Cperiodid, while the check/note inserts send only the company id. The shared dsTemp field is
 * overwritten twice during one GiderHareketOlustur call.
 */
using System.Collections;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Stimulsoft.Report;

using Newtonsoft.Json;

public partial class GlbLibSrv
{

#region srvHareket

    // CASH
    void SaveCashTrans(CashTrans o)
    {
        // Each parameter name matches the procedure's own parameter name, so renaming a key here
        // means renaming it in proc_fin_cash_cashsel as well.
        ArrayList paramss = new ArrayList();
        AddParams(paramss, "s_company_id", Companyid);
        AddParams(paramss, "s_cperiod_id", Cperiodid);
        AddParams(paramss, "s_cash_id", o.CashId);
        AddParams(paramss, "s_act_id", o.ActId);
        AddParams(paramss, "s_bank_id", o.BankId);
        AddParams(paramss, "s_trans_date", o.TransDate);
        AddParams(paramss, "s_itemno", o.ItemNo);
        AddParams(paramss, "s_trans_type", o.TransType);
        AddParams(paramss, "s_description", o.Description);
        AddParams(paramss, "s_root_receiptno", o.RootReceiptNo);
        AddParams(paramss, "s_root_receiptitemno", o.RootReceiptItemNo);
        AddParams(paramss, "s_root", o.Root);
        AddParams(paramss, "s_root_id", o.RootId);
        AddParams(paramss, "s_debit", o.Debit);
        AddParams(paramss, "s_credit", o.Credit);
        AddParams(paramss, "s_curr_debit", o.CurrDebit);
        AddParams(paramss, "s_curr_credit", o.CurrCredit);
        AddParams(paramss, "s_curr_code", o.CurrCode);
        AddParams(paramss, "s_curr_exc", o.CurrExc);
        AddParams(paramss, "s_curr_date", o.CurrDate);
        AddParams(paramss, "s_curr_code_trans", o.CurrCodeTrans);
        InsertTable("proc_fin_cash_cashsel", paramss);
    }

    /// <summary>
    /// The expense line is built from the table's columns rather than from a passed object, so the
    /// source table must expose the s_-prefixed columns and root_receiptno read below.
    /// </summary>
    public void GiderHareketOlustur(string VTableName, int VRoot, int VRootId)
    {
        double curr_total = 0;

        // The table name is concatenated straight into SQL, so only letters, digits and
        // underscores are accepted. For example, "exp_doc1" passes, while null or "a b" makes the
        // method return without writing anything.
        if (VTableName == null || !Regex.IsMatch(VTableName, "^[A-Za-z0-9_]+$")) return;

        // Only the first matching row is used, and an empty result makes Rows[0] throw. dsTemp is
        // a shared field, so this result is replaced by the item-number query further down.
        dsTemp = GetDataTable("select * from " + VTableName + " where " + VTableName + ".company_id = " + Companyid.ToString() + " and cperiod_id = " + Cperiodid.ToString() + " and root = " + VRoot.ToString() + " and root_id = " + VRootId.ToString());
        DataRow dr = dsTemp.Rows[0];

        // A source document whose s_docstate is "1" produces no expense line.
        if (dr["s_docstate"].ToString() == "1") return;

        curr_total = FieldToFloat(dr["s_total"]);

        ExprevTrans exprevTrans = new ExprevTrans();

        // TransType, Debit and Credit are filled by reference from the total. A false return stops
        // the method before any lookup or insert.
        if (!SetTransTypeDebitCredit(VRoot, "0", ref exprevTrans.TransType, ref exprevTrans.Debit, ref exprevTrans.Credit, curr_total)) return;

        exprevTrans.ExprevId = StrToInt(dr["s_exprev_id"].ToString());
        exprevTrans.TransDate = StrToDateTime(dr["s_trans_date"].ToString());
        exprevTrans.ActId = StrToInt(dr["s_act_id"].ToString());

        ArrayList paramss = new ArrayList();
        AddParams(paramss, "s_company_id", Companyid);
        AddParams(paramss, "s_cperiod_id", Cperiodid);
        AddParams(paramss, "s_exprev_id", exprevTrans.ExprevId);
        AddParams(paramss, "s_trans_date", exprevTrans.TransDate);
        // The lookup is keyed by company, period, expense id and the transaction date read above,
        // so TransDate must be set before this call.
        dsTemp = GetDataTableForParams("proc_cmn_expreceipts_sel", paramss);

        // The new line gets the returned s_itemno plus one. A returned 4 gives item 5, and a null
        // or empty result row throws here.
        exprevTrans.ItemNo = StrToInt(dsTemp.Rows[0]["s_itemno"].ToString()) + 1;
        exprevTrans.Root = VRoot;
        exprevTrans.RootId = VRootId;
        exprevTrans.RootReceiptNo = dr["root_receiptno"].ToString();
        // Each generated expense line refers to item 1 of its root receipt.
        exprevTrans.RootReceiptItemNo = 1;
        exprevTrans.Description = dr["s_description"].ToString();
        exprevTrans.CurrCode = dr["s_curr_code"].ToString();
        // The record's currency is also used as its transaction currency.
        exprevTrans.CurrCodeTrans = exprevTrans.CurrCode;
        exprevTrans.CurrDate = StrToDateTime(dr["s_curr_date"].ToString());
        exprevTrans.CurrExc = StrToInt(dr["s_curr_exc"].ToString());
        // The currency-side amounts are the same values as Debit and Credit, with no exchange rate
        // applied.
        exprevTrans.CurrDebit = exprevTrans.Debit;
        exprevTrans.CurrCredit = exprevTrans.Credit;
        SaveExpenseTrans(exprevTrans);
    }

    /// <summary>
    /// Same layout as SaveCashTrans, but s_exprev_id takes the place of s_bank_id and the target is
    /// proc_fin_exprev_exprevsel.
    /// </summary>
    void SaveExpenseTrans(ExprevTrans o)
    {
        ArrayList paramss = new ArrayList();
        AddParams(paramss, "s_company_id", Companyid);
        AddParams(paramss, "s_cperiod_id", Cperiodid);
        AddParams(paramss, "s_cash_id", o.CashId);
        AddParams(paramss, "s_act_id", o.ActId);
        AddParams(paramss, "s_exprev_id", o.ExprevId);
        AddParams(paramss, "s_trans_date", o.TransDate);
        AddParams(paramss, "s_itemno", o.ItemNo);
        AddParams(paramss, "s_trans_type", o.TransType);
        AddParams(paramss, "s_description", o.Description);
        AddParams(paramss, "s_root_receiptno", o.RootReceiptNo);
        AddParams(paramss, "s_root_receiptitemno", o.RootReceiptItemNo);
        AddParams(paramss, "s_root", o.Root);
        AddParams(paramss, "s_root_id", o.RootId);
        AddParams(paramss, "s_debit", o.Debit);
        AddParams(paramss, "s_credit", o.Credit);
        AddParams(paramss, "s_curr_debit", o.CurrDebit);
        AddParams(paramss, "s_curr_credit", o.CurrCredit);
        AddParams(paramss, "s_curr_code", o.CurrCode);
        AddParams(paramss, "s_curr_exc", o.CurrExc);
        AddParams(paramss, "s_curr_date", o.CurrDate);
        AddParams(paramss, "s_curr_code_trans", o.CurrCodeTrans);
        InsertTable("proc_fin_exprev_exprevsel", paramss);
    }

    // csheet
    void SaveCheckNote(CS o)
    {
        // Registers the check or note itself, with due-date, bank and endorsement fields, in
        // contrast to SaveCheckNoteTrans, which records a movement of it.
        ArrayList paramss = new ArrayList();
        AddParams(paramss, "s_company_id", Companyid);
        AddParams(paramss, "s_cash_id", o.CashId);
        AddParams(paramss, "s_act_id", o.ActId);
        AddParams(paramss, "s_cs_id", o.CSId);
        AddParams(paramss, "s_csno", o.CSNo);
        AddParams(paramss, "s_trans_date", o.TransDate);
        AddParams(paramss, "s_root_receiptno", o.RootReceiptNo);
        AddParams(paramss, "s_root_receiptitemno", o.RootReceiptItemNo);
        AddParams(paramss, "s_root", o.Root);
        AddParams(paramss, "s_root_id", o.RootId);
        AddParams(paramss, "s_curr_code", o.CurrCode);
        AddParams(paramss, "s_curr_exc", o.CurrExc);
        AddParams(paramss, "s_curr_date", o.CurrDate);
        AddParams(paramss, "s_curr_code_trans", o.CurrCodeTrans);
        AddParams(paramss, "s_total", o.Total);
        AddParams(paramss, "s_curr_total", o.CurrTotal);
        AddParams(paramss, "s_duedate", o.DueDate);
        AddParams(paramss, "s_dueday", o.DueDay);
        AddParams(paramss, "s_dueopsdate", o.DueopsDate);
        AddParams(paramss, "s_lastpos", o.LastPos);
        AddParams(paramss, "s_selfendorse", o.Selfendorse);
        AddParams(paramss, "s_revrisk", o.Revrisk);
        AddParams(paramss, "s_bank_name", o.BankName);
        AddParams(paramss, "s_bank_checkno", o.BankCheckno);
        AddParams(paramss, "s_cstype", o.Cstype);
        // The document state is always sent as 2, whatever the CS object holds.
        AddParams(paramss, "s_docstate", 2);
        InsertTable("proc_fin_cs_csins", paramss);
    }

    /// <summary>
    /// Records one movement of an existing check/note, keyed by CSId and ItemNo, with LastPos
    /// carrying its position after the movement.
    /// </summary>
    void SaveCheckNoteTrans(CSTrans o)
    {
        ArrayList paramss = new ArrayList();
        AddParams(paramss, "s_company_id", Companyid);
        AddParams(paramss, "s_cash_id", o.CashId);
        AddParams(paramss, "s_act_id", o.ActId);
        AddParams(paramss, "s_cs_id", o.CSId);
        AddParams(paramss, "s_trans_date", o.TransDate);
        AddParams(paramss, "s_itemno", o.ItemNo);
        AddParams(paramss, "s_root_receiptno", o.RootReceiptNo);
        AddParams(paramss, "s_root_receiptitemno", o.RootReceiptItemNo);
        AddParams(paramss, "s_root", o.Root);
        AddParams(paramss, "s_root_id", o.RootId);
        AddParams(paramss, "s_curr_code", o.CurrCode);
        AddParams(paramss, "s_curr_exc", o.CurrExc);
        AddParams(paramss, "s_curr_date", o.CurrDate);
        AddParams(paramss, "s_curr_code_trans", o.CurrCodeTrans);
        AddParams(paramss, "s_total", o.Total);
        AddParams(paramss, "s_curr_total", o.CurrTotal);
        AddParams(paramss, "s_lastpos", o.LastPos);
        InsertTable("proc_fin_cstrans_cstransins", paramss);
    }
#endregion srvHareket


#region Cari

     /// <summary>
     /// Shorter overload that passes 0 as the fourth argument of the four-argument
     /// CariHareketOlustur.
     /// </summary>
     public void CariHareketOlustur(DataRow dr, int VRoot, double Total)
     {
          CariHareketOlustur(dr, VRoot, Total, 0);
     }   
#endregion Cari
}
