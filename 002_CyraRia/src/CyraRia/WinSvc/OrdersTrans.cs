/*
 * Holds one order movement row as public fields: receipt and item keys, a date, three quantity
 * doubles and a root receipt reference. The constructor calls InitializeFields on the instance
 * first.
 */
using System;
using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Data.SqlClient;

namespace CyraRia.WinSvc
{
	public partial class OrdersTrans
	{
		public int ReceiptId;
		public int ItemNo;
		public int TransItemNo;
		public int Root;
		public int RootId;
		public int CompanyId;
		public int CPeriodId;
		public System.DateTime TransDate;
		public double Quantity;
		public double Quantity2;
		public double Quantity3;
		public string RootReceiptNo;
		public int RootReceiptItemNo;
		public OrdersTrans()
		{
			InitializeFields(this);
		}
	}
}
