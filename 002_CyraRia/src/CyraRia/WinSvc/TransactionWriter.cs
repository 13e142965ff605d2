/*
 * Turns source rows and transaction objects into database writes through the SrvLib helper
 * routines. TransferOrderRow reads one DataRow and skips it when either of two key fields converts
 * to zero. Otherwise it fills an OrdersTrans, hands it to SaveOrdersTrans, then runs command
 * strings built by concatenating fixed fragments, receiptType and row values. For one receiptType
 * value it also runs an extra command and a lookup query, and a non-empty lookup result ends the
 * method before its last command. SaveActTrans and SaveStockTrans each collect name/value pairs
 * into an ArrayList through AddParams and pass the list to InsertTable under a fixed table key.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.ServiceProcess;
using System.ServiceModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CyraRia.WinSvc
{
    internal partial class TransactionWriter
    {
        /// <summary>
        /// Converts one source row into an order transaction, then issues follow-up commands keyed
        /// by values from the same row. root and rootId are copied unchanged onto the order, and
        /// receiptType goes both to SaveOrdersTrans and into every command string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void TransferOrderRow(DataRow row, int root, int rootId, string receiptType)
        {
            OrdersTrans order;

            // A row whose receipt-id field converts to zero is dropped before anything is written.
            // The same field later fills ReceiptId, so a saved order does not get ReceiptId 0 from
            // this path.
            if (StrToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(28768)).ToString()) == 0)
            {
                return;
            }
            // Same guard for the field that becomes ItemNo. Both checks must pass, so a row with
            // receipt id 5 and item number 0 is skipped with no order saved and no command run.
            if (StrToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(2810)).ToString()) == 0)
            {
                return;
            }
            order = new OrdersTrans();
            // The company and period fields go through FieldToInt on the raw value, while most
            // other integers are read as text and passed through StrToInt.
            order.CompanyId = FieldToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(2344)));
            order.CPeriodId = FieldToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(114848)));
            order.ReceiptId = StrToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(28768)).ToString());
            order.ItemNo = StrToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(2810)).ToString());
            order.Root = root;
            order.RootId = rootId;
            // TransItemNo and RootReceiptItemNo below read the same row field, once through
            // StrToInt on its text and once through FieldToInt on the raw value.
            order.TransItemNo = StrToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(2850)).ToString());
            order.RootReceiptNo = GetRowValue(row, HiddenStrings.Get(2322)).ToString();
            order.RootReceiptItemNo = FieldToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(2850)));
            order.Quantity = StrToFloat(SrvLib, GetRowValue(row, HiddenStrings.Get(4596)).ToString());
            order.Quantity2 = StrToFloat(SrvLib, GetRowValue(row, HiddenStrings.Get(4906)).ToString());
            order.Quantity3 = StrToFloat(SrvLib, GetRowValue(row, HiddenStrings.Get(4934)).ToString());
            order.TransDate = StrToDateTime(SrvLib, GetRowValue(row, HiddenStrings.Get(2738)).ToString());
            // The order is saved before any command runs, so the early return inside the branch
            // below still leaves it stored.
            SaveOrdersTrans(order, receiptType);
            // Only for one receiptType value, run an extra command, then query with the same
            // company field, second key field and receipt id. If that query returns any row, the
            // final command is skipped.
            if (StringEquals(receiptType, HiddenStrings.Get(5362)))
            {
                // The ?. calls let a null field become a null element of the string array instead
                // of throwing at this point.
                RunCommand(SrvLib, ConcatArray(new string[] {
HiddenStrings.Get(86914), receiptType, HiddenStrings.Get(114868), FieldToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(2344))).ToString(), HiddenStrings.Get(114946), FieldToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(2366))).ToString(), HiddenStrings.Get(63384), GetRowValue(row, HiddenStrings.Get(28768))?.ToString(), HiddenStrings.Get(26422), GetRowValue(row, HiddenStrings.Get(4218))?.ToString()}), null);
                // GetCount over the returned table's rows acts as the match count, and any
                // non-zero count returns here.
                if (GetCount(GetRows(GetDataTable(SrvLib, ConcatArray(new string[] {
HiddenStrings.Get(114980), receiptType, HiddenStrings.Get(115022), FieldToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(2344))).ToString(), HiddenStrings.Get(114254), FieldToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(2366))).ToString(), HiddenStrings.Get(11452), GetRowValue(row, HiddenStrings.Get(28768))?.ToString()})))) != 0)
                {
                    return;
                }
            }
            // Runs for every receiptType except when the branch above found matching rows. It
            // shares its leading fragment and its row-value pieces with the branch's first command
            // but uses a different fragment after receiptType.
            RunCommand(SrvLib, ConcatArray(new string[] {
HiddenStrings.Get(86914), receiptType, HiddenStrings.Get(115096), FieldToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(2344))).ToString(), HiddenStrings.Get(114946), FieldToInt(SrvLib, GetRowValue(row, HiddenStrings.Get(2366))).ToString(), HiddenStrings.Get(63384), GetRowValue(row, HiddenStrings.Get(28768))?.ToString()}), null);
        }
        /// <summary>
        /// Copies the ActTrans values one by one into named parameters and inserts them as one row
        /// through InsertTable. The values are passed as they are, with no conversion or length
        /// check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveActTrans(ActTrans trans)
        {
            ArrayList parameters;
            parameters = new ArrayList();
            AddParams(SrvLib, parameters, HiddenStrings.Get(2344), trans.CompanyId);
            AddParams(SrvLib, parameters, HiddenStrings.Get(2366), trans.CPeriodId);
            AddParams(SrvLib, parameters, HiddenStrings.Get(2558), trans.ActId);
            AddParams(SrvLib, parameters, HiddenStrings.Get(2434), trans.TransDate);
            AddParams(SrvLib, parameters, HiddenStrings.Get(30678), trans.DueDate);
            AddParams(SrvLib, parameters, HiddenStrings.Get(2850), trans.ItemNo);
            AddParams(SrvLib, parameters, HiddenStrings.Get(2412), trans.TransType);
            AddParams(SrvLib, parameters, HiddenStrings.Get(2572), trans.Description);
            AddParams(SrvLib, parameters, HiddenStrings.Get(2388), trans.EmployeeId);
            AddParams(SrvLib, parameters, HiddenStrings.Get(7732), trans.Root);
            AddParams(SrvLib, parameters, HiddenStrings.Get(27368), trans.RootId);
            AddParams(SrvLib, parameters, HiddenStrings.Get(27422), trans.RootReceiptNo);
            AddParams(SrvLib, parameters, HiddenStrings.Get(27384), trans.RootReceiptItemNo);
            AddParams(SrvLib, parameters, HiddenStrings.Get(9098), trans.Debit);
            AddParams(SrvLib, parameters, HiddenStrings.Get(9112), trans.Credit);
            AddParams(SrvLib, parameters, HiddenStrings.Get(9166), trans.CurrDebit);
            AddParams(SrvLib, parameters, HiddenStrings.Get(9188), trans.CurrCredit);
            AddParams(SrvLib, parameters, HiddenStrings.Get(2644), trans.CurrCode);
            AddParams(SrvLib, parameters, HiddenStrings.Get(2684), trans.CurrExc);
            AddParams(SrvLib, parameters, HiddenStrings.Get(2664), trans.CurrDate);
            // The last parameter is a timestamp taken from SrvLib through GetDateTime at save
            // time, not from any ActTrans property.
            AddParams(SrvLib, parameters, HiddenStrings.Get(2738), GetDateTime(SrvLib));
            // The accumulated list is written as a single insert under a fixed table key.
            InsertTable(SrvLib, HiddenStrings.Get(115160), parameters);
            ClearList(parameters);
            AddParams(SrvLib, parameters, HiddenStrings.Get(2344), trans.CompanyId);
            AddParams(SrvLib, parameters, HiddenStrings.Get(2558), trans.ActId);
            AddParams(SrvLib, parameters, HiddenStrings.Get(9098), trans.Debit);
            AddParams(SrvLib, parameters, HiddenStrings.Get(9112), trans.Credit);
        }
        /// <summary>
        /// Builds the same kind of parameter list for a StockTrans, adding stock, depot, grade,
        /// lot, quantity, price and VAT values, and inserts it under its own table key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveStockTrans(StockTrans trans)
        {
            ArrayList parameters;
            parameters = new ArrayList();
            AddParams(SrvLib, parameters, HiddenStrings.Get(2344), trans.CompanyId);
            AddParams(SrvLib, parameters, HiddenStrings.Get(2366), trans.CPeriodId);
            AddParams(SrvLib, parameters, HiddenStrings.Get(4218), trans.StockId);
            AddParams(SrvLib, parameters, HiddenStrings.Get(2558), trans.ActId);
            AddParams(SrvLib, parameters, HiddenStrings.Get(2434), trans.TransDate);
            AddParams(SrvLib, parameters, HiddenStrings.Get(2850), trans.ItemNo);
            AddParams(SrvLib, parameters, HiddenStrings.Get(2412), trans.TransType);
            // Description is capped at 50 characters. For example, a 72-character text is stored
            // as its first 50, while one of 50 or fewer goes in unchanged.
            if (GetLength(trans.Description) <= 50)
            {
                AddParams(SrvLib, parameters, HiddenStrings.Get(2572), trans.Description);
            }
            else
            {
                AddParams(SrvLib, parameters, HiddenStrings.Get(2572), Substring(trans.Description, 0, 50));
            }
            AddParams(SrvLib, parameters, HiddenStrings.Get(2388), trans.EmployeeId);
            AddParams(SrvLib, parameters, HiddenStrings.Get(7732), trans.Root);
            AddParams(SrvLib, parameters, HiddenStrings.Get(27368), trans.RootId);
            AddParams(SrvLib, parameters, HiddenStrings.Get(9488), trans.GradeId);
            AddParams(SrvLib, parameters, HiddenStrings.Get(26880), trans.StockLotsId);
            AddParams(SrvLib, parameters, HiddenStrings.Get(27422), trans.RootReceiptNo);
            AddParams(SrvLib, parameters, HiddenStrings.Get(27384), trans.RootReceiptItemNo);
            AddParams(SrvLib, parameters, HiddenStrings.Get(8638), trans.DepotId);
            AddParams(SrvLib, parameters, HiddenStrings.Get(9044), trans.QExit);
            AddParams(SrvLib, parameters, HiddenStrings.Get(9028), trans.QEntry);
            AddParams(SrvLib, parameters, HiddenStrings.Get(9438), trans.Price);
            AddParams(SrvLib, parameters, HiddenStrings.Get(2702), trans.Total);
            AddParams(SrvLib, parameters, HiddenStrings.Get(4566), trans.Vat);
            AddParams(SrvLib, parameters, HiddenStrings.Get(57336), trans.VatTotal);
            AddParams(SrvLib, parameters, HiddenStrings.Get(4544), trans.CurrPrice);
            AddParams(SrvLib, parameters, HiddenStrings.Get(2716), trans.CurrTotal);
            AddParams(SrvLib, parameters, HiddenStrings.Get(2644), trans.CurrCode);
            AddParams(SrvLib, parameters, HiddenStrings.Get(2684), trans.CurrExc);
            AddParams(SrvLib, parameters, HiddenStrings.Get(2664), trans.CurrDate);
            // Unlike SaveActTrans, the save-time stamp here comes from GetDate rather than
            // GetDateTime.
            AddParams(SrvLib, parameters, HiddenStrings.Get(2738), GetDate(SrvLib));
            // One insert for the whole list, with QEntry and QExit stored as separate values
            // exactly as the StockTrans holds them.
            InsertTable(SrvLib, HiddenStrings.Get(63826), parameters);
            ClearList(parameters);
            AddParams(SrvLib, parameters, HiddenStrings.Get(2344), trans.CompanyId);
            AddParams(SrvLib, parameters, HiddenStrings.Get(4218), trans.StockId);
            AddParams(SrvLib, parameters, HiddenStrings.Get(8638), trans.DepotId);
            AddParams(SrvLib, parameters, HiddenStrings.Get(9028), trans.QEntry);
            AddParams(SrvLib, parameters, HiddenStrings.Get(9044), trans.QExit);
            AddParams(SrvLib, parameters, HiddenStrings.Get(9098), trans.Debit);
            AddParams(SrvLib, parameters, HiddenStrings.Get(9112), trans.Credit);
            AddParams(SrvLib, parameters, HiddenStrings.Get(115180), (trans.QEntry - trans.QExit));
        }
    }
}
