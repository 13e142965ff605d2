/*
 * Describes one control check: a description, the required value, and the positive and negative
 * tolerances around it. All are serialized as data members, and they default to 0 for the numbers
 * and null for the text.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace CyraRia.WinSvc.Model
{
    [Description("Teknik Kontrol Tanım Detayı - Teknik kontrol için gerekli detay bilgilerini içeren sınıf")]
    [DataContract]
    public class TechControlDefinitionDetail
    {
        /// <summary>
        /// This is the same empty hook as in TechControlDefinition: nothing marks it for the
        /// serializer, so only the constructor calls it, and it changes nothing.
        /// </summary>
        void OnDeserializing(StreamingContext sc) { }

        [Description("Kontrol Açıklaması - Yapılacak kontrolün detaylı açıklaması")]
        [DataMember]
        public string ControlDescription { get; set; }
        [Description("Gerekli Değer - Kontrol için gerekli olan standart değer")]
        [DataMember]
        public double NeededValue { get; set; }
        [Description("Pozitif Tolerans - Kabul edilebilir maksimum sapma değeri")]
        [DataMember]
        public double PositiveTolerance { get; set; }
        [Description("Negatif Tolerans - Kabul edilebilir minimum sapma değeri")]
        [DataMember]
        public double NegativeTolerance { get; set; }

        public TechControlDefinitionDetail()
        {
            OnDeserializing(new StreamingContext());
        }
    }
}
