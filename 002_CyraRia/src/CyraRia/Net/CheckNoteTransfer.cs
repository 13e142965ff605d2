/*
 * Turns a source record into a cheque or note transaction and its matching CS record, or hands
 * that record on to ProcessRow. TransferCheck reads the source row that matches root and rootId,
 * plus a second row matched on rootId only. It fills a CSTrans from these rows, saves it, then
 * builds and saves a CS that copies most of its values from that transaction. TransferRecord sets
 * the company and period on LibSrv, reloads the same source row and passes it to ProcessRow with a
 * chosen amount. Both methods send every query through LibSrv and keep the latest result in
 * queryResult, so concurrent calls on one instance would overwrite each other's result.
 */
using System.Collections;
using System.Data;
using System.Runtime.CompilerServices;
using CyraRia.WinSvc;

namespace CyraRia.Net
{
    internal partial class CheckNoteTransfer
    {
        /// <summary>
        /// Passed to every query, conversion and parameter helper; TransferRecord casts it to
        /// LorvilioLibSrv, so it must be of that type there.
        /// </summary>
        public object LibSrv;

        /// <summary>
        /// Cast to RootList in TransferCheck, where two of its entries decide which Cstype the CS
        /// record gets.
        /// </summary>
        public object Roots;

        /// <summary>
        /// Holds the latest query result and is replaced by each query; the ItemNo lookup
        /// overwrites the source result after dataRow has taken its row.
        /// </summary>
        private object queryResult;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TransferCheck(string source, int root, int rootId)
        {
            DataRow dataRow;
            DataRow dataRow1;
            CyraRia.WinSvc.CSTrans cSTran;
            ArrayList arrayLists;
            CyraRia.WinSvc.CS cS;

            // Joins source, the firm number, root and rootId between fixed fragments; only the
            // first row of the result is used.
            this.queryResult = ExecuteQuery(this.LibSrv, ConcatParts(new string[] { GetString(99692), source, GetString(97300), GetFirmNumber(this.LibSrv), GetString(110292), root.ToString(), GetString(11452), rootId.ToString() }));
            dataRow = (DataRow)GetRow(GetRows(this.queryResult), 0);
            // A second query on the same source, filtered by firm number and rootId but not root;
            // its first row supplies CSId, the document numbers, the bank details and the due
            // dates.
            dataRow1 = (DataRow)GetRow(GetRows(ExecuteQuery(this.LibSrv, ConcatParts(new string[] { GetString(99692), source, GetString(110330), GetFirmNumber(this.LibSrv), GetString(11452), rootId.ToString() }))), 0);

            cSTran = new CyraRia.WinSvc.CSTrans();
            cSTran.CashId = ToInt(this.LibSrv, GetField(dataRow, GetString(2456)).ToString());
            cSTran.TransDate = ToDate(this.LibSrv, GetField(dataRow, GetString(2434)).ToString());
            cSTran.ActId = ToInt(this.LibSrv, GetField(dataRow, GetString(2558)).ToString());
            cSTran.CSId = ToInt(this.LibSrv, GetField(dataRow1, GetString(110356)).ToString());
            cSTran.ItemNo = 1;
            cSTran.CompanyId = ToInt(this.LibSrv, GetField(dataRow, GetString(2344)).ToString());
            cSTran.CPeriodId = ToInt(this.LibSrv, GetField(dataRow, GetString(2366)).ToString());

            // Parameters for the item number lookup: company, period, CSId and transaction date,
            // in that order.
            arrayLists = new ArrayList();
            AddParam(this.LibSrv, arrayLists, GetString(2344), cSTran.CompanyId);
            AddParam(this.LibSrv, arrayLists, GetString(2366), cSTran.CPeriodId);
            AddParam(this.LibSrv, arrayLists, GetString(110356), cSTran.CSId);
            AddParam(this.LibSrv, arrayLists, GetString(2434), cSTran.TransDate);
            this.queryResult = ExecuteQueryWithParams(this.LibSrv, GetString(110368), arrayLists);
            // ItemNo becomes the returned field plus one, so a returned 3 gives 4.
            cSTran.ItemNo = ToInt(this.LibSrv, GetField(GetRow(GetRows(this.queryResult), 0), GetString(2850)).ToString()) + 1;

            cSTran.Root = root;
            cSTran.RootId = rootId;
            cSTran.Total = ToAmount(this.LibSrv, GetField(dataRow, GetString(2702)).ToString());
            cSTran.CurrTotal = ToAmount(this.LibSrv, GetField(dataRow, GetString(2716)).ToString());
            cSTran.RootReceiptNo = GetField(dataRow, GetString(2598)).ToString();
            cSTran.RootReceiptItemNo = 1;
            cSTran.CurrCode = GetField(dataRow, GetString(2644)).ToString();
            // The transaction currency is set to the same code as the source currency.
            cSTran.CurrCodeTrans = cSTran.CurrCode;
            cSTran.CurrDate = ToDate(this.LibSrv, GetField(dataRow, GetString(2664)).ToString());
            cSTran.CurrExc = ToInt(this.LibSrv, GetField(dataRow, GetString(2684)).ToString());
            cSTran.LastPos = 1500;
            // Saved before the CS is built, which copies its ids, amounts, currency and LastPos
            // from this object.
            SaveCSTrans(cSTran);

            cS = new CyraRia.WinSvc.CS();
            cS.CashId = cSTran.CashId;
            cS.ActId = cSTran.ActId;
            cS.CSId = cSTran.CSId;
            cS.CompanyId = cSTran.CompanyId;
            cS.CPeriodId = cSTran.CPeriodId;
            cS.CSNo = GetField(dataRow1, GetString(110596)).ToString();
            cS.BankCheckno = GetField(dataRow1, GetString(110608)).ToString();
            cS.BankName = GetField(dataRow1, GetString(110636)).ToString();
            cS.CurrCode = cSTran.CurrCode;
            cS.CurrCodeTrans = cSTran.CurrCodeTrans;
            cS.CurrDate = cSTran.CurrDate;
            cS.CurrExc = cSTran.CurrExc;
            cS.CurrTotal = cSTran.CurrTotal;
            cS.Total = cSTran.Total;
            cS.DueDate = ToDate(this.LibSrv, GetField(dataRow1, GetString(30678)).ToString());
            cS.DueDay = ToInt(this.LibSrv, GetField(dataRow1, GetString(30724)).ToString());
            // DueopsDate is read from the same field as DueDate, so both get the same date.
            cS.DueopsDate = ToDate(this.LibSrv, GetField(dataRow1, GetString(30678)).ToString());
            cS.LastPos = cSTran.LastPos;
            cS.Revrisk = 1900;
            cS.Root = root;
            cS.RootId = rootId;
            cS.RootReceiptNo = cSTran.RootReceiptNo;
            cS.RootReceiptItemNo = cSTran.RootReceiptItemNo;
            cS.TransDate = cSTran.TransDate;

            // Cstype is set only when root matches one of these two entries; for any other root
            // this code leaves it unassigned.
            if (root == ((RootList)this.Roots).MusteriCekGiris_503)
            {
                cS.Cstype = 502;
            }
            else if (root == ((RootList)this.Roots).MusteriSenetGiris_511)
            {
                cS.Cstype = 510;
            }

            SaveCS(cS);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TransferRecord(string source, int root, int rootId, int companyId, int periodId)
        {
            DataRow dataRow;
            double num;

            // Root 602 returns at once, before the company and period on LibSrv are changed.
            if (root == 602)
            {
                return;
            }

            ((LorvilioLibSrv)this.LibSrv).Companyid = companyId;
            ((LorvilioLibSrv)this.LibSrv).Cperiodid = periodId;
            // The same source query as in TransferCheck, run after the company and period have
            // been set on LibSrv.
            this.queryResult = ExecuteQuery(this.LibSrv, ConcatParts(new string[] { GetString(99692), source, GetString(97300), GetFirmNumber(this.LibSrv), GetString(110292), root.ToString(), GetString(11452), rootId.ToString() }));
            dataRow = (DataRow)GetRow(GetRows(this.queryResult), 0);
            num = ToDouble(this.LibSrv, GetField(dataRow, GetString(2702)));
            // If the result contains the second amount column, its value replaces the first, so
            // ProcessRow gets that column when it exists and the first one otherwise.
            if (IndexOfColumn(GetColumns(this.queryResult), GetString(110656)) > -1)
            {
                num = ToDouble(this.LibSrv, GetField(dataRow, GetString(110656)));
            }

            ProcessRow(dataRow, root, num);
        }
    }
}
