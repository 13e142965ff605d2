/*
 * Holds one ExprevTrans row as public fields keyed by ExprevId, CashId and ItemNo, with debit and
 * credit amounts and code strings. Its constructor gives the instance to InitializeFields before
 * callers set values.
 */
using System;
using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Data.SqlClient;

namespace CyraRia.WinSvc
{
	public partial class ExprevTrans
	{
		public int ActId;
		public int ExprevId;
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
			InitializeFields(this);
		}
	}
}
