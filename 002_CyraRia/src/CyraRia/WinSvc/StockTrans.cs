/*
 * Holds one stock movement row as public fields, with separate entry and exit quantities beside
 * debit and credit, plus price, total and VAT doubles. Construction hands the instance to
 * InitializeFields before any caller assigns a field.
 */
using System;
using System.Xml.Serialization;
namespace CyraRia.WinSvc
{
	/// <summary>
	/// Stoklarin hangi tarihde kayit edildigi,miktari,hangi irsaliye olduguna g re hareket eden stoklarin sayisi fiyatlarini tutan stok hareket 
	/// </summary>
	public partial class StockTrans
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
		public int StockLotsId;
		public int GradeId;
		public int CompanyId;
		public int CPeriodId;
		public System.DateTime TransDate;
		public System.DateTime CurrDate;
		/// <summary>
		/// QEntry/Debit and QExit/Credit come in pairs, but nothing here keeps them consistent with
		/// each other or with Price and Total.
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
		/// Vat and VatTotal are stored separately, and no code here derives one from the other.
		/// </summary>
		public double Vat;
		public double VatTotal;
		public string Description;
		public string CurrCode;
		public string RootReceiptNo;
		public StockTrans()
		{
			InitializeFields(this);
		}
	}
}
