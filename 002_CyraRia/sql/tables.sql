-- The tables of the database that 002's operations read and write, in SQL Server's syntax, with the
-- columns this project's code uses. The SQL Server stand-in runs this file at start (README).

-- Group A: cards, events, locations, notes, CRM
GO

-- Group B: orders, offers, stock requests
-- AddOrder (CyraRia/WinSvc/EntegrasyonLib.11.cs) and OrderCancel: orders in ORFICHE, lines in ORFLINE.
CREATE TABLE CLCARD (LOGICALREF int, COMPANYREF int, CODE nvarchar(30), DELIVERYDAYS int)
CREATE TABLE ITEMS (COMPANYREF int, STOCKREF int, CODE nvarchar(50), VAT float)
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

-- AddOrderRecId (CyraRia/WinSvc/EntegrasyonLib.12.cs): orders in B_ORDER, lines in B_ORDERROW.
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

-- AddOrdersNew (EntegrasyonLib.10.cs): orders in SIPARIS, lines in SIPARIS_LINE.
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

-- AddStockReqNew (EntegrasyonLib.12.cs) reads the stock cards here; it writes into @qret and @qretItem.
CREATE TABLE DRAVAFEN_CONF_Stokkart_Temel (iCompanyId int, iRetRef int, sCode nvarchar(50), ilocalvalutaid int,
    snormalituri nvarchar(20), snormalmiktari decimal(18, 4))

-- AddSalesOfferNew (EntegrasyonLib.13.cs): offers in Offers, lines in OfferItems (names in Resource.cs).
CREATE TABLE LorvilioUsers (id int, Companyid int, code nvarchar(30), currencies_id int)
CREATE TABLE Addresses (AddressId int, CompanyId int, AddressType int, Code nvarchar(30), Title nvarchar(80),
    Country nvarchar(50), City nvarchar(50), Town nvarchar(50), AddressLine nvarchar(200))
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
GO

-- Group D: stock and account reads
GO

-- Group E: generic data, viewers, users, locations, reports
GO
