/*
 * Declares the read-write properties of one line: the same companyid, cperiodid and receiptid keys
 * as IEvrak, with the same types, plus stock and depot references, quantities, prices, discounts,
 * VAT and tax amounts, and reserved strings. As in IEvrak, every member is a plain get/set
 * property, dates are strings, and amounts mix double and decimal, so moving a value between these
 * types needs an explicit conversion.
 */
using CyraRia.WinSvc.Model;
using System.ComponentModel.DataAnnotations;

public interface IEvrakItem
    {
    int companyid { get; set; }
    
    int cperiodid { get; set; }
    
    string receiptid { get; set; }
    
    /// <summary>
    /// itemno is short?, so it is limited to 32767 and may be null.
    /// </summary>
    short? itemno { get; set; }

    string actioncode { get; set; }

    short? itemtype { get; set; }

    int stockid { get; set; }

    int? exprevid { get; set; }

    int? fixtureid { get; set; }

    string barcode { get; set; }

    string description { get; set; }

    string fullcont { get; set; }

    string groupcode { get; set; }

    string speccode1 { get; set; }

    string speccode2 { get; set; }

    string transcode { get; set; }

    /// <summary>
    /// Quantities and prices are double, so values such as 0.1 are not exact and sums can drift.
    /// Totals such as total and nettotal are decimal, so computing one from the other needs a cast.
    /// </summary>
    double qtrans { get; set; }

    double price { get; set; }

    double currprice { get; set; }

    decimal currpricetrans { get; set; }

    decimal total { get; set; }

    string currcode { get; set; }

    string currdate { get; set; }

    double currexc { get; set; }

    double currtotal { get; set; }

    int? gradeid { get; set; }

    double quantity { get; set; }

    double quantity2 { get; set; }

    double quantity3 { get; set; }

    double fquantity { get; set; }

    double fquantity2 { get; set; }

    double fquantity3 { get; set; }

    double quantitytrans { get; set; }

    short? unitidtrans { get; set; }

    double costprice { get; set; }

    int depotid { get; set; }

    /// <summary>
    /// The six discounts are separate fields, not a collection, so any code that handles all of
    /// them must name each one.
    /// </summary>
    decimal discount1 { get; set; }

    decimal discount2 { get; set; }

    decimal discount3 { get; set; }

    decimal discount4 { get; set; }

    decimal discount5 { get; set; }

    decimal discount6 { get; set; }

    string duedate { get; set; }

    double netprice { get; set; }

    /// <summary>
    /// vat is a decimal paired with the vatinout flag below. A non-nullable bool reads false when
    /// unset.
    /// </summary>
    decimal vat { get; set; }

    bool vatinout { get; set; }

    decimal taxprivate { get; set; }

    decimal taxprivatetotal { get; set; }

    decimal vattotal { get; set; }

    decimal discounttotal { get; set; }

    decimal discounttotaloutvat { get; set; }

    int? employeeid { get; set; }

    int? unitid { get; set; }

    decimal nettotal { get; set; }

    string qtyselect { get; set; }

    bool notconvertunit { get; set; }

    string poskasa { get; set; }

    string poskasiyer { get; set; }

    int? posdepartman { get; set; }

    string partyno { get; set; }

    double interestrate { get; set; }

    double dquantity { get; set; }

    int? projectid { get; set; }

    int? acccostcenterid { get; set; }

    short? status { get; set; }

    int? stockpricetypeid { get; set; }

    bool priceact { get; set; }

    double varunitvalue { get; set; }

    int? budgetid { get; set; }

    decimal discountcurrtotal { get; set; }

    decimal takeupmultitem { get; set; }

    decimal takeupdivitem { get; set; }

    decimal takeuptaxsumitem { get; set; }

    /// <summary>
    /// rezerve1 to rezerve6 are free strings that this interface leaves unconstrained.
    /// </summary>
    string rezerve1 { get; set; }

    string rezerve2 { get; set; }

    string rezerve3 { get; set; }

    string rezerve4 { get; set; }

    string rezerve5 { get; set; }

    string rezerve6 { get; set; }

    double grams { get; set; }

    double width { get; set; }

    double diffpriceper { get; set; }

    double diffpriceunit { get; set; }

    double diffpricetotal { get; set; }

    double minuscost { get; set; }

    int? storehouseid { get; set; }

    int? vehicleid { get; set; }

    double vehiclecountstart { get; set; }

    double vehiclecountend { get; set; }

    int? pprotreeid { get; set; }

    bool babscheck { get; set; }

    bool otvrate { get; set; }

    string packingtypecode { get; set; }

    string packingid { get; set; }

    /// <summary>
    /// pquantity is int? while every other quantity is double, so it holds whole numbers only and
    /// may be null.
    /// </summary>
    int? pquantity { get; set; }

    string description2 { get; set; }

    double fobtotal { get; set; }

    short? multiplier { get; set; }
    string country { get; set; }

    int? insertuserid { get; set; }

    string insertdate { get; set; }

    int? edituserid { get; set; }

    string editdate { get; set; }

    int? glbalertid { get; set; }

    // Read by EntegrasyonLib.AddSevk when it builds the lines of a shipment.
    string UnitCode1 { get; set; }

    string UnitCode2 { get; set; }

    int ColorCodeId { get; set; }

    double IndRate { get; set; }

    double DiscTotal { get; set; }

    double ActTotal { get; set; }

    double AD_MIKTAR { get; set; }

    double ADV_END_WEIGHT { get; set; }

    string StockSeriesAdvancedQty { get; set; }
    }
