/*
 * Holds one CRM interview record for data-contract serialization, together with its status and
 * interview-type enumerations, product and property lists, and many optional fields. The
 * constructor and the OnDeserializing callback assign the same defaults. DataContractSerializer
 * does not run constructors, so the callback is what gives members missing from the input those
 * defaults instead of zero or null.
 */
namespace CyraRia.WinSvc.Model
{
  using System.Collections.Generic;
  using System.Runtime.Serialization;
  using System.ComponentModel.DataAnnotations;
  using Newtonsoft.Json;

  /// <summary>
  /// With DataContract, only members marked DataMember are serialized; any other property is
  /// ignored.
  /// </summary>
  [DataContract]
  public class crmInterViewModel
  {
    /// <summary>
    /// IsRequired makes deserialization fail when the element is absent, and a null key is
    /// written to the output as nil.
    /// </summary>
    [DataMember(IsRequired = true, EmitDefaultValue = true)]
    [StringLength(10, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
    public string ApiKey { get; set; }

    /// <summary>
    /// DataContractSerializer writes these enum values by member name, not by number, and rejects a
    /// name it does not know.
    /// </summary>
    [DataContract(Name = "astatustype")]
    public enum astatustype
    {
      [EnumMember] Aktif = 2510210,
      [EnumMember] Beklemede = 2510220,
      /// <summary>
      /// The serialized name contains a dotted capital I, so any text comparison against it must
      /// use that exact character.
      /// </summary>
      [EnumMember] İptal = 2510230,
      [EnumMember] Pasif = 2510240,
    }

    [DataContract(Name = "interviewtypetype")]
    public enum interviewtypetype
    {
      [EnumMember] Telefon = 2530110,
      [EnumMember] Mektup = 2530120,
      [EnumMember] Faks = 2530130,
      [EnumMember] EPosta = 2530140,
      [EnumMember] Ziyaret = 2530150,
      [EnumMember] Genel = 2530160,
      [EnumMember] Fuar = 2530170,
      [EnumMember] Seminer = 2530180,
      [EnumMember] WebSitesi = 2530181,
      [EnumMember] MusteriTavsiye = 2530182,
      [EnumMember] FuarTanıtımı = 253013,
    }

    /// <summary>
    /// Members left out here, such as subject, companyid and the lists, start as null or zero.
    /// </summary>
    public crmInterViewModel()
    {
      this.astatus = astatustype.Aktif;
      this.actcontactid = 0;
      this.resfieldb2= false;
      this.resfieldb4= false;
      this.crmactivityid = 0;
      this.resfieldc3 = "";
      this.resfieldb1 = false;
      this.edituserid = 0;
      this.resfieldc1 = "";
      this.insertuserid = 0;
      this.glbalertid = 0;
      this.resfieldb5= false;
      this.resfieldc2 = "";
      this.resfieldb3= false;
      this.resfieldc4 = "";
      this.resfieldc5 = "";
      this.interviewtype = interviewtypetype.Ziyaret;
    }

    /// <summary>
    /// Runs before member values are read, so any element present in the input overwrites these
    /// defaults. A default added to the constructor must also be added here, or deserialized
    /// objects will not get it.
    /// </summary>
    [OnDeserializing]
    private void _deserializing(StreamingContext context)
    {
      this.astatus = astatustype.Aktif;
      this.actcontactid = 0;
      this.resfieldb2 = false;
      this.resfieldb4 = false;
      this.crmactivityid = 0;
      this.resfieldc3 = "";
      this.resfieldb1 = false;
      this.edituserid = 0;
      this.resfieldc1 = "";
      this.insertuserid = 0;
      this.glbalertid = 0;
      this.resfieldb5 = false;
      this.resfieldc2 = "";
      this.resfieldb3 = false;
      this.resfieldc4 = "";
      this.resfieldc5 = "";
      this.interviewtype = interviewtypetype.Ziyaret;
    }

    /// <summary>
    /// This member is not in either default list, so a missing element leaves it at zero.
    /// </summary>
    [DataMember]
    public int companyid { get; set; }

    /// <summary>
    /// With IsRequired set and EmitDefaultValue false, the serializer throws when subject is null.
    /// StringLength is checked only by a data-annotations validator, not during serialization.
    /// </summary>
    [DataMember(IsRequired = true, EmitDefaultValue = false)]
    [StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
    public string subject { get; set; }

    [DataMember]
    public long crminterviewid { get; set; }

    [DataMember]
    public string crminterviewno { get; set; }

    [DataMember]
    public interviewtypetype interviewtype { get; set; }

    /// <summary>
    /// Defaults to Aktif, but an explicit nil in the input leaves it null.
    /// </summary>
    [DataMember]
    public astatustype? astatus { get; set; }

    [DataMember]
    public int? crmcontactsid { get; set; }

    /// <summary>
    /// Dates and times are held as plain strings, and their format is not checked here.
    /// </summary>
    [DataMember]
    public string interviewdate { get; set; }

    [DataMember]
    public string interviewtime { get; set; }

    [DataMember]
    public string interviewenddate { get; set; }

    [DataMember]
    public string interviewendtime { get; set; }

    [DataMember]
    public long employeeid { get; set; }

    [DataMember]
    public string description { get; set; }
    
    [DataMember]
    public string notes { get; set; }

    [DataMember]
    public string groupcode { get; set; }

    [DataMember]
    public string speccode1 { get; set; }

    [DataMember]
    public string speccode2 { get; set; }

    [DataMember]
    public string resfieldc1 { get; set; }

    [DataMember]
    public string resfieldc2 { get; set; }

    [DataMember]
    public string resfieldc3 { get; set; }

    [DataMember]
    public string resfieldc4 { get; set; }

    [DataMember]
    public string resfieldc5 { get; set; }

    /// <summary>
    /// These nullable flags default to false, but a nil value in the input makes them null.
    /// </summary>
    [DataMember]
    public bool? resfieldb1 { get; set; }

    [DataMember]
    public bool? resfieldb2 { get; set; }

    [DataMember]
    public bool? resfieldb3 { get; set; }

    [DataMember]
    public bool? resfieldb4 { get; set; }

    [DataMember]
    public bool? resfieldb5 { get; set; }

    [DataMember]
    public int? crmofferstatus { get; set; }

    [DataMember]
    public long actcontactid { get; set; }

    [DataMember]
    public long crmactivityid { get; set; }

    [DataMember]
    public int? insertuserid { get; set; }

    [DataMember]
    public string insertdate { get; set; }

    [DataMember]
    public int? edituserid { get; set; }

    [DataMember]
    public string editdate { get; set; }

    [DataMember]
    public int? glbalertid { get; set; }

    /// <summary>
    /// Neither list is initialized, so it stays null when absent; EmitDefaultValue false leaves a
    /// null list out of the output.
    /// </summary>
    [DataMember(IsRequired = false, EmitDefaultValue = false)]
    public List<crmInterViewProductModel> crmInterViewProductList { get; set; }

    [DataMember(IsRequired = false, EmitDefaultValue = false)]
    public List<crmInterViewRoperty> crmurunproperty { get; set; }

    // The interview row that AddCrmInterView writes to crminterview, keyed by its reference number.
    [DataMember] public int referansno { get; set; }
    /// <summary>
    /// This member and the ones below have no defaults, so absent elements leave them at zero or
    /// null.
    /// </summary>
    [DataMember] public int aprocess { get; set; }
    [DataMember] public string location { get; set; }
    [DataMember] public string wherefrom { get; set; }
    [DataMember] public string servicetype { get; set; }
    [DataMember] public string proforma { get; set; }
    [DataMember] public string documentno { get; set; }
    [DataMember] public string guide { get; set; }
    [DataMember] public string guidephone { get; set; }
    [DataMember] public string hotel { get; set; }
    [DataMember] public string hotelphone { get; set; }
    [DataMember] public string roomservice { get; set; }
    [DataMember] public string roomserviceno { get; set; }
    [DataMember] public int geoaddressid { get; set; }
  }
}
