/*
 * Defines plain record classes nested in GlbLibSrv, each holding one kind of transaction row:
 * cheque entries and their movements, bank, cash, order, stock, stock lot and account movements.
 * Every class is only public mutable fields plus a parameterless constructor that fills in
 * defaults. Ids, amounts and counts start at 0, text starts as an empty string rather than null,
 * and dates start at the local clock time of construction. None of the constructors checks or
 * links values, so callers must fill each field themselves before the object is used.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

public partial class GlbLibSrv
{
    //Cheque-Cari
    public class CS
    {

        /// <summary>
        /// The id fields are independent ints with 0 as the unset value, and nothing in this class
        /// ties ActId, CashId or CSId to one another.
        /// </summary>
        public int ActId;
        public int CashId;
        public int CSId;
        public int Root;
        public int RootId;
        public int RootReceiptItemNo;
        public int DueDay;
        public DateTime TransDate;
        public DateTime CurrDate;
        public DateTime DueDate;
        public DateTime DueopsDate;
        public double CurrTotal;
        public double CurrExc;
        public double Total;
        /// <summary>
        /// CurrCode and CurrCodeTrans are two separate currency codes, and both start empty;
        /// neither is derived from the other or from CurrExc.
        /// </summary>
        public string CurrCode;
        public string CurrCodeTrans;
        public string RootReceiptNo;
        public string BankCheckno;
        public string BankName;
        public string CSNo;
        public int LastPos;
        public int Selfendorse;
        public int Revrisk;
        public int Cstype;

        /// <summary>
        /// Sets every field explicitly, including ones the language would already zero, so the
        /// defaults are all visible in one place.
        /// </summary>
        public CS()
        {

            ActId = 0;
            CashId = 0;
            CSId = 0;
            Root = 0;
            RootId = 0;
            RootReceiptItemNo = 0;
            DueDay = 0;
            // Each DateTime.Now call reads the clock on its own, so the four dates can differ by a
            // few ticks. They are local time, not UTC.
            TransDate = DateTime.Now;
            CurrDate = DateTime.Now;
            DueDate = DateTime.Now;
            DueopsDate = DateTime.Now;
            CurrTotal = 0;
            CurrExc = 0;
            Total = 0;
            CurrCode = "";
            CurrCodeTrans = "";
            RootReceiptNo = "";
            BankCheckno = "";
            BankName = "";
            CSNo = "";
            LastPos = 0;
            Selfendorse = 0;
            Revrisk = 0;
            // Cstype is the only numeric field in CS with a non-zero default, so a CS built
            // without setting it carries 1, not 0.
            Cstype = 1;
        }

    }

    //Cheque-Cari Trans
    public class CSTrans
    {

        public int ActId;
        public int CashId;
        public int CSId;
        public int ItemNo;
        public int Root;
        public int RootId;
        public int RootReceiptItemNo;
        public int LastPos;
        public DateTime TransDate;
        public DateTime CurrDate;
        public double CurrTotal;
        public double CurrExc;
        public double Total;
        public string CurrCode;
        public string CurrCodeTrans;
        public string RootReceiptNo;

        /// <summary>
        /// Holds a subset of the CS fields plus ItemNo. It has no due dates, bank fields, cheque
        /// numbers or endorsement flags, so only the shared fields can move between the two types.
        /// </summary>
        public CSTrans()
        {

            ActId = 0;
            CashId = 0;
            CSId = 0;
            ItemNo = 0;
            Root = 0;
            RootId = 0;
            RootReceiptItemNo = 0;
            LastPos = 0;
            TransDate = DateTime.Now;
            CurrDate = DateTime.Now;
            CurrTotal = 0;
            CurrExc = 0;
            Total = 0;
            CurrCode = "";
            CurrCodeTrans = "";
            RootReceiptNo = "";
        }

    }


    //Banka Hareket
    public class BankTrans
    {

        /// <summary>
        /// Debit/Credit and CurrDebit/CurrCredit are separate pairs, all starting at 0. No code
        /// here keeps the currency pair consistent with the local pair through CurrExc, so whoever
        /// fills the record sets all four.
        /// </summary>
        public int ActId;
        public int BankId;
        public int ItemNo;
        public int TransType;
        public int Root;
        public int RootId;
        public int RootReceiptItemNo;
        public DateTime TransDate;
        public DateTime CurrDate;
        public double Debit;
        public double Credit;
        public double CurrDebit;
        public double CurrCredit;
        public double CurrPrice;
        public double CurrTotal;
        public double CurrExc;
        public string Description;
        public string CurrCode;
        public string CurrCodeTrans;
        public string RootReceiptNo;

        /// <summary>
        /// Leaves TransType at 0, so a caller that forgets to set it gets a record whose type is 0.
        /// </summary>
        public BankTrans()
        {

            ActId = 0;
            BankId = 0;
            ItemNo = 0;
            TransType = 0;
            Root = 0;
            RootId = 0;
            RootReceiptItemNo = 0;
            TransDate = DateTime.Now;
            CurrDate = DateTime.Now;
            Debit = 0;
            Credit = 0;
            CurrDebit = 0;
            CurrCredit = 0;
            CurrPrice = 0;
            CurrTotal = 0;
            CurrExc = 0;
            Description = "";
            CurrCode = "";
            CurrCodeTrans = "";
            RootReceiptNo = "";

        }

    }

    //Kasa Hareket
    public class CashTrans
    {

        /// <summary>
        /// Same field layout as BankTrans, with a CashId added next to BankId. Both ids start at 0
        /// and neither is required here.
        /// </summary>
        public int ActId;
        public int BankId;
        public int CashId;
        public int ItemNo;
        public int TransType;
        public int Root;
        public int RootId;
        public int RootReceiptItemNo;
        public DateTime TransDate;
        public DateTime CurrDate;
        public double Debit;
        public double Credit;
        public double CurrDebit;
        public double CurrCredit;
        public double CurrPrice;
        public double CurrTotal;
        public double CurrExc;
        public string Description;
        public string CurrCode;
        public string CurrCodeTrans;
        public string RootReceiptNo;

        public CashTrans()
        {

            ActId = 0;
            BankId = 0;
            CashId = 0;
            ItemNo = 0;
            TransType = 0;
            Root = 0;
            RootId = 0;
            RootReceiptItemNo = 0;
            TransDate = DateTime.Now;
            CurrDate = DateTime.Now;
            Debit = 0;
            Credit = 0;
            CurrDebit = 0;
            CurrCredit = 0;
            CurrPrice = 0;
            CurrTotal = 0;
            CurrExc = 0;
            Description = "";
            CurrCode = "";
            CurrCodeTrans = "";
            RootReceiptNo = "";

        }

    }




    /// <summary>
    /// Mirrors CashTrans field for field, except ExprevId takes the place of BankId.
    /// </summary>
    public class ExprevTrans
    {

        public int ActId;
        public int ExprevId;
        public int CashId;
        public int ItemNo;
        public int TransType;
        public int Root;
        public int RootId;
        public int RootReceiptItemNo;
        public DateTime TransDate;
        public DateTime CurrDate;
        public double Debit;
        public double Credit;
        public double CurrDebit;
        public double CurrCredit;
        public double CurrPrice;
        public double CurrTotal;
        public double CurrExc;
        public string Description;
        public string CurrCode;
        public string CurrCodeTrans;
        public string RootReceiptNo;

        public ExprevTrans()
        {

            ActId = 0;
            ExprevId = 0;
            CashId = 0;
            ItemNo = 0;
            TransType = 0;
            Root = 0;
            RootId = 0;
            RootReceiptItemNo = 0;
            TransDate = DateTime.Now;
            CurrDate = DateTime.Now;
            Debit = 0;
            Credit = 0;
            CurrDebit = 0;
            CurrCredit = 0;
            CurrPrice = 0;
            CurrTotal = 0;
            CurrExc = 0;
            Description = "";
            CurrCode = "";
            CurrCodeTrans = "";
            RootReceiptNo = "";

        }

    }


    //Orders Trans
    public class OrdersTrans
    {

        /// <summary>
        /// Unlike the movement classes above, this one has no amounts, currency or description,
        /// only quantities against a receipt.
        /// </summary>
        public int ReceiptId;
        public int ItemNo;
        public int TransItemNo;
        public int Root;
        public int RootId;
        public DateTime TransDate;
        /// <summary>
        /// Quantity, Quantity2 and Quantity3 are three independent doubles, all starting at 0, and
        /// none is derived from another.
        /// </summary>
        public double Quantity;
        public double Quantity2;
        public double Quantity3;
        public string RootReceiptNo;
        /// <summary>
        /// RootReceiptItemNo is a string here, while every other class in this file declares it as
        /// int. Matching it against those fields needs an explicit conversion, for example "3"
        /// against 3.
        /// </summary>
        public string RootReceiptItemNo;

        public OrdersTrans()
        {

            ReceiptId = 0;
            ItemNo = 0;
            TransItemNo = 0;
            Root = 0;
            RootId = 0;
            TransDate = DateTime.Now;
            Quantity = 0;
            Quantity2 = 0;
            Quantity3 = 0;
            RootReceiptNo = "";
            RootReceiptItemNo = "";
        }

    }

    //Stok hareket
    public class StockTrans
    {

        /// <summary>
        /// Carries both a DepotId and a StockLotsId. Both default to 0, so a record that never sets
        /// them points at id 0.
        /// </summary>
        public int StockId;
        public int ActId;
        public int TransType;
        public int ItemNo;
        public int EmployeeId;
        public int Root;
        public int RootId;
        public int RootReceiptItemNo;
        public int DepotId;
        public int StockLotsId;
        public DateTime TransDate;
        public DateTime CurrDate;
        /// <summary>
        /// Quantities in and out are held in QEntry and QExit, and value in Debit and Credit. The
        /// constructor zeroes all four and derives none from the others.
        /// </summary>
        public double QEntry;
        public double Debit;
        public double QExit;
        public double Credit;
        public double Price;
        public double Total;
        public double CurrPrice;
        public double CurrTotal;
        public double CurrExc;
        /// <summary>
        /// Vat and VatTotal are independent fields. Nothing here computes VatTotal from Total and
        /// Vat, so both must be set together by the caller.
        /// </summary>
        public double Vat;
        public double VatTotal;
        public string Description;
        public string CurrCode;
        public string RootReceiptNo;

        public StockTrans()
        {

            StockId = 0;
            ActId = 0;
            TransType = 0;
            ItemNo = 0;
            EmployeeId = 0;
            Root = 0;
            RootId = 0;
            RootReceiptItemNo = 0;
            DepotId = 0;
            StockLotsId = 0;
            TransDate = DateTime.Now;
            CurrDate = DateTime.Now;
            QEntry = 0;
            Debit = 0;
            QExit = 0;
            Credit = 0;
            Price = 0;
            Total = 0;
            CurrPrice = 0;
            CurrTotal = 0;
            CurrExc = 0;
            Vat = 0;
            VatTotal = 0;
            Description = "";
            CurrCode = "";
            RootReceiptNo = "";

        }

    }

    public class StockLotTrans
    {

        public int Root;
        public int RootId;
        public int RootReceiptItemNo;
        public int DepotId;
        public int StockLotsId;
        /// <summary>
        /// entryexit is not assigned in the constructor, so it keeps the int default of 0 like the
        /// other zeroed fields.
        /// </summary>
        public int entryexit;
        public DateTime TransDate;
        public double Quantity;
        public double Quantity2;
        public double Quantity3;
        public string RootReceiptNo;

        /// <summary>
        /// Three separate quantity fields start at 0, in the same layout as OrdersTrans.
        /// </summary>
        public StockLotTrans()
        {

            Root = 0;
            RootId = 0;
            RootReceiptItemNo = 0;
            DepotId = 0;
            StockLotsId = 0;
            TransDate = DateTime.Now;
            Quantity = 0;
            Quantity2 = 0;
            Quantity3 = 0;
            RootReceiptNo = "";

        }

    }

    /// <summary>
    /// Shares StockTrans's ids, including StockId and DepotId, but drops StockLotsId, quantities,
    /// Price, Total and VAT, and adds CurrDebit and CurrCredit. Unlike the bank and cash records it
    /// has no CurrCodeTrans.
    /// </summary>
    public class ActTrans
    {

        public int StockId;
        public int ActId;
        public int TransType;
        public int ItemNo;
        public int EmployeeId;
        public int Root;
        public int RootId;
        public int RootReceiptItemNo;
        public int DepotId;
        public DateTime TransDate;
        public DateTime CurrDate;
        public double Debit;
        public double Credit;
        public double CurrDebit;
        public double CurrCredit;
        public double CurrPrice;
        public double CurrTotal;
        public double CurrExc;
        public string Description;
        public string CurrCode;
        public string RootReceiptNo;

        /// <summary>
        /// Defaults match the other records: ids and amounts 0, text empty, and both dates taken
        /// from separate DateTime.Now reads.
        /// </summary>
        public ActTrans()
        {

            StockId = 0;
            ActId = 0;
            TransType = 0;
            ItemNo = 0;
            EmployeeId = 0;
            Root = 0;
            RootId = 0;
            RootReceiptItemNo = 0;
            DepotId = 0;
            TransDate = DateTime.Now;
            CurrDate = DateTime.Now;
            Debit = 0;
            Credit = 0;
            CurrDebit = 0;
            CurrCredit = 0;
            CurrPrice = 0;
            CurrTotal = 0;
            CurrExc = 0;
            Description = "";
            CurrCode = "";
            RootReceiptNo = "";
        }

    }

}
