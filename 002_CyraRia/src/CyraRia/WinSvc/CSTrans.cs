/*
 * Holds one movement of a CS record, keyed by CSId and ItemNo, with totals, dates and code
 * strings. The constructor calls InitializeFields on the new instance before any other assignment.
 */
using System;
using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Data.SqlClient;

namespace CyraRia.WinSvc
{
	public partial class CSTrans
	{
		public int ActId;
		public int CashId;
		public int CSId;
		public int ItemNo;
		public int Root;
		public int RootId;
		public int RootReceiptItemNo;
		public int LastPos;
		public int CompanyId;
		public int CPeriodId;
		public System.DateTime TransDate;
		public System.DateTime CurrDate;
		public double CurrTotal;
		public double CurrExc;
		public double Total;
		public string CurrCode;
		public string CurrCodeTrans;
		public string RootReceiptNo;
		public CSTrans()
		{
			InitializeFields(this);
		}
	}
}
