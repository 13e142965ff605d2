/*
 * Holds one cash transaction row as public fields. It carries both CashId and BankId, debit and
 * credit amounts, and two code strings. Construction always runs InitializeFields on the instance
 * first.
 */
using System;
using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Data.SqlClient;

namespace CyraRia.WinSvc
{
	public partial class CashTrans
	{
		public int ActId;
		public int BankId;
		public int CashId;
		public int ItemNo;
		public int TransType;
		public int Root;
		public int RootId;
		public int RootReceiptItemNo;
		public int CompanyId;
		public int CPeriodId;
		public System.DateTime TransDate;
		public System.DateTime CurrDate;
		/// <summary>
		/// Debit, Credit and their Curr pairs are independent doubles, and none of them is derived
		/// from another here.
		/// </summary>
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
			InitializeFields(this);
		}
	}
}
