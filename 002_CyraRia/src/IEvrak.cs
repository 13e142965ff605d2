/*
 * Declares a large set of read-write properties describing one record: keys, dates, codes, tax
 * data, currency and cash amounts, delivery fields, a series list and an address. Every member is
 * a plain get/set property, so implementers hold all the state and no behaviour is required. Dates
 * and times are typed as string, not DateTime, so nothing here fixes their format. Amounts mix
 * decimal and double, and optional references are nullable int or short.
 */
using System.Collections.Generic;
using CyraRia.WinSvc.Model;
using System.ComponentModel.DataAnnotations;

public interface IEvrak
    {
    string ApiKey { get; set; }

    /// <summary>
    /// companyid and cperiodid are non-nullable, so an auto-property implementation reads 0 until
    /// it is set, and null cannot mark a missing value.
    /// </summary>
    int companyid { get; set; }

    int cperiodid { get; set; }

    /// <summary>
    /// receiptid is a string, while receiptidrelation and accreceiptid further down are int?, so
    /// moving a value between them needs parsing or formatting.
    /// </summary>
    string receiptid { get; set; }

    /// <summary>
    /// transtype is short? but receipttype below is a non-nullable int, so only transtype can be
    /// left null.
    /// </summary>
    short? transtype { get; set; }

    string receiptno { get; set; }

    /// <summary>
    /// Like canceldate, duedate, insertdate and the other date fields, this is a string that the
    /// interface does not validate; comparing or sorting dates needs parsing first.
    /// </summary>
    string transdate { get; set; }

    string groupcode { get; set; }

    string speccode1 { get; set; }

    string speccode2 { get; set; }

    string transcode { get; set; }

    int? employeeid { get; set; }

    short? status { get; set; }

    int? noteid { get; set; }

    string canceldate { get; set; }

    string description { get; set; }

    string edesstatus { get; set; }

    string edesguid { get; set; }

    string documentno { get; set; }

    /// <summary>
    /// total is decimal while currtotal and currexc are double, and C# has no implicit conversion
    /// between decimal and double, so arithmetic across them needs an explicit cast and may lose
    /// precision.
    /// </summary>
    decimal total { get; set; }

    string currcode { get; set; }

    string currdate { get; set; }

    double currexc { get; set; }

    double currtotal { get; set; }

    string currcodetrans { get; set; }

    string currdatetrans { get; set; }

    double currexctrans { get; set; }

    decimal currtotaltrans { get; set; }

    string taxoffice { get; set; }

    string taxno { get; set; }

    string taxcity { get; set; }

    string duedate { get; set; }

    short? dueday { get; set; }

    string dueopsdate { get; set; }

    short? categoryid { get; set; }

    short? paymenttype { get; set; }

    /// <summary>
    /// Each bool flag here is non-nullable, so an unset flag reads as false and cannot be told
    /// apart from an explicit false.
    /// </summary>
    bool exportentry { get; set; }

    bool isfreeinvoice { get; set; }

    double discounttotal1 { get; set; }

    decimal discount1 { get; set; }

    double discounttotal2 { get; set; }

    decimal discount2 { get; set; }

    decimal productsum { get; set; }

    decimal discountsum { get; set; }

    decimal productsumoutvat { get; set; }

    decimal discountsumoutvat { get; set; }

    decimal breaktotaloutvat { get; set; }

    decimal vatsum { get; set; }

    /// <summary>
    /// taxprivatesum is the only nullable decimal in this interface; arithmetic with it uses lifted
    /// operators, so a null value yields a null result unless it is replaced first.
    /// </summary>
    decimal? taxprivatesum { get; set; }

    decimal takeuptaxsum { get; set; }

    bool acccheck { get; set; }

    double costprice { get; set; }

    string duedatevat { get; set; }

    decimal rotatetotal { get; set; }

    decimal takeupmult { get; set; }

    decimal takeupdiv { get; set; }

    decimal stopajrate { get; set; }

    decimal stopaj { get; set; }

    int? cashid { get; set; }

    int depotid { get; set; }

    int? actid { get; set; }

    int? bankid { get; set; }

    decimal banktotal { get; set; }

    short? partcount { get; set; }

    short? glbpaymentid { get; set; }

    string name1 { get; set; }

    string name2 { get; set; }

    int? addressid { get; set; }

    string deliverydate { get; set; }

    int? deliveryactid { get; set; }

    string deliveryname { get; set; }

    string deliveryname2 { get; set; }

    int? deliveryaddressid { get; set; }

    string description1 { get; set; }

    string description2 { get; set; }

    int? projectid { get; set; }

    int? acccostcenterid { get; set; }

    bool currtranstype { get; set; }

    int receipttype { get; set; }

    int? sid { get; set; }

    int? stockpackageid { get; set; }

    bool salesreceipt { get; set; }

    int? cashcashid { get; set; }

    double cashcurrexc { get; set; }

    string cashcurrdate { get; set; }

    string cashcurrcode { get; set; }

    double cashcurrtotal { get; set; }

    decimal cashtotal { get; set; }

    decimal cashreturntotal { get; set; }

    bool returntotalcurr { get; set; }

    double cashreturncurrtotal { get; set; }

    double shipping { get; set; }

    string currcodeshipping { get; set; }

    double currshipping { get; set; }

    decimal interest { get; set; }

    int? accreceiptid { get; set; }

    bool manuelvat { get; set; }

    int? stockpricetypeid { get; set; }

    int? budgetid { get; set; }

    int? empactid { get; set; }

    double breaktotal { get; set; }

    double bonus { get; set; }

    double cashtranstotal { get; set; }

    string salesdate { get; set; }

    bool partypay { get; set; }

    bool senddoc { get; set; }

    decimal currdiscounttotal1 { get; set; }

    int? paymentbankid { get; set; }

    int? receiptidrelation { get; set; }

    int? providerid { get; set; }

    string actgroupcode { get; set; }

    string dueavg { get; set; }

    string excludereason { get; set; }

    decimal babstotal { get; set; }

    string ihracatreason { get; set; }

    string ykdeviceno { get; set; }

    string ykzno { get; set; }

    string yksicno { get; set; }

    string ykfisno { get; set; }

    string incoterms { get; set; }

    int? transportmode { get; set; }

    bool exwithpassenger { get; set; }

    double transportamount { get; set; }

    double insuranceamount { get; set; }

    string passportno { get; set; }

    string passportdate { get; set; }

    int? actidbroker { get; set; }

    string nationalit { get; set; }

    int? insertuserid { get; set; }

    string insertdate { get; set; }

    int? edituserid { get; set; }

    string editdate { get; set; }

    bool isnetsale { get; set; }

    int paymentmeanscode { get; set; }

    string instructionnote { get; set; }

    string paymentduedate { get; set; }

    string paymentcannelcode { get; set; }

    /// <summary>
    /// The interface does not require this list to be created, so callers should not assume it is
    /// non-null. SeriesList and Address come from the imported CyraRia.WinSvc.Model namespace.
    /// </summary>
    List<SeriesList> seriList { get; set; }

    Address Address { get; set; }

    // Read by EntegrasyonLib.AddSevk: the document series the number was taken from, and the time
    // of the document.
    int DocSeriesId { get; set; }

    string TransTime { get; set; }
    }
