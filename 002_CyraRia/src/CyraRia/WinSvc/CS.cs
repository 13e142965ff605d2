/*
 * Holds one CS record as public fields: keys, four dates, a total, bank and document text, and
 * four int markers. Every instance goes through InitializeFields in its constructor before callers
 * assign fields.
 */
using System;
using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Data.SqlClient;

namespace CyraRia.WinSvc
{
	public partial class CS
	{

		public int ActId;
		public int CashId;
		public int CSId;
		public int Root;
		public int RootId;
		public int RootReceiptItemNo;
		public int DueDay;
		public int CompanyId;
		public int CPeriodId;
		public System.DateTime TransDate;
		public System.DateTime CurrDate;
		public System.DateTime DueDate;
		public System.DateTime DueopsDate;
		public double CurrTotal;
		public double CurrExc;
		public double Total;
		public string CurrCode;
		public string CurrCodeTrans;
		public string RootReceiptNo;
		public string BankCheckno;
		public string BankName;
		public string CSNo;
		/// <summary>
		/// LastPos, Selfendorse, Revrisk and Cstype are plain ints, so whatever they mark is held
		/// as a number with no range check here.
		/// </summary>
		public int LastPos;
		public int Selfendorse;
		public int Revrisk;
		public int Cstype;
		public CS()
		{
			InitializeFields(this);
		}
	}
}
