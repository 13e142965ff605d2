-- The tables of the database that 002's operations read and write, in SQL Server's syntax, with the
-- columns this project's code uses. The SQL Server stand-in runs this file at start (README).

-- Group A: cards, events, locations, notes, CRM
GO

-- Group B: orders, offers, stock requests
GO

-- Group C: invoices, deliveries, receipts, stock movements
-- Posting engine (BellavexEntegrasyon), through which these documents post their movements.
CREATE TABLE ISLEMLER (
    KAYNAK int,
    GIRISMI int,
    ACTTRANSTYPE int,
    ACTBA nvarchar(100),
    BANKTRANSTYPE int,
    BANKBA nvarchar(100),
    CASHTRANSTYPE int,
    CASHBA nvarchar(100),
    EXPREVTRANSTYPE int,
    EXPREVBA nvarchar(100),
    STOCKTRANSTYPE int,
    STOCKBA nvarchar(100)
);

CREATE TABLE TRANSROOT (
    ROOT int,
    MASTERTABLE nvarchar(100)
);

CREATE TABLE ACTTRANS (
    COMPANYID int,
    CPERIODID int,
    ACTID int,
    TRANSDATE datetime,
    DUEDATE datetime,
    ITEMNO int,
    TRANSTYPE int,
    DESCRIPTION nvarchar(100),
    EMPLOYEEID int,
    ROOT int,
    ROOTID int,
    ROOTRECEIPTNO nvarchar(100),
    ROOTRECEIPTITEMNO int,
    DEBIT float,
    CREDIT float,
    CURRDEBIT float,
    CURRCREDIT float,
    CURRCODE nvarchar(100),
    CURREXC float,
    CURRDATE datetime,
    INSERTDATE datetime
);

CREATE TABLE STOCKTRANS (
    COMPANYID int,
    CPERIODID int,
    STOCKID int,
    ACTID int,
    TRANSDATE datetime,
    ITEMNO int,
    TRANSTYPE int,
    DESCRIPTION nvarchar(100),
    EMPLOYEEID int,
    ROOT int,
    ROOTID int,
    GRADEID int,
    STOCKLOTSID int,
    ROOTRECEIPTNO nvarchar(100),
    ROOTRECEIPTITEMNO int,
    DEPOTID int,
    QEXIT float,
    QENTRY float,
    PRICE float,
    TOTAL float,
    VAT float,
    VATTOTAL float,
    CURRPRICE float,
    CURRTOTAL float,
    CURRCODE nvarchar(100),
    CURREXC float,
    CURRDATE datetime,
    INSERTDATE datetime
);

CREATE TABLE STOCKSERIES (
    COMPANYID int,
    STOCKID int,
    STOCKSERIESID int,
    SERIESNO nvarchar(100),
    STATUS int,
    INSERTDATE datetime,
    EDITDATE datetime
);

CREATE TABLE STOCKSERIESTRANS (
    COMPANYID int,
    CPERIODID int,
    STOCKID int,
    STOCKSERIESID int,
    TRANSDATE datetime,
    WARRANTYSTART datetime,
    WARRANTYEND datetime,
    ACTID int,
    DEPOTID int,
    DESCRIPTION nvarchar(100),
    ENTRYEXIT int,
    ROOT int,
    ROOTID int,
    ROOTRECEIPTNO nvarchar(100),
    ROOTRECEIPTITEMNO int,
    RESERVBIT1 bit,
    hesap_plani_turu int,
    kayityili int,
    stokseriid int,
    tarih datetime,
    id int,
    kod2 float,
    kod3 nvarchar(100),
    kod4 nvarchar(100),
    iptal int
);

CREATE TABLE STOCKLOTSTRANS (
    COMPANYID int,
    CPERIODID int,
    TRANSDATE datetime,
    ROOT int,
    ROOTID int,
    STOCKLOTSID int,
    UNITIDTRANS int,
    ROOTRECEIPTNO nvarchar(100),
    ROOTRECEIPTITEMNO int,
    DEPOTID int,
    ENTRYEXIT int,
    QUANTITY float,
    QUANTITY2 float,
    QUANTITY3 float,
    INSERTDATE datetime
);

CREATE TABLE ORDERSTRANS (
    COMPANYID int,
    CPERIODID int,
    RECEIPTID int,
    TRANSDATE datetime,
    ITEMNO int,
    ROOTRECEIPTNO nvarchar(100),
    ROOTRECEIPTITEMNO int,
    ROOT int,
    ROOTID int,
    TRANSITEMNO int,
    QUANTITY float,
    QUANTITY2 float,
    QUANTITY3 float
);

CREATE TABLE EXPREVTRANS (
    COMPANYID int,
    CPERIODID int,
    CASHID int,
    ACTID int,
    EXPREVID int,
    TRANSDATE datetime,
    ITEMNO int,
    TRANSTYPE int,
    DESCRIPTION nvarchar(100),
    ROOTRECEIPTNO nvarchar(100),
    ROOTRECEIPTITEMNO int,
    ROOT int,
    ROOTID int,
    DEBIT float,
    CREDIT float,
    CURRDEBIT float,
    CURRCREDIT float,
    CURRCODE nvarchar(100),
    CURREXC float,
    CURRDATE datetime,
    CURRCODETRANS nvarchar(100)
);

CREATE TABLE CASHTRANS (
    COMPANYID int,
    CPERIODID int,
    CASHID int,
    ACTID int,
    BANKID int,
    TRANSDATE datetime,
    ITEMNO int,
    TRANSTYPE int,
    DESCRIPTION nvarchar(100),
    ROOTRECEIPTNO nvarchar(100),
    ROOTRECEIPTITEMNO int,
    ROOT int,
    ROOTID int,
    DEBIT float,
    CREDIT float,
    CURRDEBIT float,
    CURRCREDIT float,
    CURRCODE nvarchar(100),
    CURREXC float,
    CURRDATE datetime,
    CURRCODETRANS nvarchar(100)
);

CREATE TABLE BANKTRANS (
    COMPANYID int,
    CPERIODID int,
    BANKID int,
    ACTID int,
    TRANSDATE datetime,
    ITEMNO int,
    TRANSTYPE int,
    DESCRIPTION nvarchar(100),
    ROOTRECEIPTNO nvarchar(100),
    ROOTRECEIPTITEMNO int,
    ROOT int,
    ROOTID int,
    DEBIT float,
    CREDIT float,
    CUTTOTAL float,
    CURRDEBIT float,
    CURRCREDIT float,
    CURRCODE nvarchar(100),
    CURREXC float,
    CURRDATE datetime,
    DUEDATE datetime,
    CURRCODETRANS nvarchar(100)
);

-- AddInvoiceNew
CREATE TABLE carikart (
    carikartid int,
    firmaid int,
    cariunvan nvarchar(100)
);

CREATE TABLE carikartadres (
    carikartadresid int,
    firmaid int,
    adresadi nvarchar(100),
    adres nvarchar(100),
    il nvarchar(100),
    ilce nvarchar(100),
    ulke nvarchar(100)
);

CREATE TABLE stokfazlabilgi (
    firmaid int,
    doneminid int,
    carikartid int,
    stokfherino int,
    belgeno nvarchar(100),
    belgeseri nvarchar(100),
    ettn nvarchar(100),
    senaryo nvarchar(100),
    satistipi int,
    cariadi nvarchar(100),
    carikodu nvarchar(100),
    vergino nvarchar(100),
    vergidairesi nvarchar(100),
    odemetipi int,
    adres nvarchar(100),
    aciklama1 nvarchar(100),
    il nvarchar(100),
    aciklama2 nvarchar(100),
    ilce nvarchar(100),
    ulke nvarchar(100),
    postakodu nvarchar(100),
    telefon nvarchar(100),
    eposta nvarchar(100),
    tckn nvarchar(100),
    aratoplam float,
    ozelvergitoplam float,
    depoid int,
    satislokasyonkod nvarchar(100),
    silindi int,
    ticarikartid int,
    tcarikartid int,
    teslimadi nvarchar(100),
    teslimadres nvarchar(100),
    teslimsehir nvarchar(100),
    teslimtarihi datetime,
    kargono nvarchar(100),
    aciklama nvarchar(100),
    belgetarihi datetime,
    vadetarihi datetime,
    tarih datetime,
    dovizkuru float,
    dovizkodu nvarchar(100),
    personelid int,
    ozelkod nvarchar(100),
    islemtipi int,
    vadegun int,
    durum int,
    toplam float,
    kdvtoplam float,
    efaturano nvarchar(100),
    efaturabelgeno nvarchar(100),
    sid int,
    kayittipi int,
    editdt datetime,
    edituser int,
    kayittarihi datetime,
    insuser int
);

CREATE TABLE stokkalemfazlabilgi (
    stokfherino int,
    stokid int,
    stokunitid int,
    depoid int,
    firmaid int,
    doneminid int,
    kalemno int,
    birimfiyat float,
    listefiyat float,
    miktar float,
    iskonto1 float,
    iskonto2 float,
    kdvorani float,
    birim nvarchar(100),
    aciklama1 nvarchar(100),
    aciklama2 nvarchar(100),
    aciklama3 nvarchar(100),
    aciklama4 nvarchar(100),
    aciklama5 nvarchar(100),
    aciklama6 nvarchar(100),
    silindi int,
    barkod nvarchar(100),
    stokadi nvarchar(100),
    birimadi nvarchar(100),
    gradeid int,
    vadetarihi datetime,
    lotno nvarchar(100),
    personelid int,
    birimid int,
    ozelkod nvarchar(100),
    dovizkuru float,
    dovizkodu nvarchar(100),
    birimkdv float,
    tarih datetime,
    toplam float,
    kdvtutari float,
    kdvtoplam float,
    kayittarihi datetime,
    insuser int,
    editdt datetime,
    edituser int
);

CREATE TABLE stokkodbir (
    stokkodbirid int,
    firmaid int,
    stokunitid int
);

CREATE TABLE stokkoda (
    stokid int,
    serilotkontrol bit,
    koddurum int,
    firmaid int,
    salessend nvarchar(100)
);

CREATE TABLE stok (
    stokid int,
    bulunduguisyeriid int,
    FIRMNR int,
    P1 bit
);

CREATE TABLE stoklot (
    stoklotid int,
    ymerkedilecekadet float,
    ymmerkedilmisadet float,
    stokid int,
    depoid int,
    durum int,
    FIRMNR int,
    KALANMIKTAR float
);

CREATE TABLE depo (
    depoid int
);

CREATE TABLE stokhrk (
    firmaid int,
    doneminid int,
    islemtipi int,
    kaynakid int
);

CREATE TABLE stokserihrk (
    firmaid int,
    doneminid int,
    islemtipi int,
    kaynakid int
);

CREATE TABLE stoklothrk (
    firmaid int,
    doneminid int,
    islemtipi int,
    kaynakid int
);

CREATE TABLE carihrk (
    firmaid int,
    doneminid int,
    islemtipi int,
    kaynakid int
);

CREATE TABLE muhhrk (
    firmaid int,
    doneminid int,
    islemtipi int,
    kaynakid int
);

-- AddDeliveryNew (its lines table SYSARP.ficheSatirlari is in a schema the stand-in cannot hold)
CREATE TABLE cari (
    carihesid int,
    cariid int,
    caritipi int,
    FIRMNR int,
    cperiotid int,
    faturatip int,
    faturano int
);

CREATE TABLE carponlar (
    carponid int,
    firmnr int,
    caritipi int,
    kod nvarchar(100),
    kod2 nvarchar(100),
    kod3 nvarchar(100),
    kod4 nvarchar(100),
    kod5 nvarchar(100)
);

CREATE TABLE firmalar (
    FIRMNR int,
    customCompanyId int,
    CARI int,
    FATIRSNO int,
    FISNO nvarchar(100),
    BELGENO nvarchar(100),
    ACIK12 nvarchar(100),
    ACIK13 nvarchar(100),
    CIKTIYERI nvarchar(100),
    MALZEMEYERI nvarchar(100),
    MALZEMEYERI1 nvarchar(100),
    ACIK20 nvarchar(100),
    ACIK9 nvarchar(100),
    ACIK23 nvarchar(100),
    ISTIPNO int,
    [ISTIP#] nvarchar(100),
    STHAR_KDVSIZ float,
    [CARI#] int,
    STHAR_KDV float,
    DEPO_TURU int,
    genelTOPLAM float,
    KDV_DAHIL float,
    KDV_HARIC float,
    ORJKUR float,
    ALTDOV float,
    DOVFIYA float,
    IND_TUTAR float,
    depoid int,
    BUTCECD int,
    GITYER int,
    GONYER int,
    ODEMEPLANI int,
    PROJEID int,
    PROJEKOD nvarchar(100),
    ODUTARIH datetime,
    UZUNAC nvarchar(100),
    SUBEID int,
    TARIH datetime,
    IRSTARIHI datetime,
    SEVKTARIHI datetime,
    DOVFIATI float,
    DOVTIPI nvarchar(100),
    KAR int,
    OZELKOD nvarchar(100),
    FTIRSIP int,
    VADEGUN int,
    FTIRSIP2 int,
    ACIK1 float,
    ACIK2 float,
    ACIK10 nvarchar(100),
    ACIK11 nvarchar(100),
    NF5 int,
    OzelKod3 int,
    EDITTARIH datetime,
    EDITID int,
    TARIH_ZAMAN datetime,
    SLIP_OZELKOD int,
    cperiotid int,
    faturatip int,
    faturano int,
    fatirsid int
);

CREATE TABLE KALEM (
    KALEMID int,
    firmnr int
);

CREATE TABLE personel (
    personelid int,
    firmnr int
);

CREATE TABLE stok_bag_hesap (
    firmnr int,
    cperiotid int,
    fatirsid int
);

-- AddStockTransRec
CREATE TABLE MUHASEBEBELGETURLERI (
    id int,
    hesap_plani_turu int,
    belgeaciklamasi nvarchar(100),
    kodu nvarchar(100),
    birimefile nvarchar(100),
    birimilgi int
);

CREATE TABLE depot (
    depoid int,
    fission int,
    hesap_plani_turu int,
    cloned_kod1 int,
    metin5 nvarchar(100)
);

CREATE TABLE STOKSERI (
    hesap_plani_turu int,
    stokseriid int,
    id int,
    depoid int,
    miktar float
);

CREATE TABLE ozetsp (
    u_id int,
    ozetno nvarchar(100),
    hesap_plani_turu int,
    kayityili int,
    sourcedepotfile int,
    destinationdepotfile int,
    terminal nvarchar(100),
    tarih datetime,
    ref nvarchar(100),
    refseri nvarchar(100),
    subeid int,
    belgetipi int,
    oto_kayit int
);

CREATE TABLE firststocktransprocess (
    u_id int,
    depoid int,
    sourcedepotfile int,
    destinationdepotfile int,
    hesap_plani_turu int,
    kayityili int,
    receiptitemno int,
    actid int,
    kod1 float,
    kod2 float,
    kod3 nvarchar(100),
    kod4 nvarchar(100),
    subeid int,
    metin1 nvarchar(100),
    metin2 nvarchar(100),
    metin3 nvarchar(100),
    metin4 nvarchar(100),
    irstarihi datetime,
    irsbirimi float,
    irsbirimi2 float,
    birimefile nvarchar(100),
    birimilgi int
);

-- AddStockCount
CREATE TABLE stk_stok (
    stok_id int,
    ambar_id int,
    stok_durum nvarchar(100)
);

CREATE TABLE stk_stok_kav (
    stok_kav_id int,
    stok_id int,
    ambar_id int
);

CREATE TABLE SAYIM (
    AMBAR_ID int,
    FIS_ID int,
    SAYIM_TARIHI datetime,
    ACIKLAMA nvarchar(100),
    REYON_KODU int,
    KULLANICI int,
    KAYIT_TARIHI datetime,
    DURUM int,
    GUNCELLEME_TARIHI datetime
);

CREATE TABLE SAYIM_ITEM (
    AMBAR_ID int,
    FIS_ID int,
    NO int,
    STOK_ID int,
    STOK_KODU nvarchar(100),
    ACIKLAMA nvarchar(100),
    MIKTAR decimal(18, 4),
    REYON_KODU int,
    ALIS_KDV_ORANI float,
    STOK_KAV_ID int,
    RAF_NO nvarchar(100),
    PALET_NO nvarchar(100),
    COLI_NO nvarchar(100),
    OL_MIKTAR float,
    AK_MIKTAR float,
    ALIS_FIYATI_KDV_HARIC float,
    A_FIYAT float,
    PLASIYER_ID int,
    BIRLIK nvarchar(100),
    TARIH datetime,
    ALIS_BIRIMFIYAT_KOD nvarchar(100),
    STOK_FIYATLAR_ID float,
    KAYIT_FIS_ID int,
    FIS_TURU int,
    CINSI nvarchar(100),
    SAAT nvarchar(100),
    KULLANICI int,
    KAYIT_TARIHI datetime,
    DURUM int,
    GUNCELLEME_TARIHI datetime,
    IADEMI bit
);

-- AddSevk
CREATE TABLE Companies (
    CompanyId int
);

CREATE TABLE Bb2Tb2 (
    CompanyId int,
    ActId int,
    ExtRef nvarchar(100)
);

CREATE TABLE ExtRef2Tb2 (
    CompanyId int,
    ActId int,
    ExtRef2 bit
);

CREATE TABLE InvSaleInvoice (
    ActId int,
    CompanyId int,
    Root int,
    FicheNo nvarchar(100)
);

CREATE TABLE SalesDeliveryNote (
    ActId int,
    CompanyId int,
    Root int,
    FicheNo nvarchar(100)
);

CREATE TABLE DocSeries (
    CompanyId int,
    Root int,
    UserId int,
    Column3944 int,
    Column3668 int,
    Column3864 int,
    Column3904 int
);

CREATE TABLE EXtRef2Th2_3 (
    CompanyId int,
    UserId int,
    Column2000 int,
    Column4150 nvarchar(100),
    Cindex1 nvarchar(100),
    Column4192 nvarchar(100)
);

-- AddDelivery
CREATE TABLE CustomersSuppliers (
    Id int,
    Companyid int,
    Code nvarchar(100),
    PaymentDays int
);

CREATE TABLE Addresses (
    Id int,
    Companyid int,
    AddressType int,
    Title nvarchar(100),
    Address1 nvarchar(100),
    Address2 nvarchar(100),
    City nvarchar(100),
    Town nvarchar(100),
    CountryCode nvarchar(100)
);

CREATE TABLE Warehouses (
    Companyid int,
    vdepotid int,
    WarehouseCode nvarchar(100),
    WarehouseName nvarchar(100),
    UserMaster nvarchar(100),
    Recstatus int
);

CREATE TABLE StockTransactions (
    Companyid int,
    Cperiodid int,
    Ftirsip int,
    Ficheno int
);

CREATE TABLE Items (
    Itemref int,
    Companyid int,
    Code nvarchar(100)
);

CREATE TABLE PaymentPlans (
    Id int,
    Companyid int,
    Code nvarchar(100)
);

CREATE TABLE Units (
    Id int,
    Companyid int,
    Code nvarchar(100)
);

CREATE TABLE LorvilioConnectDespatch (
    Id int,
    InformationNumber int,
    Receiptno nvarchar(100),
    CustomersSuppliersId int,
    Companyid int,
    Cperiodid int,
    Shipmentinfoid int,
    Apikey nvarchar(100),
    Document_Date datetime,
    VdDesc nvarchar(100),
    MasNum1 nvarchar(100),
    MasNum2 nvarchar(100),
    Vade_Tarihi datetime,
    Dispatch_Date datetime,
    Vdate datetime,
    Rate float,
    CyCode nvarchar(100),
    PayCode int,
    SendDate nvarchar(100),
    Docode nvarchar(100),
    GondericiAltUnvani1 nvarchar(100),
    GondericiAltUnvani2 nvarchar(100),
    Specode nvarchar(100),
    EBelgeIl nvarchar(100),
    EBelgeIlce nvarchar(100),
    ReceipttypeId int,
    UserMaster nvarchar(100),
    PayTime int,
    CsTypeCode int,
    ConfirmPublic int,
    EBelgeTasiyiciFirma nvarchar(100),
    Company_No nvarchar(100),
    Shipment_Method_Code nvarchar(100),
    Shipment_Agent_Code nvarchar(100),
    ReceiptSerial nvarchar(100),
    ReceiptNumber nvarchar(100),
    CurrentApikey_Vkn_Tckno nvarchar(100),
    CurrentApikey_Owner nvarchar(100),
    EInvoiceId nvarchar(100),
    AuxilliaryCode nvarchar(100),
    DocId nvarchar(100),
    Description1 nvarchar(100),
    Description2 nvarchar(100),
    Description3 nvarchar(100),
    Shipment_Date nvarchar(100),
    ProductionDateTime nvarchar(100),
    CargoTaxNumber nvarchar(100),
    ExchangePrice float,
    Explanation nvarchar(100),
    NoteId int,
    TotalValue float,
    netTotalValue float,
    vdepotid int,
    AddressId int,
    ShipAddressId int
);

CREATE TABLE LorvilioConnectDespatchLines (
    Id int,
    InformationNumber int,
    Itemref int,
    vdepotid int,
    Companyid int,
    Cperiodid int,
    Cindexno int,
    Price float,
    Unitid int,
    Amount float,
    BarkodNo nvarchar(100),
    Itemtype int,
    Feature nvarchar(100),
    Featurecolor nvarchar(100),
    Featuresize nvarchar(100),
    Feature2 nvarchar(100),
    Feature3 nvarchar(100),
    Feature4 nvarchar(100),
    Vatrate float,
    Discountrate float,
    Specode nvarchar(100),
    Rate float,
    CyCode nvarchar(100),
    ExchangePrice float,
    Vdate datetime,
    TotalValue float,
    netTotalValue float,
    UserMaster nvarchar(100),
    Recstatus int
);

-- getStockSeries, TempSaveSevk, TempDelSevk, getSevkiyatPlans
CREATE TABLE TEMP_TBLSERVIS (
    EXCID int,
    PROMOTION_CODE nvarchar(100),
    ADD2 nvarchar(100),
    ADD3 nvarchar(100),
    MODE nvarchar(100),
    EXCMODE nvarchar(max),
    EXCSUMDATA nvarchar(max),
    EXCDATE datetime,
    EXCTIME nvarchar(100),
    PROD_ID int,
    PROD_NAME nvarchar(100),
    PROMOTION_QUANTITY float,
    ACTID int
);

CREATE TABLE TEMP_TBLSERVISSD (
    EXCID int,
    EXC_RECNUM int,
    PROD_ID int,
    OPERATION nvarchar(100)
);

CREATE TABLE TEMP_TBLSERVISSF1 (
    EXCID int,
    EXC_QUANTITY float,
    EXC_UNITCODE nvarchar(100),
    EXC_PRICE float,
    EXC_TYPE nvarchar(100),
    DCREDIT float,
    ADD1 nvarchar(100)
);

CREATE TABLE TEMP_STOK_SERINO (
    SERINO_ID int,
    SERINO nvarchar(100),
    DURUM nvarchar(100)
);

CREATE TABLE TEMP_STOK_SERIHAR (
    SERINO_ID int,
    STOK_ID int,
    PROD_ID int
);

CREATE TABLE USERS (
    ID int,
    NAME nvarchar(100),
    COMPANYID int
);
GO

-- Group D: stock and account reads
GO

-- Group E: generic data, viewers, users, locations, reports
GO
