/*
 * Holds one bank transaction row as public fields with no checks. It mirrors the shape of ActTrans
 * and adds BankId, CutTotal and a second code string. The constructor hands the instance to
 * InitializeFields first.
 */
using System;
using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Data.SqlClient;

namespace CyraRia.WinSvc
{
	public partial class BankTrans
	{
		public int ActId;
		public int BankId;
		public int ItemNo;
		public int TransType;
		public int Root;
		public int RootId;
		public int RootReceiptItemNo;
		public int CompanyId;
		public int CPeriodId;
		public System.DateTime TransDate;
		public System.DateTime CurrDate;
		public System.DateTime DueDate;
		public double Debit;
		public double Credit;
		public double CurrDebit;
		public double CurrCredit;
		public double CurrPrice;
		public double CurrTotal;
		public double CurrExc;
		public double CutTotal;
		public string Description;
		/// <summary>
		/// CurrCode and CurrCodeTrans are kept side by side, and nothing here ties them together or
		/// checks that they agree.
		/// </summary>
		public string CurrCode;
		public string CurrCodeTrans;
		public string RootReceiptNo;
		public BankTrans()
		{
			InitializeFields(this);
		}
	}
}
