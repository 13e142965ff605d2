/*
 * Plain record for one technical-control line: a process type, an item number, a control type id
 * and two text fields. Its empty constructor leaves the ints at 0 and the strings null. Unlike the
 * other models here, it carries no DataContract attribute.
 */
using System.ComponentModel;

namespace CyraRia.WinSvc.Model
{
    [Description("Teknik Kontrol Kaydı - Teknik kontrol süreçlerinde kullanılan kayıt sınıfı")]
    public class TechControlDefRecord
    {
        [Description("Kontrol İşlem Türü - Yapılacak kontrol işleminin türü")]
        public ContProcType ContProcType { get; set; }
        [Description("Kalem Numarası - Kaydın sıra numarası")]
        public int ItemNo { get; set; }
        [Description("Açıklama - Kayıtla ilgili detaylı açıklama")]
        public string Description { get; set; }
        [Description("Seçenek 2 - Ek opsiyonel bilgi alanı")]
        public string Option2 { get; set; }
        [Description("Kontrol Tipi ID - Kontrol tipinin benzersiz tanımlayıcısı")]
        public int PconttypeID { get; set; }

        public TechControlDefRecord()
        {
        }
    }
}
