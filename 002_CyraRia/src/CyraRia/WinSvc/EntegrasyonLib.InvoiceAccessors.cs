using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Security.Policy;
using CyraRia.WinSvc.Model;
namespace CyraRia.WinSvc
{
    /// <summary>
    /// One invoice line. Every member is a plain auto-property with no validation, so any value is
    /// kept as given, negative quantities or prices included. Until assigned, reference members are
    /// null, numbers are zero, bools are false and DateTime members are DateTime.MinValue.
    /// </summary>
    public class InvoiceAllItem
    {
        public int StockId { get; set; }

        public string stockcode { get; set; }

        public string stockname { get; set; }

        /// <summary>
        /// deliverdate is text, while duedate, insertdate and editdate are DateTime, so comparing
        /// or copying it against those needs a parse step.
        /// </summary>
        public string deliverdate { get; set; }

        /// <summary>
        /// A DateTime that was never assigned stays at DateTime.MinValue rather than null, so a
        /// null check can't tell an unset date from a set one.
        /// </summary>
        public DateTime duedate { get; set; }

        public string currcode { get; set; }

        /// <summary>
        /// Prices and quantities are double, while total, nettotal, discounttotal and points are
        /// decimal. C# has no implicit conversion between the two, so mixing them needs an explicit
        /// cast, e.g. (decimal)(price * quantity).
        /// </summary>
        public double price { get; set; }

        public double currprice { get; set; }

        public double currexc { get; set; }

        public double netprice { get; set; }

        public double currnetprice { get; set; }

        public int actiontype { get; set; }

        public int transtype { get; set; }

        public string unitcode { get; set; }

        public int unitid { get; set; }

        /// <summary>
        /// The seven quantity fields and deliveredquantity are independent values, and nothing in
        /// this class keeps deliveredquantity within quantity.
        /// </summary>
        public double quantity { get; set; }

        public double quantity2 { get; set; }

        public double quantity3 { get; set; }

        public double quantity4 { get; set; }

        public double quantity5 { get; set; }

        public double quantity6 { get; set; }

        public double quantity7 { get; set; }

        public double deliveredquantity { get; set; }

        public double discount1 { get; set; }

        public double discount2 { get; set; }

        public double discount3 { get; set; }

        public double discount4 { get; set; }

        public double discount5 { get; set; }

        /// <summary>
        /// This is decimal while discount1 to discount5 are double, and this class never computes
        /// it from them, so it holds whatever was assigned.
        /// </summary>
        public decimal discounttotal { get; set; }

        /// <summary>
        /// An int, so a fractional rate can't be stored here. An explicit cast from float or double
        /// truncates toward zero, e.g. 17.9f becomes 17.
        /// </summary>
        public int vat { get; set; }

        public decimal total { get; set; }

        public double currtotal { get; set; }

        public string description { get; set; }

        public string description1 { get; set; }

        public string description2 { get; set; }

        public string description3 { get; set; }

        public string description4 { get; set; }

        public decimal nettotal { get; set; }

        public double currnettotal { get; set; }

        public string promocode0 { get; set; }

        public string promocode1 { get; set; }

        public string promocode2 { get; set; }

        public string promocode3 { get; set; }

        public string promocode4 { get; set; }

        public decimal points { get; set; }

        public double takeuptax { get; set; }

        public string invitemguid { get; set; }

        /// <summary>
        /// specode and filterspecode are int on a line but string on InvoiceAll, so copying between
        /// header and line needs a conversion.
        /// </summary>
        public int specode { get; set; }

        public int filterspecode { get; set; }

        public int branch { get; set; }

        public int department { get; set; }

        public int project { get; set; }

        public double cost { get; set; }

        public double costTotal { get; set; }

        /// <summary>
        /// The @ prefix lets the C# keyword be used as an identifier; the property's actual name is
        /// operator.
        /// </summary>
        public int @operator { get; set; }

        public int area { get; set; }

        public string salesmancode { get; set; }

        public string officecode { get; set; }

        public string stockbranchcode { get; set; }

        public string salesbranchcode { get; set; }

        public string agentcode { get; set; }

        public string producercode { get; set; }

        public string areacode { get; set; }

        public string sizecode { get; set; }

        public string amountcode { get; set; }

        public string prjcode { get; set; }

        public string warehousecode { get; set; }

        public string levelcode { get; set; }

        public string branchcode { get; set; }

        public string departmentcode { get; set; }

        public string customercode { get; set; }

        /// <summary>
        /// is_netsale here and isnetsale on InvoiceAll are separate values, and neither is derived
        /// from the other.
        /// </summary>
        public bool is_netsale { get; set; }

        public DateTime insertdate { get; set; }

        public DateTime editdate { get; set; }

        public int companyid { get; set; }

        public int cperiodid { get; set; }

        public int LotId { get; set; }
    }

    /// <summary>
    /// An invoice header together with its lines. It only holds values and computes no totals, so
    /// productsum, vatsum, total and the other sums keep whatever was assigned. Nothing checks them
    /// against the lines in invitem.
    /// </summary>
    public class InvoiceAll
    {
        public int depotid { get; set; }

        public int reffdepotid { get; set; }

        public int transtype { get; set; }

        /// <summary>
        /// Has no initializer, so it is null on a new instance. A list must be assigned before
        /// lines are added or enumerated, or a NullReferenceException follows.
        /// </summary>
        public List<InvoiceAllItem> invitem { get; set; }

        public string code { get; set; }

        public string code1 { get; set; }

        public string code2 { get; set; }

        public string code3 { get; set; }

        public string code4 { get; set; }

        public string code5 { get; set; }

        public string description { get; set; }

        public string description1 { get; set; }

        public string description2 { get; set; }

        public string description3 { get; set; }

        public string description4 { get; set; }

        public string description5 { get; set; }

        /// <summary>
        /// A DateTime here, whereas the order side gives its transaction date as a string through
        /// GetOrderTransDate.
        /// </summary>
        public DateTime transdate { get; set; }

        public string documentno { get; set; }

        public string receiptno { get; set; }

        public int grouptype { get; set; }

        public string specode { get; set; }

        public string filterspecode { get; set; }

        /// <summary>
        /// Read by GetInvoiceEDocNoGenerate, whose name is spelled differently, so renaming this
        /// property means updating that accessor too.
        /// </summary>
        public bool eDocNoGenarete { get; set; }

        public string TerminalNo { get; set; }

        public string taxoffice { get; set; }

        public string taxno { get; set; }

        public DateTime duedate { get; set; }

        public string einvguid { get; set; }

        public string earchguid { get; set; }

        public string einvstatus { get; set; }

        public string taxcity { get; set; }

        public string currcode { get; set; }

        /// <summary>
        /// currexc and currtotal are double while currdiscounttotal1 and total are decimal, so
        /// amounts derived from currexc mix both types.
        /// </summary>
        public double currexc { get; set; }

        public DateTime currdate { get; set; }

        public double breaktotal { get; set; }

        public double discounttotal1 { get; set; }

        public decimal discount1 { get; set; }

        public double discounttotal2 { get; set; }

        public decimal discount2 { get; set; }

        public decimal productsum { get; set; }

        public decimal discountsum { get; set; }

        public decimal productsumoutvat { get; set; }

        public decimal discountsumoutvat { get; set; }

        public decimal currdiscounttotal1 { get; set; }

        public decimal breaktotaloutvat { get; set; }

        public decimal vatsum { get; set; }

        public decimal takeuptaxsum { get; set; }

        public decimal total { get; set; }

        public double currtotal { get; set; }

        public int companyid { get; set; }

        public int cperiodid { get; set; }

        public DateTime insertdate { get; set; }

        public DateTime editdate { get; set; }

        public string excludereason { get; set; }

        public bool isnetsale { get; set; }

        public int paymentmeanscode { get; set; }

        public string instructionnote { get; set; }

        public DateTime paymentduedate { get; set; }

        /// <summary>
        /// Read by GetInvoicePaymentChannelCode, whose name is spelled differently from this
        /// property.
        /// </summary>
        public string paymentcannelcode { get; set; }

        public int receipttype { get; set; }
    }

    public partial class EntegrasyonLib
    {
        /// <summary>
        /// Each accessor from here on dereferences its argument without a check, so passing null
        /// throws NullReferenceException. The getters return the stored value unchanged, e.g.
        /// DateTime.MinValue for a due date that was never set.
        /// </summary>
        internal static DateTime GetItemDueDate(InvoiceAllItem item)
        {
            return item.duedate;
        }

        /// <summary>
        /// Returns the decimal stored on the line as is; it is not recalculated from discount1 to
        /// discount5.
        /// </summary>
        internal static decimal GetItemDiscountTotal(InvoiceAllItem item)
        {
            return item.discounttotal;
        }

        internal static string GetItemDescription(InvoiceAllItem item)
        {
            return item.description;
        }

        internal static double GetItemCurrExc(InvoiceAllItem item)
        {
            return item.currexc;
        }

        internal static string GetItemCurrCode(InvoiceAllItem item)
        {
            return item.currcode;
        }

        internal static double GetItemCurrPrice(InvoiceAllItem item)
        {
            return item.currprice;
        }

        /// <summary>
        /// The header transaction date. A line has no date of its own for this, only duedate,
        /// insertdate and editdate.
        /// </summary>
        internal static DateTime GetInvoiceTransDate(InvoiceAll invoice)
        {
            return invoice.transdate;
        }

        /// <summary>
        /// total and nettotal come back as decimal but currtotal as double, so callers combining
        /// them need explicit casts.
        /// </summary>
        internal static decimal GetItemTotal(InvoiceAllItem item)
        {
            return item.total;
        }

        internal static decimal GetItemNetTotal(InvoiceAllItem item)
        {
            return item.nettotal;
        }

        internal static double GetItemCurrTotal(InvoiceAllItem item)
        {
            return item.currtotal;
        }

        internal static DateTime GetItemInsertDate(InvoiceAllItem item)
        {
            return item.insertdate;
        }

        internal static DateTime GetItemEditDate(InvoiceAllItem item)
        {
            return item.editdate;
        }

        internal static int GetItemCompanyId(InvoiceAllItem item)
        {
            return item.companyid;
        }

        internal static int GetItemCperiodId(InvoiceAllItem item)
        {
            return item.cperiodid;
        }

        internal static string GetInvoiceReceiptNo(InvoiceAll invoice)
        {
            return invoice.receiptno;
        }

        /// <summary>
        /// Returns 0 when LotId was never assigned, since int defaults to zero.
        /// </summary>
        internal static int GetItemLotId(InvoiceAllItem item)
        {
            return item.LotId;
        }

        internal static string GetInvoiceCurrCode(InvoiceAll invoice)
        {
            return invoice.currcode;
        }

        /// <summary>
        /// InvoiceAll is a class, so the assignment changes the caller's own instance, and every
        /// holder of that reference sees the new value.
        /// </summary>
        internal static void SetInvoiceCurrExc(InvoiceAll invoice, double value)
        {
            invoice.currexc = value;
        }

        /// <summary>
        /// Returns false for an invoice where the flag was never set, since bool defaults to false.
        /// </summary>
        internal static bool GetInvoiceEDocNoGenerate(InvoiceAll invoice)
        {
            return invoice.eDocNoGenarete;
        }

        internal static string GetInvoiceTerminalNo(InvoiceAll invoice)
        {
            return invoice.TerminalNo;
        }

        /// <summary>
        /// Stores the value as given, null or empty included. documentno and receiptno are separate
        /// fields, so setting one leaves the other unchanged.
        /// </summary>
        internal static void SetInvoiceDocumentNo(InvoiceAll invoice, string value)
        {
            invoice.documentno = value;
        }

        /// <summary>
        /// Overwrites any earlier receiptno on the same instance; GetInvoiceReceiptNo then returns
        /// the new value.
        /// </summary>
        internal static void SetInvoiceReceiptNo(InvoiceAll invoice, string value)
        {
            invoice.receiptno = value;
        }

        internal static string GetInvoiceDocumentNo(InvoiceAll invoice)
        {
            return invoice.documentno;
        }

        internal static string GetInvoiceTaxOffice(InvoiceAll invoice)
        {
            return invoice.taxoffice;
        }

        internal static string GetInvoiceTaxNo(InvoiceAll invoice)
        {
            return invoice.taxno;
        }

        internal static string GetInvoiceEInvGuid(InvoiceAll invoice)
        {
            return invoice.einvguid;
        }

        internal static string GetInvoiceEArchGuid(InvoiceAll invoice)
        {
            return invoice.earchguid;
        }

        internal static string GetInvoiceEInvStatus(InvoiceAll invoice)
        {
            return invoice.einvstatus;
        }

        internal static string GetInvoiceTaxCity(InvoiceAll invoice)
        {
            return invoice.taxcity;
        }

        /// <summary>
        /// The discount pairs mix types: discounttotal1 and discounttotal2 are double while
        /// discount1 and discount2 are decimal, so each getter returns its field's own type.
        /// </summary>
        internal static double GetInvoiceDiscountTotal1(InvoiceAll invoice)
        {
            return invoice.discounttotal1;
        }

        internal static decimal GetInvoiceDiscount1(InvoiceAll invoice)
        {
            return invoice.discount1;
        }

        internal static double GetInvoiceDiscountTotal2(InvoiceAll invoice)
        {
            return invoice.discounttotal2;
        }

        internal static decimal GetInvoiceDiscount2(InvoiceAll invoice)
        {
            return invoice.discount2;
        }

        /// <summary>
        /// The header sums are returned as stored. If no caller assigned them, each reads as 0 even
        /// when invitem has lines.
        /// </summary>
        internal static decimal GetInvoiceProductSum(InvoiceAll invoice)
        {
            return invoice.productsum;
        }

        internal static decimal GetInvoiceDiscountSum(InvoiceAll invoice)
        {
            return invoice.discountsum;
        }

        internal static decimal GetInvoiceProductSumOutVat(InvoiceAll invoice)
        {
            return invoice.productsumoutvat;
        }

        internal static decimal GetInvoiceDiscountSumOutVat(InvoiceAll invoice)
        {
            return invoice.discountsumoutvat;
        }

        internal static decimal GetInvoiceCurrDiscountTotal1(InvoiceAll invoice)
        {
            return invoice.currdiscounttotal1;
        }

        internal static decimal GetInvoiceBreakTotalOutVat(InvoiceAll invoice)
        {
            return invoice.breaktotaloutvat;
        }

        internal static decimal GetInvoiceVatSum(InvoiceAll invoice)
        {
            return invoice.vatsum;
        }

        internal static decimal GetInvoiceTakeUpTaxSum(InvoiceAll invoice)
        {
            return invoice.takeuptaxsum;
        }

        internal static int GetInvoiceDepotId(InvoiceAll invoice)
        {
            return invoice.depotid;
        }

        internal static string GetInvoiceExcludeReason(InvoiceAll invoice)
        {
            return invoice.excludereason;
        }

        internal static bool GetInvoiceIsNetSale(InvoiceAll invoice)
        {
            return invoice.isnetsale;
        }

        internal static int GetInvoicePaymentMeansCode(InvoiceAll invoice)
        {
            return invoice.paymentmeanscode;
        }

        internal static string GetInvoiceInstructionNote(InvoiceAll invoice)
        {
            return invoice.instructionnote;
        }

        /// <summary>
        /// Returns DateTime.MinValue when paymentduedate was never assigned. It is separate from
        /// duedate, which GetInvoiceDueDate reads.
        /// </summary>
        internal static DateTime GetInvoicePaymentDueDate(InvoiceAll invoice)
        {
            return invoice.paymentduedate;
        }

        internal static string GetInvoicePaymentChannelCode(InvoiceAll invoice)
        {
            return invoice.paymentcannelcode;
        }

        internal static int GetInvoiceReceiptType(InvoiceAll invoice)
        {
            return invoice.receipttype;
        }

        internal static DateTime GetInvoiceDueDate(InvoiceAll invoice)
        {
            return invoice.duedate;
        }

        internal static DateTime GetInvoiceCurrDate(InvoiceAll invoice)
        {
            return invoice.currdate;
        }

        /// <summary>
        /// Returns what SetInvoiceCurrExc last stored, or 0 if nothing was ever set.
        /// </summary>
        internal static double GetInvoiceCurrExc(InvoiceAll invoice)
        {
            return invoice.currexc;
        }

        internal static string GetInvoiceDescription(InvoiceAll invoice)
        {
            return invoice.description;
        }

        internal static decimal GetInvoiceTotal(InvoiceAll invoice)
        {
            return invoice.total;
        }

        internal static double GetInvoiceCurrTotal(InvoiceAll invoice)
        {
            return invoice.currtotal;
        }

        internal static string GetInvoiceDescription1(InvoiceAll invoice)
        {
            return invoice.description1;
        }

        internal static string GetInvoiceDescription2(InvoiceAll invoice)
        {
            return invoice.description2;
        }

        internal static double GetInvoiceBreakTotal(InvoiceAll invoice)
        {
            return invoice.breaktotal;
        }

        internal static DateTime GetInvoiceEditDate(InvoiceAll invoice)
        {
            return invoice.editdate;
        }

        internal static DateTime GetInvoiceInsertDate(InvoiceAll invoice)
        {
            return invoice.insertdate;
        }

        /// <summary>
        /// The order accessors below pass OrderModel and OrderItem members through with the return
        /// types declared here. A type change on those members must stay convertible to these types
        /// for the calls to compile.
        /// </summary>
        internal static string GetOrderApiKey(OrderModel order)
        {
            return order.ApiKey;
        }

        internal static int GetOrderCompanyId(OrderModel order)
        {
            return order.CompanyId;
        }

        internal static int GetOrderCperiodId(OrderModel order)
        {
            return order.Cperiodid;
        }

        internal static string GetOrderActNo(OrderModel order)
        {
            return order.ActNo;
        }

        internal static KeyField GetOrderKeyField(OrderModel order)
        {
            return order.KeyField;
        }

        internal static string GetOrderReceiptNo(OrderModel order)
        {
            return order.ReceiptNo;
        }

        internal static string GetOrderTransCode(OrderModel order)
        {
            return order.TransCode;
        }

        internal static string GetOrderAddress(OrderModel order)
        {
            return order.Address;
        }

        internal static string GetOrderDepotNo(OrderModel order)
        {
            return order.DepotNo;
        }

        /// <summary>
        /// Returns 0 for an empty list and throws NullReferenceException when lines is null.
        /// </summary>
        internal static int GetOrderLineCount(List<OrderItem> lines)
        {
            return lines.Count;
        }

        internal static int GetLineStockId(OrderItem line)
        {
            return line.StockId;
        }

        internal static double ToDouble(string value)
        {
            return Convert.ToDouble(value);
        }

        internal static string GetLineStockNo(OrderItem line)
        {
            return line.StockNo;
        }

        internal static string GetLineDescription(OrderItem line)
        {
            return line.Description;
        }

        internal static double GetLinePrice(OrderItem line)
        {
            return line.Price;
        }

        /// <summary>
        /// Only CurrPrice is written. Price keeps its old value and changes only through
        /// SetLinePrice.
        /// </summary>
        internal static void SetLineCurrPrice(OrderItem line, double value)
        {
            line.CurrPrice = value;
        }

        /// <summary>
        /// Returns object rather than a specific type, so callers must cast it or call ToString
        /// before use. If CurrCode is a value type, it is boxed on each call.
        /// </summary>
        internal static object GetLineCurrCode(OrderItem line)
        {
            return line.CurrCode;
        }

        /// <summary>
        /// Sets only CurrExc; CurrPrice and Price keep their values.
        /// </summary>
        internal static void SetLineCurrExc(OrderItem line, double value)
        {
            line.CurrExc = value;
        }

        internal static double GetLineCurrPrice(OrderItem line)
        {
            return line.CurrPrice;
        }

        internal static double GetLineCurrExc(OrderItem line)
        {
            return line.CurrExc;
        }

        internal static void SetLinePrice(OrderItem line, double value)
        {
            line.Price = value;
        }

        internal static string GetLineTransCode(OrderItem line)
        {
            return line.TransCode;
        }

        internal static string GetLineActionCode(OrderItem line)
        {
            return line.ActionCode;
        }

        /// <summary>
        /// Quantity and Quantity2 come back as double, matching the double quantity fields on
        /// InvoiceAllItem.
        /// </summary>
        internal static double GetLineQuantity(OrderItem line)
        {
            return line.Quantity;
        }

        internal static double GetLineQuantity2(OrderItem line)
        {
            return line.Quantity2;
        }

        internal static double GetLineDeliveredQuantity(OrderItem line)
        {
            return line.DeliveredQuantity;
        }

        /// <summary>
        /// The line discounts come back as float while InvoiceAllItem discounts are double.
        /// Widening keeps the float's binary rounding, e.g. 0.1f read as a double is
        /// 0.100000001490116.
        /// </summary>
        internal static float GetLineDiscount1(OrderItem line)
        {
            return line.Discount1;
        }

        internal static float GetLineDiscount2(OrderItem line)
        {
            return line.Discount2;
        }

        internal static float GetLineDiscount3(OrderItem line)
        {
            return line.Discount3;
        }

        internal static float GetLineDiscount4(OrderItem line)
        {
            return line.Discount4;
        }

        internal static float GetLineDiscount5(OrderItem line)
        {
            return line.Discount5;
        }

        internal static float GetLineDiscount6(OrderItem line)
        {
            return line.Discount6;
        }

        /// <summary>
        /// Returned as float. Storing it in InvoiceAllItem.vat, an int, needs an explicit cast that
        /// truncates.
        /// </summary>
        internal static float GetLineVat(OrderItem line)
        {
            return line.Vat;
        }

        internal static bool GetLineVatInOut(OrderItem line)
        {
            return line.VatInOut;
        }

        internal static OrderStatus GetLineStatus(OrderItem line)
        {
            return line.Status;
        }

        internal static string GetLineDescription2(OrderItem line)
        {
            return line.Description2;
        }

        /// <summary>
        /// The delivery date comes back as text, the same type as InvoiceAllItem.deliverdate.
        /// </summary>
        internal static string GetLineDeliveryDate(OrderItem line)
        {
            return line.DeliveryDate;
        }

        /// <summary>
        /// Text, whereas InvoiceAll.transdate is a DateTime, so moving the date from an order to an
        /// invoice needs a parse.
        /// </summary>
        internal static string GetOrderTransDate(OrderModel order)
        {
            return order.TransDate;
        }

        internal static string GetOrderEmployeeNo(OrderModel order)
        {
            return order.EmployeeNo;
        }

        /// <summary>
        /// The order-level currency comes back typed as CurrCode, whereas GetLineCurrCode returns a
        /// line's currency as object.
        /// </summary>
        internal static CurrCode GetOrderCurrCode(OrderModel order)
        {
            return order.CurrCode;
        }

        /// <summary>
        /// Writes only the order-level CurrExc. Each line keeps its own CurrExc, which
        /// SetLineCurrExc sets.
        /// </summary>
        internal static void SetOrderCurrExc(OrderModel order, double value)
        {
            order.CurrExc = value;
        }

        internal static string GetOrderNotes(OrderModel order)
        {
            return order.Notes;
        }

        internal static int GetOrderReceiptTypeId(OrderModel order)
        {
            return order.ReceiptTypeId;
        }

        internal static double GetOrderCurrExc(OrderModel order)
        {
            return order.CurrExc;
        }

        /// <summary>
        /// These return the order's isnetsale and paymentmeanscode, which share their types (bool
        /// and int) with the same-named fields on InvoiceAll.
        /// </summary>
        internal static bool GetOrderIsNetSale(OrderModel order)
        {
            return order.isnetsale;
        }

        internal static int GetOrderPaymentMeansCode(OrderModel order)
        {
            return order.paymentmeanscode;
        }
    }
}
