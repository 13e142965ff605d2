/*
 * Defines the data shape of a stock information record as plain property classes nested under
 * Root. Root holds lists of recent purchases, recent sales, per-depot quantities and per-currency
 * prices, plus single-value summaries of the last purchase and sale. The classes carry no logic,
 * so a JSON serializer fills or writes them by property name, and renaming a property changes
 * which key it matches. Description attributes give each field's meaning in Turkish and can be
 * read through reflection. Several classes hold two properties whose names differ only in letter
 * case, and each of these is a separate value.
 */
using System.ComponentModel;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace CyraRia.WinSvc.Model
{
    public class StockInfoModel
    {
        /// <summary>
        /// Holds one entry per depot. The quantity is kept twice: as a double in count and as text
        /// in Remain.
        /// </summary>
        public class DepotCountList
        {
            [Description("Depo adı - stoğun bulunduğu deponun ismi.")]
            public string depotName { get; set; }
            [Description("Depodaki stok miktarı - ilgili depoda mevcut olan ürün miktarı.")]
            public double count { get; set; }
            /// <summary>
            /// DepotName and depotName are distinct properties that differ only by case. Nothing
            /// here keeps them, or Remain and count, in step.
            /// </summary>
            public string DepotName { get; set; }
            public string Remain { get; set; }

        }
        /// <summary>
        /// Quantity and CurrPrice are numeric, while CurrRate, InputPrice and RemainAmount stay as
        /// text. Per its description, TransDate is text in day.month.year form, for example
        /// 05.03.2024, and is never parsed as a date.
        /// </summary>
        public class LastBuyList
        {
 
            [Description("Tedarikçi/Alım yapılan firma adı.")]
            public string ActName { get; set; }
            [Description("Alım işleminin tarihi (gg.aa.yyyy formatında).")]
            public string TransDate { get; set; }
            [Description("Satın alınan miktar.")]
            public double Quantity { get; set; }
            [Description("Birim fiyat - işlemdeki para birimine göre ürünün birim fiyatı.")]
            public double CurrPrice { get; set; }
            [Description("Para birimi kodu (örn: TRY, USD, EUR).")]
            public string CurrCode { get; set; }
            public string InvoiceDate { get; set; }
            public string CurrRate { get; set; }
            public string CurrAbbr { get; set; }
            public string InputPrice { get; set; }
            public string RemainAmount { get; set; }

        }
        /// <summary>
        /// Mirrors LastBuyList field for field, except that it carries Amount where the purchase
        /// entry has RemainAmount.
        /// </summary>
        public class LastSellList
        {

            [Description("Müşteri/Satış yapılan firma adı.")]
            public string ActName { get; set; }
            [Description("Satış işleminin tarihi (gg.aa.yyyy formatında).")]
            public string TransDate { get; set; }
            [Description("Satılan ürün miktarı.")]
            public double Quantity { get; set; }
            [Description("Birim fiyat - işlemdeki para birimine göre ürünün satış fiyatı.")]
            public double CurrPrice { get; set; }
            [Description("Para birimi kodu (örn: TRY, USD, EUR).")]
            public string CurrCode { get; set; }
            public string InvoiceDate { get; set; }
            public string CurrRate { get; set; }
            public string CurrAbbr { get; set; }
            public string InputPrice { get; set; }
            public string Amount { get; set; }

        }
        /// <summary>
        /// One price per currency. The price is numeric, while OfferPrice and CurrAbbr stay as
        /// text.
        /// </summary>
        public class CurrPriceList
        {
            [Description("Para birimi adı (örn: Türk Lirası, Amerikan Doları).")]
            public string currName { get; set; }
            [Description("Güncel fiyat - ilgili para birimi cinsinden fiyat bilgisi.")]
            public double price { get; set; }
            public string CurrAbbr { get; set; }
            public string OfferPrice { get; set; }
            
        }
        /// <summary>
        /// All four list properties start as null until they are assigned, so a record missing a
        /// list leaves that property null rather than empty.
        /// </summary>
        public class Root
        {
            [Description("Son yapılan alış işlemlerinin listesi.")]
            public List<LastBuyList> lastBuyLists { get; set; }
            [Description("Son yapılan satış işlemlerinin listesi.")]
            public List<LastSellList> lastSellLists { get; set; }
            [Description("Tüm depolar ve bu depolardaki mevcut stok miktarları.")]
            public List<DepotCountList> depotCountList { get; set; }
            [Description("Güncel fiyatların listesi (para birimi bazında).")]
            public List<CurrPriceList> currPriceList { get; set; }
            /// <summary>
            /// These summary values are stored apart from lastBuyLists and lastSellLists. Nothing
            /// in this class derives them from the first list entry or checks that they match.
            /// </summary>
            [Description("Son alış işleminin fiyatı.")]
            public double lastBuy { get; set; }
            [Description("Son alış işleminin para birimi kodu.")]
            public string lastBuyCurr { get; set; }
            [Description("Son satış işleminin para birimi kodu.")]
            public string lastSellCurr { get; set; }
            [Description("Son satış işleminin fiyatı.")]
            public double lastSell { get; set; }
            [Description("Son alış işleminin yapıldığı tedarikçi/firma adı.")]
            public string lastBuyAct { get; set; }
            [Description("Son satış işleminin yapıldığı müşteri/firma adı.")]
            public string lastSellAct { get; set; }
            [Description("Son alış işleminin tarihi (gg.aa.yyyy formatında).")]
            public string lastBuyDate { get; set; }
            [Description("Son alış işleminin miktarı.")]
            public double lastBuyQuantity { get; set; }
            /// <summary>
            /// LastBuyDate differs from lastBuyDate only by case. The two hold independent values.
            /// </summary>
            public string LastBuyCurrAbbr { get; set; }
            public string LastBuyRemainAmount { get; set; }
            public string LastBuyDate { get; set; }
            public string LastBuyCurrRate { get; set; }
            public string LastBuyInputPrice { get; set; }
            public string StockCurrAbbr { get; set; }
            public string StockCurrRate { get; set; }
            public string StockInputPrice { get; set; }
        }

    }
}
