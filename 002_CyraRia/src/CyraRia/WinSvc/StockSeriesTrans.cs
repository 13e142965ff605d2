/*
 * Holds one stock series movement as public fields: keys, a series number, an entryexit int, a
 * transaction date, a warranty start and end, and three quantities. The constructor runs
 * InitializeFields before callers assign values.
 */
using System;
using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Data.SqlClient;

namespace CyraRia.WinSvc
{
	public partial class StockSeriesTrans
	{
		public int Root;
		public int RootId;
		public int RootReceiptItemNo;
		public int DepotId;
		public int StockId;
		public int StockSeriesId;
		public int CompanyId;
		public int CPeriodId;
		public int ActId;
		public string RootReceiptNo;
		public string Description;
		public string StockSeriesNo;
		public int entryexit;
		public System.DateTime TransDate;
		/// <summary>
		/// Nothing here checks that WarrantyStart comes before WarrantyEnd.
		/// </summary>
		public System.DateTime WarrantyStart;
		public System.DateTime WarrantyEnd;
		public double Quantity;
		public double Quantity2;
		public double Quantity3;
		public StockSeriesTrans()
		{
			InitializeFields(this);
		}
	}
}
