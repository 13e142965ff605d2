/*
 * Turns saved receipts into movement rows for accounts, banks, cash, expense lines, stock, CS
 * records and order links, writing each through SrvLib. Most entry methods read the receipt header
 * by transaction type and receipt id. They ask SetTransTypeDebitCredit for the movement type and
 * for which side, debit or credit, carries the amount. They then number the new row as
 * MAX(ITEMNO)+1 for its key and date, fill a transfer object, and pass it to a private Add method
 * that inserts it. SrvLib must be set before any call, and the bank and cash paths assign
 * SrvLib.Companyid and Cperiodid, which stay set for later calls. The dsTemp field is shared
 * scratch, overwritten by nearly every query.
 */
using System;
using System.Data;
using System.Collections;

namespace CyraRia.WinSvc
{
    /// <summary>
    /// Holds no state between calls except the reused dsTemp and whatever company and period values
    /// the bank and cash methods leave on SrvLib.
    /// </summary>
    class BellavexEntegrasyon
    {
        /// <summary>
        /// Assigned by the caller; every method uses it for queries, parsing and inserts, so it
        /// must be set before any method runs.
        /// </summary>
        public LorvilioLibSrv SrvLib;
        /// <summary>
        /// Supplies the root constants that CekHareketOlustur and StokHareketOlustur compare
        /// against; the other methods compare roots to literal numbers instead.
        /// </summary>
        public RootList RL = new RootList();
        /// <summary>
        /// Scratch table reused across methods: it first holds the header or item rows, then is
        /// replaced by the one-row MAX(ITEMNO) result, so its contents after a call reflect only
        /// the last query run.
        /// </summary>
        private DataTable dsTemp;

        /// <summary>
        /// Writes one CSTRANS row and one CS row for a receipt, built from its header row and its
        /// first item row. Both rows share ids, currency, totals and root references. If either
        /// query returns no rows, Rows[0] throws IndexOutOfRangeException and nothing is inserted.
        /// </summary>
        public void CekHareketOlustur(string VTableName, int VRoot, int VRootId)
        {
            // The header is matched on the CompanyWhere() clause plus TRANSTYPE = VRoot and
            // RECEIPTID = VRootId, with the numbers concatenated into the SQL text.
            dsTemp = SrvLib.GetDataTable("SELECT * FROM " + VTableName + " WHERE " + SrvLib.CompanyWhere() + " AND TRANSTYPE = " + VRoot.ToString() + " AND RECEIPTID = " + VRootId.ToString());
            DataRow dr = dsTemp.Rows[0];

            // The item table name is the header table name plus "ITEM", filtered by company and
            // receipt only, not by TRANSTYPE. Only the first item row is read, so a receipt with
            // several items still yields a single CS pair, built from that first item's CSID,
            // numbers and due date.
            DataRow fisrow = SrvLib.GetDataTable("SELECT * FROM " + VTableName + "ITEM WHERE " + SrvLib.CompanyWhere() + " AND RECEIPTID = " + VRootId.ToString()).Rows[0];

            CSTrans CSTrans_ = new CSTrans();
            CSTrans_.CashId = SrvLib.StrToInt(dr["CASHID"].ToString());
            CSTrans_.TransDate = SrvLib.StrToDateTime(dr["TRANSDATE"].ToString());
            CSTrans_.ActId = SrvLib.StrToInt(dr["ACTID"].ToString());
            CSTrans_.CSId = SrvLib.StrToInt(fisrow["CSID"].ToString());
            // Placeholder only; the MAX(ITEMNO)+1 query below overwrites it before the row is
            // inserted.
            CSTrans_.ItemNo = 1;
            CSTrans_.CompanyId = SrvLib.StrToInt(dr["COMPANYID"].ToString());
            CSTrans_.CPeriodId = SrvLib.StrToInt(dr["CPERIODID"].ToString());
            ArrayList param1 = new ArrayList();
            SrvLib.AddParams(param1, "COMPANYID", CSTrans_.CompanyId);
            SrvLib.AddParams(param1, "CPERIODID", CSTrans_.CPeriodId);
            SrvLib.AddParams(param1, "CSID", CSTrans_.CSId);
            SrvLib.AddParams(param1, "TRANSDATE", CSTrans_.TransDate);
            // Numbering is per COMPANYID, CSID and TRANSDATE. The CPERIODID parameter is added to
            // the list but the WHERE text has no period term, so item numbers continue across
            // periods for the same CSID and date.
            dsTemp = SrvLib.GetDataTableParam("SELECT MAX(ITEMNO) ITEMNO FROM CSTRANS WHERE COMPANYID = @COMPANYID " +
                " AND CSID = @CSID AND TRANSDATE = @TRANSDATE", param1);
            // Next free item number. For example, if rows with ITEMNO 1 and 2 already exist for
            // this CSID and date, MAX is 2 and the new row gets 3.
            CSTrans_.ItemNo = SrvLib.StrToInt(dsTemp.Rows[0]["ITEMNO"].ToString()) + 1;
            CSTrans_.Root = VRoot;
            CSTrans_.RootId = VRootId;
            CSTrans_.Total = SrvLib.StrToFloat(dr["TOTAL"].ToString());
            CSTrans_.CurrTotal = SrvLib.StrToFloat(dr["CURRTOTAL"].ToString());
            CSTrans_.RootReceiptNo = dr["RECEIPTNO"].ToString();
            CSTrans_.RootReceiptItemNo = 1;
            CSTrans_.CurrCode = dr["CURRCODE"].ToString();
            CSTrans_.CurrCodeTrans = CSTrans_.CurrCode;
            CSTrans_.CurrDate = SrvLib.StrToDateTime(dr["CURRDATE"].ToString());
            // Read through StrToInt here, whereas GiderHareketOlustur and CariHareketOlustur read
            // CURREXC with FieldToFloat.
            CSTrans_.CurrExc = SrvLib.StrToInt(dr["CURREXC"].ToString());
            CSTrans_.LastPos = 1500;
            // The CSTRANS row is inserted before the CS object is even built, so a failure while
            // building or inserting CS leaves the CSTRANS row in place.
            AddCSTrans(CSTrans_);

            // Every shared field is copied from CSTrans_ rather than re-read from the data rows,
            // which keeps the two inserted rows consistent.
            CS CS_ = new CS();
            CS_.CashId = CSTrans_.CashId;
            CS_.ActId = CSTrans_.ActId;
            CS_.CSId = CSTrans_.CSId;
            CS_.CompanyId = CSTrans_.CompanyId;
            CS_.CPeriodId = CSTrans_.CPeriodId;
            CS_.CSNo = fisrow["CSNO"].ToString();
            CS_.BankCheckno = fisrow["BANKCHEQUENO"].ToString();
            CS_.BankName = fisrow["BANKNAME"].ToString();
            CS_.CurrCode = CSTrans_.CurrCode;
            CS_.CurrCodeTrans = CSTrans_.CurrCodeTrans;
            CS_.CurrDate = CSTrans_.CurrDate;
            CS_.CurrExc = CSTrans_.CurrExc;
            CS_.CurrTotal = CSTrans_.CurrTotal;
            CS_.Total = CSTrans_.Total;
            CS_.DueDate = SrvLib.StrToDateTime(fisrow["DUEDATE"].ToString());
            CS_.DueDay = SrvLib.StrToInt(fisrow["DUEDAY"].ToString());
            // DueopsDate comes from the same DUEDATE column as DueDate, so both start out equal.
            CS_.DueopsDate = SrvLib.StrToDateTime(fisrow["DUEDATE"].ToString());
            CS_.LastPos = CSTrans_.LastPos;
            CS_.Revrisk = 1900;
            CS_.Root = VRoot;
            CS_.RootId = VRootId;
            CS_.RootReceiptNo = CSTrans_.RootReceiptNo;
            CS_.RootReceiptItemNo = CSTrans_.RootReceiptItemNo;
            CS_.TransDate = CSTrans_.TransDate;
            // Cstype depends on the root: MusteriCekGiris_503 gives 502 and MusteriSenetGiris_511
            // gives 510. Any other root leaves Cstype as the CS object had it when constructed.
            if (VRoot == RL.MusteriCekGiris_503)
            {
                CS_.Cstype = 502;
            }
            else if (VRoot == RL.MusteriSenetGiris_511)
            {
                CS_.Cstype = 510;
            }
            AddCS(CS_);
        }

        /// <summary>
        /// Entry point that loads the header and chooses the bank amount, then hands off to the
        /// DataRow overload. Root 602 returns at once, before SrvLib is changed or any query runs.
        /// </summary>
        public void BankaHareketOlustur(string VTableName, int VRoot, int VRootId, int RootCompanyId, int RootCperiodId)
        {
            if (VRoot == 602)
            {
                return;
            }
            // These assignments run before the header query that uses CompanyWhere(), and they
            // persist on SrvLib. AddBankTrans also reads SrvLib.Companyid for its second parameter
            // list.
            SrvLib.Companyid = RootCompanyId;
            SrvLib.Cperiodid = RootCperiodId;
            dsTemp = SrvLib.GetDataTable("SELECT * FROM " + VTableName + " WHERE " + SrvLib.CompanyWhere() + " AND TRANSTYPE = " + VRoot.ToString() + " AND RECEIPTID = " + VRootId.ToString());
            DataRow dr = dsTemp.Rows[0];
            // TOTAL is the default amount. When the header table has a BANKTOTAL column, that
            // column replaces it; for example, TOTAL 1000 with BANKTOTAL 600 passes 600 on.
            double dTotal = SrvLib.FieldToFloat(dr["TOTAL"]);
            // DataColumnCollection.IndexOf returns -1 when the column is absent, so tables without
            // BANKTOTAL keep TOTAL.
            if (dsTemp.Columns.IndexOf("BANKTOTAL") > -1)
            {
                dTotal = SrvLib.FieldToFloat(dr["BANKTOTAL"]);
            }
            BankaHareketOlustur(dr, VRoot, dTotal);

        }
        /// <summary>
        /// Writes BANKTRANS rows for one header row. Three guards come first: root 602, a zero
        /// amount, and STATUS "4" all return without writing. The method then splits the amount
        /// into installments when a matching bank POS plan fits, and otherwise writes one row for
        /// the full amount.
        /// </summary>
        public void BankaHareketOlustur(DataRow dr, int VRoot, double Total)
        {
            if (VRoot == 602)
            {
                return;
            }
            // Exact double comparison; only a total of exactly 0 skips, while negative amounts go
            // on.
            if (Total == 0)
            {
                return;
            }
            if (dr["STATUS"].ToString() == "4")
            {
                return;
            }

            BankTrans BankTrans_ = new BankTrans();
            // Fills TransType, Debit and Credit through ref. When it returns false (zero total,
            // zero root, or an empty BA column in ISLEMLER), no bank row is written.
            if (!SetTransTypeDebitCredit(VRoot, "BANK", ref BankTrans_.TransType, ref BankTrans_.Debit, ref BankTrans_.Credit, Total))
            {
                return;
            }
            BankTrans_.BankId = SrvLib.FieldToInt(dr["BANKID"]);
            BankTrans_.TransDate = SrvLib.StrToDateTime(dr["TRANSDATE"].ToString());
            BankTrans_.ActId = SrvLib.FieldToInt(dr["ACTID"]);
            BankTrans_.CompanyId = SrvLib.FieldToInt(dr["COMPANYID"]);
            BankTrans_.CPeriodId = SrvLib.FieldToInt(dr["CPERIODID"]);
            DataTable dtPos = null;
            // The header's PARTCOUNT value serves here as the BANKPOSID key for VE_BANKPOS, and
            // below as the number of installments. The POS items are fetched only when that lookup
            // finds a row; otherwise dtPos stays null.
            DataTable dtB = SrvLib.GetDataTable(String.Format("SELECT BANKPOSID FROM VE_BANKPOS WHERE COMPANYID={0} AND BANKID={1} AND BANKPOSID={2}", BankTrans_.CompanyId, BankTrans_.BankId, SrvLib.FieldToInt(dr["PARTCOUNT"])));
            if (SrvLib.KayitVarmi(dtB))
            {
                dtPos = SrvLib.GetDataTable(String.Format("SELECT * FROM VE_BANKPOSITEM WHERE COMPANYID={0} AND CPERIODID={1} AND BANKPOSID={2}", BankTrans_.CompanyId, BankTrans_.CPeriodId, SrvLib.FieldToInt(dtB.Rows[0]["BANKPOSID"])));
            }

            // Splitting needs three things: POS item rows, root 605, and exactly PARTCOUNT item
            // rows. Example: PARTCOUNT 3 with three VE_BANKPOSITEM rows splits; two rows fall back
            // to the single-row branch.
            if (SrvLib.KayitVarmi(dtPos) && VRoot == 605 && dtPos.Rows.Count == SrvLib.FieldToInt(dr["PARTCOUNT"]))
            {
                // Each installment is the total divided by PARTCOUNT, rounded to two decimals. For
                // example, 100 / 3 gives 33.33.
                double dTotalOle = Math.Round(Total / SrvLib.FieldToInt(dr["PARTCOUNT"]), 2);
                double sumTutar = 0, sieben = 0;
                // Keeps the original amount because Total is reassigned on each iteration below,
                // so the remainder on the last installment is measured against kalan.
                var kalan = Total;
                double dCutTotal = 0;
                for (int i = 0; i < dtPos.Rows.Count; i++)
                {
                    Total = dTotalOle;
                    sumTutar = sumTutar + dTotalOle;
                    // Only the last installment absorbs the rounding difference. Continuing 100
                    // over 3: sumTutar reaches 99.99, sieben = round(100 - 99.99, 2) = 0.01, and
                    // the last installment becomes 33.34, so the three rows add up to exactly 100.
                    if (i == dtPos.Rows.Count - 1)
                    {
                        sieben = Math.Round(kalan - sumTutar, 2);
                        if (sieben != 0)
                        {
                            dTotalOle = dTotalOle + sieben;
                        }
                    }
                    // The rate is INTERESTRATE plus PERCENTAGE of the installment, rounded to two
                    // decimals. For example, 33.33 at a combined 2 gives round(0.6666, 2) = 0.67.
                    // When the sum is zero, dCutTotal is not recomputed, so it keeps the previous
                    // installment's value, or 0 on the first.
                    if (SrvLib.FieldToInt(dtPos.Rows[i]["INTERESTRATE"]) + SrvLib.FieldToInt(dtPos.Rows[i]["PERCENTAGE"]) > 0)
                    {
                        dCutTotal = Math.Round((dTotalOle * (SrvLib.FieldToInt(dtPos.Rows[i]["INTERESTRATE"]) + SrvLib.FieldToInt(dtPos.Rows[i]["PERCENTAGE"])) / 100), 2);
                    }
                    ArrayList param1 = new ArrayList();
                    SrvLib.AddParams(param1, "COMPANYID", BankTrans_.CompanyId);
                    SrvLib.AddParams(param1, "CPERIODID", BankTrans_.CPeriodId);
                    SrvLib.AddParams(param1, "BANKID", BankTrans_.BankId);
                    SrvLib.AddParams(param1, "TRANSDATE", BankTrans_.TransDate);
                    // Re-queried on every iteration. Each installment shares BankId and TransDate,
                    // so the previous iteration's insert must already be visible for the next row
                    // to get the following number.
                    dsTemp = SrvLib.GetDataTableParam("SELECT MAX(ITEMNO) ITEMNO FROM BANKTRANS WHERE COMPANYID "
                        + "= @COMPANYID  AND CPERIODID = @CPERIODID  AND BANKID = @BANKID AND TRANSDATE = @TRANSDATE", param1);
                    BankTrans_.ItemNo = SrvLib.FieldToInt(dsTemp.Rows[0]["ITEMNO"]) + 1;
                    BankTrans_.Root = VRoot;
                    BankTrans_.CutTotal = dCutTotal;
                    // Each installment falls due PAYMENTDAY days after the transaction date, with
                    // the time of day dropped. For example, PAYMENTDAY 30 puts the due date 30
                    // days after TransDate.
                    BankTrans_.DueDate = SrvLib.FieldToDateTime(BankTrans_.TransDate).AddDays(SrvLib.FieldToInt(dtPos.Rows[i]["PAYMENTDAY"])).Date;
                    BankTrans_.RootId = SrvLib.FieldToInt(dr["RECEIPTID"]);
                    BankTrans_.RootReceiptNo = dr["RECEIPTNO"].ToString();
                    BankTrans_.RootReceiptItemNo = 1;
                    BankTrans_.Description = dr["DESCRIPTION"].ToString();
                    BankTrans_.CurrCode = dr["CURRCODE"].ToString();
                    BankTrans_.CurrCodeTrans = BankTrans_.CurrCode;
                    BankTrans_.CurrDate = SrvLib.StrToDateTime(dr["CURRDATE"].ToString());
                    BankTrans_.CurrExc = SrvLib.StrToInt(dr["CURREXC"].ToString());
                    // Debit and CurrDebit take the installment amount whichever side
                    // SetTransTypeDebitCredit chose, while Credit and CurrCredit keep the values
                    // that call set.
                    BankTrans_.CurrDebit = dTotalOle;
                    BankTrans_.Debit = dTotalOle;
                    BankTrans_.CurrCredit = BankTrans_.Credit;
                    // The same BankTrans_ object is mutated and inserted once per installment.
                    // AddBankTrans builds its parameters from the field values current at each
                    // call.
                    AddBankTrans(BankTrans_);
                }
            }
            else
            {
                // Single-row path: one BANKTRANS row carries the whole amount, due on the
                // transaction date, with no cut total.
                ArrayList param1 = new ArrayList();
                SrvLib.AddParams(param1, "COMPANYID", BankTrans_.CompanyId);
                SrvLib.AddParams(param1, "CPERIODID", BankTrans_.CPeriodId);
                SrvLib.AddParams(param1, "BANKID", BankTrans_.BankId);
                SrvLib.AddParams(param1, "TRANSDATE", BankTrans_.TransDate);
                dsTemp = SrvLib.GetDataTableParam("SELECT MAX(ITEMNO) ITEMNO FROM BANKTRANS WHERE COMPANYID = @COMPANYID  AND CPERIODID = @CPERIODID  AND BANKID = @BANKID AND TRANSDATE = @TRANSDATE", param1);
                BankTrans_.ItemNo = SrvLib.FieldToInt(dsTemp.Rows[0]["ITEMNO"]) + 1;
                BankTrans_.Root = VRoot;
                BankTrans_.DueDate = BankTrans_.TransDate;
                BankTrans_.CutTotal = 0;
                BankTrans_.RootId = SrvLib.FieldToInt(dr["RECEIPTID"]);
                BankTrans_.RootReceiptNo = dr["RECEIPTNO"].ToString();
                BankTrans_.RootReceiptItemNo = 1;
                BankTrans_.Description = dr["DESCRIPTION"].ToString();
                BankTrans_.CurrCode = dr["CURRCODE"].ToString();
                BankTrans_.CurrCodeTrans = BankTrans_.CurrCode;
                BankTrans_.CurrDate = SrvLib.StrToDateTime(dr["CURRDATE"].ToString());
                BankTrans_.CurrExc = SrvLib.StrToInt(dr["CURREXC"].ToString());
                BankTrans_.CurrDebit = BankTrans_.Debit;
                BankTrans_.CurrCredit = BankTrans_.Credit;
                AddBankTrans(BankTrans_);
            }

        }

        /// <summary>
        /// Writes one CASHTRANS row for a receipt after setting the company and period on SrvLib. A
        /// STATUS "4" header, or an amount that is zero or has no ISLEMLER mapping, writes nothing.
        /// </summary>
        public void KasaHareketOlustur(string VTableName, int VRoot, int VRootId, int RootCompanyId, int RootCperiodId)
        {
            SrvLib.Companyid = RootCompanyId;
            SrvLib.Cperiodid = RootCperiodId;
            double dTotal = 0;
            dsTemp = SrvLib.GetDataTable("SELECT * FROM " + VTableName + " WHERE " + SrvLib.CompanyWhere() + " AND TRANSTYPE = " + VRoot.ToString() + " AND RECEIPTID = " + VRootId.ToString());
            // Rows[0] throws IndexOutOfRangeException when no header matches; unlike the
            // table-based CariHareketOlustur, there is no empty check.
            DataRow dr = dsTemp.Rows[0];
            if (dr["STATUS"].ToString() == "4")
            {
                return;
            }
            dTotal = SrvLib.FieldToFloat(dr["TOTAL"]);
            // A CASHTOTAL column makes the net cash amount replace TOTAL. For example, CASHTOTAL
            // 500 and CASHRETURNTOTAL 50 give 450, and equal values give 0, which then skips the
            // row.
            if (dsTemp.Columns.IndexOf("CASHTOTAL") > -1)
            {
                dTotal = SrvLib.FieldToFloat(dr["CASHTOTAL"]) - SrvLib.FieldToFloat(dr["CASHRETURNTOTAL"]);
            }
            CashTrans CashTrans_ = new CashTrans();
            // For roots 503 and 511, the "CASH" card is handled inside SetTransTypeDebitCredit and
            // always lands on the debit side. Other roots take their type and side from ISLEMLER.
            if (!SetTransTypeDebitCredit(VRoot, "CASH", ref CashTrans_.TransType, ref CashTrans_.Debit, ref CashTrans_.Credit, dTotal))
            {
                return;
            }
            CashTrans_.CashId = SrvLib.StrToInt(dr["CASHID"].ToString());
            CashTrans_.TransDate = SrvLib.StrToDateTime(dr["TRANSDATE"].ToString());
            CashTrans_.ActId = SrvLib.StrToInt(dr["ACTID"].ToString());
            CashTrans_.CompanyId = SrvLib.StrToInt(dr["COMPANYID"].ToString());
            CashTrans_.CPeriodId = SrvLib.StrToInt(dr["CPERIODID"].ToString());
            ArrayList param1 = new ArrayList();
            SrvLib.AddParams(param1, "COMPANYID", CashTrans_.CompanyId);
            SrvLib.AddParams(param1, "CPERIODID", CashTrans_.CPeriodId);
            SrvLib.AddParams(param1, "CASHID", CashTrans_.CashId);
            SrvLib.AddParams(param1, "TRANSDATE", CashTrans_.TransDate);
            dsTemp = SrvLib.GetDataTableParam("SELECT MAX(ITEMNO) ITEMNO FROM CASHTRANS WHERE COMPANYID = @COMPANYID  " +
                "AND CPERIODID = @CPERIODID  AND CASHID = @CASHID AND TRANSDATE = @TRANSDATE", param1);
            // Next item number per company, period, CashId and date, for example 4 when 3 rows
            // exist.
            CashTrans_.ItemNo = SrvLib.StrToInt(dsTemp.Rows[0]["ITEMNO"].ToString()) + 1;
            CashTrans_.Root = VRoot;
            // RootId comes from the parameter, while RootReceiptNo comes from the header row.
            CashTrans_.RootId = VRootId;
            CashTrans_.RootReceiptNo = dr["RECEIPTNO"].ToString();
            CashTrans_.RootReceiptItemNo = 1;
            CashTrans_.Description = dr["DESCRIPTION"].ToString();
            CashTrans_.CurrCode = dr["CURRCODE"].ToString();
            CashTrans_.CurrCodeTrans = CashTrans_.CurrCode;
            CashTrans_.CurrDate = SrvLib.StrToDateTime(dr["CURRDATE"].ToString());
            CashTrans_.CurrExc = SrvLib.StrToInt(dr["CURREXC"].ToString());
            CashTrans_.CurrDebit = CashTrans_.Debit;
            CashTrans_.CurrCredit = CashTrans_.Credit;
            AddCashTrans(CashTrans_);
        }
        /// <summary>
        /// Writes one EXPREVTRANS row for the item line whose EXPREVID matches. Unlike the bank and
        /// cash entry points, it passes company and period straight into the SQL and does not
        /// assign them on SrvLib.
        /// </summary>
        public void GiderHareketOlustur(string VTableName, int VRoot, int VRootId, int exprevid, int RootCompanyId, int RootCperiodId)
        {
            double dTotal = 0;
            // A.* brings in the header's columns, including its TOTAL, and B.EXPREVID is the only
            // item column selected. The amount therefore comes from the header, not the item line.
            dsTemp = SrvLib.GetDataTable("SELECT A.*, B.EXPREVID FROM " + VTableName + " A, " + VTableName + "ITEM B "
                + " WHERE A.COMPANYID = B.COMPANYID AND A.CPERIODID = B.CPERIODID AND A.RECEIPTID = B.RECEIPTID " +
                " AND A.COMPANYID = " + RootCompanyId.ToString() + " AND A.CPERIODID = " + RootCperiodId.ToString() + " AND A.TRANSTYPE = " + VRoot.ToString() + " AND B.EXPREVID =" + exprevid.ToString() + " AND A.RECEIPTID = " + VRootId.ToString());
            // If several item lines share the EXPREVID, only the first joined row is used; an
            // empty result throws on Rows[0].
            DataRow dr = dsTemp.Rows[0];
            if (dr["STATUS"].ToString() == "4")
            {
                return;
            }
            dTotal = SrvLib.FieldToFloat(dr["TOTAL"]);
            ExprevTrans ExprevTrans_ = new ExprevTrans();
            if (!SetTransTypeDebitCredit(VRoot, "EXPREV", ref ExprevTrans_.TransType, ref ExprevTrans_.Debit, ref ExprevTrans_.Credit, dTotal))
            {
                return;
            }
            ExprevTrans_.ExprevId = SrvLib.StrToInt(dr["EXPREVID"].ToString());
            // Company and period come from the parameters rather than from the data row.
            ExprevTrans_.CompanyId = RootCompanyId;
            ExprevTrans_.CPeriodId = RootCperiodId;
            ExprevTrans_.TransDate = SrvLib.StrToDateTime(dr["TRANSDATE"].ToString());
            ExprevTrans_.ActId = SrvLib.StrToInt(dr["ACTID"].ToString());
            ArrayList param1 = new ArrayList();
            SrvLib.AddParams(param1, "COMPANYID", ExprevTrans_.CompanyId);
            SrvLib.AddParams(param1, "CPERIODID", ExprevTrans_.CPeriodId);
            SrvLib.AddParams(param1, "EXPREVID", ExprevTrans_.ExprevId);
            SrvLib.AddParams(param1, "TRANSDATE", ExprevTrans_.TransDate);
            dsTemp = SrvLib.GetDataTableParam("SELECT MAX(ITEMNO) ITEMNO FROM EXPREVTRANS WHERE COMPANYID = @COMPANYID  AND CPERIODID " +
                "= @CPERIODID  AND EXPREVID = @EXPREVID AND TRANSDATE = @TRANSDATE", param1);
            // Numbered per company, period, ExprevId and date.
            ExprevTrans_.ItemNo = SrvLib.StrToInt(dsTemp.Rows[0]["ITEMNO"].ToString()) + 1;
            ExprevTrans_.Root = VRoot;
            ExprevTrans_.RootId = VRootId;
            ExprevTrans_.RootReceiptNo = dr["RECEIPTNO"].ToString();
            ExprevTrans_.RootReceiptItemNo = 1;
            ExprevTrans_.Description = dr["DESCRIPTION"].ToString();
            ExprevTrans_.CurrCode = dr["CURRCODE"].ToString();
            ExprevTrans_.CurrCodeTrans = ExprevTrans_.CurrCode;
            ExprevTrans_.CurrDate = SrvLib.StrToDateTime(dr["CURRDATE"].ToString());
            ExprevTrans_.CurrExc = SrvLib.FieldToFloat(dr["CURREXC"]);
            ExprevTrans_.CurrDebit = ExprevTrans_.Debit;
            ExprevTrans_.CurrCredit = ExprevTrans_.Credit;
            AddExprevTrans(ExprevTrans_);
        }
        /// <summary>
        /// Loads the header for an account movement and derives its amount before delegating to the
        /// DataRow overload. Root 852 is matched without a TRANSTYPE filter, and neither query
        /// filters by period. An empty result returns quietly.
        /// </summary>
        public void CariHareketOlustur(string VTableName, int VRoot, int VRootId, int RootCompanyId, int RootCperiodId)
        {
            if (VRoot == 852)
            {
                dsTemp = SrvLib.GetDataTable("SELECT * FROM " + VTableName + " WHERE COMPANYID= " + RootCompanyId.ToString() + " AND RECEIPTID = " + VRootId.ToString());
            }
            else
            {
                dsTemp = SrvLib.GetDataTable("SELECT * FROM " + VTableName + " WHERE COMPANYID= " + RootCompanyId.ToString() + " AND TRANSTYPE = " + VRoot.ToString() + " AND RECEIPTID = " + VRootId.ToString());
            }

            if (!SrvLib.KayitVarmi(dsTemp))
            {
                return;
            }
            DataRow dr = dsTemp.Rows[0];
            double dTotal = 0;
            if (VRoot == 852)
            {
                // For root 852 the amount is CREDIT plus DEBIT, since only one of them is expected
                // to be filled. For example, DEBIT 250 and CREDIT 0 give 250.
                dTotal = SrvLib.StrToFloat(dr["CREDIT"].ToString()) + SrvLib.StrToFloat(dr["DEBIT"].ToString());
            }
            else
            {
                dTotal = SrvLib.StrToFloat(dr["TOTAL"].ToString());
            }
            CariHareketOlustur(dr, VRoot, dTotal);
        }

        /// <summary>
        /// Resolves the movement type and the side that carries Total, in this order. A zero Total
        /// or root fails. Root 304 succeeds without touching the ref values. Root 852 is a fixed
        /// credit. Roots 503 and 511 are fixed for the ACT and CASH cards. Anything else is looked
        /// up in ISLEMLER by root.
        /// </summary>
        public bool SetTransTypeDebitCredit(int VRoot, string KartName, ref int VTransType, ref double VDebit, ref double VCredit, double Total)
        {
            if (Total == 0 || VRoot == 0)
            {
                return false;
            }
            // The ref arguments keep whatever the caller had; StokHareketOlustur sets the stock
            // transfer types itself afterwards.
            if (VRoot == 304)
            {
                return true;
            }
            if (VRoot == 852)
            {
                VTransType = 3562;
                VDebit = 0;
                VCredit = Total;
                return true;
            }

            // Only ACT and CASH are handled inline for these roots. ACT goes to credit and CASH to
            // debit, with type 3514 for 503 and 3533 for 511. Other card names fall through to the
            // ISLEMLER lookup.
            if (VRoot == 503 || VRoot == 511)
            {
                if (KartName == "ACT" || KartName == "CASH")
                {
                    if (VRoot == 503)
                    {
                        VTransType = 3514;
                    }
                    else
                    {
                        VTransType = 3533;
                    }
                    if (KartName == "ACT")
                    {
                        VDebit = 0;
                        VCredit = Total;
                    }
                    else
                    {
                        VDebit = Total;
                        VCredit = 0;
                    }
                    return true;
                }
            }
            // The column names are built from KartName; for example, "BANK" reads BANKTRANSTYPE
            // and BANKBA. A root with no ISLEMLER row throws on Rows[0].
            DataTable dtOrg = SrvLib.GetDataTable("SELECT " + KartName + "TRANSTYPE, " + KartName + "BA FROM ISLEMLER WHERE KAYNAK = " + VRoot.ToString());
            VTransType = SrvLib.FieldToInt(dtOrg.Rows[0][KartName + "TRANSTYPE"]);
            VDebit = 0;
            VCredit = 0;
            // "A" puts the amount on credit; any other value, including an empty one, puts it on
            // debit.
            if (dtOrg.Rows[0][KartName + "BA"].ToString() == "A")
            {
                VCredit = Total;
            }
            else
            {
                VDebit = Total;
            }

            // Success depends only on the BA column being non-empty. When it is empty, Debit has
            // already been set to Total, but callers see false and write nothing.
            return (dtOrg.Rows[0][KartName + "BA"].ToString()) != "";
        }
        /// <summary>
        /// Passing 0 keeps the transaction type that SetTransTypeDebitCredit resolves.
        /// </summary>
        public void CariHareketOlustur(DataRow dr, int VRoot, double Total)
        {
            CariHareketOlustur(dr, VRoot, Total, 0);
        }
        /// <summary>
        /// Writes one ACTTRANS row from any data row. Optional columns (STATUS, DUEDATE, DEPOTID,
        /// RECEIPTNO, DOCUMENTNO) are checked with IndexOf before use. ACTID or CARDID, TRANSDATE,
        /// COMPANYID, CPERIODID, DESCRIPTION, EMPLOYEEID, CURRCODE, CURRDATE, CURREXC, TRANSTYPE
        /// and RECEIPTID are read without checks and must exist.
        /// </summary>
        public void CariHareketOlustur(DataRow dr, int VRoot, double Total, int VTransType)
        {
            // The STATUS check is skipped for tables without that column, so such rows are never
            // filtered out.
            if (dr.Table.Columns.IndexOf("STATUS") > -1)
            {
                if (dr["STATUS"].ToString() == "4")
                {
                    return;
                }
            }
            ActTrans ActTrans_ = new ActTrans();

            if (!SetTransTypeDebitCredit(VRoot, "ACT", ref ActTrans_.TransType, ref ActTrans_.Debit, ref ActTrans_.Credit, Total))
            {
                return;
            }
            // A positive VTransType replaces the resolved type, but the debit and credit sides
            // still come from SetTransTypeDebitCredit.
            if (VTransType > 0)
            {
                ActTrans_.TransType = VTransType;
            }
            // For root 852 the account id comes from CARDID instead of ACTID.
            if (VRoot == 852)
            {
                ActTrans_.ActId = SrvLib.StrToInt(dr["CARDID"].ToString());
            }
            else
            {
                ActTrans_.ActId = SrvLib.StrToInt(dr["ACTID"].ToString());
            }

            ActTrans_.TransDate = SrvLib.FieldToDateTime(dr["TRANSDATE"]);
            ActTrans_.CompanyId = SrvLib.StrToInt(dr["COMPANYID"].ToString());
            ActTrans_.CPeriodId = SrvLib.StrToInt(dr["CPERIODID"].ToString());
            ArrayList param1 = new ArrayList();
            SrvLib.AddParams(param1, "COMPANYID", ActTrans_.CompanyId);
            SrvLib.AddParams(param1, "CPERIODID", ActTrans_.CPeriodId);
            SrvLib.AddParams(param1, "ACTID", ActTrans_.ActId);
            SrvLib.AddParams(param1, "TRANSDATE", ActTrans_.TransDate);
            // Without a DUEDATE column the movement falls due on its transaction date.
            if (dr.Table.Columns.IndexOf("DUEDATE") > -1)
            {
                ActTrans_.DueDate = SrvLib.FieldToDateTime(dr["DUEDATE"]);
            }
            else
            {
                ActTrans_.DueDate = ActTrans_.TransDate;
            }
            dsTemp = SrvLib.GetDataTableParam("SELECT MAX(ITEMNO) ITEMNO FROM ACTTRANS WHERE COMPANYID = @COMPANYID  AND CPERIODID" +
                " = @CPERIODID  AND ACTID = @ACTID AND TRANSDATE = @TRANSDATE", param1);
            // Numbered per company, period, account and date.
            ActTrans_.ItemNo = SrvLib.StrToInt(dsTemp.Rows[0]["ITEMNO"].ToString()) + 1;
            ActTrans_.Description = dr["DESCRIPTION"].ToString();
            ActTrans_.EmployeeId = SrvLib.FieldToInt(dr["EMPLOYEEID"]);
            ActTrans_.CurrCode = dr["CURRCODE"].ToString();
            ActTrans_.CurrDate = SrvLib.FieldToDateTime(dr["CURRDATE"]);
            ActTrans_.CurrExc = SrvLib.FieldToFloat(dr["CURREXC"]);
            ActTrans_.DepotId = 0;
            if (dr.Table.Columns.IndexOf("DEPOTID") > -1)
            {
                ActTrans_.DepotId = SrvLib.FieldToInt(dr["DEPOTID"]);
            }
            ActTrans_.CurrDebit = ActTrans_.Debit;
            ActTrans_.CurrCredit = ActTrans_.Credit;
            // Root is taken from the row's TRANSTYPE rather than from VRoot. Root 852 overrides
            // it, because its rows were loaded without a TRANSTYPE filter.
            ActTrans_.Root = SrvLib.FieldToInt(dr["TRANSTYPE"]);
            if (VRoot == 852)
            {
                ActTrans_.Root = VRoot;
            }
            ActTrans_.RootId = SrvLib.FieldToInt(dr["RECEIPTID"]);
            ActTrans_.RootReceiptItemNo = 1;
            // The receipt number falls back in turn to RECEIPTNO, then DOCUMENTNO, then the
            // RECEIPTID text.
            if (dr.Table.Columns.IndexOf("RECEIPTNO") > -1)
            {
                ActTrans_.RootReceiptNo = dr["RECEIPTNO"].ToString();
            }
            else if (dr.Table.Columns.IndexOf("DOCUMENTNO") > -1)
            {
                ActTrans_.RootReceiptNo = dr["DOCUMENTNO"].ToString();
            }
            else
            {
                ActTrans_.RootReceiptNo = dr["RECEIPTID"].ToString();
            }
            AddActTrans(ActTrans_);
        }
        /// <summary>
        /// Writes STOCKTRANS rows for a single receipt item. The master table comes from TRANSROOT,
        /// and the root picks which extra columns to select and how depots and types are set. An
        /// item with stock lots is split into one row per lot, and an item without lots gets one
        /// row.
        /// </summary>
        public void StokHareketOlustur(int VRoot, int VRootId, int VRootItemNo, bool Giris, long RootCompanyId, long RootCperiodId)
        {
            // SatisSiparis_103 and SatinalmaSip_203 produce no stock movement at all.
            if (VRoot == RL.SatisSiparis_103 || VRoot == RL.SatinalmaSip_203)
            {
                return;
            }
            // For every root except StokTransfer_304 and ImalatFisi_306, the entry-or-exit flag
            // from ISLEMLER.GIRISMI replaces the caller's Giris, so the argument only matters for
            // those two roots.
            if ((VRoot != RL.StokTransfer_304) && (VRoot != RL.ImalatFisi_306))
            {
                DataTable dt1 = SrvLib.GetDataTable("SELECT GIRISMI FROM ISLEMLER WHERE KAYNAK = " + VRoot.ToString());
                Giris = SrvLib.FieldToBoolean(dt1.Rows[0]["GIRISMI"]);
            }
            string str = "";
            dsTemp = SrvLib.GetDataTable("SELECT MASTERTABLE FROM TRANSROOT WHERE ROOT = " + VRoot.ToString());
            string MasterTable = dsTemp.Rows[0]["MASTERTABLE"].ToString();
            // The item table name is the master table name plus "ITEM", the same convention used
            // by the other methods.
            string ItemTable = MasterTable + "ITEM";
            // The extra columns depend on the root. Transfers select both depots, ImalatFisi_306
            // aliases the header depot and exposes B.PRICE as NETPRICE, and other roots add VAT,
            // NETPRICE and ACTID.
            if (VRoot == RL.StokTransfer_304)
            {
                str = ", B.DEPOTIDENTRY, B.DEPOTIDEXIT";
            }
            else if (VRoot == RL.ImalatFisi_306)
            {
                str = ",B.DEPOTID,A.DEPOTID AS BDEPOTID,B.PRICE AS NETPRICE";
            }
            else
            {
                str = ", B.VAT, B.VATTOTAL, B.DEPOTID, B.NETPRICE,A.ACTID";
            }
            // Filters to the single item given by VRootItemNo, so the result normally has one row.
            dsTemp = SrvLib.GetDataTable("SELECT A.TRANSDATE, A.RECEIPTID, A.RECEIPTNO, B.ITEMNO, B.STOCKID, B.QUANTITY, B.TOTAL, B.DESCRIPTION,  "
                + "          A.EMPLOYEEID,B.GRADEID, B.PRICE,B.CURRCODE, A.STATUS ,B.CURREXC,B.CURRPRICE,B.CURRDATE " + str + " FROM " + MasterTable + " A, " + ItemTable + " B "
                + " WHERE A.COMPANYID = B.COMPANYID  AND A.CPERIODID = B.CPERIODID  AND A.RECEIPTID = B.RECEIPTID " +
                " AND A.COMPANYID = " + RootCompanyId.ToString() + " AND A.CPERIODID = " + RootCperiodId.ToString() + " AND A.TRANSTYPE = " + VRoot.ToString() + " AND A.RECEIPTID = " + VRootId.ToString() + " AND B.ITEMNO = " + VRootItemNo.ToString());
            StockTrans StockTrans_ = new StockTrans();
            // Passes -1 only so the zero-total guard is not hit. The -1 written into Debit and
            // Credit is reset to 0 before any insert.
            if (!SetTransTypeDebitCredit(VRoot, "STOCK", ref StockTrans_.TransType, ref StockTrans_.Debit, ref StockTrans_.Credit, -1))
            {
                return;
            }
            for (int i = 0; i < dsTemp.Rows.Count; i++)
            {
                // A STATUS "4" header stops the loop, so no stock row is written for it.
                if (dsTemp.Rows[i]["STATUS"].ToString() == "4")
                {
                    break;
                }

                DataRow dr = dsTemp.Rows[i];
                StockTrans_.CompanyId = (int)RootCompanyId;
                StockTrans_.CPeriodId = (int)RootCperiodId;
                StockTrans_.StockId = SrvLib.StrToInt(dr["STOCKID"].ToString());
                if (dsTemp.Columns.IndexOf("ACTID") > -1)
                {
                    StockTrans_.ActId = SrvLib.StrToInt(dr["ACTID"].ToString());
                }
                StockTrans_.GradeId = SrvLib.StrToInt(dr["GRADEID"].ToString());
                StockTrans_.TransDate = SrvLib.FieldToDateTime(dr["TRANSDATE"].ToString());

                // This lookup filters on SrvLib.Cperiodid rather than RootCperiodId. The lot id it
                // finds is replaced by the reset a few lines below before any insert.
                DataTable dtMM = SrvLib.GetDataTable("SELECT STOCKLOTSID FROM STOCKLOTSTRANS WHERE COMPANYID ="
                              + RootCompanyId.ToString() + " AND CPERIODID =" + SrvLib.Cperiodid.ToString() + " AND ROOT=" + VRoot.ToString() +
                              " AND ROOTID=" + VRootId.ToString() + "AND ROOTRECEIPTITEMNO=" + dr["ITEMNO"].ToString());
                if (SrvLib.KayitVarmi(dtMM))
                {
                    StockTrans_.StockLotsId = SrvLib.FieldToInt(dtMM.Rows[0][0]);
                }

                ArrayList param1 = new ArrayList();
                SrvLib.AddParams(param1, "COMPANYID", RootCompanyId);
                SrvLib.AddParams(param1, "CPERIODID", RootCperiodId);
                SrvLib.AddParams(param1, "STOCKID", StockTrans_.StockId);
                SrvLib.AddParams(param1, "TRANSDATE", StockTrans_.TransDate);
                // Reassigning dsTemp here also changes the loop bound to this one-row result. With
                // the single-item query above, the loop therefore runs once.
                dsTemp = SrvLib.GetDataTableParam("SELECT MAX(ITEMNO) ITEMNO FROM STOCKTRANS WHERE COMPANYID = @COMPANYID "
                    + " AND CPERIODID = @CPERIODID  AND STOCKID = @STOCKID AND TRANSDATE = @TRANSDATE", param1);
                StockTrans_.ItemNo = SrvLib.StrToInt(dsTemp.Rows[0]["ITEMNO"].ToString()) + 1;
                StockTrans_.Debit = 0;
                StockTrans_.Credit = 0;
                StockTrans_.QEntry = 0;
                StockTrans_.QExit = 0;
                StockTrans_.Description = dr["DESCRIPTION"].ToString();
                StockTrans_.EmployeeId = SrvLib.StrToInt(dr["EMPLOYEEID"].ToString());
                StockTrans_.Root = VRoot;

                StockTrans_.RootId = SrvLib.StrToInt(dr["RECEIPTID"].ToString());
                StockTrans_.RootReceiptNo = dr["RECEIPTNO"].ToString();
                StockTrans_.RootReceiptItemNo = VRootItemNo;
                StockTrans_.GradeId = SrvLib.FieldToInt(dr["GRADEID"]);
                // `&` on bools gives the same result as `&&` here. For a transfer, Giris picks the
                // entry depot with type 3549 or the exit depot with type 3550, so each side of a
                // transfer needs its own call.
                if ((VRoot == RL.StokTransfer_304) & Giris)
                {
                    StockTrans_.DepotId = SrvLib.StrToInt(dr["DEPOTIDENTRY"].ToString());
                    StockTrans_.TransType = 3549;
                }
                else if ((VRoot == RL.StokTransfer_304) & !Giris)
                {
                    StockTrans_.DepotId = SrvLib.StrToInt(dr["DEPOTIDEXIT"].ToString());
                    StockTrans_.TransType = 3550;
                }
                else
                {
                    StockTrans_.DepotId = SrvLib.StrToInt(dr["DEPOTID"].ToString());
                }
                // ImalatFisi_306 always uses type 3521, whatever ISLEMLER returned.
                if (VRoot == RL.ImalatFisi_306)
                {
                    StockTrans_.TransType = 3521;
                }
                // Stock receipts and transfers use the gross PRICE, while other roots use
                // NETPRICE; for ImalatFisi_306 that column is B.PRICE under an alias.
                if (VRoot == RL.StokTransfer_304 || VRoot == RL.StokCikis_303 || VRoot == RL.StokGiris_302)
                {
                    StockTrans_.Price = SrvLib.StrToFloat(dr["PRICE"].ToString());
                }
                else
                {
                    StockTrans_.Price = SrvLib.StrToFloat(dr["NETPRICE"].ToString());
                }
                // Line total at local price. For example, price 12.5 times quantity 4 gives 50.
                StockTrans_.Total = StockTrans_.Price * SrvLib.StrToFloat(dr["QUANTITY"].ToString());
                // This provisional CurrPrice is overwritten in both branches below.
                if (SrvLib.FieldToFloat(dr["CURREXC"]) > 1)
                {
                    StockTrans_.CurrPrice = SrvLib.FieldToFloat(dr["CURRPRICE"]);
                }
                else
                {
                    StockTrans_.CurrPrice = SrvLib.FieldToFloat(dr["PRICE"]);
                }
                StockTrans_.CurrCode = dr["CURRCODE"].ToString();
                StockTrans_.CurrExc = SrvLib.FieldToFloat(dr["CURREXC"]);
                StockTrans_.CurrDate = SrvLib.FieldToDateTime(dr["CURRDATE"]);
                StockTrans_.Vat = 0;
                StockTrans_.VatTotal = 0;
                if (dr.Table.Columns.IndexOf("VAT") > -1)
                {
                    StockTrans_.Vat = SrvLib.FieldToFloat(dr["VAT"]);
                }
                if (dr.Table.Columns.IndexOf("VATTOTAL") > -1)
                {
                    StockTrans_.VatTotal = SrvLib.FieldToFloat(dr["VATTOTAL"]);
                }


                StockTrans_.StockLotsId = 0;
                StockTrans_.QEntry = 0;
                StockTrans_.Debit = 0;
                StockTrans_.QExit = 0;
                StockTrans_.Credit = 0;
                // Entries go on QEntry and Debit, exits on QExit and Credit. Example: quantity 4
                // at price 12.5 with CurrExc 25 gives Debit 50, CurrPrice 50 / 25 / 4 = 0.5, and
                // CurrTotal 2. A zero CurrExc or quantity gives Infinity or NaN from double
                // division rather than an exception.
                if (Giris)
                {
                    StockTrans_.QEntry = SrvLib.StrToFloat(dr["QUANTITY"].ToString());
                    StockTrans_.Debit = (StockTrans_.QEntry * StockTrans_.Price);
                    StockTrans_.CurrPrice = ((StockTrans_.Debit + StockTrans_.Credit) / StockTrans_.CurrExc) / StockTrans_.QEntry;
                }
                else
                {
                    StockTrans_.QExit = SrvLib.StrToFloat(dr["QUANTITY"].ToString());
                    StockTrans_.Credit = (StockTrans_.QExit * StockTrans_.Price);
                    StockTrans_.CurrPrice = ((StockTrans_.Debit + StockTrans_.Credit) / StockTrans_.CurrExc) / StockTrans_.QExit;
                }
                StockTrans_.CurrTotal = ((StockTrans_.Debit + StockTrans_.Credit) / StockTrans_.CurrExc);
                // Lot rows for this root, receipt and item, with UNITIDTRANS matched against the
                // STOCKID.
                DataTable dtm = SrvLib.GetDataTable("SELECT STOCKLOTSID, QUANTITY FROM STOCKLOTSTRANS WHERE " + SrvLib.CompanyWhere() +
                                                    " AND ROOT = " + VRoot.ToString() + " AND ROOTID = " +
                                                    VRootId.ToString() + " AND UNITIDTRANS = " + dr["STOCKID"].ToString()
                                                    + "AND ROOTRECEIPTITEMNO=" + dr["ITEMNO"].ToString());
                // Each lot row replaces dr and produces one STOCKTRANS row with that lot's
                // quantity and amount. ItemNo is incremented locally instead of being re-queried,
                // so lots of 3 and 1 after a MAX of 5 become items 6 and 7.
                for (int j = 0; j < dtm.Rows.Count; j++)
                {
                    dr = dtm.Rows[j];
                    StockTrans_.StockLotsId = SrvLib.StrToInt(dr["STOCKLOTSID"].ToString());
                    if (Giris)
                    {
                        StockTrans_.QEntry = SrvLib.StrToFloat(dr["QUANTITY"].ToString());
                        StockTrans_.Debit = (StockTrans_.QEntry * StockTrans_.Price);
                    }
                    else
                    {
                        StockTrans_.QExit = SrvLib.StrToFloat(dr["QUANTITY"].ToString());
                        StockTrans_.Credit = (StockTrans_.QExit * StockTrans_.Price);
                    }
                    StockTrans_.CurrTotal = ((StockTrans_.Debit + StockTrans_.Credit) / StockTrans_.CurrExc);
                    AddStockTrans(StockTrans_);
                    StockTrans_.ItemNo++;
                }

                // Without lot rows, the single row with the full item quantity is written instead.
                if (dtm.Rows.Count == 0)
                {
                    AddStockTrans(StockTrans_);
                }
            }
        }
        /// <summary>
        /// Runs only when GLBALERTID and EDITUSERID are both non-zero. Those columns supply the
        /// target ReceiptId and ItemNo of the movement row inserted into masterTransTableName +
        /// "TRANS". The method then moves the target's status to 3.
        /// </summary>
        public void DeliveryOrderTransOlustur(DataRow fisrow, int VRoot, int VRootId, string masterTransTableName)
        {
            if (SrvLib.StrToInt(fisrow["GLBALERTID"].ToString()) != 0 &&
                  SrvLib.StrToInt(fisrow["EDITUSERID"].ToString()) != 0)
            {
                OrdersTrans OrdersTrans_ = new OrdersTrans();
                OrdersTrans_.CompanyId = SrvLib.FieldToInt(fisrow["COMPANYID"]);
                OrdersTrans_.CPeriodId = SrvLib.FieldToInt(fisrow["CPERIODID"]);
                OrdersTrans_.ReceiptId = SrvLib.StrToInt(fisrow["GLBALERTID"].ToString());
                OrdersTrans_.ItemNo = SrvLib.StrToInt(fisrow["EDITUSERID"].ToString());
                OrdersTrans_.Root = VRoot;
                OrdersTrans_.RootId = VRootId;
                OrdersTrans_.TransItemNo = SrvLib.StrToInt(fisrow["ITEMNO"].ToString());
                OrdersTrans_.RootReceiptNo = fisrow["RECEIPTID"].ToString();
                OrdersTrans_.RootReceiptItemNo = SrvLib.FieldToInt(fisrow["ITEMNO"]);
                OrdersTrans_.Quantity = SrvLib.StrToFloat(fisrow["QUANTITY"].ToString());
                OrdersTrans_.Quantity2 = SrvLib.StrToFloat(fisrow["QUANTITY2"].ToString());
                OrdersTrans_.Quantity3 = SrvLib.StrToFloat(fisrow["QUANTITY3"].ToString());
                OrdersTrans_.TransDate = SrvLib.StrToDateTime(fisrow["INSERTDATE"].ToString());
                AddOrdersTrans(OrdersTrans_, masterTransTableName);
                // For "ORDERS", the matching item lines (same receipt and stock) are set to status
                // 3 first. The header is set to 3 only when no item line of that receipt is still
                // at status 2. Other tables get the header update directly.
                if (masterTransTableName == "ORDERS")
                {
                    SrvLib.RunCommand("UPDATE " + masterTransTableName + "ITEM SET STATUS = 3  WHERE COMPANYID=" + SrvLib.FieldToInt(fisrow["COMPANYID"]).ToString() + " AND CPERIODID=" + SrvLib.FieldToInt(fisrow["CPERIODID"]).ToString() + " AND RECEIPTID=" + fisrow["GLBALERTID"] + " AND STOCKID=" + fisrow["STOCKID"], null);
                    if (SrvLib.GetDataTable("SELECT STATUS FROM " + masterTransTableName + "ITEM WHERE STATUS=2 AND COMPANYID ="
                        + SrvLib.FieldToInt(fisrow["COMPANYID"]) + " AND CPERIODID =" + SrvLib.FieldToInt(fisrow["CPERIODID"]) + " AND RECEIPTID = " + fisrow["GLBALERTID"]).Rows.Count == 0)
                    {
                        SrvLib.RunCommand("UPDATE " + masterTransTableName + " SET STATUS=3 WHERE COMPANYID=" + SrvLib.FieldToInt(fisrow["COMPANYID"]) + " AND CPERIODID=" + SrvLib.FieldToInt(fisrow["CPERIODID"]) + " AND RECEIPTID=" + fisrow["GLBALERTID"], null);
                    }
                }
                else
                {
                    SrvLib.RunCommand("UPDATE " + masterTransTableName + " SET STATUS=3 WHERE COMPANYID=" + SrvLib.FieldToInt(fisrow["COMPANYID"]) + " AND CPERIODID=" + SrvLib.FieldToInt(fisrow["CPERIODID"]) + " AND RECEIPTID=" + fisrow["GLBALERTID"], null);
                }

            }

        }
        /// <summary>
        /// Inserts the filled ActTrans_ into ACTTRANS as one row, stamping INSERTDATE with
        /// SrvLib.GetDateTime().
        /// </summary>
        private void AddActTrans(ActTrans ActTrans_)
        {
            ArrayList param1 = new ArrayList();
            SrvLib.AddParams(param1, "COMPANYID", ActTrans_.CompanyId);
            SrvLib.AddParams(param1, "CPERIODID", ActTrans_.CPeriodId);
            SrvLib.AddParams(param1, "ACTID", ActTrans_.ActId);
            SrvLib.AddParams(param1, "TRANSDATE", ActTrans_.TransDate);
            SrvLib.AddParams(param1, "DUEDATE", ActTrans_.DueDate);
            SrvLib.AddParams(param1, "ITEMNO", ActTrans_.ItemNo);
            SrvLib.AddParams(param1, "TRANSTYPE", ActTrans_.TransType);
            SrvLib.AddParams(param1, "DESCRIPTION", ActTrans_.Description);
            SrvLib.AddParams(param1, "EMPLOYEEID", ActTrans_.EmployeeId);
            SrvLib.AddParams(param1, "ROOT", ActTrans_.Root);
            SrvLib.AddParams(param1, "ROOTID", ActTrans_.RootId);
            SrvLib.AddParams(param1, "ROOTRECEIPTNO", ActTrans_.RootReceiptNo);
            SrvLib.AddParams(param1, "ROOTRECEIPTITEMNO", ActTrans_.RootReceiptItemNo);
            SrvLib.AddParams(param1, "DEBIT", ActTrans_.Debit);
            SrvLib.AddParams(param1, "CREDIT", ActTrans_.Credit);
            SrvLib.AddParams(param1, "CURRDEBIT", ActTrans_.CurrDebit);
            SrvLib.AddParams(param1, "CURRCREDIT", ActTrans_.CurrCredit);
            SrvLib.AddParams(param1, "CURRCODE", ActTrans_.CurrCode);
            SrvLib.AddParams(param1, "CURREXC", ActTrans_.CurrExc);
            SrvLib.AddParams(param1, "CURRDATE", ActTrans_.CurrDate);
            SrvLib.AddParams(param1, "INSERTDATE", SrvLib.GetDateTime());
            SrvLib.InsertTable("ACTTRANS", param1);
            param1.Clear();
            SrvLib.AddParams(param1, "COMPANYID", ActTrans_.CompanyId);
            SrvLib.AddParams(param1, "ACTID", ActTrans_.ActId);
            SrvLib.AddParams(param1, "DEBIT", ActTrans_.Debit);
            SrvLib.AddParams(param1, "CREDIT", ActTrans_.Credit);
        }
        /// <summary>
        /// Inserts one STOCKTRANS row. The description is cut to its first 50 characters before
        /// insert, and INSERTDATE uses SrvLib.GetDate().
        /// </summary>
        private void AddStockTrans(StockTrans StockTrans_)
        {
            ArrayList param1 = new ArrayList();
            SrvLib.AddParams(param1, "COMPANYID", StockTrans_.CompanyId);
            SrvLib.AddParams(param1, "CPERIODID", StockTrans_.CPeriodId);
            SrvLib.AddParams(param1, "STOCKID", StockTrans_.StockId);
            SrvLib.AddParams(param1, "ACTID", StockTrans_.ActId);
            SrvLib.AddParams(param1, "TRANSDATE", StockTrans_.TransDate);
            SrvLib.AddParams(param1, "ITEMNO", StockTrans_.ItemNo);
            SrvLib.AddParams(param1, "TRANSTYPE", StockTrans_.TransType);
            if (StockTrans_.Description.Length > 50)
            {
                SrvLib.AddParams(param1, "DESCRIPTION", StockTrans_.Description.Substring(0, 50));
            }
            else
            {
                SrvLib.AddParams(param1, "DESCRIPTION", StockTrans_.Description);
            }

            SrvLib.AddParams(param1, "EMPLOYEEID", StockTrans_.EmployeeId);
            SrvLib.AddParams(param1, "ROOT", StockTrans_.Root);
            SrvLib.AddParams(param1, "ROOTID", StockTrans_.RootId);
            SrvLib.AddParams(param1, "GRADEID", StockTrans_.GradeId);
            SrvLib.AddParams(param1, "STOCKLOTSID", StockTrans_.StockLotsId);
            SrvLib.AddParams(param1, "ROOTRECEIPTNO", StockTrans_.RootReceiptNo);
            SrvLib.AddParams(param1, "ROOTRECEIPTITEMNO", StockTrans_.RootReceiptItemNo);
            SrvLib.AddParams(param1, "DEPOTID", StockTrans_.DepotId);
            SrvLib.AddParams(param1, "QEXIT", StockTrans_.QExit);
            SrvLib.AddParams(param1, "QENTRY", StockTrans_.QEntry);
            SrvLib.AddParams(param1, "PRICE", StockTrans_.Price);
            SrvLib.AddParams(param1, "TOTAL", StockTrans_.Total);
            SrvLib.AddParams(param1, "VAT", StockTrans_.Vat);
            SrvLib.AddParams(param1, "VATTOTAL", StockTrans_.VatTotal);
            SrvLib.AddParams(param1, "CURRPRICE", StockTrans_.CurrPrice);
            SrvLib.AddParams(param1, "CURRTOTAL", StockTrans_.CurrTotal);
            SrvLib.AddParams(param1, "CURRCODE", StockTrans_.CurrCode);
            SrvLib.AddParams(param1, "CURREXC", StockTrans_.CurrExc);
            SrvLib.AddParams(param1, "CURRDATE", StockTrans_.CurrDate);
            SrvLib.AddParams(param1, "INSERTDATE", SrvLib.GetDate());
            SrvLib.InsertTable("STOCKTRANS", param1);
            param1.Clear();

            SrvLib.AddParams(param1, "COMPANYID", StockTrans_.CompanyId);
            SrvLib.AddParams(param1, "STOCKID", StockTrans_.StockId);
            SrvLib.AddParams(param1, "DEPOTID", StockTrans_.DepotId);
            SrvLib.AddParams(param1, "QENTRY", StockTrans_.QEntry);
            SrvLib.AddParams(param1, "QEXIT", StockTrans_.QExit);
            SrvLib.AddParams(param1, "DEBIT", StockTrans_.Debit);
            SrvLib.AddParams(param1, "CREDIT", StockTrans_.Credit);
            SrvLib.AddParams(param1, "QDEPOT", (StockTrans_.QEntry - StockTrans_.QExit));
        }

        /// <summary>
        /// Records a serial-number movement. When no StockSeriesId is set, the method reuses an
        /// existing STOCKSERIES row with the same company, stock and series number, or inserts a
        /// new one. It then writes the STOCKSERIESTRANS row and, except for root 304, moves the
        /// series status by direction.
        /// </summary>
        public void AddStockSeriesTrans(StockSeriesTrans StockSeriesTrans_)
        {
            ArrayList param1 = new ArrayList();

            if (StockSeriesTrans_.StockSeriesId == 0)
            {
                SrvLib.AddParams(param1, "COMPANYID", StockSeriesTrans_.CompanyId);
                SrvLib.AddParams(param1, "STOCKID", StockSeriesTrans_.StockId);
                // The id from GetTableMaxValue is assigned before the duplicate check, so the
                // movement keeps it only when the lookup below finds no matching series.
                StockSeriesTrans_.StockSeriesId = SrvLib.GetTableMaxValue("STOCKSERIES", "STOCKSERIESID");
                SrvLib.AddParams(param1, "STOCKSERIESID", StockSeriesTrans_.StockSeriesId);
                SrvLib.AddParams(param1, "SERIESNO", StockSeriesTrans_.StockSeriesNo);
                SrvLib.AddParams(param1, "STATUS", 2);
                SrvLib.AddParams(param1, "INSERTDATE", StockSeriesTrans_.TransDate);
                SrvLib.AddParams(param1, "EDITDATE", StockSeriesTrans_.TransDate);

                ArrayList paramSeries = new ArrayList();
                SrvLib.AddParams(paramSeries, "COMPANYID", StockSeriesTrans_.CompanyId);
                SrvLib.AddParams(paramSeries, "STOCKID", StockSeriesTrans_.StockId);
                // A null series number is compared as "" in this lookup, while the insert
                // parameters above carry the raw value.
                SrvLib.AddParams(paramSeries, "SERIESNO", StockSeriesTrans_.StockSeriesNo ?? "");
                // The using block disposes the lookup table once the id has been read or the
                // series inserted.
                using (DataTable dt4 = SrvLib.GetDataTableParam("SELECT STOCKSERIESID FROM STOCKSERIES WHERE COMPANYID=@COMPANYID AND STOCKID=@STOCKID AND SERIESNO =@SERIESNO", paramSeries))
                {
                    if (SrvLib.KayitVarmi(dt4))
                    {
                        StockSeriesTrans_.StockSeriesId = SrvLib.FieldToInt(dt4.Rows[0]["STOCKSERIESID"]);
                    }
                    else
                    {
                        SrvLib.InsertTable("STOCKSERIES", param1);
                    }
                }
            }
            param1.Clear();
            SrvLib.AddParams(param1, "COMPANYID", StockSeriesTrans_.CompanyId);
            SrvLib.AddParams(param1, "CPERIODID", StockSeriesTrans_.CPeriodId);
            SrvLib.AddParams(param1, "STOCKID", StockSeriesTrans_.StockId);
            SrvLib.AddParams(param1, "STOCKSERIESID", StockSeriesTrans_.StockSeriesId);
            SrvLib.AddParams(param1, "TRANSDATE", StockSeriesTrans_.TransDate);
            SrvLib.AddParams(param1, "WARRANTYSTART", StockSeriesTrans_.WarrantyStart);
            SrvLib.AddParams(param1, "WARRANTYEND", StockSeriesTrans_.WarrantyEnd);
            SrvLib.AddParams(param1, "ACTID", StockSeriesTrans_.ActId);
            SrvLib.AddParams(param1, "DEPOTID", StockSeriesTrans_.DepotId);
            SrvLib.AddParams(param1, "DESCRIPTION", StockSeriesTrans_.Description);
            SrvLib.AddParams(param1, "ENTRYEXIT", StockSeriesTrans_.entryexit);
            SrvLib.AddParams(param1, "ROOT", StockSeriesTrans_.Root);
            SrvLib.AddParams(param1, "ROOTID", StockSeriesTrans_.RootId);
            SrvLib.AddParams(param1, "ROOTRECEIPTNO", StockSeriesTrans_.RootReceiptNo);
            SrvLib.AddParams(param1, "ROOTRECEIPTITEMNO", StockSeriesTrans_.RootReceiptItemNo);
            SrvLib.AddParams(param1, "RESERVBIT1", 0);
            SrvLib.InsertTable("STOCKSERIESTRANS", param1);
            param1.Clear();

            // Root 304 leaves the series status as it is. For other roots, entryexit 1 sets status
            // 2 and any other value sets status 3.
            if (StockSeriesTrans_.Root != 304)
            {
                if (StockSeriesTrans_.entryexit == 1)
                {
                    SrvLib.AddParams(param1, "STATUS", 2);
                }
                else
                {
                    SrvLib.AddParams(param1, "STATUS", 3);
                }
                SrvLib.UpdateTable("STOCKSERIES", param1, string.Format("COMPANYID ={0} AND STOCKID ={1} AND STOCKSERIESID ={2}", StockSeriesTrans_.CompanyId, StockSeriesTrans_.StockId, StockSeriesTrans_.StockSeriesId));
                param1.Clear();
            }
        }

        /// <summary>
        /// Inserts one STOCKLOTSTRANS row from the given object, stamping INSERTDATE with
        /// SrvLib.GetDate(). StokHareketOlustur reads these rows back to split stock movements by
        /// lot.
        /// </summary>
        public void AddStockLotTrans(StockLotTrans StockLotsTrans_)
        {
            ArrayList param1 = new ArrayList();
            SrvLib.AddParams(param1, "COMPANYID", StockLotsTrans_.CompanyId);
            SrvLib.AddParams(param1, "CPERIODID", StockLotsTrans_.CPeriodId);
            SrvLib.AddParams(param1, "TRANSDATE", StockLotsTrans_.TransDate);
            SrvLib.AddParams(param1, "ROOT", StockLotsTrans_.Root);
            SrvLib.AddParams(param1, "ROOTID", StockLotsTrans_.RootId);
            SrvLib.AddParams(param1, "STOCKLOTSID", StockLotsTrans_.StockLotsId);
            SrvLib.AddParams(param1, "UNITIDTRANS", StockLotsTrans_.unitIdTrans);
            SrvLib.AddParams(param1, "ROOTRECEIPTNO", StockLotsTrans_.RootReceiptNo);
            SrvLib.AddParams(param1, "ROOTRECEIPTITEMNO", StockLotsTrans_.RootReceiptItemNo);
            SrvLib.AddParams(param1, "DEPOTID", StockLotsTrans_.DepotId);
            SrvLib.AddParams(param1, "ENTRYEXIT", StockLotsTrans_.entryexit);
            SrvLib.AddParams(param1, "QUANTITY", StockLotsTrans_.Quantity);
            SrvLib.AddParams(param1, "QUANTITY2", StockLotsTrans_.Quantity2);
            SrvLib.AddParams(param1, "QUANTITY3", StockLotsTrans_.Quantity3);
            SrvLib.AddParams(param1, "INSERTDATE", SrvLib.GetDate());
            SrvLib.InsertTable("STOCKLOTSTRANS", param1);
            param1.Clear();
        }
        /// <summary>
        /// The target table is the master name plus "TRANS"; for example, "ORDERS" writes to
        /// ORDERSTRANS. Unlike the other inserts, no INSERTDATE is added.
        /// </summary>
        public void AddOrdersTrans(OrdersTrans OrdersTrans_, string masterTransTableName)
        {
            ArrayList param1 = new ArrayList();

            SrvLib.AddParams(param1, "COMPANYID", OrdersTrans_.CompanyId);
            SrvLib.AddParams(param1, "CPERIODID", OrdersTrans_.CPeriodId);
            SrvLib.AddParams(param1, "RECEIPTID", OrdersTrans_.ReceiptId);
            SrvLib.AddParams(param1, "TRANSDATE", OrdersTrans_.TransDate);
            SrvLib.AddParams(param1, "ITEMNO", OrdersTrans_.ItemNo);
            SrvLib.AddParams(param1, "ROOTRECEIPTNO", OrdersTrans_.RootReceiptNo);
            SrvLib.AddParams(param1, "ROOTRECEIPTITEMNO", OrdersTrans_.RootReceiptItemNo);
            SrvLib.AddParams(param1, "ROOT", OrdersTrans_.Root);
            SrvLib.AddParams(param1, "ROOTID", OrdersTrans_.RootId);
            SrvLib.AddParams(param1, "TRANSITEMNO", OrdersTrans_.TransItemNo);
            SrvLib.AddParams(param1, "QUANTITY", OrdersTrans_.Quantity);
            SrvLib.AddParams(param1, "QUANTITY2", OrdersTrans_.Quantity2);
            SrvLib.AddParams(param1, "QUANTITY3", OrdersTrans_.Quantity3);

            SrvLib.InsertTable(masterTransTableName + "TRANS", param1);
        }
        /// <summary>
        /// Inserts one BANKTRANS row, including the due date and cut total that the installment
        /// split computes.
        /// </summary>
        private void AddBankTrans(BankTrans BankTrans_)
        {
            ArrayList param1 = new ArrayList();
            SrvLib.AddParams(param1, "COMPANYID", BankTrans_.CompanyId);
            SrvLib.AddParams(param1, "CPERIODID", BankTrans_.CPeriodId);
            SrvLib.AddParams(param1, "BANKID", BankTrans_.BankId);
            SrvLib.AddParams(param1, "ACTID", BankTrans_.ActId);
            SrvLib.AddParams(param1, "BANKID", BankTrans_.BankId);
            SrvLib.AddParams(param1, "TRANSDATE", BankTrans_.TransDate);
            SrvLib.AddParams(param1, "ITEMNO", BankTrans_.ItemNo);
            SrvLib.AddParams(param1, "TRANSTYPE", BankTrans_.TransType);
            SrvLib.AddParams(param1, "DESCRIPTION", BankTrans_.Description);
            SrvLib.AddParams(param1, "ROOTRECEIPTNO", BankTrans_.RootReceiptNo);
            SrvLib.AddParams(param1, "ROOTRECEIPTITEMNO", BankTrans_.RootReceiptItemNo);
            SrvLib.AddParams(param1, "ROOT", BankTrans_.Root);
            SrvLib.AddParams(param1, "ROOTID", BankTrans_.RootId);
            SrvLib.AddParams(param1, "DEBIT", BankTrans_.Debit);
            SrvLib.AddParams(param1, "CREDIT", BankTrans_.Credit);
            SrvLib.AddParams(param1, "CUTTOTAL", BankTrans_.CutTotal);
            SrvLib.AddParams(param1, "CURRDEBIT", BankTrans_.CurrDebit);
            SrvLib.AddParams(param1, "CURRCREDIT", BankTrans_.CurrCredit);
            SrvLib.AddParams(param1, "CURRCODE", BankTrans_.CurrCode);
            SrvLib.AddParams(param1, "CURREXC", BankTrans_.CurrExc);
            SrvLib.AddParams(param1, "CURRDATE", BankTrans_.CurrDate);
            SrvLib.AddParams(param1, "DUEDATE", BankTrans_.DueDate);
            SrvLib.AddParams(param1, "CUTTOTAL", BankTrans_.CutTotal);
            SrvLib.AddParams(param1, "CURRCODETRANS", BankTrans_.CurrCodeTrans);
            SrvLib.InsertTable("BANKTRANS", param1);
            param1.Clear();
            SrvLib.AddParams(param1, "COMPANYID", SrvLib.Companyid);
            SrvLib.AddParams(param1, "BANKID", BankTrans_.BankId);
            SrvLib.AddParams(param1, "DEBIT", BankTrans_.Debit);
            SrvLib.AddParams(param1, "CREDIT", BankTrans_.Credit);
        }
        /// <summary>
        /// Inserts one CASHTRANS row with both the local and currency debit and credit amounts.
        /// </summary>
        private void AddCashTrans(CashTrans CashTrans_)
        {
            ArrayList param1 = new ArrayList();
            SrvLib.AddParams(param1, "COMPANYID", CashTrans_.CompanyId);
            SrvLib.AddParams(param1, "CPERIODID", CashTrans_.CPeriodId);
            SrvLib.AddParams(param1, "CASHID", CashTrans_.CashId);
            SrvLib.AddParams(param1, "ACTID", CashTrans_.ActId);
            SrvLib.AddParams(param1, "BANKID", CashTrans_.BankId);
            SrvLib.AddParams(param1, "TRANSDATE", CashTrans_.TransDate);
            SrvLib.AddParams(param1, "ITEMNO", CashTrans_.ItemNo);
            SrvLib.AddParams(param1, "TRANSTYPE", CashTrans_.TransType);
            SrvLib.AddParams(param1, "DESCRIPTION", CashTrans_.Description);
            SrvLib.AddParams(param1, "ROOTRECEIPTNO", CashTrans_.RootReceiptNo);
            SrvLib.AddParams(param1, "ROOTRECEIPTITEMNO", CashTrans_.RootReceiptItemNo);
            SrvLib.AddParams(param1, "ROOT", CashTrans_.Root);
            SrvLib.AddParams(param1, "ROOTID", CashTrans_.RootId);
            SrvLib.AddParams(param1, "DEBIT", CashTrans_.Debit);
            SrvLib.AddParams(param1, "CREDIT", CashTrans_.Credit);
            SrvLib.AddParams(param1, "CURRDEBIT", CashTrans_.CurrDebit);
            SrvLib.AddParams(param1, "CURRCREDIT", CashTrans_.CurrCredit);
            SrvLib.AddParams(param1, "CURRCODE", CashTrans_.CurrCode);
            SrvLib.AddParams(param1, "CURREXC", CashTrans_.CurrExc);
            SrvLib.AddParams(param1, "CURRDATE", CashTrans_.CurrDate);
            SrvLib.AddParams(param1, "CURRCODETRANS", CashTrans_.CurrCodeTrans);
            SrvLib.InsertTable("CASHTRANS", param1);
            param1.Clear();
            SrvLib.AddParams(param1, "COMPANYID", SrvLib.Companyid);
            SrvLib.AddParams(param1, "CASHID", CashTrans_.CashId);
            SrvLib.AddParams(param1, "DEBIT", CashTrans_.Debit);
            SrvLib.AddParams(param1, "CREDIT", CashTrans_.Credit);
        }

        /// <summary>
        /// Inserts one EXPREVTRANS row. CashId is passed as the object holds it, and
        /// GiderHareketOlustur does not assign it.
        /// </summary>
        private void AddExprevTrans(ExprevTrans ExprevTrans_)
        {
            ArrayList param1 = new ArrayList();
            SrvLib.AddParams(param1, "COMPANYID", ExprevTrans_.CompanyId);
            SrvLib.AddParams(param1, "CPERIODID", ExprevTrans_.CPeriodId);
            SrvLib.AddParams(param1, "CASHID", ExprevTrans_.CashId);
            SrvLib.AddParams(param1, "ACTID", ExprevTrans_.ActId);
            SrvLib.AddParams(param1, "EXPREVID", ExprevTrans_.ExprevId);
            SrvLib.AddParams(param1, "TRANSDATE", ExprevTrans_.TransDate);
            SrvLib.AddParams(param1, "ITEMNO", ExprevTrans_.ItemNo);
            SrvLib.AddParams(param1, "TRANSTYPE", ExprevTrans_.TransType);
            SrvLib.AddParams(param1, "DESCRIPTION", ExprevTrans_.Description);
            SrvLib.AddParams(param1, "ROOTRECEIPTNO", ExprevTrans_.RootReceiptNo);
            SrvLib.AddParams(param1, "ROOTRECEIPTITEMNO", ExprevTrans_.RootReceiptItemNo);
            SrvLib.AddParams(param1, "ROOT", ExprevTrans_.Root);
            SrvLib.AddParams(param1, "ROOTID", ExprevTrans_.RootId);
            SrvLib.AddParams(param1, "DEBIT", ExprevTrans_.Debit);
            SrvLib.AddParams(param1, "CREDIT", ExprevTrans_.Credit);
            SrvLib.AddParams(param1, "CURRDEBIT", ExprevTrans_.CurrDebit);
            SrvLib.AddParams(param1, "CURRCREDIT", ExprevTrans_.CurrCredit);
            SrvLib.AddParams(param1, "CURRCODE", ExprevTrans_.CurrCode);
            SrvLib.AddParams(param1, "CURREXC", ExprevTrans_.CurrExc);
            SrvLib.AddParams(param1, "CURRDATE", ExprevTrans_.CurrDate);
            SrvLib.AddParams(param1, "CURRCODETRANS", ExprevTrans_.CurrCodeTrans);
            SrvLib.InsertTable("EXPREVTRANS", param1);
            param1.Clear();
            SrvLib.AddParams(param1, "COMPANYID", SrvLib.Companyid);
            SrvLib.AddParams(param1, "EXPREVID", ExprevTrans_.ExprevId);
            SrvLib.AddParams(param1, "DEBIT", ExprevTrans_.Debit);
            SrvLib.AddParams(param1, "CREDIT", ExprevTrans_.Credit);
        }

        /// <summary>
        /// Inserts one CS row with STATUS fixed at 2. Selfendorse is written as the object holds
        /// it, since CekHareketOlustur does not assign it.
        /// </summary>
        private void AddCS(CS CS_)
        {
            ArrayList param1 = new ArrayList();
            SrvLib.AddParams(param1, "COMPANYID", CS_.CompanyId);
            SrvLib.AddParams(param1, "CPERIODID", CS_.CPeriodId);
            SrvLib.AddParams(param1, "CASHID", CS_.CashId);
            SrvLib.AddParams(param1, "ACTID", CS_.ActId);
            SrvLib.AddParams(param1, "CSID", CS_.CSId);
            SrvLib.AddParams(param1, "CSNO", CS_.CSNo);
            SrvLib.AddParams(param1, "TRANSDATE", CS_.TransDate);
            SrvLib.AddParams(param1, "ROOTRECEIPTNO", CS_.RootReceiptNo);
            SrvLib.AddParams(param1, "ROOTRECEIPTITEMNO", CS_.RootReceiptItemNo);
            SrvLib.AddParams(param1, "ROOT", CS_.Root);
            SrvLib.AddParams(param1, "ROOTID", CS_.RootId);
            SrvLib.AddParams(param1, "CURRCODE", CS_.CurrCode);
            SrvLib.AddParams(param1, "CURREXC", CS_.CurrExc);
            SrvLib.AddParams(param1, "CURRDATE", CS_.CurrDate);
            SrvLib.AddParams(param1, "CURRCODETRANS", CS_.CurrCodeTrans);
            SrvLib.AddParams(param1, "TOTAL", CS_.Total);
            SrvLib.AddParams(param1, "CURRTOTAL", CS_.CurrTotal);
            SrvLib.AddParams(param1, "DUEDATE", CS_.DueDate);
            SrvLib.AddParams(param1, "DUEDAY", CS_.DueDay);
            SrvLib.AddParams(param1, "DUEOPSDATE", CS_.DueopsDate);
            SrvLib.AddParams(param1, "LASTPOSITION", CS_.LastPos);
            SrvLib.AddParams(param1, "SELFENDORSE", CS_.Selfendorse);
            SrvLib.AddParams(param1, "REVRISK", CS_.Revrisk);
            SrvLib.AddParams(param1, "BANKNAME", CS_.BankName);
            SrvLib.AddParams(param1, "BANKCHEQUENO", CS_.BankCheckno);
            SrvLib.AddParams(param1, "CSTYPE", CS_.Cstype);
            SrvLib.AddParams(param1, "STATUS", 2);
            SrvLib.InsertTable("CS", param1);
        }

        /// <summary>
        /// Inserts one CSTRANS row carrying TOTAL and CURRTOTAL rather than separate debit and
        /// credit amounts.
        /// </summary>
        private void AddCSTrans(CSTrans CSTrans_)
        {
            ArrayList param1 = new ArrayList();
            SrvLib.AddParams(param1, "COMPANYID", CSTrans_.CompanyId);
            SrvLib.AddParams(param1, "CPERIODID", CSTrans_.CPeriodId);
            SrvLib.AddParams(param1, "CASHID", CSTrans_.CashId);
            SrvLib.AddParams(param1, "ACTID", CSTrans_.ActId);
            SrvLib.AddParams(param1, "CSID", CSTrans_.CSId);
            SrvLib.AddParams(param1, "TRANSDATE", CSTrans_.TransDate);
            SrvLib.AddParams(param1, "ITEMNO", CSTrans_.ItemNo);
            SrvLib.AddParams(param1, "ROOTRECEIPTNO", CSTrans_.RootReceiptNo);
            SrvLib.AddParams(param1, "ROOTRECEIPTITEMNO", CSTrans_.RootReceiptItemNo);
            SrvLib.AddParams(param1, "ROOT", CSTrans_.Root);
            SrvLib.AddParams(param1, "ROOTID", CSTrans_.RootId);
            SrvLib.AddParams(param1, "CURRCODE", CSTrans_.CurrCode);
            SrvLib.AddParams(param1, "CURREXC", CSTrans_.CurrExc);
            SrvLib.AddParams(param1, "CURRDATE", CSTrans_.CurrDate);
            SrvLib.AddParams(param1, "CURRCODETRANS", CSTrans_.CurrCodeTrans);
            SrvLib.AddParams(param1, "TOTAL", CSTrans_.Total);
            SrvLib.AddParams(param1, "CURRTOTAL", CSTrans_.CurrTotal);
            SrvLib.AddParams(param1, "LASTPOSITION", CSTrans_.LastPos);
            SrvLib.InsertTable("CSTRANS", param1);
            param1.Clear();
            SrvLib.AddParams(param1, "COMPANYID", SrvLib.Companyid);
            SrvLib.AddParams(param1, "CASHID", CSTrans_.CashId);
            SrvLib.AddParams(param1, "DEBIT", CSTrans_.Total);
            SrvLib.AddParams(param1, "CREDIT", 0);
        }

    }
}
