/*
 * Gives the rest of the partial EntegrasyonLib class a set of small static entry points. Each
 * takes an untyped object, casts it to one model type (OrderModel, OrderItem, StockReqModel,
 * StockReqModelItem, OfferModel, SalesOfferItem, a list of items, or a MarshalByValueComponent),
 * and reads one member, or writes one in a single case. Because every parameter is typed object,
 * the cast is the only type check: an object of another type throws InvalidCastException, and null
 * throws NullReferenceException before any member is touched. The methods keep no state of their
 * own and act only on the instance passed in, so call order matters only where a write is followed
 * by a read of the same member. Every method is marked NoInlining, which keeps it a distinct call
 * in stack traces and profiles instead of being folded into its caller by the JIT.
 */
using System.Collections.Generic;

namespace CyraRia.WinSvc
{
    public partial class EntegrasyonLib
    {
        /// <summary>
        /// Opens the OrderModel readers. Their return type is object, so a value-typed member comes
        /// back boxed and the caller must cast or unbox it to the member's real type. Unboxing to
        /// any other type, for example reading an int as a long, throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOrderInstructionNote(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderModel)a).instructionnote;
        }

        /// <summary>
        /// Returns paymentduedate exactly as stored, with no parsing, formatting or time-zone
        /// handling, so the caller sees whatever type and value the model holds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOrderPaymentDueDate(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderModel)a).paymentduedate;
        }

        /// <summary>
        /// Reads the member spelled paymentcannelcode, while the method name spells it Channel. A
        /// search for the member has to use the field's own spelling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOrderPaymentChannelCode(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderModel)a).paymentcannelcode;
        }

        /// <summary>
        /// GroupCode, SpecCode1 and SpecCode2 are three separate members, each read by its own
        /// method. No method substitutes one for another when a value is absent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOrderGroupCode(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderModel)a).GroupCode;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOrderSpecCode1(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderModel)a).SpecCode1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOrderSpecCode2(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderModel)a).SpecCode2;
        }

        /// <summary>
        /// Description, Description1 and Description2 are read independently. If a member holds
        /// null, null is returned as is; no empty-string default is applied here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOrderDescription(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderModel)a).Description;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOrderDescription1(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderModel)a).Description1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOrderDescription2(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderModel)a).Description2;
        }

        /// <summary>
        /// Unlike the readers above, this one is typed as OrderStatus, so the caller gets the value
        /// without a cast and a type mismatch is caught at compile time on the caller's side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static CyraRia.WinSvc.Model.OrderStatus GetOrderStatus(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderModel)a).OrderStatus;
        }

        /// <summary>
        /// The Receiver_ readers that follow, through GetOrderReceiverGibEtiket, each return one
        /// receiver member of the same OrderModel instance. They do not combine members into a
        /// formatted name or address, so any joining of Address1 and Address2, or of Town, City,
        /// Region, State and Country, happens in the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOrderReceiverName(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderModel)a).Receiver_Name;
        }

        /// <summary>
        /// The member is Receiver_Taxno, with a lower-case n, while the method name writes TaxNo.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOrderReceiverTaxNo(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderModel)a).Receiver_Taxno;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOrderReceiverEmail(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderModel)a).Receiver_Email;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOrderReceiverPhone(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderModel)a).Receiver_Phone;
        }

        /// <summary>
        /// Receiver_Gsm and Receiver_Phone are separate members; neither falls back to the other
        /// when empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOrderReceiverGsm(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderModel)a).Receiver_Gsm;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOrderReceiverAddress1(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderModel)a).Receiver_Address1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOrderReceiverAddress2(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderModel)a).Receiver_Address2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOrderReceiverPostCode(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderModel)a).Receiver_PostCode;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOrderReceiverTown(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderModel)a).Receiver_Town;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOrderReceiverCity(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderModel)a).Receiver_City;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOrderReceiverRegion(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderModel)a).Receiver_Region;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOrderReceiverState(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderModel)a).Receiver_State;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOrderReceiverCountry(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderModel)a).Receiver_Country;
        }

        /// <summary>
        /// The member is Receiver_gibetiket, lower case after the prefix, while the method name
        /// capitalizes it as GibEtiket.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOrderReceiverGibEtiket(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderModel)a).Receiver_gibetiket;
        }

        /// <summary>
        /// Casts to System.ComponentModel.MarshalByValueComponent, the base class of System.Data
        /// types such as DataTable and DataSet, and calls its Dispose. Any such component is
        /// accepted, not only one table type. The instance must not be used afterwards, and null
        /// throws NullReferenceException rather than being ignored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeComponent(object a)
        {
            ((System.ComponentModel.MarshalByValueComponent)a).Dispose();
        }

        /// <summary>
        /// Opens the StockReqModel header readers. This group reads members of the request object
        /// itself; per-line values are read by the StockReqModelItem readers below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStockReqApiKey(object a)
        {
            return ((CyraRia.WinSvc.Model.StockReqModel)a).ApiKey;
        }

        /// <summary>
        /// The int-typed readers return the value directly with no boxing, so the caller needs no
        /// cast, unlike the object-returning ApiKey reader above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStockReqCompanyId(object a)
        {
            return ((CyraRia.WinSvc.Model.StockReqModel)a).companyid;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStockReqPeriodId(object a)
        {
            return ((CyraRia.WinSvc.Model.StockReqModel)a).cperiodid;
        }

        /// <summary>
        /// Reads depotidreq, while GetStockReqDepotId reads depotid. The two are distinct members
        /// of the same model, so swapping these calls silently swaps the values with no error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStockReqRequestDepotId(object a)
        {
            return ((CyraRia.WinSvc.Model.StockReqModel)a).depotidreq;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStockReqDepotId(object a)
        {
            return ((CyraRia.WinSvc.Model.StockReqModel)a).depotid;
        }

        /// <summary>
        /// Casts to List&lt;StockReqModelItem&gt; rather than to the model, so the caller must pass
        /// the item list itself. A list of three items gives 3 and an empty list gives 0; a list of
        /// any other element type throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStockReqItemCount(object a)
        {
            return ((System.Collections.Generic.List<CyraRia.WinSvc.Model.StockReqModelItem>)a).Count;
        }

        /// <summary>
        /// Opens the StockReqModelItem readers. Each takes a single element of the item list;
        /// passing the list or the header model throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStockReqItemStockId(object a)
        {
            return ((CyraRia.WinSvc.Model.StockReqModelItem)a).stockid;
        }

        /// <summary>
        /// quantity is returned as a double with no rounding, so a value such as 2.5 comes back as
        /// 2.5.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetStockReqItemQuantity(object a)
        {
            return ((CyraRia.WinSvc.Model.StockReqModelItem)a).quantity;
        }

        /// <summary>
        /// unitid is a short, so valid values lie between -32768 and 32767; a caller that widens it
        /// to int keeps the value unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static short GetStockReqItemUnitId(object a)
        {
            return ((CyraRia.WinSvc.Model.StockReqModelItem)a).unitid;
        }

        /// <summary>
        /// quantity2 and quantity3 are separate members. Nothing here derives either one from
        /// quantity or from the other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetStockReqItemQuantity2(object a)
        {
            return ((CyraRia.WinSvc.Model.StockReqModelItem)a).quantity2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetStockReqItemQuantity3(object a)
        {
            return ((CyraRia.WinSvc.Model.StockReqModelItem)a).quantity3;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStockReqItemDescription(object a)
        {
            return ((CyraRia.WinSvc.Model.StockReqModelItem)a).description;
        }

        /// <summary>
        /// Reads insertdate from the item. GetStockReqInsertDate further down reads a member of the
        /// same name from the header model, and the two are not linked, so the item value can
        /// differ from the header value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStockReqItemInsertDate(object a)
        {
            return ((CyraRia.WinSvc.Model.StockReqModelItem)a).insertdate;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStockReqItemRequiredDate(object a)
        {
            return ((CyraRia.WinSvc.Model.StockReqModelItem)a).requireddate;
        }

        /// <summary>
        /// Item-level insertuserid; the header has its own insertuserid, read by
        /// GetStockReqInsertUserId, with no check that the two match.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStockReqItemInsertUserId(object a)
        {
            return ((CyraRia.WinSvc.Model.StockReqModelItem)a).insertuserid;
        }

        /// <summary>
        /// Returns to the StockReqModel header. The header and item readers are interleaved in this
        /// class, but each casts to its own type, so their order here has no effect at run time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStockReqReceiptNo(object a)
        {
            return ((CyraRia.WinSvc.Model.StockReqModel)a).receiptno;
        }

        /// <summary>
        /// receipttype is read as an int here, while transtype below is a short. A caller storing
        /// both in one variable must respect the narrower range of transtype.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStockReqReceiptType(object a)
        {
            return ((CyraRia.WinSvc.Model.StockReqModel)a).receipttype;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStockReqTransDate(object a)
        {
            return ((CyraRia.WinSvc.Model.StockReqModel)a).transdate;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStockReqEmployeeId(object a)
        {
            return ((CyraRia.WinSvc.Model.StockReqModel)a).employeeid;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStockReqDescription(object a)
        {
            return ((CyraRia.WinSvc.Model.StockReqModel)a).description;
        }

        /// <summary>
        /// transtype is a short, so values lie between -32768 and 32767.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static short GetStockReqTransType(object a)
        {
            return ((CyraRia.WinSvc.Model.StockReqModel)a).transtype;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStockReqTransCode(object a)
        {
            return ((CyraRia.WinSvc.Model.StockReqModel)a).transcode;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStockReqInsertDate(object a)
        {
            return ((CyraRia.WinSvc.Model.StockReqModel)a).insertdate;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStockReqInsertUserId(object a)
        {
            return ((CyraRia.WinSvc.Model.StockReqModel)a).insertuserid;
        }

        /// <summary>
        /// Opens the OfferModel header readers, which mirror the StockReqModel ones for ApiKey,
        /// companyid and cperiodid but cast to OfferModel. Passing a StockReqModel here throws
        /// InvalidCastException even though the member names are the same.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOfferApiKey(object a)
        {
            return ((CyraRia.WinSvc.Model.OfferModel)a).ApiKey;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetOfferCompanyId(object a)
        {
            return ((CyraRia.WinSvc.Model.OfferModel)a).companyid;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetOfferPeriodId(object a)
        {
            return ((CyraRia.WinSvc.Model.OfferModel)a).cperiodid;
        }

        /// <summary>
        /// actid (int) and actno (object) are read independently, as are depotid and depotno below.
        /// Nothing here checks that a pair refers to the same record.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetOfferActId(object a)
        {
            return ((CyraRia.WinSvc.Model.OfferModel)a).actid;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOfferActNo(object a)
        {
            return ((CyraRia.WinSvc.Model.OfferModel)a).actno;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOfferAddress(object a)
        {
            return ((CyraRia.WinSvc.Model.OfferModel)a).address;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetOfferDepotId(object a)
        {
            return ((CyraRia.WinSvc.Model.OfferModel)a).depotid;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOfferDepotNo(object a)
        {
            return ((CyraRia.WinSvc.Model.OfferModel)a).depotno;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOfferReceiptNo(object a)
        {
            return ((CyraRia.WinSvc.Model.OfferModel)a).receiptno;
        }

        /// <summary>
        /// Counts a List&lt;SalesOfferItem&gt;, the offer's item list; for example, two lines give
        /// 2. Passing the StockReqModelItem list throws InvalidCastException even though both are
        /// lists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetOfferItemCount(object a)
        {
            return ((System.Collections.Generic.List<CyraRia.WinSvc.Model.SalesOfferItem>)a).Count;
        }

        /// <summary>
        /// Opens the SalesOfferItem readers. Each takes one offer line, not the OfferModel header.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetOfferItemStockId(object a)
        {
            return ((CyraRia.WinSvc.Model.SalesOfferItem)a).stockid;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOfferItemStockNo(object a)
        {
            return ((CyraRia.WinSvc.Model.SalesOfferItem)a).stockno;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOfferItemDescription(object a)
        {
            return ((CyraRia.WinSvc.Model.SalesOfferItem)a).description;
        }

        /// <summary>
        /// quantity, quantity2 and deliveredquantity are returned raw as doubles. Any arithmetic
        /// between them is left to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetOfferItemQuantity(object a)
        {
            return ((CyraRia.WinSvc.Model.SalesOfferItem)a).quantity;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetOfferItemQuantity2(object a)
        {
            return ((CyraRia.WinSvc.Model.SalesOfferItem)a).quantity2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetOfferItemDeliveredQuantity(object a)
        {
            return ((CyraRia.WinSvc.Model.SalesOfferItem)a).deliveredquantity;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetOfferItemPrice(object a)
        {
            return ((CyraRia.WinSvc.Model.SalesOfferItem)a).price;
        }

        /// <summary>
        /// The six discount readers return float. When a caller widens a float to double, it keeps
        /// float precision, so 0.1f becomes about 0.100000001490116 rather than exactly 0.1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetOfferItemDiscount1(object a)
        {
            return ((CyraRia.WinSvc.Model.SalesOfferItem)a).discount1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetOfferItemDiscount2(object a)
        {
            return ((CyraRia.WinSvc.Model.SalesOfferItem)a).discount2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetOfferItemDiscount3(object a)
        {
            return ((CyraRia.WinSvc.Model.SalesOfferItem)a).discount3;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetOfferItemDiscount4(object a)
        {
            return ((CyraRia.WinSvc.Model.SalesOfferItem)a).discount4;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetOfferItemDiscount5(object a)
        {
            return ((CyraRia.WinSvc.Model.SalesOfferItem)a).discount5;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetOfferItemDiscount6(object a)
        {
            return ((CyraRia.WinSvc.Model.SalesOfferItem)a).discount6;
        }

        /// <summary>
        /// vat is a float like the discounts, while vatinout, read next, is a bool and is returned
        /// as is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetOfferItemVat(object a)
        {
            return ((CyraRia.WinSvc.Model.SalesOfferItem)a).vat;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetOfferItemVatInOut(object a)
        {
            return ((CyraRia.WinSvc.Model.SalesOfferItem)a).vatinout;
        }

        /// <summary>
        /// Reads the line's status member, typed OfferStatus. GetOfferStatus reads the header's
        /// OfferStatus member, and the two are independent values of the same type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static CyraRia.WinSvc.Model.OfferStatus GetOfferItemStatus(object a)
        {
            return ((CyraRia.WinSvc.Model.SalesOfferItem)a).status;
        }

        /// <summary>
        /// currexc, currcode and currprice are returned exactly as stored on the line, with no
        /// currency conversion. The line's currexc is a different member from the header currexc
        /// that SetOfferCurrExc and GetOfferCurrExc use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetOfferItemCurrExc(object a)
        {
            return ((CyraRia.WinSvc.Model.SalesOfferItem)a).currexc;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOfferItemCurrCode(object a)
        {
            return ((CyraRia.WinSvc.Model.SalesOfferItem)a).currcode;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetOfferItemCurrPrice(object a)
        {
            return ((CyraRia.WinSvc.Model.SalesOfferItem)a).currprice;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOfferTransDate(object a)
        {
            return ((CyraRia.WinSvc.Model.OfferModel)a).transdate;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOfferInsertDate(object a)
        {
            return ((CyraRia.WinSvc.Model.OfferModel)a).insertdate;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetOfferInsertUserId(object a)
        {
            return ((CyraRia.WinSvc.Model.OfferModel)a).insertuserid;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetOfferEmployeeId(object a)
        {
            return ((CyraRia.WinSvc.Model.OfferModel)a).employeeid;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOfferEmployeeNo(object a)
        {
            return ((CyraRia.WinSvc.Model.OfferModel)a).employeeno;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOfferCurrCode(object a)
        {
            return ((CyraRia.WinSvc.Model.OfferModel)a).currcode;
        }

        /// <summary>
        /// This is the only writer in the class. It assigns the header's currexc on the given
        /// OfferModel instance. A later GetOfferCurrExc on the same instance reads that member, so
        /// after SetOfferCurrExc(m, 1.5) it reads 1.5 unless something changes the member in
        /// between. Item-level currexc values are not touched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetOfferCurrExc(object a, double value)
        {
            ((CyraRia.WinSvc.Model.OfferModel)a).currexc = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOfferTransCode(object a)
        {
            return ((CyraRia.WinSvc.Model.OfferModel)a).transcode;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetOfferReceiptType(object a)
        {
            return ((CyraRia.WinSvc.Model.OfferModel)a).receipttype;
        }

        /// <summary>
        /// Reads the header currexc that SetOfferCurrExc assigns. It returns a double directly, not
        /// object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetOfferCurrExc(object a)
        {
            return ((CyraRia.WinSvc.Model.OfferModel)a).currexc;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOfferDescription(object a)
        {
            return ((CyraRia.WinSvc.Model.OfferModel)a).description;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static CyraRia.WinSvc.Model.OfferStatus GetOfferStatus(object a)
        {
            return ((CyraRia.WinSvc.Model.OfferModel)a).OfferStatus;
        }

        /// <summary>
        /// The header totals are floats, which hold about seven significant digits. A value such as
        /// 1234567.89 is held as 1234567.875, and widening it to double keeps that stored value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetOfferProductSum(object a)
        {
            return ((CyraRia.WinSvc.Model.OfferModel)a).productsum;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetOfferTotal(object a)
        {
            return ((CyraRia.WinSvc.Model.OfferModel)a).total;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetOfferCurrTotal(object a)
        {
            return ((CyraRia.WinSvc.Model.OfferModel)a).currtotal;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetOfferVatSum(object a)
        {
            return ((CyraRia.WinSvc.Model.OfferModel)a).vatsum;
        }

        /// <summary>
        /// breaktotal and discountsum are read as stored; nothing here recomputes them from the
        /// lines.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetOfferBreakTotal(object a)
        {
            return ((CyraRia.WinSvc.Model.OfferModel)a).breaktotal;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetOfferDiscountSum(object a)
        {
            return ((CyraRia.WinSvc.Model.OfferModel)a).discountsum;
        }

        /// <summary>
        /// These header discount members, discount1, discount2 and discounttotal1, are separate
        /// from the six per-line discounts on SalesOfferItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetOfferDiscount1(object a)
        {
            return ((CyraRia.WinSvc.Model.OfferModel)a).discount1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetOfferDiscount2(object a)
        {
            return ((CyraRia.WinSvc.Model.OfferModel)a).discount2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetOfferDiscountTotal1(object a)
        {
            return ((CyraRia.WinSvc.Model.OfferModel)a).discounttotal1;
        }

        /// <summary>
        /// Back to OrderModel. DepotId and ActId are returned as int, not object, unlike most
        /// earlier OrderModel readers. Passing an OfferModel throws InvalidCastException even
        /// though it also has depot and act members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetOrderDepotId(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderModel)a).DepotId;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetOrderActId(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderModel)a).ActId;
        }

        /// <summary>
        /// Reserve1 to Reserve4 belong to OrderItem, not OrderModel, so these four readers need one
        /// order line. Passing the order itself throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOrderItemReserve1(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderItem)a).Reserve1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOrderItemReserve2(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderItem)a).Reserve2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOrderItemReserve3(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderItem)a).Reserve3;
        }

        /// <summary>
        /// Like the other Reserve readers, this returns the member as object exactly as stored,
        /// null included, without conversion.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOrderItemReserve4(object a)
        {
            return ((CyraRia.WinSvc.Model.OrderItem)a).Reserve4;
        }
    }
}
