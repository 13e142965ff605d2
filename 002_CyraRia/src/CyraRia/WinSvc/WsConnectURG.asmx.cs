/*
 * Adds DoTrans overloads to the partial WsConnectURG class that write stock series, stock lot,
 * order and bank transactions to the database. Each overload fills an ArrayList of named values
 * through Param_Add and passes it to ExecProc together with a stored procedure name. The stock
 * series overload does the most: it first finds or creates the series row in TLWSTOCKS, then
 * inserts the transaction, then updates that row's entry type. The lot, order and bank overloads
 * each run one insert procedure and nothing else.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Collections;
using System.Xml.Schema;
using System.ServiceModel;

namespace CyraRia.WinSvc
{
    partial class WsConnectURG : LorvilioLibSrv
    {
        public void DoTrans(StockSeriesTrans el)
        {
            ArrayList lparametreler = new ArrayList();
            DataTable dt = null;

            // When the caller gives no series id, the row is looked up by company, stock and
            // series number. A new TLWSTOCKS row is inserted only when no match is found, so the
            // same series number is not added twice for one stock.
            if (el.StockSeriesId == 0) //bağlı diğer bilgilere göre stockseriesid bul
            {
                Param_Add(lparametreler, "@COMPANYID", el.CompanyId);
                Param_Add(lparametreler, "@W_StockId", el.StockId);
                // The new id is drawn before the lookup. If a matching row is found below, its ID
                // replaces this value, and the drawn id goes unused.
                el.StockSeriesId = GetNewId("TLWSTOCKS", "ITEMID");
                Param_Add(lparametreler, "ITEMID", el.StockSeriesId);
                Param_Add(lparametreler, "@W_StockSeriesNo", el.StockSeriesNo);
                Param_Add(lparametreler, "@W_entryType", 2);
                Param_Add(lparametreler, "@W_RecordStatus", el.TransDate);
                Param_Add(lparametreler, "@W_InsertDate", el.TransDate);
                try
                {
                    // The series number is placed inside quotes in the SQL text, so each single
                    // quote is doubled first: O'B becomes O''B. A null series number is treated as
                    // an empty string.
                    dt = UrgSelect(string.Format(@"SELECT ID AS ITEMID from TLWSTOCKS
                    WHERE 
                      COMPANYID = {0} AND
                      STOCKID = {1} AND
                      CODE = '{2}' ", el.CompanyId, el.StockId, (el.StockSeriesNo ?? string.Empty).Replace("'", "''")));
                    if (dt.Rows.Count > 0)
                    {
                        el.StockSeriesId = Convert.ToInt64(dt.Rows[0]["ITEMID"]); // urginin itemidsi
                    }
                    else
                        ExecProc("TLWSTOCKS", lparametreler);
                }
                finally
                {
                    // Runs whether the lookup or the insert throws. dt is still null if UrgSelect
                    // itself fails, so the null check avoids a second exception.
                    if (dt != null)
                        dt.Dispose();
                }
            }
            // The same list is reused for the transaction insert. Clearing it stops the
            // series-creation parameters from reaching TLG_INSERT_SERIES_TRANS.
            lparametreler.Clear();

            Param_Add(lparametreler, "@COMPANYID", el.CompanyId);
            Param_Add(lparametreler, "@W_CPeriodId", el.CPeriodId);
            Param_Add(lparametreler, "@W_StockId", el.StockId);
            // Holds the id given by the caller, the ID found by the lookup, or the newly generated
            // id, in that order of precedence.
            Param_Add(lparametreler, "ITEMID", el.StockSeriesId);
            Param_Add(lparametreler, "@W_TransDate", el.TransDate);
            // A null warranty date is left out of the parameter list entirely rather than passed
            // as an empty value.
            if (el.WarrantyStart != null)
                Param_Add(lparametreler, "@W_WarrantyStart", el.WarrantyStart);
            if (el.WarrantyEnd != null)
                Param_Add(lparametreler, "@W_WarrantyEnd", el.WarrantyEnd);
            Param_Add(lparametreler, "@W_ActId", el.ActId);
            Param_Add(lparametreler, "@W_DepotId", el.DepotId);
            Param_Add(lparametreler, "@W_Description", el.Description);
            Param_Add(lparametreler, "@W_entryType", el.entryexit);
            Param_Add(lparametreler, "@W_Root", el.Root);
            Param_Add(lparametreler, "@W_RootId", el.RootId);
            Param_Add(lparametreler, "@W_RootReceiptNo", el.RootReceiptNo);
            Param_Add(lparametreler, "@W_RootReceiptItemNo", el.RootReceiptItemNo);
            Param_Add(lparametreler, "@W_Status", 0);

            ExecProc("TLG_INSERT_SERIES_TRANS", lparametreler);
            lparametreler.Clear();

            // For any Root other than 304, the series row's entry type follows the transaction
            // direction. An entryexit of 1 stores 2, and any other value, for example 0, stores 3.
            if (el.Root != 304)
            {
                if (el.entryexit == 1)
                    Param_Add(lparametreler, "@W_entryType", 2);
                else
                    Param_Add(lparametreler, "@W_entryType", 3);

                // The row is matched on company, stock and the series id resolved above, so this
                // update depends on the earlier lookup or insert having set el.StockSeriesId.
                UpdateRecord("TLWSTOCKS", lparametreler, string.Format("COMPANYID = {0} AND STOCKID = {1} AND ITEMID = {2}", el.CompanyId, el.StockId, el.StockSeriesId));
            }
        }//DoTrans(el)

        /// <summary>
        /// Records a lot movement with one call to TLG_INSERT_LOT_TRANS. The record status is
        /// filled from Usercode rather than from the transaction object.
        /// </summary>
        public void DoTrans(StockLotTrans el)
        {
            ArrayList lparametreler = new ArrayList();

            Param_Add(lparametreler, "@COMPANYID", el.CompanyId);
            Param_Add(lparametreler, "@W_CPeriodId", el.CPeriodId);
            Param_Add(lparametreler, "@W_TransDate", el.TransDate);
            Param_Add(lparametreler, "@W_Root", el.Root);
            Param_Add(lparametreler, "@W_RootId", el.RootId);
            Param_Add(lparametreler, "@W_StockLotsId ", el.StockLotsId);
            Param_Add(lparametreler, "@W_UnitIdTrans", el.unitIdTrans);
            Param_Add(lparametreler, "@W_RootReceiptNo", el.RootReceiptNo);
            Param_Add(lparametreler, "@W_RootReceiptItemNo", el.RootReceiptItemNo);
            Param_Add(lparametreler, "@W_DepotId", el.DepotId);
            Param_Add(lparametreler, "@W_entryType", el.entryexit);
            Param_Add(lparametreler, "@W_Quantity", el.Quantity);
            Param_Add(lparametreler, "@W_Quantity2", el.Quantity2);
            Param_Add(lparametreler, "@W_Quantity3", el.Quantity3);
            Param_Add(lparametreler, "@W_RecordStatus", Usercode);

            ExecProc("TLG_INSERT_LOT_TRANS", lparametreler);
        }//DoTrans(el)

        /// <summary>
        /// glogref is placed directly in front of the procedure name. A glogref of "X." calls
        /// X.TLG_INSERT_ORDER_TRANS, and an empty glogref calls the plain name.
        /// </summary>
        public void DoTrans(OrdersTrans el, string glogref)
        {
            ArrayList lparametreler = new ArrayList();
            Param_Add(lparametreler, "@COMPANYID", el.CompanyId);
            Param_Add(lparametreler, "@W_CPeriodId", el.CPeriodId);
            Param_Add(lparametreler, "@W_ReceiptId", el.ReceiptId);
            Param_Add(lparametreler, "@W_TransDate", el.TransDate);
            Param_Add(lparametreler, "@W_ItemNo", el.ItemNo);
            Param_Add(lparametreler, "@W_RootReceiptNo", el.RootReceiptNo);
            Param_Add(lparametreler, "@W_RootReceiptItemNo", el.RootReceiptItemNo);
            Param_Add(lparametreler, "@W_Root", el.Root);
            Param_Add(lparametreler, "@W_RootId", el.RootId);
            Param_Add(lparametreler, "@W_TransItemNo", el.TransItemNo);

            Param_Add(lparametreler, "@W_Quantity", el.Quantity);
            Param_Add(lparametreler, "@W_Quantity2", el.Quantity2);
            Param_Add(lparametreler, "@W_Quantity3", el.Quantity3);

            ExecProc(glogref + "TLG_INSERT_ORDER_TRANS", lparametreler);
        }//DoTrans(el)

        /// <summary>
        /// Records a bank movement with one call to TLG_INSERT_BANK_TRANS. Both the local and the
        /// currency debit and credit amounts are passed as given, together with the exchange rate
        /// and its date.
        /// </summary>
        private void DoTrans(BankTrans el)
        {
            ArrayList lparametreler = new ArrayList();
            Param_Add(lparametreler, "@W_CPeriodId", el.CPeriodId);
            Param_Add(lparametreler, "@W_TransDate", el.TransDate);
            Param_Add(lparametreler, "@W_TransType", el.TransType);
            Param_Add(lparametreler, "@W_Description", el.Description);
            Param_Add(lparametreler, "@W_BankId", el.BankId);
            Param_Add(lparametreler, "@COMPANYID", el.CompanyId);
            Param_Add(lparametreler, "@W_ActId", el.ActId);
            Param_Add(lparametreler, "@W_CurrCode", el.CurrCode);
            Param_Add(lparametreler, "@W_CurrCodeTrans", el.CurrCodeTrans);
            Param_Add(lparametreler, "@W_CurrDate", el.CurrDate);
            Param_Add(lparametreler, "@W_CurrExc", el.CurrExc);
            Param_Add(lparametreler, "@W_Credit", el.Credit);
            Param_Add(lparametreler, "@W_Debit", el.Debit);
            Param_Add(lparametreler, "@W_CurrCredit", el.CurrCredit);
            Param_Add(lparametreler, "@W_CurrDebit", el.CurrDebit);
            Param_Add(lparametreler, "@W_ItemNo", el.ItemNo);
            Param_Add(lparametreler, "@W_CutTotal", el.CutTotal);

            Param_Add(lparametreler, "@W_Root", el.Root);
            Param_Add(lparametreler, "@W_RootId", el.RootId);
            Param_Add(lparametreler, "@W_RootReceiptNo", el.RootReceiptNo);
            Param_Add(lparametreler, "@W_RootReceiptItemNo", el.RootReceiptItemNo);

            Param_Add(lparametreler, "@W_DueDate", el.DueDate);
            ExecProc("TLG_INSERT_BANK_TRANS", lparametreler);
        }//DoTrans(el)
    }
}
