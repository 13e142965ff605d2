/// <summary>
/// Holds a set of integer document-type codes as public fields, and the constructor sets each one
/// to the number after its name's underscore. The codes are grouped by hundreds digit (1xx, 2xx,
/// 3xx, 4xx, 5xx, 6xx, 7xx, 8xx), and all of them are distinct. Every new instance starts with the
/// same values, but the fields stay writable afterwards.
/// </summary>
public class RootList
{
    public int SatisFatura_101, SatisIrsaliye_102, SatisSiparis_103;
    public int SatisIadeFat_104;
    public int SatisIadeIrs_120;
    public int SatinalmaFatura_201, SatinalmaIrs_202, SatinalmaSip_203;
    public int SatinalmaIadeFat_204;
    public int StokKarti_301, StokGiris_302, StokCikis_303, StokTransfer_304;
    public int ImalatFisi_306;
    public int StokSayim_325;
    public int StokTalep_315;
    public int NakitOdeme_403, CariGidenHavale_404, NakitTahsilat_406, CariGelenHavale_407, CariVirman_408;
    public int BankaGelenHavale_602, BankaGidenHavale_603, BankaVirman_604, KrediKartiTahsilat_605, KrediKartiOdeme_606, BankaGider_611, Bankagelir_613;
    public int KasaNakitOdeme_703, KasaNakitTahsilat_707, GelirFisi_802, GiderFisi_803;
    /// <summary>
    /// KasaOdemeBanka_704 is declared among the 5xx fields but carries a 7xx code and is assigned
    /// with the 7xx group below.
    /// </summary>
    public int MusteriCekGiris_503, MusteriCekHareket_504, FirmaCekGiris_507, FirmaCekHareket_508, MusteriSenetGiris_511, MusteriSenetHareket_512, FirmaSenetGiris_515, KasaOdemeBanka_704, FirmaSenetHareket_516;
    /// <summary>
    /// A field added above but left out of this list keeps the default 0 rather than its code, for
    /// example a new field named X_999 would read 0.
    /// </summary>
    public RootList()
    {
        SatisFatura_101 = 101;
        SatisIrsaliye_102 = 102;
        SatisSiparis_103 = 103;
        SatisIadeFat_104 = 104;
        SatisIadeIrs_120 = 120;

        SatinalmaFatura_201 = 201;
        SatinalmaIrs_202 = 202;
        SatinalmaSip_203 = 203;
        SatinalmaIadeFat_204 = 204;

        StokKarti_301 = 301;
        StokGiris_302 = 302;
        StokCikis_303 = 303;
        StokTransfer_304 = 304;
        ImalatFisi_306 = 306;
        StokSayim_325 = 325;

        // Assigned after the 325 code, so this list does not follow numeric order. That is
        // harmless because each assignment is independent.
        StokTalep_315 = 315;

        NakitOdeme_403 = 403;
        CariGidenHavale_404 = 404;
        NakitTahsilat_406 = 406;
        CariGelenHavale_407 = 407;
        CariVirman_408 = 408;

        BankaGelenHavale_602 = 602;
        BankaGidenHavale_603 = 603;
        BankaVirman_604 = 604;
        KrediKartiTahsilat_605 = 605;
        KrediKartiOdeme_606 = 606;
        BankaGider_611 = 611;
        Bankagelir_613 = 613;

        KasaNakitOdeme_703 = 703;
        KasaOdemeBanka_704 = 704;
        KasaNakitTahsilat_707 = 707;
        GelirFisi_802 = 802;
        GiderFisi_803 = 803;

        // The 5xx group is set last even though it is declared before the 7xx fields. Its codes
        // skip numbers, for example 505, 506 and 509 are unused.
        MusteriCekGiris_503 = 503;
        MusteriCekHareket_504 = 504;
        FirmaCekGiris_507 = 507;
        FirmaCekHareket_508 = 508;
        MusteriSenetGiris_511 = 511;
        MusteriSenetHareket_512 = 512;
        FirmaSenetGiris_515 = 515;
        FirmaSenetHareket_516 = 516;
    }
}
