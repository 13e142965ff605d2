using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace CyraRia.WinSvc.Model
{
	/// <summary>
	/// This is the wire contract for a sales offer. The names of the data members are the property
	/// names, so renaming a property changes the message format.
	/// </summary>
	[DataContract]
	public class OfferModel
	{
		private string _apikey;
		private string _receiptno;
		private string _transcode;
		private string _actno;
		private string _transdate;
		private OfferStatus _status;
		private string _employeeno;
		private int _employeeid;
		private int _actid;
		private string _insertdate;
		private int _insertuserid;
		/// <summary>
		/// The amount fields are single-precision floats, which keep only about seven significant
		/// digits. For example, a total of 123456.78 can come back as 123456.8.
		/// </summary>
		private float _breaktotal;
		private float _breaktotaloutvat;
		private float _currdiscounttotal1;
		private float _currtotal;
		private float _discountsum;
		private float _discountsumoutvat;
		private float _discount1;
		private float _discount2;
		private float _discounttotal1;
		private float _discounttotal2;
		private float _productsum;
		private float _productsumoutvat;
		private float _total;
		private float _vatsum;
		private string _currcode;
		private int _companyid;
		private int _cperiodid;
		private KeyField _keyfield;
		/// <summary>
		/// The rate is stored as a double, while every amount field above it is a float. Any
		/// multiplication between them widens the amount to double.
		/// </summary>
		private double _currexc;
		private int _receipttype;
		private string _description;
		private string _depotno;
		private int _depotid;
		private Address _address;
		/// <summary>
		/// This field stays null until it is set or deserialized. Nothing in OnInit creates the
		/// list, so callers must handle null.
		/// </summary>
		private List<SalesOfferItem> _salesOfferItemList;

		/// <summary>
		/// API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.
		/// </summary>
		[DataMember(EmitDefaultValue = false, IsRequired = true)]
		[Description("API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
		[StringLength(10, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
		public string ApiKey
		{
			// The [StringLength(10)] attribute limits this value to 10 characters, but only when
			// data-annotations validation is run. The serializer itself accepts longer strings.
			get { return _apikey; }
			set { _apikey = value; }
		}

		/// <summary>
		/// Fiş numarası. Teklifin benzersiz numarasıdır.
		/// </summary>
		[DataMember(EmitDefaultValue = false, IsRequired = true)]
		[Description("Fiş numarası. Teklifin benzersiz numarasıdır.")]
		[StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
		public string receiptno
		{
			// This member is required and not emitted when it has its default value. Serializing
			// with a null receipt number throws, and so does deserializing a message that lacks
			// it.
			get { return _receiptno; }
			set { _receiptno = value; }
		}

		/// <summary>
		/// İşlem kodu. Teklifin işlem türünü belirtir.
		/// </summary>
		[DataMember]
		[Description("İşlem kodu. Teklifin işlem türünü belirtir.")]
		[StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
		public string transcode
		{
			get { return _transcode; }
			set { _transcode = value; }
		}

		/// <summary>
		/// Cari hesap numarası. Teklifin ait olduğu cari kodu.
		/// </summary>
		[DataMember(EmitDefaultValue = false, IsRequired = false)]
		[Description("Cari hesap numarası. Teklifin ait olduğu cari kodu.")]
		[StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
		public string actno
		{
			// This member is optional and skipped when null. A missing account number leaves the
			// field null after deserialization.
			get { return _actno; }
			set { _actno = value; }
		}

		/// <summary>
		/// İşlem tarihi. Teklifin oluşturulma tarihi.
		/// </summary>
		[DataMember(EmitDefaultValue = false, IsRequired = true)]
		[Description("İşlem tarihi. Teklifin oluşturulma tarihi.")]
		public string transdate
		{
			// The date is kept as a plain string, so no format is parsed or checked here. Whatever
			// text arrives is passed through unchanged.
			get { return _transdate; }
			set { _transdate = value; }
		}

		/// <summary>
		/// Teklifin durumu. Açık, kapalı veya iptal edilmiş olabilir.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[Description("Teklifin durumu. Açık, kapalı veya iptal edilmiş olabilir.")]
		public OfferStatus OfferStatus
		{
			// This member is not emitted when it holds its default value. On the receiving side a
			// missing member falls back to Open through OnInit, not to the enum's default.
			get { return _status; }
			set { _status = value; }
		}

		/// <summary>
		/// Çalışan numarası. Teklifi oluşturan personelin kodu.
		/// </summary>
		[DataMember]
		[Description("Çalışan numarası. Teklifi oluşturan personelin kodu.")]
		[StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
		public string employeeno
		{
			get { return _employeeno; }
			set { _employeeno = value; }
		}

		/// <summary>
		/// Çalışan ID. Teklifi oluşturan personelin sistemdeki ID'si.
		/// </summary>
		[DataMember]
		[Description("Çalışan ID. Teklifi oluşturan personelin sistemdeki ID'si.")]
		public int employeeid
		{
			get { return _employeeid; }
			set { _employeeid = value; }
		}

		/// <summary>
		/// Cari ID. Teklifin ait olduğu cari hesabın ID'si.
		/// </summary>
		[DataMember]
		[Description("Cari ID. Teklifin ait olduğu cari hesabın ID'si.")]
		public int actid
		{
			get { return _actid; }
			set { _actid = value; }
		}

		/// <summary>
		/// Teklifin sisteme eklenme tarihi.
		/// </summary>
		[DataMember]
		[Description("Teklifin sisteme eklenme tarihi.")]
		public string insertdate
		{
			get { return _insertdate; }
			set { _insertdate = value; }
		}

		/// <summary>
		/// Teklifi ekleyen kullanıcının ID'si.
		/// </summary>
		[DataMember]
		[Description("Teklifi ekleyen kullanıcının ID'si.")]
		public int insertuserid
		{
			get { return _insertuserid; }
			set { _insertuserid = value; }
		}

		/// <summary>
		/// Ara toplam. Teklifteki ürünlerin toplam tutarı.
		/// </summary>
		[DataMember]
		[Description("Ara toplam. Teklifteki ürünlerin toplam tutarı.")]
		public float breaktotal
		{
			get { return _breaktotal; }
			set { _breaktotal = value; }
		}

		/// <summary>
		/// KDV hariç ara toplam.
		/// </summary>
		[DataMember]
		[Description("KDV hariç ara toplam.")]
		public float breaktotaloutvat
		{
			get { return _breaktotaloutvat; }
			set { _breaktotaloutvat = value; }
		}

		/// <summary>
		/// Birinci indirim sonrası ara toplam.
		/// </summary>
		[DataMember]
		[Description("Birinci indirim sonrası ara toplam.")]
		public float currdiscounttotal1
		{
			get { return _currdiscounttotal1; }
			set { _currdiscounttotal1 = value; }
		}

		/// <summary>
		/// Teklifin toplam tutarı.
		/// </summary>
		[DataMember]
		[Description("Teklifin toplam tutarı.")]
		public float currtotal
		{
			get { return _currtotal; }
			set { _currtotal = value; }
		}

		/// <summary>
		/// Toplam indirim tutarı.
		/// </summary>
		[DataMember]
		[Description("Toplam indirim tutarı.")]
		public float discountsum
		{
			get { return _discountsum; }
			set { _discountsum = value; }
		}

		/// <summary>
		/// KDV hariç toplam indirim tutarı.
		/// </summary>
		[DataMember]
		[Description("KDV hariç toplam indirim tutarı.")]
		public float discountsumoutvat
		{
			get { return _discountsumoutvat; }
			set { _discountsumoutvat = value; }
		}

		/// <summary>
		/// Birinci indirim oranı veya tutarı.
		/// </summary>
		[DataMember]
		[Description("Birinci indirim oranı veya tutarı.")]
		public float discount1
		{
			get { return _discount1; }
			set { _discount1 = value; }
		}

		/// <summary>
		/// İkinci indirim oranı veya tutarı.
		/// </summary>
		[DataMember]
		[Description("İkinci indirim oranı veya tutarı.")]
		public float discount2
		{
			get { return _discount2; }
			set { _discount2 = value; }
		}

		/// <summary>
		/// Birinci indirim sonrası toplam tutar.
		/// </summary>
		[DataMember]
		[Description("Birinci indirim sonrası toplam tutar.")]
		public float discounttotal1
		{
			get { return _discounttotal1; }
			set { _discounttotal1 = value; }
		}

		/// <summary>
		/// İkinci indirim sonrası toplam tutar.
		/// </summary>
		[DataMember]
		[Description("İkinci indirim sonrası toplam tutar.")]
		public float discounttotal2
		{
			get { return _discounttotal2; }
			set { _discounttotal2 = value; }
		}

		/// <summary>
		/// Ürünlerin toplam tutarı.
		/// </summary>
		[DataMember]
		[Description("Ürünlerin toplam tutarı.")]
		public float productsum
		{
			get { return _productsum; }
			set { _productsum = value; }
		}

		/// <summary>
		/// KDV hariç ürünlerin toplam tutarı.
		/// </summary>
		[DataMember]
		[Description("KDV hariç ürünlerin toplam tutarı.")]
		public float productsumoutvat
		{
			get { return _productsumoutvat; }
			set { _productsumoutvat = value; }
		}

		/// <summary>
		/// Genel toplam. Teklifin son tutarı.
		/// </summary>
		[DataMember]
		[Description("Genel toplam. Teklifin son tutarı.")]
		public float total
		{
			get { return _total; }
			set { _total = value; }
		}

		/// <summary>
		/// Toplam KDV tutarı.
		/// </summary>
		[DataMember]
		[Description("Toplam KDV tutarı.")]
		public float vatsum
		{
			get { return _vatsum; }
			set { _vatsum = value; }
		}

		/// <summary>
		/// Teklifin para birimi kodu. Örneğin TL, USD.
		/// </summary>
		[DataMember]
		[Description("Teklifin para birimi kodu. Örneğin TL, USD.")]
		public string currcode
		{
			// A missing currency code deserializes as "TL" because of OnInit. An explicit null in
			// the message overrides that default with null.
			get { return _currcode; }
			set { _currcode = value; }
		}

		/// <summary>
		/// Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.
		/// </summary>
		[DataMember]
		[Description("Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
		public int companyid
		{
			get { return _companyid; }
			set { _companyid = value; }
		}

		/// <summary>
		/// Dönem ID'si. Fişin ait olduğu muhasebe dönemini belirtir.
		/// </summary>
		[DataMember]
		[Description("Dönem ID'si. Fişin ait olduğu muhasebe dönemini belirtir.")]
		public int cperiodid
		{
			get { return _cperiodid; }
			set { _cperiodid = value; }
		}

		/// <summary>
		/// Anahtar alan. Teklifin benzersizliğini sağlayan alan.
		/// </summary>
		[DataMember]
		[Description("Anahtar alan. Teklifin benzersizliğini sağlayan alan.")]
		public KeyField KeyField
		{
			get { return _keyfield; }
			set { _keyfield = value; }
		}

		/// <summary>
		/// Döviz kuru. Teklifin para birimi için geçerli kur.
		/// </summary>
		[DataMember]
		[Description("Döviz kuru. Teklifin para birimi için geçerli kur.")]
		public double currexc
		{
			// A missing rate deserializes as 1 because of OnInit. A rate explicitly sent as 0 is
			// kept as 0.
			get { return _currexc; }
			set { _currexc = value; }
		}

		/// <summary>
		/// Fiş tipi. Teklifin türünü belirtir.
		/// </summary>
		[DataMember]
		[Description("Fiş tipi. Teklifin türünü belirtir.")]
		public int receipttype
		{
			get { return _receipttype; }
			set { _receipttype = value; }
		}

		/// <summary>
		/// Teklif açıklaması. Detaylı bilgi için kullanılır.
		/// </summary>
		[DataMember]
		[Description("Teklif açıklaması. Detaylı bilgi için kullanılır.")]
		[StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
		public string description
		{
			get { return _description; }
			set { _description = value; }
		}

		/// <summary>
		/// Depo numarası. Teklifin ait olduğu depo kodu.
		/// </summary>
		[DataMember]
		[Description("Depo numarası. Teklifin ait olduğu depo kodu.")]
		[StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
		public string depotno
		{
			get { return _depotno; }
			set { _depotno = value; }
		}

		/// <summary>
		/// Depo ID. Teklifin ait olduğu depo sistemdeki ID'si.
		/// </summary>
		[DataMember]
		[Description("Depo ID. Teklifin ait olduğu depo sistemdeki ID'si.")]
		public int depotid
		{
			get { return _depotid; }
			set { _depotid = value; }
		}

		/// <summary>
		/// Teklifin teslimat veya fatura adresi.
		/// </summary>
		[DataMember]
		[Description("Teklifin teslimat veya fatura adresi.")]
		public Address address
		{
			get { return _address; }
			set { _address = value; }
		}

		/// <summary>
		/// Teklifteki ürünlerin detaylarını içeren liste.
		/// </summary>
		[DataMember(EmitDefaultValue = false, IsRequired = true)]
		[Description("Teklifteki ürünlerin detaylarını içeren liste.")]
		public List<SalesOfferItem> SalesOfferItemList
		{
			// This member is required, so a message without the list fails to deserialize. Sending
			// a null list throws at serialization, while an empty list is sent and accepted.
			get { return _salesOfferItemList; }
			set { _salesOfferItemList = value; }
		}

		/// <summary>
		/// Varsayılan Constructor
		/// </summary>
		public OfferModel()
		{
			// This constructor runs only for objects created in code. Deserialized instances get
			// the same defaults from OnDeserializing instead.
			OnInit();
		}

		/// <summary>
		/// The serializer builds this object without running the constructor, so this hook is the
		/// only place the defaults get applied on the receiving side. Members present in the
		/// incoming message overwrite them afterwards, and members that are absent keep the
		/// local-currency, rate-one, open-offer defaults.
		/// </summary>
		[System.Runtime.Serialization.OnDeserializing]
		void OnDeserializing(StreamingContext c)
		{
			OnInit();
		}

		/// <summary>
		/// These are the shared defaults for both construction paths. A value added here applies to
		/// new objects and to deserialized objects alike, unless the message carries that member.
		/// </summary>
		void OnInit()
		{
			// A rate of 1 pairs with the "TL" default below. If one of these defaults changes
			// without the other, an offer that sends neither member would get a mismatched
			// currency and rate.
			this.currexc = 1;
			this.currcode = "TL";
			this.OfferStatus = OfferStatus.Open;
			// The global:: qualifier makes this name resolve to the KeyField type in the global
			// namespace rather than to this class's KeyField property, which has the same name.
			this.KeyField = global::KeyField.FieldNo;
		}

		// Read by AddSalesOfferNew (EntegrasyonLib.AddSalesOfferNew.cs), which writes them to the offer header.
		[DataMember] public string ProjectCode { get; set; }
		[DataMember] public int MRPShipID { get; set; }
		[DataMember] public string Description2 { get; set; }
		[DataMember] public float NetTotal { get; set; }
		[DataMember] public float VatRate { get; set; }
		[DataMember] public int PaymentTerm { get; set; }
	}
}
