/*
 * Gives code that holds its values as plain object a set of static accessors. Each one casts its
 * first argument to one concrete type and reads or writes a single member of it. The types are a
 * stock transfer, stock count or delivery model or item, an address, a series, or a System.Data
 * table, row or column. None of these methods keeps state between calls; each works only on what
 * it is passed. The System.Data helpers fit the usual sequence: create a row from a table, fill
 * its columns by name, add it to the table's Rows, then accept changes. A first argument of the
 * wrong type raises InvalidCastException, and a null one raises NullReferenceException at the
 * member access.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using Newtonsoft.Json;
using CyraRia.WinSvc.Model;

namespace CyraRia.WinSvc
{
    public partial class EntegrasyonLib
    {

        /// <summary>
        /// Reads CurrPrice from a StockTransRecItem without changing the item. The matching CurrExc
        /// reader and the Price setter below work on the same item type.
        /// </summary>
        internal static double GetStockTransRecItemCurrPrice(object item)
        {
            return ((CyraRia.WinSvc.Model.StockTransRecItem)item).CurrPrice;
        }

        internal static double GetStockTransRecItemCurrExc(object item)
        {
            return ((CyraRia.WinSvc.Model.StockTransRecItem)item).CurrExc;
        }

        /// <summary>
        /// Writes Price on the caller's item in place. Assigning a member through a cast from
        /// object compiles only when the target is a class, so every holder of this item reference
        /// sees the new value.
        /// </summary>
        internal static void SetStockTransRecItemPrice(object item, double value)
        {
            ((CyraRia.WinSvc.Model.StockTransRecItem)item).Price = value;
        }

        /// <summary>
        /// NewRow creates a row that carries the table's column schema but is not yet part of its
        /// Rows. The row stays detached until it is passed to AddDataRow together with that table's
        /// Rows collection.
        /// </summary>
        internal static object NewDataRow(object table)
        {
            return ((System.Data.DataTable)table).NewRow();
        }

        /// <summary>
        /// The column name must exist in the row's table, or the indexer throws ArgumentException,
        /// and the value must fit that column's data type. The name is cast to string, so a
        /// non-string name throws InvalidCastException.
        /// </summary>
        internal static void SetDataRowValue(object row, object columnName, object value)
        {
            ((System.Data.DataRow)row)[(string)columnName] = value;
        }

        internal static int GetStockTransRecItemQentryDepotId(object item)
        {
            return ((CyraRia.WinSvc.Model.StockTransRecItem)item).QentryDepotId;
        }

        internal static object GetStockTransRecItemDescription(object item)
        {
            return ((CyraRia.WinSvc.Model.StockTransRecItem)item).Description;
        }

        internal static int GetStockTransRecItemGradeId(object item)
        {
            return ((CyraRia.WinSvc.Model.StockTransRecItem)item).GradeId;
        }

        /// <summary>
        /// The row must come from the same table's NewRow and must not already be added. Adding it
        /// twice, or adding a row made for another table, throws ArgumentException.
        /// </summary>
        internal static void AddDataRow(object rows, object row)
        {
            ((System.Data.DataRowCollection)rows).Add((DataRow)row);
        }

        /// <summary>
        /// AcceptChanges commits pending edits: added and modified rows become Unchanged and
        /// deleted rows are removed. Change tracking on the table then starts again from this
        /// point.
        /// </summary>
        internal static void AcceptDataTableChanges(object table)
        {
            ((System.Data.DataTable)table).AcceptChanges();
        }

        /// <summary>
        /// Reads DEPOTIDEXIT as it stands from a SeriesList, with no lookup or default applied. The
        /// entry accessor below works the same way.
        /// </summary>
        internal static int GetSeriesDepotIdExit(object series)
        {
            return ((CyraRia.WinSvc.Model.SeriesList)series).DEPOTIDEXIT;
        }

        internal static int GetSeriesDepotIdEntry(object series)
        {
            return ((CyraRia.WinSvc.Model.SeriesList)series).DEPOTIDENTRY;
        }

        internal static object GetStockTransRecEmployeeNo(object model)
        {
            return ((CyraRia.WinSvc.Model.StockTransRecModel)model).EmployeeNo;
        }

        /// <summary>
        /// ReceiptTypeId comes back as double, and the delivery model's accessor at the end does
        /// the same. Callers that need an integer id must convert it themselves.
        /// </summary>
        internal static double GetStockTransRecReceiptTypeId(object model)
        {
            return ((CyraRia.WinSvc.Model.StockTransRecModel)model).ReceiptTypeId;
        }

        internal static object GetStockTransRecDescription(object model)
        {
            return ((CyraRia.WinSvc.Model.StockTransRecModel)model).Description;
        }

        internal static CyraRia.WinSvc.Model.StockTransRecStatus GetStockTransRecStatus(object model)
        {
            return ((CyraRia.WinSvc.Model.StockTransRecModel)model).StockTransRecStatus;
        }

        /// <summary>
        /// Returns the table's own DataColumnCollection rather than a copy, so columns added to the
        /// table later also appear through it. GetDataColumnAt reads from this collection.
        /// </summary>
        internal static object GetDataTableColumns(object table)
        {
            return ((System.Data.DataTable)table).Columns;
        }

        /// <summary>
        /// The index is zero-based and must be below the collection's Count. For a table with
        /// columns A, B and C, index 1 yields column B.
        /// </summary>
        internal static object GetDataColumnAt(object columns, int index)
        {
            return ((System.Data.DataColumnCollection)columns)[index];
        }

        internal static object GetDataColumnName(object column)
        {
            return ((System.Data.DataColumn)column).ColumnName;
        }

        /// <summary>
        /// Passes its six arguments to StokHareketOlustur on the helper in the same order,
        /// unchanged and unchecked, and returns nothing. The helper must be a BellavexEntegrasyon
        /// instance or the cast throws.
        /// </summary>
        internal static void CallRuntimeHelper(object helper, int first, int second, int third, bool flag, long start, long end)
        {
            ((BellavexEntegrasyon)helper).StokHareketOlustur(first, second, third, flag, start, end);
        }

        /// <summary>
        /// The stock count accessors from here on read StockCountModel and StockCountItem members
        /// under their lowercase names, exactly as those types declare them.
        /// </summary>
        internal static object GetStockCountApiKey(object model)
        {
            return ((CyraRia.WinSvc.Model.StockCountModel)model).ApiKey;
        }

        internal static int GetStockCountCompanyId(object model)
        {
            return ((CyraRia.WinSvc.Model.StockCountModel)model).companyid;
        }

        /// <summary>
        /// The cast is to List&lt;StockCountItem&gt; exactly, so an array or any other collection
        /// of the same items throws InvalidCastException. An empty list returns 0.
        /// </summary>
        internal static int GetStockCountItemListCount(object list)
        {
            return ((System.Collections.Generic.List<CyraRia.WinSvc.Model.StockCountItem>)list).Count;
        }

        internal static int GetStockCountItemStockId(object item)
        {
            return ((CyraRia.WinSvc.Model.StockCountItem)item).stockid;
        }

        internal static int GetStockCountItemStockLotsId(object item)
        {
            return ((CyraRia.WinSvc.Model.StockCountItem)item).stocklotsid;
        }

        internal static object GetStockCountItemBarcode(object item)
        {
            return ((CyraRia.WinSvc.Model.StockCountItem)item).barcode;
        }

        internal static object GetStockCountItemDescription(object item)
        {
            return ((CyraRia.WinSvc.Model.StockCountItem)item).description;
        }

        /// <summary>
        /// gradeid comes back as object, while GetStockTransRecItemGradeId returns int. Code that
        /// handles grades from both sources must treat the two results differently.
        /// </summary>
        internal static object GetStockCountItemGradeId(object item)
        {
            return ((CyraRia.WinSvc.Model.StockCountItem)item).gradeid;
        }

        internal static int GetStockCountItemDepotId(object item)
        {
            return ((CyraRia.WinSvc.Model.StockCountItem)item).depotid;
        }

        internal static int GetStockCountItemActId(object item)
        {
            return ((CyraRia.WinSvc.Model.StockCountItem)item).actid;
        }

        internal static double GetStockCountItemQuantityCount(object item)
        {
            return ((CyraRia.WinSvc.Model.StockCountItem)item).quantitycount;
        }

        internal static double GetStockCountItemQuantityCount2(object item)
        {
            return ((CyraRia.WinSvc.Model.StockCountItem)item).quantitycount2;
        }

        internal static double GetStockCountItemQuantityCount3(object item)
        {
            return ((CyraRia.WinSvc.Model.StockCountItem)item).quantitycount3;
        }

        internal static double GetStockCountItemQrem2(object item)
        {
            return ((CyraRia.WinSvc.Model.StockCountItem)item).qrem2;
        }

        internal static double GetStockCountItemQrem3(object item)
        {
            return ((CyraRia.WinSvc.Model.StockCountItem)item).qrem3;
        }

        internal static double GetStockCountItemPrice(object item)
        {
            return ((CyraRia.WinSvc.Model.StockCountItem)item).price;
        }

        /// <summary>
        /// total is returned as decimal, unlike the double amounts around it. Combining it with
        /// those values in arithmetic needs an explicit conversion, because C# does not mix decimal
        /// and double implicitly.
        /// </summary>
        internal static decimal GetStockCountItemTotal(object item)
        {
            return ((CyraRia.WinSvc.Model.StockCountItem)item).total;
        }

        internal static object GetStockCountItemCurrCode(object item)
        {
            return ((CyraRia.WinSvc.Model.StockCountItem)item).currcode;
        }

        internal static object GetStockCountItemCurrDate(object item)
        {
            return ((CyraRia.WinSvc.Model.StockCountItem)item).currdate;
        }

        internal static double GetStockCountItemCurrExc(object item)
        {
            return ((CyraRia.WinSvc.Model.StockCountItem)item).currexc;
        }

        internal static double GetStockCountItemCurrTotal(object item)
        {
            return ((CyraRia.WinSvc.Model.StockCountItem)item).currtotal;
        }

        internal static double GetStockCountItemCurrPrice(object item)
        {
            return ((CyraRia.WinSvc.Model.StockCountItem)item).currprice;
        }

        /// <summary>
        /// notconvertunit is returned exactly as stored, and this accessor applies no unit
        /// conversion either way.
        /// </summary>
        internal static bool GetStockCountItemNotConvertUnit(object item)
        {
            return ((CyraRia.WinSvc.Model.StockCountItem)item).notconvertunit;
        }

        internal static int GetStockCountItemControl(object item)
        {
            return ((CyraRia.WinSvc.Model.StockCountItem)item).control;
        }

        internal static int GetStockCountItemStockSeriesId(object item)
        {
            return ((CyraRia.WinSvc.Model.StockCountItem)item).stockseriesid;
        }

        internal static int GetStockCountItemInsertUserId(object item)
        {
            return ((CyraRia.WinSvc.Model.StockCountItem)item).insertuserid;
        }

        internal static object GetStockCountItemInsertDate(object item)
        {
            return ((CyraRia.WinSvc.Model.StockCountItem)item).insertdate;
        }

        internal static int GetStockCountItemEditUserId(object item)
        {
            return ((CyraRia.WinSvc.Model.StockCountItem)item).edituserid;
        }

        internal static object GetStockCountItemEditDate(object item)
        {
            return ((CyraRia.WinSvc.Model.StockCountItem)item).editdate;
        }

        internal static int GetStockCountItemGlbAlertId(object item)
        {
            return ((CyraRia.WinSvc.Model.StockCountItem)item).glbalertid;
        }

        /// <summary>
        /// The header accessors that follow read the StockCountModel itself rather than its items;
        /// dates and text come back as object.
        /// </summary>
        internal static object GetStockCountTransDate(object model)
        {
            return ((CyraRia.WinSvc.Model.StockCountModel)model).transdate;
        }

        internal static object GetStockCountDescription(object model)
        {
            return ((CyraRia.WinSvc.Model.StockCountModel)model).description;
        }

        internal static int GetStockCountDepotId(object model)
        {
            return ((CyraRia.WinSvc.Model.StockCountModel)model).depotid;
        }

        internal static int GetStockCountInsertUserId(object model)
        {
            return ((CyraRia.WinSvc.Model.StockCountModel)model).insertuserid;
        }

        internal static object GetStockCountInsertDate(object model)
        {
            return ((CyraRia.WinSvc.Model.StockCountModel)model).insertdate;
        }

        internal static int GetStockCountEditUserId(object model)
        {
            return ((CyraRia.WinSvc.Model.StockCountModel)model).edituserid;
        }

        internal static object GetStockCountEditDate(object model)
        {
            return ((CyraRia.WinSvc.Model.StockCountModel)model).editdate;
        }

        /// <summary>
        /// stockcountid is returned as long, so storing it in an int field can overflow for large
        /// ids.
        /// </summary>
        internal static long GetStockCountId(object model)
        {
            return ((CyraRia.WinSvc.Model.StockCountModel)model).stockcountid;
        }

        /// <summary>
        /// The delivery accessors from here on cast to DeliveryModel, DeliveryItem or Address and
        /// mirror the stock count ones.
        /// </summary>
        internal static object GetDeliveryApiKey(object model)
        {
            return ((CyraRia.WinSvc.Model.DeliveryModel)model).ApiKey;
        }

        internal static int GetDeliveryCompanyId(object model)
        {
            return ((CyraRia.WinSvc.Model.DeliveryModel)model).CompanyId;
        }

        internal static int GetDeliveryCperiodId(object model)
        {
            return ((CyraRia.WinSvc.Model.DeliveryModel)model).Cperiodid;
        }

        internal static object GetDeliveryActNo(object model)
        {
            return ((CyraRia.WinSvc.Model.DeliveryModel)model).ActNo;
        }

        internal static object GetDeliveryReceiptNo(object model)
        {
            return ((CyraRia.WinSvc.Model.DeliveryModel)model).ReceiptNo;
        }

        /// <summary>
        /// Returns the delivery's Address member as object. The accessors below expect an Address
        /// instance and throw InvalidCastException for anything else.
        /// </summary>
        internal static object GetDeliveryAddress(object model)
        {
            return ((CyraRia.WinSvc.Model.DeliveryModel)model).Address;
        }

        internal static CyraRia.WinSvc.Model.AddressType GetAddressType(object address)
        {
            return ((CyraRia.WinSvc.Model.Address)address).AddressType;
        }

        internal static object GetAddress1(object address)
        {
            return ((CyraRia.WinSvc.Model.Address)address).Address1;
        }

        internal static object GetAddress2(object address)
        {
            return ((CyraRia.WinSvc.Model.Address)address).Address2;
        }

        internal static object GetAddress3(object address)
        {
            return ((CyraRia.WinSvc.Model.Address)address).Address3;
        }

        internal static object GetAddressPostalCode(object address)
        {
            return ((CyraRia.WinSvc.Model.Address)address).PostalCode;
        }

        /// <summary>
        /// Trim returns a new string without leading and trailing white space, so "  34100 "
        /// becomes "34100". A null or non-string argument throws, so callers must check the text
        /// before calling this.
        /// </summary>
        internal static object TrimString(object text)
        {
            return ((string)text).Trim();
        }

        internal static object GetAddressCity(object address)
        {
            return ((CyraRia.WinSvc.Model.Address)address).City;
        }

        internal static object GetAddressTown(object address)
        {
            return ((CyraRia.WinSvc.Model.Address)address).Town;
        }

        internal static object GetDeliveryDepotNo(object model)
        {
            return ((CyraRia.WinSvc.Model.DeliveryModel)model).DepotNo;
        }

        internal static CyraRia.WinSvc.Model.DeliveryType GetDeliveryType(object model)
        {
            return ((CyraRia.WinSvc.Model.DeliveryModel)model).DeliveryType;
        }

        /// <summary>
        /// Follows the same exact-type rule as the stock count list: only a
        /// List&lt;DeliveryItem&gt; is accepted, and an empty one gives 0.
        /// </summary>
        internal static int GetDeliveryItemListCount(object list)
        {
            return ((System.Collections.Generic.List<CyraRia.WinSvc.Model.DeliveryItem>)list).Count;
        }

        internal static object GetDeliveryItemStockNo(object item)
        {
            return ((CyraRia.WinSvc.Model.DeliveryItem)item).StockNo;
        }

        internal static double GetDeliveryItemVat(object item)
        {
            return ((CyraRia.WinSvc.Model.DeliveryItem)item).Vat;
        }

        internal static double GetDeliveryItemPrice(object item)
        {
            return ((CyraRia.WinSvc.Model.DeliveryItem)item).Price;
        }

        /// <summary>
        /// Writes CurrPrice on the item in place. Because DeliveryItem is a class, a later
        /// GetDeliveryItemCurrPrice call on the same item returns this value.
        /// </summary>
        internal static void SetDeliveryItemCurrPrice(object item, double value)
        {
            ((CyraRia.WinSvc.Model.DeliveryItem)item).CurrPrice = value;
        }

        /// <summary>
        /// CurrCode comes back as the enum itself rather than boxed, so callers can switch on it
        /// directly.
        /// </summary>
        internal static CyraRia.WinSvc.Model.CurrCode GetDeliveryItemCurrCode(object item)
        {
            return ((CyraRia.WinSvc.Model.DeliveryItem)item).CurrCode;
        }

        /// <summary>
        /// Writes CurrExc on the same item in place. This method does not recalculate Price or
        /// CurrPrice; any such derivation is left to the caller.
        /// </summary>
        internal static void SetDeliveryItemCurrExc(object item, double value)
        {
            ((CyraRia.WinSvc.Model.DeliveryItem)item).CurrExc = value;
        }

        internal static double GetDeliveryItemCurrPrice(object item)
        {
            return ((CyraRia.WinSvc.Model.DeliveryItem)item).CurrPrice;
        }

        internal static double GetDeliveryItemCurrExc(object item)
        {
            return ((CyraRia.WinSvc.Model.DeliveryItem)item).CurrExc;
        }

        /// <summary>
        /// Writes Price in place, overwriting whatever GetDeliveryItemPrice returned before.
        /// </summary>
        internal static void SetDeliveryItemPrice(object item, double value)
        {
            ((CyraRia.WinSvc.Model.DeliveryItem)item).Price = value;
        }

        internal static object GetDeliveryItemUnitName(object item)
        {
            return ((CyraRia.WinSvc.Model.DeliveryItem)item).UnitName;
        }

        internal static double GetDeliveryItemQuantity(object item)
        {
            return ((CyraRia.WinSvc.Model.DeliveryItem)item).Quantity;
        }

        internal static double GetDeliveryItemQuantity2(object item)
        {
            return ((CyraRia.WinSvc.Model.DeliveryItem)item).Quantity2;
        }

        internal static double GetDeliveryItemQuantity3(object item)
        {
            return ((CyraRia.WinSvc.Model.DeliveryItem)item).Quantity3;
        }

        /// <summary>
        /// Each of the six discounts is read separately. None are summed or combined here, so the
        /// caller decides how they apply.
        /// </summary>
        internal static double GetDeliveryItemDiscount1(object item)
        {
            return ((CyraRia.WinSvc.Model.DeliveryItem)item).Discount1;
        }

        internal static double GetDeliveryItemDiscount2(object item)
        {
            return ((CyraRia.WinSvc.Model.DeliveryItem)item).Discount2;
        }

        internal static double GetDeliveryItemDiscount3(object item)
        {
            return ((CyraRia.WinSvc.Model.DeliveryItem)item).Discount3;
        }

        internal static double GetDeliveryItemDiscount4(object item)
        {
            return ((CyraRia.WinSvc.Model.DeliveryItem)item).Discount4;
        }

        internal static double GetDeliveryItemDiscount5(object item)
        {
            return ((CyraRia.WinSvc.Model.DeliveryItem)item).Discount5;
        }

        internal static double GetDeliveryItemDiscount6(object item)
        {
            return ((CyraRia.WinSvc.Model.DeliveryItem)item).Discount6;
        }

        /// <summary>
        /// VatInOut is returned as stored, and this accessor does not apply it to Price or Vat.
        /// </summary>
        internal static bool GetDeliveryItemVatInOut(object item)
        {
            return ((CyraRia.WinSvc.Model.DeliveryItem)item).VatInOut;
        }

        internal static object GetDeliveryItemDescription(object item)
        {
            return ((CyraRia.WinSvc.Model.DeliveryItem)item).Description;
        }

        internal static object GetDeliveryTransDate(object model)
        {
            return ((CyraRia.WinSvc.Model.DeliveryModel)model).TransDate;
        }

        internal static object GetDeliveryEmployeeNo(object model)
        {
            return ((CyraRia.WinSvc.Model.DeliveryModel)model).EmployeeNo;
        }

        internal static CyraRia.WinSvc.Model.CurrCode GetDeliveryCurrCode(object model)
        {
            return ((CyraRia.WinSvc.Model.DeliveryModel)model).CurrCode;
        }

        /// <summary>
        /// Sets CurrExc on the delivery model itself. This method touches only the model;
        /// item-level rates are set separately through SetDeliveryItemCurrExc.
        /// </summary>
        internal static void SetDeliveryCurrExc(object model, double value)
        {
            ((CyraRia.WinSvc.Model.DeliveryModel)model).CurrExc = value;
        }

        /// <summary>
        /// Like the stock transfer accessor, this returns ReceiptTypeId as double.
        /// </summary>
        internal static double GetDeliveryReceiptTypeId(object model)
        {
            return ((CyraRia.WinSvc.Model.DeliveryModel)model).ReceiptTypeId;
        }
    }
}
