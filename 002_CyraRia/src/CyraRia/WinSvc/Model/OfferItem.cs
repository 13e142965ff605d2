/*
 * Holds one line item of an offer or order as a DataContract, with stock reference, quantities,
 * price, VAT, six discount rates, currency and delivery date. Each member is a plain property over
 * a private backing field, and no accessor validates or computes anything. Defaults are assigned
 * twice: by the constructor for items created in code, and by an OnDeserializing callback for
 * items the serializer builds without a constructor. The StringLength limits on StockNo and
 * Description are checked only when a DataAnnotations validator is run over the object. CurrPrice
 * is the only property left out of the contract.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// Sipariş/Teklif kalemi
    /// </summary>
    [DataContract]
    public class OfferItem
    {
        /// <summary>
        /// Sets the defaults for items created in code: Open status, TL currency and an exchange
        /// rate of 1. VatInOut, Vat and StockId are set to the values their fields would already
        /// hold. Any change here must be mirrored in SetDefaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OfferItem()
        {
            Status = OfferStatus.Open;
            VatInOut = false;
            Vat = 0;
            CurrCode = CurrCode.TL;
            CurrExc = 1;
            StockId = 0;
        }

        /// <summary>
        /// DataContractSerializer creates the object without running the constructor, so this
        /// callback applies the same defaults before any member is read. Members present in the
        /// payload then overwrite them, and absent ones keep them. For example, an item sent
        /// without CurrExc arrives with 1 rather than 0. Fields not listed here, such as Price or
        /// the discounts, stay at zero or null when missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [OnDeserializing]
        private void SetDefaults(StreamingContext c)
        {
            this.Status = OfferStatus.Open;
            VatInOut = false;
            Vat = 0;
            CurrCode = CurrCode.TL;
            CurrExc = 1;
            StockId = 0;
        }

        /// <summary>
        /// Malzeme Kodu
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        [StringLength(50, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string StockNo
        {
            // StockNo is marked required and is not emitted at its default. Serializing an item
            // whose StockNo is null therefore makes the serializer throw, and a payload that lacks
            // it fails to deserialize. The setter does not enforce the 50-character limit.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.stockNoField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.stockNoField = value;
            }
        }

        /// <summary>
        /// Defaults to 0 on both initialization paths and is optional in the contract.
        /// </summary>
        [DataMember]
        public int StockId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.stockIdField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.stockIdField = value;
            }
        }
        

        /// <summary>
        /// Miktarı
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public double Quantity
        {
            // Quantity uses the same required, non-default pairing as StockNo: an item with
            // Quantity 0 cannot be serialized, and a payload without Quantity is rejected. Nothing
            // here checks for negative values.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.quantityField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.quantityField = value;
            }
        }

        [DataMember]
        public double Quantity2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.quantity2Field;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.quantity2Field = value;
            }
        }

        /// <summary>
        /// Stored independently of Quantity; no accessor compares or limits the two.
        /// </summary>
        [DataMember]
        public double DeliveredQuantity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.DeliveredQuantityField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.DeliveredQuantityField = value;
            }
        }

        /// <summary>
        /// No accessor derives Price from CurrPrice and CurrExc or the reverse; each value is set
        /// on its own.
        /// </summary>
        [DataMember]
        public double Price
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.priceField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.priceField = value;
            }
        }

        /// <summary>
        /// Optional, so null is allowed and an omitted member deserializes as null; the
        /// 100-character limit applies only when the object is validated.
        /// </summary>
        [DataMember]
        [StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string Description
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.descriptionField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.descriptionField = value;
            }
        }
             
        /// <summary>
        /// Defaults to OfferStatus.Open on both paths, so an item deserialized without Status is
        /// still Open.
        /// </summary>
        [DataMember]
        public OfferStatus Status
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.statusField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.statusField = value;
            }
        }

        /// <summary>
        /// VatInOut and Vat default to false and 0 on both paths; this class stores them separately
        /// and never applies the rate to Price.
        /// </summary>
        [DataMember]
        public bool VatInOut
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.vatInOutField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.vatInOutField = value;
            }
        }

        [DataMember]
        public float Vat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.vatField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.vatField = value;
            }
        }

        /// <summary>
        /// The six discount rates are independent floats that default to 0, with no ordering or
        /// combination rule inside this class.
        /// </summary>
        [DataMember]
        public float Discount1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.discount1Field;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.discount1Field = value;
            }
        }

        [DataMember]
        public float Discount2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.discount2Field;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.discount2Field = value;
            }
        }

        [DataMember]
        public float Discount3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.discount3Field;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.discount3Field = value;
            }
        }

        [DataMember]
        public float Discount4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.discount4Field;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.discount4Field = value;
            }
        }

        [DataMember]
        public float Discount5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.discount5Field;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.discount5Field = value;
            }
        }

        [DataMember]
        public float Discount6
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.discount6Field;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.discount6Field = value;
            }
        }

        /// <summary>
        /// Defaults to TL on both paths; together with CurrExc defaulting to 1, an item sent
        /// without currency data reads as TL at a rate of 1.
        /// </summary>
        [DataMember]
        public CurrCode CurrCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.currCodeField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.currCodeField = value;
            }
        }

        /// <summary>
        /// Without a DataMember attribute, CurrPrice is never written or read by the serializer, so
        /// after a round trip it is 0 on the receiving side whatever the sender held.
        /// </summary>
        public double CurrPrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.currPrice;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.currPrice = value;
            }
        }

        [DataMember]
        public double CurrExc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.currExc;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.currExc = value;
            }
        }

        /// <summary>
        /// Nullable, so an absent or unset delivery date stays null rather than DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime? DeliveryDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.deliveryDateField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.deliveryDateField = value;
            }
        }

        #region Backing Fields
        
        /// <summary>
        /// The serializer works through the DataMember properties, not these fields, so renaming a
        /// field leaves the contract unchanged, while renaming a property changes it.
        /// </summary>
        private string stockNoField;
        private int stockIdField;
        private double quantityField;
        private double quantity2Field;
        private double DeliveredQuantityField;
        private double priceField;
        private string descriptionField;
        private OfferStatus statusField;
        private bool vatInOutField;
        private float vatField;
        private float discount1Field;
        private float discount2Field;
        private float discount3Field;
        private float discount4Field;
        private float discount5Field;
        private float discount6Field;
        private CurrCode currCodeField;
        private double currPrice;
        private double currExc;
        private DateTime? deliveryDateField;

        #endregion
    }
}
