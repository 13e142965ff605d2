/*
 * Holds one stock lot movement as public fields: depot, lot and unit keys, an entryexit int and
 * three quantities. Every new instance is passed to InitializeFields.
 */
using System;
using System.Xml.Serialization;
namespace CyraRia.WinSvc
{
	public partial class StockLotTrans
	{
		public int Root;
		public int RootId;
		public int RootReceiptItemNo;
		public int DepotId;
		public int StockLotsId;
		public int CompanyId;
		public int CPeriodId;
		public int unitIdTrans;
		/// <summary>
		/// entryexit is a plain int, and nothing here limits which values it may take.
		/// </summary>
		public int entryexit;
		public System.DateTime TransDate;
		public double Quantity;
		public double Quantity2;
		public double Quantity3;
		public string RootReceiptNo;
		public StockLotTrans()
		{
			InitializeFields(this);
		}
	}
}
