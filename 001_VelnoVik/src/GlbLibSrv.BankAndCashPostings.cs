/*
 * Turns one source record into a bank or cash movement row. The table-based entry points load the
 * first record for a root and root_id and work out its total. SetTransTypeDebitCredit then fills
 * in the transaction type and puts the total on the debit or credit side through ref arguments,
 * and a false result stops the posting. The next item number is found as the current MAX(item_no)
 * plus one for the same company, period, account and date. Bank rows are inserted into
 * pos_payment_method_trans and cash rows are passed to SaveCashTrans. Each query replaces the
 * shared dsTemp field, so its earlier contents are not kept.
 */
using System;
using System.Collections;

using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Windows.Forms;

using System.Runtime.CompilerServices;

using Stimulsoft.Report;
using HtmlAgilityPack;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Base;


public partial class GlbLibSrv
{
    /// <summary>
    /// SetTransTypeDebitCredit sets the transaction type and places Total on exactly one side. It
    /// returns false for a zero total or root 0. Root 304 returns true and leaves the three ref
    /// values as the caller passed them. Root 852 always posts to credit. For roots 503 and 511
    /// with an account column name, the type comes from the root and the side from KartName: root
    /// 503 with "debit_account_id" and 250 gives type 3514, debit 250 and credit 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool SetTransTypeDebitCredit(
        int VRoot,
        string KartName,
        ref int VTransType,
        ref double VDebit,
        ref double VCredit,
        double Total
    ) {
        if (Total == 0)
            return false;
        if (VRoot == 0)
            return false;
        if (VRoot == 304)
            return true;
        if (VRoot == 852) {
            VTransType = 3562;
            VDebit = 0.0;
            VCredit = Total;
            return true;
        }
        if ((VRoot == 503 || VRoot == 511) && (KartName == "credit_account_id" || KartName == "debit_account_id")) {
            if (VRoot == 503)
                VTransType = 3514;
            else
                VTransType = 3533;
            if (KartName == "credit_account_id") {
                VDebit = 0.0;
                VCredit = Total;
            } else {
                VDebit = Total;
                VCredit = 0.0;
            }
            return true;
        }

        // Every other case reads the first pos_payment_method row for the root. The column names
        // are KartName joined directly to "trans_type" and "debit_credit". Rows[0] needs at least
        // one matching row.
        DataTable dt = GetDataTable(
            "SELECT "
            + KartName
            + "trans_type , "
            + KartName
            + "debit_credit FROM pos_payment_method WHERE root = "
            + VRoot.ToString());
        VTransType = FieldToInt(dt.Rows[0][KartName + "trans_type"]);
        VDebit = 0.0;
        VCredit = 0.0;
        // Only the exact text "credit" selects the credit side, and any other text puts the total
        // on debit. An empty value still sets the refs, but it makes the method return false
        // below.
        if (dt.Rows[0][KartName + "debit_credit"].ToString() == "credit")
            VCredit = Total;
        else
            VDebit = Total;
        return dt.Rows[0][KartName + "debit_credit"].ToString() != "";
    }

    /// <summary>
    /// Takes the first row that matches the company filter, root and root_id. The table must have a
    /// total column, because it is read before the amount check. When an amount column exists, it
    /// overrides total.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void BankaHareketOlustur(
        string VTableName,
        int VRoot,
        int VRootId
    ) {
        dsTemp = GetDataTable(
            "SELECT * FROM "
            + VTableName
            + " WHERE "
            + CompanyWhere()
            + "AND root = "
            + VRoot.ToString()
            + " AND root_id = "
            + VRootId.ToString());
        DataRow dr = dsTemp.Rows[0];
        double total = FieldToFloat(dr["total"]);
        if (dsTemp.Columns.IndexOf("amount") > -1)
            total = FieldToFloat(dr["amount"]);
        BankaHareketOlustur(dr, VRoot, total);
    }

    /// <summary>
    /// Zero totals and rows whose suspended text is "TRUE" produce nothing. The side comes from the
    /// debit_payment_method_id settings of the root.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void BankaHareketOlustur(
        DataRow dr,
        int VRoot,
        double Total
    ) {
        if (Total == 0)
            return;
        if (dr["suspended"].ToString() == "TRUE")
            return;

        BankTrans bankTrans = new BankTrans();
        if (!SetTransTypeDebitCredit(VRoot, "debit_payment_method_id", ref bankTrans.TransType, ref bankTrans.Debit, ref bankTrans.Credit, Total))
            return;

        bankTrans.BankId = FieldToInt(dr["payment_method_id"]);
        bankTrans.TransDate = StrToDateTime(dr["trans_date"].ToString());
        bankTrans.ActId = FieldToInt(dr["account_id"]);

        ArrayList bankTransParamList = new ArrayList();
        AddParams(bankTransParamList, "company_id", Companyid);
        AddParams(bankTransParamList, "period_id", Cperiodid);
        AddParams(bankTransParamList, "payment_method_id", bankTrans.BankId);
        AddParams(bankTransParamList, "trans_date", bankTrans.TransDate);
        // Item numbers count up within one company, period, payment method and date. If the rows
        // already hold 1, 2 and 3, the new row gets 4.
        dsTemp = GetDataTableForParams(
            "SELECT MAX(item_no) AS item_no FROM pos_payment_method_trans "
            + "WHERE (company_id = :company_id) AND (period_id = :period_id) "
            + "AND (payment_method_id = :payment_method_id) AND (trans_date = :trans_date)", bankTransParamList);
        bankTrans.ItemNo = FieldToInt(dsTemp.Rows[0]["item_no"]) + 1;

        bankTrans.Root = VRoot;
        // RootId comes from the row's own root_id, and RootReceiptNo is the text of its root
        // column.
        bankTrans.RootId = FieldToInt(dr["root_id"]);
        bankTrans.RootReceiptNo = dr["root"].ToString();
        bankTrans.RootReceiptItemNo = 1;
        bankTrans.Description = dr["description"].ToString();
        bankTrans.CurrCode = dr["currency_code"].ToString();
        bankTrans.CurrCodeTrans = bankTrans.CurrCode;
        bankTrans.CurrDate = StrToDateTime(dr["curr_date"].ToString());
        bankTrans.CurrExc = StrToInt(dr["currency_rate"].ToString());
        // The amounts in currency are copied unchanged from the local debit and credit.
        bankTrans.CurrDebit = bankTrans.Debit;
        bankTrans.CurrCredit = bankTrans.Credit;
        InsertBankTransaction(bankTrans);
    }

    /// <summary>
    /// InsertBankTransaction writes one pos_payment_method_trans row, and each parameter name is
    /// used as the column it fills.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InsertBankTransaction(BankTrans bankTrans)
    {
        ArrayList bankTransParamList = new ArrayList();
        AddParams(bankTransParamList, "company_id", Companyid);
        AddParams(bankTransParamList, "period_id", Cperiodid);
        AddParams(bankTransParamList, "account_id", bankTrans.ActId);
        AddParams(bankTransParamList, "payment_method_id", bankTrans.BankId);
        AddParams(bankTransParamList, "trans_date", bankTrans.TransDate);
        AddParams(bankTransParamList, "item_no", bankTrans.ItemNo);
        AddParams(bankTransParamList, "trans_type", bankTrans.TransType);
        AddParams(bankTransParamList, "description", bankTrans.Description);
        AddParams(bankTransParamList, "trans_root_receipt_no", bankTrans.RootReceiptNo);
        AddParams(bankTransParamList, "trans_root_receipt_item_no", bankTrans.RootReceiptItemNo);
        AddParams(bankTransParamList, "root", bankTrans.Root);
        AddParams(bankTransParamList, "root_id", bankTrans.RootId);
        AddParams(bankTransParamList, "debit", bankTrans.Debit);
        AddParams(bankTransParamList, "credit", bankTrans.Credit);
        AddParams(bankTransParamList, "debit_in_currency", bankTrans.CurrDebit);
        AddParams(bankTransParamList, "credit_in_currency", bankTrans.CurrCredit);
        AddParams(bankTransParamList, "currency_code", bankTrans.CurrCode);
        AddParams(bankTransParamList, "currency_rate", bankTrans.CurrExc);
        AddParams(bankTransParamList, "curr_date", bankTrans.CurrDate);
        AddParams(bankTransParamList, "currency_code_trans", bankTrans.CurrCodeTrans);
        InsertTable("pos_payment_method_trans", bankTransParamList);

        bankTransParamList.Clear();
        AddParams(bankTransParamList, "company_id", Companyid);
        AddParams(bankTransParamList, "payment_method_id", bankTrans.BankId);
        AddParams(bankTransParamList, "debit", bankTrans.Debit);
        AddParams(bankTransParamList, "credit", bankTrans.Credit);
    }

    /// <summary>
    /// KasaHareketOlustur follows the same flow for cash records. The suspended check runs before
    /// any total is worked out.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void KasaHareketOlustur(
        string VTableName,
        int VRoot,
        int VRootId
    ) {
        dsTemp = GetDataTable(
            "SELECT * FROM "
            + VTableName
            + " WHERE "
            + CompanyWhere()
            + "AND root = "
            + VRoot.ToString()
            + " AND root_id = "
            + VRootId.ToString());
        DataRow dr = dsTemp.Rows[0];
        if (dr["suspended"].ToString() == "TRUE")
            return;

        double total = FieldToFloat(dr["total"]);
        // When the table has debit and credit columns, the signed difference replaces total. For
        // example, debit 0 and credit 120 give -120, and that negative value goes whole onto the
        // side SetTransTypeDebitCredit picks.
        if (dsTemp.Columns.IndexOf("debit") > -1)
            total = FieldToFloat(dr["debit"]) - FieldToFloat(dr["credit"]);

        CashTrans cashTrans = new CashTrans();
        // The debit_account_id settings decide the side, so roots 503 and 511 post the total to
        // debit.
        if (!SetTransTypeDebitCredit(VRoot, "debit_account_id", ref cashTrans.TransType, ref cashTrans.Debit, ref cashTrans.Credit, total))
            return;

        cashTrans.CashId = StrToInt(dr["cash_id"].ToString());
        cashTrans.TransDate = StrToDateTime(dr["trans_date"].ToString());
        cashTrans.ActId = StrToInt(dr["account_id"].ToString());

        ArrayList cashTransParamList = new ArrayList();
        AddParams(cashTransParamList, "company_id", Companyid);
        AddParams(cashTransParamList, "period_id", Cperiodid);
        AddParams(cashTransParamList, "cash_id", cashTrans.CashId);
        AddParams(cashTransParamList, "trans_date", cashTrans.TransDate);
        // Item numbers here count within one cash_id in kasahareketleri_detay, per company, period
        // and date.
        dsTemp = GetDataTableForParams(
            "SELECT MAX(item_no) AS item_no FROM kasahareketleri_detay "
            + "WHERE (company_id = :company_id) AND (period_id = :period_id) "
            + "AND (cash_id = :cash_id) AND (trans_date = :trans_date)", cashTransParamList);
        cashTrans.ItemNo = StrToInt(dsTemp.Rows[0]["item_no"].ToString()) + 1;

        cashTrans.Root = VRoot;
        // RootId is the caller's VRootId, which equals the loaded row's root_id because the query
        // filters on it.
        cashTrans.RootId = VRootId;
        cashTrans.RootReceiptNo = dr["root"].ToString();
        cashTrans.RootReceiptItemNo = 1;
        cashTrans.Description = dr["description"].ToString();
        cashTrans.CurrCode = dr["currency_code"].ToString();
        cashTrans.CurrCodeTrans = cashTrans.CurrCode;
        cashTrans.CurrDate = StrToDateTime(dr["curr_date"].ToString());
        cashTrans.CurrExc = StrToInt(dr["currency_rate"].ToString());
        cashTrans.CurrDebit = cashTrans.Debit;
        cashTrans.CurrCredit = cashTrans.Credit;
        SaveCashTrans(cashTrans);
    }
}
