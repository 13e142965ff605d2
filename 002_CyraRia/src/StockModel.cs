/*
 * Describes a stock card as a data contract for service exchange, with length limits given as
 * DataAnnotations attributes. InitializeDefaults sets the defaults for StockType and KeyField. It
 * runs from both the constructor and the OnDeserializing callback, because DataContractSerializer
 * creates instances without calling the constructor. Option1 and Option2 get empty strings only in
 * the constructor.
 */
using System.ComponentModel; 
using System.ComponentModel.DataAnnotations; 
using System.Runtime.Serialization; 
using System.ServiceModel; 
 
 
[Description("Stok Modeli - Stok kartı bilgilerini içeren temel model sınıfı")]
[DataContract()] 
public class StockModel 
{ 
	/// <summary>
	/// Option1 and Option2 start as empty strings only here. A deserialized instance whose payload
	/// lacks them keeps them null, since deserialization skips this constructor.
	/// </summary>
	public StockModel() 
	{ 
		this.Option1 = ""; 
		this.Option2 = ""; 
		this.InitializeDefaults(); 
	} 
		 
	/// <summary>
	/// Has no DataMember attribute, so DataContractSerializer neither writes nor reads it.
	/// </summary>
	[Description("Stok Kimliği - Stok kartının benzersiz tanımlayıcısı (Sadece sunucu tarafında kullanılır)")]
	public int StockId {get;set;} 
	/// <summary>
	/// With IsRequired set and EmitDefaultValue false, serializing fails when this is null and
	/// deserializing fails when the element is missing. The length limit is checked only when
	/// DataAnnotations validation is run.
	/// </summary>
	[Description("API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
	[StringLength(10, ErrorMessage = "Karakter uzunluk sınırı aşıldı"), DataMember(EmitDefaultValue = false, IsRequired = true)] 
	public string ApiKey {get;set;} 
	[Description("Stok Numarası - Stok kartının benzersiz kodu")]
	[StringLength(50, ErrorMessage = "Karakter uzunluk sınırı aşıldı"), DataMember(EmitDefaultValue = false, IsRequired = true)] 
	public string StockNo {get;set;} 
	[Description("İşlem Kodu - Stok hareketlerinde kullanılan işlem kodu")]
	[StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı"), DataMember()] 
	public string TransCode {get;set;} 
	[Description("Stok Adı - Stok kartının açıklayıcı adı")]
	[StringLength(150, ErrorMessage = "Karakter uzunluk sınırı aşıldı"), DataMember()] 
	public string StockName {get;set;} 
	/// <summary>
	/// Same rule as ApiKey: a null value here makes serialization fail.
	/// </summary>
	[Description("Birim Adı - Ana ölçü birimi adı")]
	[StringLength(10, ErrorMessage = "Karakter uzunluk sınırı aşıldı"), DataMember(EmitDefaultValue = false, IsRequired = true)] 
	public string UnitName {get;set;} 
	[Description("İkinci Birim - İkinci ölçü birimi adı")]
	[StringLength(10, ErrorMessage = "Karakter uzunluk sınırı aşıldı"), DataMember()] 
	public string UnitName2 {get;set;} 
	[Description("Üçüncü Birim - Üçüncü ölçü birimi adı")]
	[StringLength(10, ErrorMessage = "Karakter uzunluk sınırı aşıldı"), DataMember()] 
	public string UnitName3 {get;set;} 
	[Description("Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
	[DataMember()] 
	public int CompanyId {get;set;} 
	[Description("Dönem ID'si. Fişin ait olduğu muhasebe dönemini belirtir.")]
	[DataMember()] 
	public int Cperiodid {get;set;} 
	[Description("Anahtar Alan - Arama ve eşleştirmede kullanılacak anahtar alan")]
	[DataMember()] 
	public KeyField KeyField {get;set;} 
	/// <summary>
	/// A zero enum value is not written, so on reading, the missing element leaves the Product
	/// default set by InitializeDefaults.
	/// </summary>
	[Description("Stok Türü - Ürün veya hizmet türü bilgisi")]
	[DataMember(EmitDefaultValue = false)] 
	public StockType StockType {get;set;} 
	[Description("Çarpan - Birim dönüşümü için çarpan değeri")]
	[DataMember()] 
	public int ProcMult {get;set;} 
	[Description("Bölen - Birim dönüşümü için bölen değeri")]
	[DataMember()] 
	public int ProcDiv {get;set;} 
	[Description("Seçenek 1 - Grup kodu bilgisi")]
	[StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı"), DataMember()] 
	public string Option1 {get;set;} 
	[Description("Seçenek 2 - Özel kod 1 bilgisi")]
	[StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı"), DataMember()] 
	public string Option2 {get;set;} 
	[Description("Seçenek 3 - Özel kod 2 bilgisi")]
	[StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı"), DataMember()] 
	public string Option3 {get;set;} 
	[Description("Durum - Stok kartının aktif/pasif durumu")]
	[DataMember()] 
	public bool Status {get;set;} 
	[Description("Lot Takibi - Lot takibinin yapılıp yapılmayacağı bilgisi")]
	[DataMember()] 
	public bool? FollowLot {get;set;} 
	[Description("İkinci Birim Çarpanı - İkinci birim dönüşüm çarpanı")]
	[DataMember()] 
	public double Unit2Mult {get;set;} 
	[Description("İkinci Birim Böleni - İkinci birim dönüşüm böleni")]
	[DataMember()] 
	public double Unit2Div {get;set;} 
	[Description("Üçüncü Birim Çarpanı - Üçüncü birim dönüşüm çarpanı")]
	[DataMember()] 
	public double Unit3Mult {get;set;} 
	[Description("Üçüncü Birim Böleni - Üçüncü birim dönüşüm böleni")]
	[DataMember()] 
	public double Unit3Div {get;set;} 
	 
	/// <summary>
	/// Runs before any member is read, so elements absent from the payload keep these defaults
	/// instead of the enum zero values.
	/// </summary>
	[OnDeserializing] 
	private void OnDeserializing(global::System.Runtime.Serialization.StreamingContext context) 
	{ 
		this.InitializeDefaults(); 
	} 
 
	/// <summary>
	/// Shared by the constructor and OnDeserializing so new and deserialized instances get the same
	/// StockType and KeyField defaults.
	/// </summary>
	private void InitializeDefaults() 
	{ 
		this.StockType = global::StockType.Product; 
		this.KeyField = global::KeyField.FieldNo; 
	} 
}
