/*
 * Describes one order line: item number, stock code and name, note, quantity, unit price and line
 * total. Every field is a string, so nothing here parses the numbers or checks that TOTAL equals
 * QUANTITY times PRICE; a reader converts them under its own culture rules.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CyraRia.WinSvc.Model
{
    public class SiparisDetaylari
    {
        [Display(Description = "Ürün satır numarası. Siparişteki ürünün sıra numarası.")]
        [DataMember]
        public string ITEMNO { get; set; }

        [DataMember]
        [Display(Description = "Stok kodu. Siparişteki ürünün stok numarası.")]
        public string STOCKNO { get; set; }

        [Display(Description = "Stok adı. Siparişteki ürünün adı.")]
        [DataMember]
        public string STOCKNAME { get; set; }

        [DataMember]
        [Display(Description = "Açıklama. Ürünle ilgili ek açıklama veya not.")]
        public string DESCRIPTION { get; set; }

        /// <summary>
        /// Kept as text, so a value such as 2,5 passes through unchanged.
        /// </summary>
        [DataMember]
        [Display(Description = "Miktar. Siparişteki ürünün adedi.")]
        public string QUANTITY { get; set; }

        [DataMember]
        [Display(Description = "Birim fiyat. Siparişteki ürünün birim fiyatı.")]
        public string PRICE { get; set; }

        [Display(Description = "Toplam tutar. Siparişteki ürünün toplam fiyatı.")]
        [DataMember]
        public string TOTAL { get; set; }
    }
}
