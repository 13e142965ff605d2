/*
 * Holds one transaction row as public fields: integer keys, three dates, double amounts and text.
 * The constructor passes the new instance to InitializeFields, so that runs before any value a
 * caller assigns.
 */
using System;
using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Data.SqlClient;

namespace CyraRia.WinSvc
{
	public partial class ActTrans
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
		public int CompanyId;
		public int CPeriodId;
		public System.DateTime TransDate;
		public System.DateTime CurrDate;
		public System.DateTime DueDate;
		/// <summary>
		/// Debit and Credit are separate doubles, so a row can hold values in both, and binary
		/// floating point can leave tiny rounding errors.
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
		public string RootReceiptNo;
		public ActTrans()
		{
			InitializeFields(this);
		}
	}
}
