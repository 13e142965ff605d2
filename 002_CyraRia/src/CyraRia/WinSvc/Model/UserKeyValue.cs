using System.ComponentModel;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// Without DataContract, the serializer takes every public read/write property, so both fields
    /// travel under their property names.
    /// </summary>
    [Description("Anahtar-Değer Çifti - Kullanıcı tanımlı anahtar-değer çiftlerini temsil eden sınıf")]
    public class UserKeyValue
    {        
        /// <summary>
        /// Alan adı - Değerin tanımlayıcı ismi
        /// </summary>
        [Description("Alan Adı - Değerin tanımlayıcı ismi")]
        public string FieldName { get; set; }

        /// <summary>
        /// Değer - Alan adına karşılık gelen değer
        /// </summary>
        [Description("Değer - Alan adına karşılık gelen değer")]
        public string Value { get; set; }

        /// <summary>
        /// Varsayılan kurucu metot - Yeni bir UserKeyValue örneği oluşturur
        /// </summary>
        public UserKeyValue()
        {
        }
    }
}
