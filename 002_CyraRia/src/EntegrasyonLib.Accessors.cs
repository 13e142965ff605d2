/*
 * Static helpers that each take untyped object arguments, cast them to one concrete type and then
 * read or write a single member or make a single library call. The types involved are web-service
 * client proxies, stock, receipt, order and invoice models, ADO.NET tables and Json.NET. Callers
 * hold values as object and route every access through these helpers. A cast to the wrong type
 * throws InvalidCastException, and a null target throws NullReferenceException on member access.
 * Casting a null value to string passes null through without an error.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Web.Services.Protocols;
using Newtonsoft.Json;
namespace CyraRia.WinSvc;

public partial class EntegrasyonLib
{
	/// <summary>
	/// The client must derive from WebClientProtocol. With PreAuthenticate set, credentials already
	/// assigned through SetCredentials can be sent with the first request instead of waiting for an
	/// authentication challenge.
	/// </summary>
	internal static void SetPreAuthenticate(object client, bool value)
	{
		((WebClientProtocol)client).PreAuthenticate = value;
	}

	/// <summary>
	/// A null credentials value casts to a null ICredentials and clears any credentials already on
	/// the client. Any other non-ICredentials object throws at the cast.
	/// </summary>
	internal static void SetCredentials(object client, object credentials)
	{
		((WebClientProtocol)client).Credentials = (ICredentials)credentials;
	}

	internal static object Forward(object value)
	{
		// Hands value to yn1dTOBCB and returns whatever it returns, adding no step of its own.
		return yn1dTOBCB(value);
	}

	/// <summary>
	/// The WebStockResult setters all cast value to string, so prices and ratios are stored as
	/// text. A boxed number such as 12.5 throws InvalidCastException, while the string "12.5" is
	/// accepted unchanged.
	/// </summary>
	internal static void SetStockName(object item, object value)
	{
		((EntegrasyonLib.WebStockResult)item).name = (string)value;
	}

	internal static void SetStockUnitName(object item, object value)
	{
		((EntegrasyonLib.WebStockResult)item).unitname = (string)value;
	}

	internal static void SetStockBuyRatio(object item, object value)
	{
		((EntegrasyonLib.WebStockResult)item).buy_ratio = (string)value;
	}

	internal static void SetStockSellRatio(object item, object value)
	{
		((EntegrasyonLib.WebStockResult)item).sell_ratio = (string)value;
	}

	internal static void SetStockGroupCode(object item, object value)
	{
		((EntegrasyonLib.WebStockResult)item).groupcode = (string)value;
	}

	internal static void SetStockSpecCode(object item, object value)
	{
		((EntegrasyonLib.WebStockResult)item).speccode = (string)value;
	}

	internal static void SetStockBuyPrice(object item, object value)
	{
		((EntegrasyonLib.WebStockResult)item).buy_price = (string)value;
	}

	internal static void SetStockSellPrice(object item, object value)
	{
		((EntegrasyonLib.WebStockResult)item).sell_price = (string)value;
	}

	internal static object SerializeJson(object value)
	{
		// Json.NET returns the JSON text as a string, boxed here as object, so callers must cast
		// it back. A null value serializes to the text null.
		return JsonConvert.SerializeObject(value);
	}

	internal static object FormatString(object format, object v1)
	{
		// Takes a single format argument. With format "No {0}" and v1 = 42 the result is "No 42".
		// A null format throws ArgumentNullException, and a placeholder such as {1} throws
		// FormatException because only index 0 exists.
		return string.Format((string)format, v1);
	}

	internal static object SerializeJsonFormatted(object value, Formatting f)
	{
		// Formatting.Indented spreads the output over several indented lines, and Formatting.None
		// gives the same compact text as SerializeJson.
		return JsonConvert.SerializeObject(value, f);
	}

	/// <summary>
	/// The three receipt quantity readers return float fields of one eRECEIPT line, so QUANTITY,
	/// QUANTITY2 and QUANTITY3 come from the same object.
	/// </summary>
	internal static float GetReceiptQuantity(object allitem)
	{
		return ((CyraRia.WinSvc.Model.TempSaveSevk.eRECEIPT)allitem).QUANTITY;
	}

	internal static float GetReceiptQuantity2(object allitem)
	{
		return ((CyraRia.WinSvc.Model.TempSaveSevk.eRECEIPT)allitem).QUANTITY2;
	}

	internal static float GetReceiptQuantity3(object allitem)
	{
		return ((CyraRia.WinSvc.Model.TempSaveSevk.eRECEIPT)allitem).QUANTITY3;
	}

	internal static int GetSevkCompanyId(object allitem)
	{
		return ((CyraRia.WinSvc.Model.TempSaveSevk)allitem).COMPANYID;
	}

	internal static int GetSevkReceiptId(object allitem)
	{
		return ((CyraRia.WinSvc.Model.TempSaveSevk)allitem).RECEIPTID;
	}

	internal static int GetReceiptCount(object list)
	{
		// The argument must be exactly a List of eRECEIPT. Another collection type holding the
		// same items fails the cast.
		return ((List<CyraRia.WinSvc.Model.TempSaveSevk.eRECEIPT>)list).Count;
	}

	internal static object GetDataTable(object db, object query, CommandType commandType, object param)
	{
		// The param argument must be an ArrayList or null, and query must be a string. Executing
		// the query and building the table are left to LorvilioLibSrv.
		return ((LorvilioLibSrv)db).GetDataTableForCTParam((string)query, commandType, (ArrayList)param);
	}

	/// <summary>
	/// When the table already belongs to a DataSet, ADO.NET throws DuplicateNameException if
	/// another table in that set has the same name.
	/// </summary>
	internal static void SetTableName(object ds, object value)
	{
		((DataTable)ds).TableName = (string)value;
	}

	internal static object GetTables(object ds)
	{
		// Returns the DataSet's live DataTableCollection rather than a snapshot, so AddTable on
		// the result changes the DataSet itself.
		return ((DataSet)ds).Tables;
	}

	internal static object CopyDataTable(object ds)
	{
		// The copy keeps schema and rows but belongs to no DataSet. AddTable needs this, because a
		// DataTable already in one DataSet cannot be added to another.
		return ((DataTable)ds).Copy();
	}

	/// <summary>
	/// DataTableCollection.Add throws ArgumentException if the table already belongs to a DataSet,
	/// and DuplicateNameException if the name is taken. A typical order is CopyDataTable, then
	/// SetTableName, then AddTable.
	/// </summary>
	internal static void AddTable(object ds, object value)
	{
		((DataTableCollection)ds).Add((DataTable)value);
	}

	/// <summary>
	/// The StockInfoModel setters fill nested price, depot, last-buy and last-sell list entries.
	/// Numeric members take typed double values with no cast, and text members cast to string.
	/// </summary>
	internal static void SetCurrName(object item, object value)
	{
		((CyraRia.WinSvc.Model.StockInfoModel.CurrPriceList)item).currName = (string)value;
	}

	internal static void SetCurrPrice(object item, double value)
	{
		((CyraRia.WinSvc.Model.StockInfoModel.CurrPriceList)item).price = value;
	}

	internal static void SetDepotName(object item, object value)
	{
		((CyraRia.WinSvc.Model.StockInfoModel.DepotCountList)item).depotName = (string)value;
	}

	internal static void SetDepotCount(object item, double value)
	{
		((CyraRia.WinSvc.Model.StockInfoModel.DepotCountList)item).count = value;
	}

	internal static void SetLastBuyTransDate(object item, object value)
	{
		((CyraRia.WinSvc.Model.StockInfoModel.LastBuyList)item).TransDate = (string)value;
	}

	internal static void SetLastBuyActName(object item, object value)
	{
		((CyraRia.WinSvc.Model.StockInfoModel.LastBuyList)item).ActName = (string)value;
	}

	internal static void SetLastBuyCurrPrice(object item, double value)
	{
		((CyraRia.WinSvc.Model.StockInfoModel.LastBuyList)item).CurrPrice = value;
	}

	internal static void SetLastBuyCurrCode(object item, object value)
	{
		((CyraRia.WinSvc.Model.StockInfoModel.LastBuyList)item).CurrCode = (string)value;
	}

	internal static void SetLastBuyQuantity(object item, double value)
	{
		((CyraRia.WinSvc.Model.StockInfoModel.LastBuyList)item).Quantity = value;
	}

	internal static void SetLastSellTransDate(object item, object value)
	{
		((CyraRia.WinSvc.Model.StockInfoModel.LastSellList)item).TransDate = (string)value;
	}

	internal static void SetLastSellActName(object item, object value)
	{
		((CyraRia.WinSvc.Model.StockInfoModel.LastSellList)item).ActName = (string)value;
	}

	internal static void SetLastSellCurrPrice(object item, double value)
	{
		((CyraRia.WinSvc.Model.StockInfoModel.LastSellList)item).CurrPrice = value;
	}

	internal static void SetLastSellCurrCode(object item, object value)
	{
		((CyraRia.WinSvc.Model.StockInfoModel.LastSellList)item).CurrCode = (string)value;
	}

	internal static void SetLastSellQuantity(object item, double value)
	{
		((CyraRia.WinSvc.Model.StockInfoModel.LastSellList)item).Quantity = value;
	}

	/// <summary>
	/// The Root setters write the summary figures of the stock info result, separately from the
	/// LastBuyList and LastSellList entries above.
	/// </summary>
	internal static void SetRootLastBuy(object item, double value)
	{
		((CyraRia.WinSvc.Model.StockInfoModel.Root)item).lastBuy = value;
	}

	internal static void SetRootLastBuyQuantity(object item, double value)
	{
		((CyraRia.WinSvc.Model.StockInfoModel.Root)item).lastBuyQuantity = value;
	}

	internal static void SetRootLastBuyDate(object item, object value)
	{
		((CyraRia.WinSvc.Model.StockInfoModel.Root)item).lastBuyDate = (string)value;
	}

	internal static void SetRootLastBuyAct(object item, object value)
	{
		((CyraRia.WinSvc.Model.StockInfoModel.Root)item).lastBuyAct = (string)value;
	}

	internal static void SetRootLastBuyCurr(object item, object value)
	{
		((CyraRia.WinSvc.Model.StockInfoModel.Root)item).lastBuyCurr = (string)value;
	}

	internal static void SetRootLastSell(object item, double value)
	{
		((CyraRia.WinSvc.Model.StockInfoModel.Root)item).lastSell = value;
	}

	internal static void SetRootLastSellAct(object item, object value)
	{
		((CyraRia.WinSvc.Model.StockInfoModel.Root)item).lastSellAct = (string)value;
	}

	internal static void SetRootLastSellCurr(object item, object value)
	{
		((CyraRia.WinSvc.Model.StockInfoModel.Root)item).lastSellCurr = (string)value;
	}

	internal static object GetBellavexApiUrl(object api)
	{
		return ((CyraRia.WinSvc.bellavexapi.BellavexApi)api).Url;
	}

	internal static bool StartsWith(object value, object prefix, StringComparison comparison)
	{
		return ((string)value).StartsWith((string)prefix, comparison);
	}

	internal static void SetSecurityProtocol(SecurityProtocolType protocol)
	{
		// ServicePointManager.SecurityProtocol is process-wide and affects later connections from
		// every caller. The assignment replaces the current flags rather than adding to them, so
		// passing only Tls12 turns off any other protocol that was enabled before.
		ServicePointManager.SecurityProtocol = protocol;
	}

	/// <summary>
	/// The OrdersAll getters return header fields of one order. Values typed object must be cast
	/// back by the caller, while int and bool fields come back typed.
	/// </summary>
	internal static object GetOrderApiKey(object item)
	{
		return ((CyraRia.WinSvc.OrdersAll)item).ApiKey;
	}

	internal static int GetOrderCompanyId(object item)
	{
		return ((CyraRia.WinSvc.OrdersAll)item).companyid;
	}

	internal static int GetOrderPeriodId(object item)
	{
		return ((CyraRia.WinSvc.OrdersAll)item).cperiodid;
	}

	internal static object GetOrderAddress(object item)
	{
		return ((CyraRia.WinSvc.OrdersAll)item).Address;
	}

	internal static int GetOrderItemCount(object item)
	{
		// As with GetReceiptCount, the list must be exactly a List of OrdersAllItem.
		return ((List<CyraRia.WinSvc.OrdersAllItem>)item).Count;
	}

	/// <summary>
	/// OrdersAllItem getters read a single order line. Its insert and edit dates are separate from
	/// the order header's own insertdate and editdate.
	/// </summary>
	internal static object GetOrderItemActionCode(object item)
	{
		return ((CyraRia.WinSvc.OrdersAllItem)item).actioncode;
	}

	internal static object GetOrderItemDescription(object item)
	{
		return ((CyraRia.WinSvc.OrdersAllItem)item).description;
	}

	internal static object GetOrderItemCurrCode(object item)
	{
		return ((CyraRia.WinSvc.OrdersAllItem)item).currcode;
	}

	internal static object GetOrderTransDate(object item)
	{
		return ((CyraRia.WinSvc.OrdersAll)item).transdate;
	}

	internal static object GetOrderItemInsertDate(object item)
	{
		return ((CyraRia.WinSvc.OrdersAllItem)item).insertdate;
	}

	internal static object GetOrderItemEditDate(object item)
	{
		return ((CyraRia.WinSvc.OrdersAllItem)item).editdate;
	}

	internal static object GetOrderCurrCode(object item)
	{
		return ((CyraRia.WinSvc.OrdersAll)item).currcode;
	}

	internal static object GetOrderReceiptNo(object item)
	{
		return ((CyraRia.WinSvc.OrdersAll)item).receiptno;
	}

	internal static object GetOrderDocumentNo(object item)
	{
		return ((CyraRia.WinSvc.OrdersAll)item).documentno;
	}

	internal static object GetOrderTaxOffice(object item)
	{
		return ((CyraRia.WinSvc.OrdersAll)item).taxoffice;
	}

	internal static object GetOrderTaxNo(object item)
	{
		return ((CyraRia.WinSvc.OrdersAll)item).taxno;
	}

	internal static object GetOrderTaxCity(object item)
	{
		return ((CyraRia.WinSvc.OrdersAll)item).taxcity;
	}

	internal static bool GetOrderIsNetSale(object item)
	{
		return ((CyraRia.WinSvc.OrdersAll)item).isnetsale;
	}

	internal static int GetOrderPaymentMeansCode(object item)
	{
		return ((CyraRia.WinSvc.OrdersAll)item).paymentmeanscode;
	}

	internal static object GetOrderDueDate(object item)
	{
		return ((CyraRia.WinSvc.OrdersAll)item).duedate;
	}

	internal static object GetOrderCurrDate(object item)
	{
		return ((CyraRia.WinSvc.OrdersAll)item).currdate;
	}

	internal static object GetOrderEditDate(object item)
	{
		return ((CyraRia.WinSvc.OrdersAll)item).editdate;
	}

	internal static object GetOrderInsertDate(object item)
	{
		return ((CyraRia.WinSvc.OrdersAll)item).insertdate;
	}

	internal static int GetInvoiceItemCount(object item)
	{
		// The list must be exactly a List of InvoiceAllItem. An empty list gives 0.
		return ((List<CyraRia.WinSvc.InvoiceAllItem>)item).Count;
	}

	internal static int GetInvoicePeriodId(object item)
	{
		return ((CyraRia.WinSvc.InvoiceAll)item).cperiodid;
	}

	internal static object GetInvoiceReceiptId(object item)
	{
		return ((CyraRia.WinSvc.InvoiceAll)item).receiptid;
	}

	internal static object GetInvoiceItemActionCode(object item)
	{
		return ((CyraRia.WinSvc.InvoiceAllItem)item).actioncode;
	}

	/// <summary>
	/// InvoiceAllItem getters read one invoice line. Ids and quantities come back as int or double,
	/// while vat, vattotal and the discounts come back as decimal.
	/// </summary>
	internal static int GetInvoiceItemStockId(object item)
	{
		return ((CyraRia.WinSvc.InvoiceAllItem)item).stockid;
	}

	internal static decimal GetInvoiceItemVat(object item)
	{
		return ((CyraRia.WinSvc.InvoiceAllItem)item).vat;
	}

	internal static int GetInvoiceItemDepotId(object item)
	{
		return ((CyraRia.WinSvc.InvoiceAllItem)item).depotid;
	}

	internal static double GetInvoiceItemPrice(object item)
	{
		return ((CyraRia.WinSvc.InvoiceAllItem)item).price;
	}

	internal static double GetInvoiceItemNetPrice(object item)
	{
		return ((CyraRia.WinSvc.InvoiceAllItem)item).netprice;
	}

	internal static double GetInvoiceItemQuantity(object item)
	{
		return ((CyraRia.WinSvc.InvoiceAllItem)item).quantity;
	}

	internal static double GetInvoiceItemQuantity2(object item)
	{
		return ((CyraRia.WinSvc.InvoiceAllItem)item).quantity2;
	}

	internal static double GetInvoiceItemQuantity3(object item)
	{
		return ((CyraRia.WinSvc.InvoiceAllItem)item).quantity3;
	}

	internal static double GetInvoiceItemGrams(object item)
	{
		return ((CyraRia.WinSvc.InvoiceAllItem)item).grams;
	}

	/// <summary>
	/// Discounts 1 through 6 are six separate decimal fields, each read independently. Nothing here
	/// combines them.
	/// </summary>
	internal static decimal GetInvoiceItemDiscount1(object item)
	{
		return ((CyraRia.WinSvc.InvoiceAllItem)item).discount1;
	}

	internal static decimal GetInvoiceItemDiscount2(object item)
	{
		return ((CyraRia.WinSvc.InvoiceAllItem)item).discount2;
	}

	internal static decimal GetInvoiceItemDiscount3(object item)
	{
		return ((CyraRia.WinSvc.InvoiceAllItem)item).discount3;
	}

	internal static decimal GetInvoiceItemDiscount4(object item)
	{
		return ((CyraRia.WinSvc.InvoiceAllItem)item).discount4;
	}

	internal static decimal GetInvoiceItemDiscount5(object item)
	{
		return ((CyraRia.WinSvc.InvoiceAllItem)item).discount5;
	}

	internal static decimal GetInvoiceItemDiscount6(object item)
	{
		return ((CyraRia.WinSvc.InvoiceAllItem)item).discount6;
	}

	/// <summary>
	/// vatinout is returned as stored. How it affects vattotal or price is left to the caller.
	/// </summary>
	internal static bool GetInvoiceItemVatInOut(object item)
	{
		return ((CyraRia.WinSvc.InvoiceAllItem)item).vatinout;
	}

	internal static decimal GetInvoiceItemVatTotal(object item)
	{
		return ((CyraRia.WinSvc.InvoiceAllItem)item).vattotal;
	}
}
