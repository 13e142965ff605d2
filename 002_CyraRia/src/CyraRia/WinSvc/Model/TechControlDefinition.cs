/*
 * Holds a technical-control definition for one stock item: its inner, outer and product barcodes,
 * plus a list of detail rows giving the values each control must meet. All of these are marked as
 * data members for DataContractSerializer.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace CyraRia.WinSvc.Model
{
    [Description("Teknik Kontrol Tanımı - Üretim süreçlerindeki teknik kontrolleri tanımlayan ana sınıf")]
    [DataContract]
    public class TechControlDefinition
    {
        /// <summary>
        /// This method has no [OnDeserializing] attribute, so it runs only from the constructor.
        /// Its body is empty, so a new instance keeps StockData, every barcode and the detail list
        /// null.
        /// </summary>
        void OnDeserializing(StreamingContext sc) { }

        [Description("Stok Verileri - Üretilecek stok maddesine ait tüm bilgileri içeren model")]
        [DataMember]
        public StockModel StockData { get; set; }
        [Description("İç Barkod - Ürünün iç ambalajına ait barkod numarası")]
        [DataMember]
        public string InnerBarcode { get; set; }
        [Description("Dış Barkod - Ürünün dış ambalajına ait barkod numarası")]
        [DataMember]
        public string OuterBarcode { get; set; }
        [Description("Ürün Barkodu - Ürünün ana barkod numarası")]
        [DataMember]
        public string ProductBarcode { get; set; }
        [Description("Teknik Kontrol Detay Listesi - Tüketilecek hammaddeler, miktarları ve kontrol değerlerini içeren liste")]
        [DataMember]
        public List<TechControlDefinitionDetail> TechContDefDetailList { get; set; }
        
        public TechControlDefinition()
        {
            OnDeserializing(new StreamingContext());
        }
    }
}
