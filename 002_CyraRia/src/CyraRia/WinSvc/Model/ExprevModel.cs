/*
 * Carries one income or expense entry as a WCF data contract, with length limits and display text
 * attached as attributes. Both the constructor and the serializer's OnDeserializing hook go
 * through Defaults. An entry built in code and one read from a message therefore start from the
 * same values: active status, VAT flag off and the expense type. Members present in a message then
 * overwrite those values, and absent ones keep them.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace CyraRia.WinSvc.Model
{
    [DataContract]
    public class ExprevModel
    {
        public ExprevModel()
        {
            // Defaults ignores its context argument, so an empty StreamingContext is enough here.
            Defaults(default(StreamingContext));
        }

        /// <summary>
        /// Because IsRequired is combined with EmitDefaultValue false, a null key makes
        /// serialization throw instead of dropping the member, and a message without it is rejected
        /// on read. The length limit is checked only when DataAnnotations validation is run.
        /// </summary>
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        [StringLength(10, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Display(Description = "API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        public string ApiKey { get; set; }

        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Display(Description = "Harcama veya gelir kaydının benzersiz numarasıdır.")]
        public string ExprevNo { get; set; }

        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        [StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Display(Description = "Harcama veya gelir kaydının adı, açıklayıcı bir başlık içerir.")]
        public string ExprevName { get; set; }

        /// <summary>
        /// A message that omits this member yields Gider from Defaults rather than the enum's zero
        /// value, which matches no member.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Display(Description = "Harcama veya gelir tipini belirtir. Gelir, gider veya her ikisi olabilir.")]
        public ExprevType Exprevtype { get; set; }

        [DataMember]
        [Display(Description = "Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        public int CompanyId { get; set; }

        [DataMember]
        [Display(Description = "KDV'nin dahil olup olmadığını belirtir. True ise KDV dahildir.")]
        public bool VatInOut { get; set; }

        [DataMember]
        [Display(Description = "Kayıt aktif mi pasif mi olduğunu belirtir. True ise aktif.")]
        public bool Status { get; set; }

        [DataMember]
        [Display(Description = "KDV oranı veya tutarı. Yüzde veya tutar olarak girilebilir.")]
        public int Vat { get; set; }

        // The entry's own document date, currency, total and net total (AddExprevCard).
        [DataMember]
        public string tarihi { get; set; }

        [DataMember]
        public int psw012_21 { get; set; }

        [DataMember]
        public double txttot { get; set; }

        [DataMember]
        public double NetTotal { get; set; }

        /// <summary>
        /// The serializer does not run the constructor. This callback fires before any member is
        /// read, so it is the only place where deserialized entries receive these values.
        /// </summary>
        [OnDeserializing]
        private void Defaults(StreamingContext context)
        {
            this.Status = true;
            VatInOut = false;
            Exprevtype = ExprevModel.ExprevType.Gider;
        }


        /// <summary>
        /// With EnumMember the values travel by name; the numbers 800 to 802 matter only where code
        /// casts to or from int.
        /// </summary>
        [DataContract]
        public enum ExprevType
        {
            [EnumMember]
            [Display(Description = "Gelir kaydı, şirketin elde ettiği kazançları ifade eder.")]
            Gelir = 800,
            
            [EnumMember]
            [Display(Description = "Gider kaydı, şirketin yaptığı harcamaları ifade eder.")]
            Gider = 801,

            [EnumMember]
            [Display(Description = "Hem gelir hem de gider olarak kullanılabilen kayıt tipidir.")]
            GelirGider = 802
        }
    }
}
