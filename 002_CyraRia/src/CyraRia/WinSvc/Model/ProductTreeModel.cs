/*
 * Defines the data-contract shape of a product tree: a stock record with a status and description,
 * heading a list of items that are each a product or an operation with a quantity and a loss
 * quantity. Both classes follow one pattern. A private init method sets defaults, and both the
 * constructor and an [OnDeserializing] callback call it. Instances built in code and instances
 * rebuilt from a stream therefore start from the same Open or Product value and an empty
 * Description.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// Ürün ağacı modeli - Ürün ağacına ait bilgileri içerir
    /// </summary>
    [DataContract]
    public class ProductTreeModel
    {
        /// <summary>
        /// DataContractSerializer does not run the constructor, so this callback is what applies
        /// the defaults before stored members are read. Any value present in the stream then
        /// overwrites them.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext sc)
        {
            InitProductTreeModel();
        }

        private void InitProductTreeModel()
        {
            Status = Status.Open;
            Description = "";
        }

        public ProductTreeModel()
        {
            InitProductTreeModel();
        }
        [DataMember]
        [Description("Ürün ağacına ait stok bilgilerini tutar.")]
        public StockModel StockData { get; set; }
        [DataMember]
        [Description("Ürün ağacı için açıklama alanı. Detaylı bilgi girilebilir.")]
        public string Description { get; set; }
        [DataMember]
        [Description("Ürün ağacının durumunu belirtir. Açık veya Kapalı olabilir.")]
        public Status Status { get; set; }
        /// <summary>
        /// Neither init method creates this list, so it stays null until it is assigned or
        /// deserialized.
        /// </summary>
        [DataMember]
        [Description("Ürün ağacındaki tüm ürün ve operasyonları içeren liste.")]
        public List<ProductTreeItem> treeItemList { get; set; }
    }
    /// <summary>
    /// Ürün ağacı elemanı - Ürün ağacındaki ürün veya operasyon bilgilerini içerir
    /// </summary>
    public class ProductTreeItem
    {
        [OnDeserializing]
        private void OnDeserializing(StreamingContext sc)
        {
            InitProductTreeItem();
        }

        private void InitProductTreeItem()
        {
            Type = ItemType.Product;
            Description = "";
        }
        public ProductTreeItem()
        {
            InitProductTreeItem();
        }
         [Description("Ürün veya operasyonun stok bilgilerini tutar.")]
        public StockModel StockData { get; set; }
        [Description("Ürün ağacı elemanının tipini belirtir. Ürün veya Operasyon olabilir.")]
        public ItemType Type { get; set; }        
        [Description("Ürün ağacı elemanına ait açıklama alanı. Detaylı bilgi girilebilir.")]
        public string Description { get; set; }
        [Description("Ürün veya operasyonun miktarını belirtir.")]
        public double Quantity { get; set; }
        [Description("Üretim sırasında oluşabilecek fire miktarını belirtir.")]
        public double LossQuantity { get; set; }


    }
}
