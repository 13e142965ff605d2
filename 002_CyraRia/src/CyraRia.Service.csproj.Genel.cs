/*
 * Gives callers elsewhere in the class a set of small static helpers that take untyped object
 * arguments, cast each one to a concrete type, and then read or write one member or forward to one
 * call. Most helpers work on sevkModel and its nested row types, IEvrak and IEvrakItem documents,
 * DataTable rows, LorvilioLibSrv, BellavexEntegrasyon, DeliveryAll, or the Exprev, LabelPrint and
 * StockCard models. No helper keeps any state of its own. An argument of the wrong runtime type
 * throws InvalidCastException. A null target passes the cast and then throws
 * NullReferenceException when its member is used.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
namespace CyraRia.WinSvc;

public partial class EntegrasyonLib
{
    /// <summary>
    /// Returns the sevkModel's SystemDovizi member as object; a caller has to cast it back before
    /// using it as a typed value.
    /// </summary>
    internal static object GetSystemDovizi(object a)
    {
        return ((CyraRia.WinSvc.Model.sevkModel)a).SystemDovizi;
    }
    /// <summary>
    /// Takes the value as a double directly, so nothing is unboxed; only the target object is cast.
    /// </summary>
    internal static void SetEvrakCurrexc(object a, double value)
    {
        ((IEvrak)a).currexc = value;
    }
    internal static object GetCurrSell(object a)
    {
        return ((CyraRia.WinSvc.Model.sevkModel.eCURR)a).CURRSELL;
    }
    internal static double ToFloat(object a)
    {
        return ObjectExtension.ToFloat(a);
    }
    /// <summary>
    /// Calls string.Replace after casting all three arguments; a null search string e throws
    /// ArgumentNullException, and a null f removes each match, so ("a-b", "-", null) gives "ab".
    /// </summary>
    internal static object StringReplace(object a, object e, object f)
    {
        return ((string)a).Replace((string)e, (string)f);
    }
    internal static int GetSevkUserId(object a)
    {
        return ((CyraRia.WinSvc.Model.sevkModel)a).UserId;
    }
    /// <summary>
    /// GetRows, GetRow and GetRowValue chain together: table to DataRowCollection, then row by
    /// zero-based index, then cell by column name. The index should stay below the count that
    /// GetCollectionCount returns for the same collection.
    /// </summary>
    internal static object GetRows(object a)
    {
        return ((System.Data.DataTable)a).Rows;
    }
    internal static object GetRow(object a, int e)
    {
        return ((System.Data.DataRowCollection)a)[e];
    }
    /// <summary>
    /// The column name must exist in the row's table or the DataRow indexer throws
    /// ArgumentException; a database NULL cell comes back as DBNull.Value, not null.
    /// </summary>
    internal static object GetRowValue(object a, object e)
    {
        return ((System.Data.DataRow)a)[(string)e];
    }
    internal static int ToInt(object a)
    {
        return ObjectExtension.ToInt(a);
    }
    /// <summary>
    /// SetEvrakReceiptType and GetEvrakReceiptType read and write the same receipttype member, so a
    /// value set here is what the getter returns later.
    /// </summary>
    internal static void SetEvrakReceiptType(object a, int value)
    {
        ((IEvrak)a).receipttype = value;
    }
    internal static int GetEvrakReceiptType(object a)
    {
        return ((IEvrak)a).receipttype;
    }
    /// <summary>
    /// Passes the three ints straight to the service and returns its result untyped.
    /// </summary>
    internal static object GetEBelgeOffLineNumber(object a, int Root, int cid, int documenttypeid)
    {
        return ((LorvilioLibSrv)a).GetEBelgeOffLineNumber(Root, cid, documenttypeid);
    }
    /// <summary>
    /// Unlike IsNullOrEmpty further down, this also returns true for text that is only whitespace,
    /// so "  " gives true here but false there.
    /// </summary>
    internal static bool IsNullOrWhiteSpace(object a)
    {
        return string.IsNullOrWhiteSpace((string)a);
    }
    /// <summary>
    /// The (string) cast lets null through, so a null e sets documentno to null; any non-string
    /// value throws InvalidCastException.
    /// </summary>
    internal static void SetEvrakDocumentNo(object a, object e)
    {
        ((IEvrak)a).documentno = (string)e;
    }
    internal static void SetEvrakReceiptNo(object a, object e)
    {
        ((IEvrak)a).receiptno = (string)e;
    }
    /// <summary>
    /// GetTableMaxNo returns whatever object the service returns, while GetTableMaxValue below
    /// returns an int; the two forward to different service methods with the same three string
    /// arguments.
    /// </summary>
    internal static object GetTableMaxNo(object a, object e, object f, object i)
    {
        return ((LorvilioLibSrv)a).GetTableMaxNo((string)e, (string)f, (string)i);
    }
    internal static object GetEvrakReceiptNo(object a)
    {
        return ((IEvrak)a).receiptno;
    }
    internal static void SetEvrakCompanyId(object a, int value)
    {
        ((IEvrak)a).companyid = value;
    }
    internal static int GetSevkCPeriodId(object a)
    {
        return ((CyraRia.WinSvc.Model.sevkModel)a).CPeriodId;
    }
    internal static void SetEvrakCPeriodId(object a, int value)
    {
        ((IEvrak)a).cperiodid = value;
    }
    /// <summary>
    /// GetDate and GetDateTime forward to two separate service methods, and each returns a DateTime
    /// value.
    /// </summary>
    internal static System.DateTime GetDate(object a)
    {
        return ((LorvilioLibSrv)a).GetDate();
    }
    internal static void SetEvrakTransDate(object a, object e)
    {
        ((IEvrak)a).transdate = (string)e;
    }
    internal static void SetEvrakCurrDate(object a, object e)
    {
        ((IEvrak)a).currdate = (string)e;
    }
    internal static System.DateTime GetDateTime(object a)
    {
        return ((LorvilioLibSrv)a).GetDateTime();
    }
    internal static void SetEvrakInsertDate(object a, object e)
    {
        ((IEvrak)a).insertdate = (string)e;
    }
    /// <summary>
    /// The three DefDrv setters write name, surname and TCNO onto the same DeliveryAll instance;
    /// each cast to string accepts null.
    /// </summary>
    internal static void SetDefDrvName(object a, object e)
    {
        ((CyraRia.WinSvc.DeliveryAll)a).DefDrvName = (string)e;
    }
    internal static void SetDefDrvSurName(object a, object e)
    {
        ((CyraRia.WinSvc.DeliveryAll)a).DefDrvSurName = (string)e;
    }
    internal static void SetDefDrvTCNO(object a, object e)
    {
        ((CyraRia.WinSvc.DeliveryAll)a).DefDrvTCNO = (string)e;
    }
    internal static int GetReceiptReceiptId(object a)
    {
        return ((CyraRia.WinSvc.Model.sevkModel.eRECEIPT)a).RECEIPTID;
    }
    internal static int GetReceiptStockId(object a)
    {
        return ((CyraRia.WinSvc.Model.sevkModel.eRECEIPT)a).STOCKID;
    }
    internal static int GetReceiptItemNo(object a)
    {
        return ((CyraRia.WinSvc.Model.sevkModel.eRECEIPT)a).ITEMNO;
    }
    /// <summary>
    /// The parameter list must be a System.Collections.ArrayList; a generic list of another type
    /// fails the cast.
    /// </summary>
    internal static object GetDataTableParam(object a, object e, object f)
    {
        return ((LorvilioLibSrv)a).GetDataTableParam((string)e, (System.Collections.ArrayList)f);
    }
    /// <summary>
    /// Unlike ToInt, which calls ObjectExtension, this conversion is done by the LorvilioLibSrv
    /// instance passed as a.
    /// </summary>
    internal static int FieldToInt(object a, object e)
    {
        return ((LorvilioLibSrv)a).FieldToInt(e);
    }
    internal static double FieldToFloat(object a, object e)
    {
        return ((LorvilioLibSrv)a).FieldToFloat(e);
    }
    internal static bool ToBoolean(object a)
    {
        return ObjectExtension.ToBoolean(a);
    }
    internal static int GetStockArrStockId(object a)
    {
        return ((CyraRia.WinSvc.Model.sevkModel.StockArr)a).STOCKID;
    }
    internal static int GetStockArrItemNo(object a)
    {
        return ((CyraRia.WinSvc.Model.sevkModel.StockArr)a).ITEMNO;
    }
    internal static double GetStockArrSevkEdilenMik(object a)
    {
        return ((CyraRia.WinSvc.Model.sevkModel.StockArr)a).SevkEdilenMik;
    }
    /// <summary>
    /// Pairs with SetStockArrIslenenSevkEdilenMiktar, which writes this same member on a StockArr,
    /// so callers can read, add to and store it back.
    /// </summary>
    internal static double GetStockArrIslenenSevkEdilenMiktar(object a)
    {
        return ((CyraRia.WinSvc.Model.sevkModel.StockArr)a).IslenenSevkEdilenMiktar;
    }
    internal static void SetItemCompanyId(object a, int value)
    {
        ((IEvrakItem)a).companyid = value;
    }
    internal static void SetItemCPeriodId(object a, int value)
    {
        ((IEvrakItem)a).cperiodid = value;
    }
    internal static void SetItemStockId(object a, int value)
    {
        ((IEvrakItem)a).stockid = value;
    }
    internal static void SetItemPrice(object a, double value)
    {
        ((IEvrakItem)a).price = value;
    }
    internal static void SetItemCurrPrice(object a, double value)
    {
        ((IEvrakItem)a).currprice = value;
    }
    internal static int GetStockArrDepotId(object a)
    {
        return ((CyraRia.WinSvc.Model.sevkModel.StockArr)a).DEPOTID;
    }
    internal static void SetItemDepotId(object a, int value)
    {
        ((IEvrakItem)a).depotid = value;
    }
    internal static void SetItemActionCode(object a, object e)
    {
        ((IEvrakItem)a).actioncode = (string)e;
    }
    internal static void SetItemCurrCode(object a, object e)
    {
        ((IEvrakItem)a).currcode = (string)e;
    }
    internal static void SetItemCurrexc(object a, double value)
    {
        ((IEvrakItem)a).currexc = value;
    }
    /// <summary>
    /// The explicit double-to-decimal cast throws OverflowException for NaN, infinity or values
    /// beyond decimal's range; 0.1 becomes 0.1m. SetItemVat and SetItemTotal take decimal, so
    /// double values go through this first.
    /// </summary>
    internal static decimal ToDecimal(double a)
    {
        return (decimal)a;
    }
    internal static void SetItemVat(object a, decimal value)
    {
        ((IEvrakItem)a).vat = value;
    }
    internal static void SetItemVatInOut(object a, bool value)
    {
        ((IEvrakItem)a).vatinout = value;
    }
    internal static int GetStockArrGradeId(object a)
    {
        return ((CyraRia.WinSvc.Model.sevkModel.StockArr)a).GRADEID;
    }
    internal static double GetStockArrGrams(object a)
    {
        return ((CyraRia.WinSvc.Model.sevkModel.StockArr)a).GRAMS;
    }
    internal static void SetItemGrams(object a, double value)
    {
        ((IEvrakItem)a).grams = value;
    }
    internal static int GetSeriesDepotId(object a)
    {
        return ((CyraRia.WinSvc.Model.sevkModel.SeriesList)a).DEPOTID;
    }
    internal static int GetSeriesStockSeriesId(object a)
    {
        return ((CyraRia.WinSvc.Model.sevkModel.SeriesList)a).STOCKSERIESID;
    }
    internal static object GetSeriesNo(object a)
    {
        return ((CyraRia.WinSvc.Model.sevkModel.SeriesList)a).SERIESNO;
    }
    internal static int GetSeriesStockId(object a)
    {
        return ((CyraRia.WinSvc.Model.sevkModel.SeriesList)a).STOCKID;
    }
    internal static object GetEvrakTransDate(object a)
    {
        return ((IEvrak)a).transdate;
    }
    internal static System.DateTime ToDateTime(object a)
    {
        return ObjectExtension.ToDateTime(a);
    }
    /// <summary>
    /// Casts e to StockSeriesTrans and hands it to the BellavexEntegrasyon instance;
    /// AddStockLotTrans and AddOrdersTrans follow the same pattern for lots and orders.
    /// </summary>
    internal static void AddStockSeriesTrans(object a, object e)
    {
        ((BellavexEntegrasyon)a).AddStockSeriesTrans((CyraRia.WinSvc.StockSeriesTrans)e);
    }
    internal static bool GetStockArrFollowLot(object a)
    {
        return ((CyraRia.WinSvc.Model.sevkModel.StockArr)a).FOLLOWLOT;
    }
    internal static int GetLotDepotId(object a)
    {
        return ((CyraRia.WinSvc.Model.sevkModel.LotList)a).DEPOTID;
    }
    /// <summary>
    /// Returns LOTSevkEdilenMik as object, unlike the StockArr quantity getters, which return
    /// double.
    /// </summary>
    internal static object GetLotSevkEdilenMik(object a)
    {
        return ((CyraRia.WinSvc.Model.sevkModel.LotList)a).LOTSevkEdilenMik;
    }
    internal static int GetLotStockLotsId(object a)
    {
        return ((CyraRia.WinSvc.Model.sevkModel.LotList)a).STOCKLOTSID;
    }
    internal static int GetLotStockId(object a)
    {
        return ((CyraRia.WinSvc.Model.sevkModel.LotList)a).STOCKID;
    }
    internal static void AddStockLotTrans(object a, object e)
    {
        ((BellavexEntegrasyon)a).AddStockLotTrans((CyraRia.WinSvc.StockLotTrans)e);
    }
    /// <summary>
    /// Writes into the StockArr instance itself, so the change is visible to every holder of that
    /// same object.
    /// </summary>
    internal static void SetStockArrIslenenSevkEdilenMiktar(object a, double value)
    {
        ((CyraRia.WinSvc.Model.sevkModel.StockArr)a).IslenenSevkEdilenMiktar = value;
    }
    internal static void SetItemQuantity(object a, double value)
    {
        ((IEvrakItem)a).quantity = value;
    }
    /// <summary>
    /// SevkEdilenMik2 and SevkEdilenMik3 pair with SetItemQuantity2 and SetItemQuantity3, in the
    /// same way the first quantity pairs with SetItemQuantity.
    /// </summary>
    internal static double GetStockArrSevkEdilenMik2(object a)
    {
        return ((CyraRia.WinSvc.Model.sevkModel.StockArr)a).SevkEdilenMik2;
    }
    internal static void SetItemQuantity2(object a, double value)
    {
        ((IEvrakItem)a).quantity2 = value;
    }
    internal static double GetStockArrSevkEdilenMik3(object a)
    {
        return ((CyraRia.WinSvc.Model.sevkModel.StockArr)a).SevkEdilenMik3;
    }
    internal static void SetItemQuantity3(object a, double value)
    {
        ((IEvrakItem)a).quantity3 = value;
    }
    /// <summary>
    /// GetItemPrice and GetItemQuantity read back what the setters stored, so a total can be worked
    /// out from them; for example price 2.5 and quantity 4 give 10, which goes through ToDecimal
    /// before SetItemTotal.
    /// </summary>
    internal static double GetItemPrice(object a)
    {
        return ((IEvrakItem)a).price;
    }
    internal static double GetItemQuantity(object a)
    {
        return ((IEvrakItem)a).quantity;
    }
    internal static void SetItemTotal(object a, decimal value)
    {
        ((IEvrakItem)a).total = value;
    }
    internal static double GetItemCurrPrice(object a)
    {
        return ((IEvrakItem)a).currprice;
    }
    internal static void SetItemCurrTotal(object a, double value)
    {
        ((IEvrakItem)a).currtotal = value;
    }
    /// <summary>
    /// Uses a as the format string with e and f as {0} and {1}; "{0}-{1}" with "A" and 5 gives
    /// "A-5", and a {2} placeholder throws FormatException.
    /// </summary>
    internal static object FormatString(object a, object e, object f)
    {
        return string.Format((string)a, e, f);
    }
    /// <summary>
    /// InternalDataCollectionBase is the base of DataRowCollection and the other DataTable
    /// collections, so the result of GetRows can be passed here.
    /// </summary>
    internal static int GetCollectionCount(object a)
    {
        return ((System.Data.InternalDataCollectionBase)a).Count;
    }
    internal static double GetItemQuantity2(object a)
    {
        return ((IEvrakItem)a).quantity2;
    }
    internal static void SetItemQtySelect(object a, object e)
    {
        ((IEvrakItem)a).qtyselect = (string)e;
    }
    internal static double GetItemQuantity3(object a)
    {
        return ((IEvrakItem)a).quantity3;
    }
    /// <summary>
    /// Each list-count helper casts to one exact List&lt;T&gt;, so passing a list with another
    /// element type throws InvalidCastException.
    /// </summary>
    internal static int GetStockArrListCount(object a)
    {
        return ((System.Collections.Generic.List<CyraRia.WinSvc.Model.sevkModel.StockArr>)a).Count;
    }
    internal static int GetExtDepotListCount(object a)
    {
        return ((System.Collections.Generic.List<CyraRia.WinSvc.Model.sevkModel.eEXTDEPOT>)a).Count;
    }
    internal static int GetReceiptListCount(object a)
    {
        return ((System.Collections.Generic.List<CyraRia.WinSvc.Model.sevkModel.eRECEIPT>)a).Count;
    }
    internal static void AddOrdersTrans(object a, object e, object f)
    {
        ((BellavexEntegrasyon)a).AddOrdersTrans((CyraRia.WinSvc.OrdersTrans)e, (string)f);
    }
    /// <summary>
    /// Runs the command text e with the ArrayList of parameters f on the service and returns its
    /// result untyped.
    /// </summary>
    internal static object RunCommand(object a, object e, object f)
    {
        return ((LorvilioLibSrv)a).RunCommand((string)e, (System.Collections.ArrayList)f);
    }
    /// <summary>
    /// string.Concat treats null arguments as empty, so ("a", null, "b") gives "ab" and never
    /// throws for nulls.
    /// </summary>
    internal static object ConcatStrings(object a, object e, object f)
    {
        return string.Concat((string)a, (string)e, (string)f);
    }
    internal static object GetExprevApiKey(object a)
    {
        return ((CyraRia.WinSvc.Model.ExprevModel)a).ApiKey;
    }
    internal static int GetExprevCompanyId(object a)
    {
        return ((CyraRia.WinSvc.Model.ExprevModel)a).CompanyId;
    }
    internal static object GetExprevNo(object a)
    {
        return ((CyraRia.WinSvc.Model.ExprevModel)a).ExprevNo;
    }
    internal static bool IsNullOrEmpty(object a)
    {
        return string.IsNullOrEmpty((string)a);
    }
    internal static object GetExprevName(object a)
    {
        return ((CyraRia.WinSvc.Model.ExprevModel)a).ExprevName;
    }
    /// <summary>
    /// Returns the model's Exprevtype enum value directly, with no boxing.
    /// </summary>
    internal static CyraRia.WinSvc.Model.ExprevModel.ExprevType GetExprevType(object a)
    {
        return ((CyraRia.WinSvc.Model.ExprevModel)a).Exprevtype;
    }
    internal static int GetExprevVat(object a)
    {
        return ((CyraRia.WinSvc.Model.ExprevModel)a).Vat;
    }
    internal static bool GetExprevVatInOut(object a)
    {
        return ((CyraRia.WinSvc.Model.ExprevModel)a).VatInOut;
    }
    internal static bool GetExprevStatus(object a)
    {
        return ((CyraRia.WinSvc.Model.ExprevModel)a).Status;
    }
    internal static object GetLabelPrintApiKey(object a)
    {
        return ((CyraRia.WinSvc.Model.LabelPrintModel)a).ApiKey;
    }
    internal static int GetLabelPrintCompanyId(object a)
    {
        return ((CyraRia.WinSvc.Model.LabelPrintModel)a).companyid;
    }
    internal static int GetLabelHistoryLabelNo(object a)
    {
        return ((CyraRia.WinSvc.Model.LabelPrintHistory)a).labelno;
    }
    internal static int GetLabelHistoryStockId(object a)
    {
        return ((CyraRia.WinSvc.Model.LabelPrintHistory)a).stockid;
    }
    /// <summary>
    /// Returns an int, so callers get a typed value here, unlike the object from GetTableMaxNo.
    /// </summary>
    internal static int GetTableMaxValue(object a, object e, object f, object i)
    {
        return ((LorvilioLibSrv)a).GetTableMaxValue((string)e, (string)f, (string)i);
    }
    internal static object GetStockCardApiKey(object a)
    {
        return ((CyraRia.WinSvc.Model.StockCardModel)a).ApiKey;
    }
    /// <summary>
    /// Forwards e unchanged to the service's NuıllSetModel method, keeping the spelling of that
    /// callee's name.
    /// </summary>
    internal static void NullSetModel(object a, object e)
    {
        ((LorvilioLibSrv)a).NuıllSetModel(e);
    }
    internal static int GetStockCardCompanyId(object a)
    {
        return ((CyraRia.WinSvc.Model.StockCardModel)a).CompanyId;
    }
}
