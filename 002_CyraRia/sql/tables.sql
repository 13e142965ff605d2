-- The tables of the database that 002's operations read and write, in SQL Server's syntax, with the
-- columns this project's code uses. The SQL Server stand-in runs this file at start (README).

-- Group A: cards, events, locations, notes, CRM
CREATE TABLE FKartlar (
    Tipi nvarchar(10),
    FirmaId int,
    Kodu nvarchar(50)
)
CREATE TABLE EntegrasyonTable (
    id bigint,
    Companyid int,
    TipId int,
    UnvanAdi nvarchar(250),
    Ekleyen nvarchar(50),
    Tarih datetime,
    MikroId nvarchar(50),
    Guid nvarchar(50),
    AnaYetkiGrubuID int,
    VKN nvarchar(20),
    TCKN nvarchar(20),
    UnvaniKisaAdi nvarchar(100),
    UnvanSoyadi nvarchar(100),
    SirketAciklama nvarchar(250),
    CK nvarchar(50),
    TCGBMukellefTipi int,
    TelNo nvarchar(30),
    TelNo2 nvarchar(30),
    AltPlasiyerID int,
    EPostaAdresi nvarchar(100),
    EPostaAdresi2 nvarchar(100),
    WebAdresi nvarchar(100),
    FaxNumarasi nvarchar(30),
    VergiDairesi nvarchar(50),
    BakiyeTipi int,
    GrupKodu nvarchar(50),
    Enlem nvarchar(30),
    Boylam nvarchar(30),
    ZiyaretPeriyodu int,
    PlasiyerKodu nvarchar(50),
    OdemePlani nvarchar(50),
    IrsaliyeKismiSevk bit,
    Aktif int,
    CariBlokeKodu nvarchar(50),
    SentToERPDate datetime,
    Guncelleyen nvarchar(50),
    EklemeTarihi datetime,
    KayitYapan nvarchar(50)
)
CREATE TABLE EntegrasyonTable_ActAdress (
    id int,
    Companyid int,
    ActId bigint,
    AddressType int,
    Address1 nvarchar(250),
    Address2 nvarchar(250),
    Address3 nvarchar(250),
    PostalCode nvarchar(50),
    City nvarchar(50),
    Town nvarchar(50),
    Country nvarchar(50),
    Phone1 nvarchar(50),
    Gsm nvarchar(50),
    Email nvarchar(100),
    Web nvarchar(100)
)
CREATE TABLE lorvilio_elterminali (
    xID int,
    companyid int,
    lastno nvarchar(50),
    lastdate datetime
)
CREATE TABLE lorvilio_empactevents (
    XID int,
    actid int,
    [date] datetime,
    [timeStamp] datetime,
    [message] nvarchar(max),
    companyid int,
    employeeid int,
    description1 nvarchar(250),
    description2 nvarchar(250),
    description3 nvarchar(250)
)
CREATE TABLE lorvilio_empactlocations (
    companyid int,
    transdate datetime,
    employeeid int,
    [action] int,
    rootid int,
    latlong nvarchar(100),
    actname nvarchar(250),
    [description] nvarchar(250),
    actid nvarchar(50),
    total float
)
CREATE TABLE notesjoin (
    id int IDENTITY(1,1),
    xID int,
    actid nvarchar(50),
    actname nvarchar(250),
    [event] nvarchar(50),
    [short] nvarchar(250),
    [long] nvarchar(max),
    fromtime nvarchar(5),
    totime nvarchar(5),
    dateRange nvarchar(50),
    startCheck bit,
    startHour nvarchar(5),
    timediff int,
    splittime nvarchar(5),
    person nvarchar(100),
    employeeid int,
    reason nvarchar(250),
    HourlyPermit bit,
    HourlyAmount float,
    UserId int,
    companyid int,
    root int,
    rootid int
)
CREATE TABLE lorvilio_systemhour (
    companyid int,
    [action] nvarchar(50),
    [time] nvarchar(8),
    daily int
)
CREATE TABLE EXPREVCARD (
    EXPREVCARD_ID int,
    COMPANYID int,
    FICHENO nvarchar(30),
    DATE_ datetime,
    TRCURR int,
    TOTAL float,
    NETTOTAL float,
    TRANSTYPE int
)
CREATE TABLE BARCODEPRINTLOG (
    BARCODEPRINTLOGID int,
    COMPANYID int,
    SHOPCARDREF int,
    ISPRINTED bit,
    AMOUNT_ float
)
CREATE TABLE CARDS (
    LOGICALREF int,
    FIRMNR int,
    CODE nvarchar(50),
    CARDTYPE int
)
CREATE TABLE L_CAPIWHOUSE (
    NR int,
    FIRMNR int,
    CODE nvarchar(50),
    NAME nvarchar(100),
    ORGLOGOID int,
    ORGSPECODE int
)
CREATE TABLE L_CAPIITEM (
    STOCKREF int,
    FIRMNR int,
    CODE nvarchar(50),
    dovizTipi nvarchar(10),
    NR int
)
CREATE TABLE PAYPLANS (
    LOGICALREF int,
    FIRMNR int,
    CODE nvarchar(50),
    STOCKREF int
)
CREATE TABLE WORKPRO_API_KEY_STATUS (
    FROMCARDREF int,
    LOGICALREF int,
    FIRMNR int,
    SESSIONID nvarchar(50),
    STOCKREF int,
    PAYMPLAN int,
    LINEEXP nvarchar(250),
    BELGENO nvarchar(50)
)
CREATE TABLE ARDIYEKAPAT_HEAD (
    FIRMNR int,
    PERIOD int,
    LOGICALREF int,
    GRPCODE nvarchar(50),
    DOCODE nvarchar(50),
    STOCKREF int,
    PAYMDEFREF int,
    NR int,
    PRICE float,
    CROSSREF float,
    CROSSRATE float,
    SHIPINFOREF int,
    SPECODE nvarchar(50),
    PAYMPLAN int,
    PAYMENTREF int,
    FROMCARDREF int,
    LINEEXP nvarchar(250),
    TYP int,
    STATUS int,
    AMOUNT float,
    TOTALNET float,
    TOTAL float,
    LINENET float,
    KUR float,
    dovizTipi nvarchar(10),
    tarih datetime,
    ORGLOGOID int,
    ORGSPECODE int,
    MODIFIEDLOGOID int,
    MODIFIEDSPECODE int
)
CREATE TABLE ARDIYEKAPAT_LINE (
    FIRMNR int,
    PERIOD int,
    LOGICALREF int,
    [LINENO] int,
    STOCKREF int,
    NR int,
    PRICE float,
    VAT float,
    USREFQUANTITY float,
    AMOUNT float,
    TOTALNET float,
    TOTAL float,
    LINENET float,
    KUR float,
    dovizTipi nvarchar(10),
    tarih datetime,
    PAYMDEFREF int,
    CROSSREF float,
    CROSSRATE float,
    SHIPINFOREF int,
    LINEEXP nvarchar(250),
    ORGLOGOID int,
    ORGSPECODE int
)
CREATE TABLE ARDIYEKAPAT_TRANS (
    FIRMNR int,
    PERIOD int,
    TRCODE int,
    FICHEREF int,
    FICHELINENO int,
    FROMCARDREF int,
    GRPCODE nvarchar(50),
    SPECODE nvarchar(50),
    NR int,
    PRICE float,
    VAT float,
    USREFQUANTITY float,
    CANCELLED int,
    ITEMREF int,
    LINETYPE int
)
CREATE TABLE ARDIYEKAPAT_LOG (
    FIRMNR int,
    PERIOD int,
    TRCODE int,
    FICHEREF int,
    [LINENO] int,
    STOCKREF int,
    FROMCARDREF int,
    SPECODE nvarchar(50),
    TYP int,
    NR int,
    TOTALAMOUNT float,
    DISCOUNT float,
    AMOUNT float,
    TOTALNET float,
    TOTAL float,
    LINENET float,
    dovizTipi nvarchar(10)
)
CREATE TABLE LORVILIO_CUSTOMER (
    id int,
    BISPLASIYERCARIKODU int,
    DEFINITION_ nvarchar(50),
    CUSTOMER_CODE nvarchar(50)
)
CREATE TABLE LORVILIO_TANIMLAR (
    id int,
    BISPLASIYERCARIKODU int,
    TANIM_ALANI nvarchar(50),
    TANIM_KODU nvarchar(50)
)
CREATE TABLE ent_Lorvilio_Firma_V01_print_20180614 (
    id int,
    BISPLASIYERCARIKODU int,
    BISPLASIYER_CARI_KODU int,
    STOCK_CODE nvarchar(50),
    CUSTOMERPRICELIST nvarchar(50),
    PAYTERMCODE nvarchar(50),
    CUSTOMERAUTHCODE int,
    PRICEEXTEND int,
    PRICEONTAX int,
    BIRIM_ID int,
    KAMPANYA_KDVDURUM_YUZDE int,
    GRUP_KODU int,
    URETICI_KODU int,
    OZEL_KOD1 int,
    OZEL_KOD2 int,
    OZEL_KOD3 int,
    OZEL_KOD4 int,
    OZEL_KOD5 int,
    OZEL_KOD6 int,
    OZEL_KOD7 int,
    OZEL_KOD8 int,
    OZEL_KOD9 int,
    OZEL_KOD10 int,
    OZEL_KOD11 int,
    OZEL_KOD12 int,
    REFERANS_ID int,
    ANA_REFERANS_ID int,
    Tarih nvarchar(30),
    REFERANS nvarchar(100),
    FirstLine int,
    Tip int,
    CanExtend int,
    PDiscount float,
    price float,
    Currency int,
    vatcal int,
    taxGROUP int,
    [Percent] float,
    taxByLocation int,
    MinStock float,
    MaxStock float,
    OrderStock float,
    paytypecode nvarchar(50),
    lorvilio_program_sid int,
    upd_paytypecode nvarchar(50),
    upd_program_sid int
)
CREATE TABLE Alinan_Seriler_Tablosu (
    FIRMA int,
    BISPLASIYERCARIKODU int,
    BISPLASIYER_CARI_KODU int,
    id int,
    BIRIM_ID int,
    BARKOD_SATISA nvarchar(20),
    Sira int,
    BARKOD_TIPI int
)
CREATE TABLE Alinan_Fiyatlar_Tablosu (
    FIRMA int,
    BISPLASIYERID int,
    BISPLASIYER_CARI_KODU int,
    id int,
    FIYAT float,
    Tarih nvarchar(30),
    FIYAT_LISTESI_ID int,
    VARSAYILAN int
)
CREATE TABLE Alinan_FirmaResimTablosu (
    INTERNAL_REFERENCE int,
    BISPLASIYERID int,
    BISPLASIYER_CARI_KODU int,
    id int,
    Sira int,
    GRUP_KODU nvarchar(50),
    Alinan_FirmaResimTablosu nvarchar(250)
)
CREATE TABLE crmagenda (
    kayitno int,
    companyid int,
    crmuuid bigint,
    ltypeid int,
    activitytype int,
    subject nvarchar(250),
    processdate datetime,
    expireddate datetime,
    startdate datetime,
    personelid int,
    firmaid int,
    gorusulenfrmid int,
    aciklama nvarchar(max),
    firmauuid nvarchar(50),
    gorusulenfrmuuid nvarchar(50),
    personeluuid nvarchar(50),
    krtkodu nvarchar(50),
    durum int,
    closeprocess bit,
    closedate datetime,
    sonrakiilem nvarchar(250),
    insertuserid int,
    insertdate datetime,
    edituserid int,
    editdate datetime,
    kurumid int
)
CREATE TABLE pdk_contact (
    id int,
    companyid int,
    remote_id bigint,
    modifiedon_date datetime,
    dateofbirth datetime,
    gender smallint,
    srcid nvarchar(100),
    name nvarchar(100),
    contactidentno nvarchar(100),
    address nvarchar(100),
    customercode nvarchar(100),
    taxDivision nvarchar(100),
    taxNumber nvarchar(100),
    tel nvarchar(100),
    country nvarchar(100),
    state nvarchar(100),
    city nvarchar(100),
    district nvarchar(100),
    informationsource nvarchar(100),
    contacttypecode nvarchar(100),
    default_address nvarchar(100),
    contactid nvarchar(100),
    modifiedby_remote_id nvarchar(100),
    contractid_remoteid nvarchar(100),
    taxOffice nvarchar(100),
    titlecode nvarchar(100),
    telephone2 nvarchar(100),
    emailaddress nvarchar(100),
    mainwarehouse nvarchar(100),
    potential nvarchar(100),
    postalcode nvarchar(100),
    organizationid_remoteid nvarchar(100),
    discounttype nvarchar(100),
    bankName nvarchar(100),
    bankBranchCode nvarchar(100),
    iban nvarchar(100),
    accountOwner nvarchar(100),
    authorizedPerson1 nvarchar(100),
    status nvarchar(100),
    opportunityname nvarchar(100),
    opportunity_remoteid nvarchar(100),
    seviye nvarchar(100),
    fathername nvarchar(100),
    country2_remoteid nvarchar(100),
    height nvarchar(100),
    weight nvarchar(100),
    consent nvarchar(100),
    familystatus nvarchar(100),
    national_service nvarchar(100),
    maritalstatus nvarchar(100),
    tcnumber nvarchar(100),
    atype nvarchar(100),
    authorizedperson2 nvarchar(100),
    proxy nvarchar(100),
    residence_permit nvarchar(100),
    ssk nvarchar(100),
    employer_number nvarchar(100),
    agi nvarchar(100)
)
CREATE TABLE crminterview (
    companyid int,
    referansno int,
    refkodu nvarchar(30),
    aprocess int,
    astatus int,
    crmcontactsid int,
    startdate datetime,
    starttime datetime,
    enddate datetime,
    endtime datetime,
    location nvarchar(100),
    wherefrom nvarchar(100),
    subject nvarchar(100),
    servicetype nvarchar(100),
    proforma nvarchar(100),
    documentno nvarchar(100),
    guide nvarchar(100),
    guidephone nvarchar(100),
    hotel nvarchar(100),
    hotelphone nvarchar(100),
    roomservice nvarchar(100),
    roomserviceno nvarchar(100),
    resfieldb1 bit,
    resfieldb2 bit,
    resfieldb3 bit,
    resfieldb4 bit,
    resfieldb5 bit,
    geoaddressid int,
    [description] nvarchar(max),
    insertuserid int,
    insertdate datetime,
    edituserid int,
    editdate datetime,
    globalid int
)
CREATE TABLE crminterviewproduct (
    companyid int,
    referansno int,
    unitsetid int,
    stockid int,
    quantity float,
    subject nvarchar(250),
    currid int,
    currprice float,
    currtotal float
)
CREATE TABLE LorvilioCrmActContacts (
    PROJECT_ID int,
    work_id int,
    AKT_ID int,
    is_active int,
    subject nvarchar(250),
    contact_description nvarchar(max),
    contact_type int,
    contact_name nvarchar(100),
    contact_status int,
    follow_by int,
    cust_contact_id int,
    actualization_add nvarchar(30),
    send_babs bit,
    send_extre bit,
    fiyat_dvz nvarchar(10),
    doviz_kuru float,
    fiyat_miktari float,
    actualization_write nvarchar(30),
    email_cc nvarchar(250),
    send_type int,
    start_date datetime,
    timeless_start_date bit,
    due_date datetime,
    timeless_due_date bit
)
GO

-- Group B: orders, offers, stock requests
-- AddOrder (CyraRia/WinSvc/EntegrasyonLib.AddOrder.cs) and OrderCancel: orders in ORFICHE, lines in ORFLINE.
CREATE TABLE CLCARD (LOGICALREF int, COMPANYREF int, CODE nvarchar(30), DELIVERYDAYS int)
CREATE TABLE ITEMS (COMPANYREF int, STOCKREF int, CODE nvarchar(100), VAT float, Itemref int, Companyid int)
CREATE TABLE SHIPINFO (LOGICALREF int, COMPANYREF int, ADDRTYPE int, ADDRESS1 nvarchar(200), CITY nvarchar(50), TOWN nvarchar(50), DISTRICT nvarchar(50), POSTCODE nvarchar(10), COUNTRY nvarchar(50))
CREATE TABLE KSCARD (COMPANYREF int, VDEPOTID int, CODE nvarchar(30), DEFINITION_ nvarchar(50), CREATEDBY nvarchar(50), CREATEDSOURCE int)
CREATE TABLE DOVIZTIPI (LOGICALREF int, COMPANYREF int, DOVIZ_CINSI nvarchar(10))
CREATE TABLE PROJECT (LOGICALREF int, CompanyID int, CODE nvarchar(30))
CREATE TABLE ORFICHE (COMPANYREF int, CPERIODREF int, ORFICHEREF int, FICHENO nvarchar(30), DDOCODENUMER nvarchar(30),
    CLIENTREF int, CLOSED int, NOTESREF int, SOURCEINDEX int, SALESMANREF int, DATE_ datetime, SHIPDATE datetime,
    DUEDATE datetime, ORDERDATE datetime, RC_RATE float, CURRENCY nvarchar(10), STATUS int, CUST_ACCEPTED int,
    CUST_ORDER_TYPE int, PROJECTREF int, PURCHRECEIVINGFICHEREF int, CURRENCYREF int, CUSTORDERNO nvarchar(30),
    CUSTORDERDATE nvarchar(30), EXTENREF int, EXPLANATION1 nvarchar(150), EXPLANATION2 nvarchar(150),
    EXPLANATION3 nvarchar(150), TRCODE int, DELIVERYDAYS int, ORDERSTATUS int, CAPIBLOCK_CREATEDBY int,
    CAPIBLOCK_MODIFIEDBY int, CAPIBLOCK_CREADEDDATE nvarchar(30), CAPIBLOCK_MODIFIEDDATE nvarchar(30), TOTALVAT float,
    VAT_EXCEPTION_REASON nvarchar(50), WITHHOLDING_CODE nvarchar(20), VAT_WITHHOLDINGS_DONE int, PROVOVAT_DONE int,
    BILLED int, GENEXCTYPE int, VATEXRATE float, VATEXPRPART float, PURCHBRID int, AFFECTORDERFICHEREF int, TOTAL float,
    CURRENCYTOTAL float, VDEPOTID int, SHIPINFOREF int, CREATEDBY nvarchar(50), CREATEDSOURCE int, MODIFIEDBY nvarchar(50),
    MODIFIEDSOURCE int)
CREATE TABLE ORFLINE (COMPANYREF int, CPERIODREF int, ORFICHEREF int, LINEREF int, STOCKREF int, DDOCODENUMER nvarchar(30),
    VARIANTCODE nvarchar(30), VDEPOTID int, PRICE float, UNITCODE nvarchar(20), LINETYPE int, AMOUNT float, ACTIVE bit,
    CLOSED int, DISCPER1 float, DISCPER2 float, DISCPER3 float, DISCPER4 float, DISCPER5 float, DISCPER6 float, VAT float,
    VATINC bit, ORDERSTATUS int, EXPLANATION1 nvarchar(100), EXPLANATION3 nvarchar(100), RC_RATE float,
    CURRENCY nvarchar(10), CURRENCYPRICE float, DUEDATE datetime, ORDERDATE datetime, TOTAL float, CURRENCYTOTAL float,
    CREATEDBY nvarchar(50), CREATEDSOURCE int)

-- AddOrderRecId (CyraRia/WinSvc/EntegrasyonLib.AddOrderRecId.cs): orders in B_ORDER, lines in B_ORDERROW.
CREATE TABLE CURRENTACC (customer_recid int, deleted bit DEFAULT 0, m_cari_recid int, identity_num nvarchar(40), payment_day int)
CREATE TABLE ADDRESS (addrid int, deleted bit DEFAULT 0, m_customer_recid int, addr_type int, addr_caption nvarchar(80),
    country nvarchar(50), city nvarchar(50), town nvarchar(50), district nvarchar(50), address nvarchar(200))
CREATE TABLE CNF_SERVICE_REASON (srvreason_recid int, deleted bit DEFAULT 0, m_cari_recid int, srvreason_definition_ nvarchar(50),
    srvreason_definition_2_ nvarchar(50), ins_user nvarchar(50), ins_source int)
CREATE TABLE CNF_STOCKCARD (stock_recid int, deleted bit DEFAULT 0, m_cari_recid int, stock_code nvarchar(50), sale_price float, unit_recid int)
CREATE TABLE SERVICECARD (service_recid int, deleted bit DEFAULT 0, m_cari_recid int, price float, unit_recid int)
CREATE TABLE SALESMAN (salesman_recid int, deleted bit DEFAULT 0, m_cari_recid int, salesman_code nvarchar(30))
CREATE TABLE WAREHOUSE (warehouse_recid int, CompanyID int, warehouse_code nvarchar(30))
CREATE TABLE B_ORDER (b_order_recid int, m_cari_recid int, firmaperiod_recid int, deleted bit DEFAULT 0, docno nvarchar(30),
    ficheno nvarchar(30), note nvarchar(250), customer_recid int, trcode int, order_type int, docdate datetime,
    duedate datetime, deliverydate datetime, date_ datetime, currency_rate float, currency nvarchar(10), salesman_recid int,
    description nvarchar(150), project_code nvarchar(30), special_code nvarchar(20), payment_type int, payment_day int,
    shipping_agent nvarchar(50), trading_group nvarchar(20), auth_code nvarchar(20), status int, budget_id int,
    cnf_wh_text6_ nvarchar(50), cnf_wh_text7_ nvarchar(50), cnf_wh_text8_ nvarchar(50), cnf_wh_text9_ nvarchar(50),
    cnf_wh_text10_ nvarchar(50), cnf_wh_cds10_ nvarchar(50), cnf_wh_date2_ nvarchar(30), cnf_wh_date3_ nvarchar(30),
    cnf_wh_date4_ nvarchar(30), cnf_wh_date5_ nvarchar(30), cnf_wh_date6_ nvarchar(30), cnf_wh_n8_ float, cnf_wh_n9_ float,
    shipping_info nvarchar(100), shipping_info_2_ nvarchar(100), extra14 nvarchar(50), extra15 nvarchar(50),
    extra16 nvarchar(50), extra17 nvarchar(50), warehouse_recid int, stopaj float, stopaj_rate float, notes_recid int,
    amount float, currency_amount float, srvreason_recid int, delivery_addrid int, invoice_addrid int,
    ins_user nvarchar(50), ins_source int, upd_user nvarchar(50), upd_source int)
CREATE TABLE B_ORDERROW (m_cari_recid int, firmaperiod_recid int, b_order_recid int, rowid int, item_type nvarchar(20),
    stock_recid int, card_recid int, service_recid int, note nvarchar(250), srvreason_recid int, unit_recid int,
    quantity float, quantity_2_ float, vatrate float, vatamount float, net_price float, price float,
    discount1_rate float, discount1_amount float, discount2_rate float, discount2_amount float, discount3_rate float,
    discount3_amount float, budget_id int, special_code1 nvarchar(20), special_code2 nvarchar(20),
    special_code3 nvarchar(20), special_code4 nvarchar(20), special_code5 nvarchar(20), special_code6 nvarchar(20),
    special_code nvarchar(20), status int, description nvarchar(100), currency_rate float, currency nvarchar(10),
    currency_price float, deliverydate datetime, date_ datetime, amount float, currency_amount float,
    ins_user nvarchar(50), ins_source int)

-- AddOrdersNew (EntegrasyonLib.AddOrdersNew.cs): orders in SIPARIS, lines in SIPARIS_LINE.
CREATE TABLE ORP_CLCARD (LOGICALREF int, CODE nvarchar(30))
CREATE TABLE L_CAPIFIRM (FIRM_NO int, CAPIUSER_NR int)
CREATE TABLE SYS_COMPTABLE_NO (KEYCODE nvarchar(30), FIRM_NO int, PERIOD_NR int, LOGICALREF int, LAST_NO int)
CREATE TABLE ORP_WHOUSE (LOGICALREF int, FIRMNO int, CLIENTREF int, CODE nvarchar(80), ADDRESS1 nvarchar(50),
    ADDRESS2 nvarchar(50), CITY nvarchar(50), TOWN nvarchar(50))
CREATE TABLE ORP_STOCK (LOGICALREF int, CODE nvarchar(30), NURMATERIAL int)
CREATE TABLE ORP_EXRATES (LOGICALREF int, CODE nvarchar(30), COLLI_UNIT_FACTOR int)
CREATE TABLE ORP_EMPLYCRD (LOGICALREF int, CODE nvarchar(30), COMMENT2 nvarchar(50))
CREATE TABLE SIPARIS (FIRM_NO int, PERIOD_NR int, LOGICALREF int, SENDDEPARTMENTNO int, RECEIVEDEPARTMENTNO int,
    DEPARTMENT int, RACKNO int, GLOBTRANSSTATUS nvarchar(30), CANCELLED nvarchar(30), FREE2 nvarchar(30), TEXT1 int,
    PURCHASEORDERNO int, PAYMENTTYPE int, PROJPERIODICINVOICE float, SAVTRANSPARTNO float, NURMATERIAL int,
    NETTOTAL float, CLIORDFICHENO int, DRIVERCODE int, AUXILIARYCODE int, AUTHORCODE int, SPECODE nvarchar(30),
    RATETYPE int, DATE_ datetime, TOTAL float, REPORTNET nvarchar(10), SALESMANREF int, FACTORYNR int, FTIME int,
    AFFECTRISKSTATUS int, STATE int, TOTALDISCOUNTS float, BILLEDTOTAL float, TOTLDIRABAT int, OTHERDISCTOTAL float,
    CONFIRMATIONDATE datetime, LOGOID int, USERNO datetime, INVOICENO int)
CREATE TABLE SIPARIS_LINE (RACKNO int, LOGICALREF int, COLLI_UNIT_FACTOR int, STATE int, NURMATERIAL int,
    SENDDEPARTMENTNO int, RECEIVEDEPARTMENTNO int, TRANSACTIONSROW_ID int, MASTYPEOFFIRMB float, EDUHT float,
    SHIPINFONO float, DIST_DISC_PRC float, SUPDEMSTATUS int, UNDELIVEREDIHT bit, OUTCONTRIBSTATUS nvarchar(10),
    PROJPERIODICINVOICE float, SAVTRANSPARTNO float, ERAKNO float, MATNO float, SATIR_REF float, NMPRICE float,
    NETTOTAL float, ORDER_INCLUDED float, CRVAT bit, FACTORYNR int, TOTAL float, REPORTNET nvarchar(10), DATE_ datetime,
    TOTALDISCOUNTS float, BILLEDTOTAL float, USERNO datetime, INVOICENO int, CONFIRMATIONDATE datetime, LOGOID int)

-- AddStockReqNew (EntegrasyonLib.AddStockReqNew.cs) reads the stock cards here; it writes into @qret and @qretItem.
CREATE TABLE DRAVAFEN_CONF_Stokkart_Temel (iCompanyId int, iRetRef int, sCode nvarchar(50), ilocalvalutaid int,
    snormalituri nvarchar(20), snormalmiktari decimal(18, 4))

-- AddSalesOfferNew (EntegrasyonLib.AddSalesOfferNew.cs): offers in Offers, lines in OfferItems (names in Resource.cs).
CREATE TABLE LorvilioUsers (id int, Companyid int, code nvarchar(30), currencies_id int)
CREATE TABLE Addresses (AddressId int, Id int, CompanyId int, AddressType int, Code nvarchar(30), Title nvarchar(100),
    Address1 nvarchar(100), Address2 nvarchar(100), CountryCode nvarchar(100),
    Country nvarchar(50), City nvarchar(100), Town nvarchar(100), AddressLine nvarchar(200), IsActive int, CustomerId bigint,
    RefCode nvarchar(30), RefName nvarchar(50), District nvarchar(50), TaxNumber nvarchar(20), PostalCode nvarchar(10),
    Email nvarchar(100), Phone nvarchar(20), Fax nvarchar(20), TaxOffice nvarchar(50), CreateDate datetime, CreatedBy int)
-- InsertAddress (EntegrasyonLib.Helpers.cs), for the address of AddOrder, AddOrderRecId and AddSalesOfferNew that
-- no row matches: clears the code's AddressLinks, writes Addresses and copies the address to Customers.
CREATE TABLE AddressLinks (CompanyId int, Code nvarchar(30))
CREATE TABLE Customers (CustomerId bigint, City nvarchar(50), District nvarchar(50), AddressLine nvarchar(200))
CREATE TABLE FirmDepots (Companyid int, vdepotid int, kod nvarchar(30), kodu nvarchar(30), kayittarihi datetime, kaydeden int)
CREATE TABLE StockCards (id int, Companyid int, kod nvarchar(50), miktarsayisi int, satisfiyati float)
CREATE TABLE SalesPersons (id int, Companyid int, code nvarchar(30))
CREATE TABLE Offers (Companyid int, Cperiodid int, REF int, evrakno nvarchar(30), belgeno nvarchar(30), vdepotid int,
    paraBirimi nvarchar(10), trexusers_id int, sepetturu int, MRPShipID int, teklifAlisTarihi datetime,
    teklifVadeTarihi datetime, talepVerilenTarih datetime, teslimatTarihi datetime, aciklama nvarchar(150),
    aciklama2 nvarchar(150), birimid nvarchar(30), refuserid int, ekrantipi int, currencies_id int, durum int,
    teklifiskontoorani float, dovtutar float, toplamtutar float, teklifiskontotutari float, teklifkdvtutari float,
    teklifnettutar float, kur float, kdvoran float, odemevadesi int, odemevadesi2 int, Cariid int, kayittarihi datetime,
    kaydeden int, guncellemetarihi datetime, guncelleyen int)
CREATE TABLE OfferItems (Companyid int, Cperiodid int, REF int, row_id int, miktarsayisi int, adet float,
    iskontooran float, iskontotutar float, dovfiyat float, kur float, kdvoran float, kdvtutar float,
    teslimtarihi nvarchar(30), varyantkodu nvarchar(30), barkod nvarchar(30), birimtutari float, dovizkodu nvarchar(10),
    durum int, aciklama nvarchar(100), aciklama2 nvarchar(100), birimid nvarchar(30), fiyat float,
    talepVerilenTarih datetime, teslimatTarihi datetime, dovtutar float, toplamtutar float, kayittarihi datetime,
    kaydeden int)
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

-- ACTTRANS and STOCKTRANS, the posting engine's transactions: in the group E section.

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
    geneltoplam float,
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
    FIRMNR int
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

GO

-- Group D: stock and account reads
-- Stock cards (those active and marked for the web are read), with their barcodes, unit conversions,
-- pictures and lots; the account transactions that the account statement lists.
CREATE TABLE STOCKS (
    ID int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    COMPANYID int NOT NULL,
    CODE nvarchar(50) NOT NULL,
    NAME nvarchar(200) NULL,
    ACTIVE bit NOT NULL DEFAULT 1,
    WEBSTOCK bit NOT NULL DEFAULT 0
)
CREATE TABLE STOCKBARCODES (
    ID int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    STOCKID int NOT NULL,
    BARCODE nvarchar(50) NOT NULL,
    UNITID int NULL,
    EDITDATE datetime NOT NULL DEFAULT GETDATE()
)
CREATE TABLE STOCKUNITS (
    ID int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    STOCKID int NOT NULL,
    UNITID int NOT NULL,
    UNITNAME nvarchar(20) NULL,
    MULTIPLIER float NOT NULL DEFAULT 1,
    DIVISOR float NOT NULL DEFAULT 1,
    EDITDATE datetime NOT NULL DEFAULT GETDATE()
)
CREATE TABLE STOCKPICTURES (
    ID int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    STOCKID int NOT NULL,
    PICTUREURL nvarchar(250) NOT NULL,
    EDITDATE datetime NOT NULL DEFAULT GETDATE()
)
CREATE TABLE STOCKLOTS (
    ID int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    COMPANYID int NOT NULL,
    STOCKID int NOT NULL,
    LOTNO nvarchar(50) NOT NULL,
    SEANSNO int NOT NULL DEFAULT 0,
    GRADEID int NOT NULL DEFAULT 0,
    QUANTITY float NOT NULL DEFAULT 0
)
-- A stock card's offer prices, one per currency (GetStockInfo, through DRAVAFEN_ENT_STOCK_CURRPRICE in
-- procedures.sql). Its movements are STOCKTRANS (group E), its depots Warehouses (group C).
CREATE TABLE STOCKPRICES (
    ID int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    COMPANYID int NOT NULL,
    STOCKID int NOT NULL,
    PRICE float NOT NULL,
    CURRCODE nvarchar(10) NOT NULL
)
-- Account transactions (ACTTRANS): in the group E section below.
GO

-- Group E: generic data, viewers, users, locations, reports
-- Account transactions (ACTTRANS) and their documents' stock lines (STOCKTRANS), as the posting code
-- writes them: read by the statement viewer (ExtViewer, ExtViewerInfo, ExtViewerDetail).
CREATE TABLE [dbo].[ACTTRANS](
    [ID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [COMPANYID] [int] NULL,
    [CPERIODID] [int] NULL,
    [ACTID] [int] NULL,
    [TRANSDATE] [datetime] NULL,
    [DUEDATE] [datetime] NULL,
    [ITEMNO] [int] NULL DEFAULT 0,
    [TRANSTYPE] [int] NULL DEFAULT 0,
    [DESCRIPTION] [nvarchar](100) NULL,
    [EMPLOYEEID] [int] NULL,
    [ROOT] [int] NULL,
    [ROOTID] [int] NULL,
    [ROOTRECEIPTNO] [nvarchar](50) NULL,
    [ROOTRECEIPTITEMNO] [int] NULL,
    [DEBIT] [float] NULL DEFAULT 0,
    [CREDIT] [float] NULL DEFAULT 0,
    [CURRDEBIT] [float] NULL,
    [CURRCREDIT] [float] NULL,
    [CURRCODE] [nvarchar](10) NULL,
    [CURREXC] [float] NULL,
    [CURRDATE] [datetime] NULL,
    [INSERTDATE] [datetime] NULL)
CREATE TABLE [dbo].[STOCKTRANS](
    [COMPANYID] [int] NULL,
    [CPERIODID] [int] NULL,
    [STOCKID] [int] NULL,
    [ACTID] [int] NULL,
    [TRANSDATE] [datetime] NULL,
    [ITEMNO] [int] NULL,
    [TRANSTYPE] [int] NULL,
    [DESCRIPTION] [nvarchar](50) NULL,
    [EMPLOYEEID] [int] NULL,
    [ROOT] [int] NULL,
    [ROOTID] [int] NULL,
    [GRADEID] [int] NULL,
    [STOCKLOTSID] [int] NULL,
    [ROOTRECEIPTNO] [nvarchar](50) NULL,
    [ROOTRECEIPTITEMNO] [int] NULL,
    [DEPOTID] [int] NULL,
    [QEXIT] [float] NULL,
    [QENTRY] [float] NULL,
    [PRICE] [float] NULL,
    [TOTAL] [float] NULL,
    [VAT] [float] NULL,
    [VATTOTAL] [float] NULL,
    [CURRPRICE] [float] NULL,
    [CURRTOTAL] [float] NULL,
    [CURRCODE] [nvarchar](10) NULL,
    [CURREXC] [float] NULL,
    [CURRDATE] [datetime] NULL,
    [INSERTDATE] [datetime] NULL)
-- Users: the staff (ACTID 0; getSevkiyatPlans reads ID and NAME as EmployeeId, EmployeeName) and the
-- users of account cards (ACTID set). ChekUser, ChekActUser, GetEmployeeList.
CREATE TABLE [dbo].[USERS](
    [ID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [COMPANYID] [int] NULL,
    [CODE] [nvarchar](50) NULL,
    [NAME] [nvarchar](100) NULL,
    [PASSWORD] [nvarchar](50) NULL,
    [ACTID] [int] NOT NULL DEFAULT ((0)))
-- The staff's locations (lorvilio_empactlocations, group A's section) are read by GetLatLongList and
-- GetEmployeeLatLongLastList.
-- Service orders, the documents that a firm's own tables (LORVILIO_SERVICEORDERDEF) refer to by
-- SERVICEORDERREF: AddRecordUserDefinedTable checks that the document is there.
CREATE TABLE [dbo].[LORVILIO_SERVICEORDER](
    [SERVICEORDERID] [int] NOT NULL PRIMARY KEY,
    [COMPANYID] [int] NULL)
GO
