/*
 * Saves one delivery document and its lines in a single database transaction and returns the
 * header number it used. AddDeliveryNew first checks the API key and validates the model. It then
 * resolves the account, the optional address and each line's stock or KALEM record, and builds a
 * header row and line rows in empty in-memory copies of the firmalar and SYSARP.ficheSatirlari
 * schemas. When the document is not new, the rows already stored under the same number are deleted
 * first and the header is updated instead of inserted. After the rows are written, each line is
 * passed to StokHareketOlustur or GiderHareketOlustur on a BellavexEntegrasyon sharing this Dbase,
 * and the transaction is committed; any exception in the try block is logged, rolled back and
 * rethrown.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.CodeDom.Compiler;
using System.Net;
using System.Net.Security;
using System.Data;

using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using System.Web;
using System.ComponentModel.DataAnnotations;

using CyraRia.WinSvc.Helper;
using CyraRia.WinSvc.Model;



namespace CyraRia.WinSvc
{
    public partial class EntegrasyonLib
    {
        /// <summary>
        /// isNew forces an insert of the header, and so does a receiptid of 0. GeldiGiYer equal to
        /// 1 recomputes the header totals from the lines and triggers BaslikHesapla. The return
        /// value is the FATIRSNO read back from the header row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddDeliveryNew(DeliveryAll newDelivery, bool isNew = false, int GeldiGiYer = 0)
        {
            // The request's ApiKey must equal Dbase.ProgramSeriNo. On a mismatch any open
            // transaction is rolled back and a NotFound fault carrying the rejected key is raised
            // through ExceptionHelper.
            if (newDelivery.ApiKey != this.Dbase.ProgramSeriNo)
            {
                this.Dbase.RollBackTransaction();
                ExceptionHelper.ThrowFaultException<CurrentApikey>("api-key-not-found|" + newDelivery.ApiKey, HttpStatusCode.NotFound);
                return -999;
            }
            // Validation of the header and of every item runs before the try block, so a
            // validation failure never reaches the catch below that logs and rolls back.
            this.Dbase.ValidateModel(newDelivery);
            for (int index = 0; index < newDelivery.DeliveryItemList.Count; ++index)
                this.Dbase.ValidateModel(newDelivery.DeliveryItemList[index]);
            try
            {
                // Cperiodid1 takes the request's companyid when it is positive and Dbase.Companyid
                // otherwise; for example companyid 0 falls back to the service's company. It is
                // the value used in every FIRMNR and firmnr filter below.
                int Cperiodid1 = 0;
                int StokEkliMi1 = 0;
                if (newDelivery.companyid > 0)
                    Cperiodid1 = newDelivery.companyid;
                else
                    Cperiodid1 = this.Dbase.Companyid;
                // StokEkliMi1 takes the request's cperiodid when it is positive and
                // Dbase.Cperiodid otherwise. It feeds the cperiotid filters and the
                // customCompanyId columns.
                if (newDelivery.cperiodid > 0)
                    StokEkliMi1 = newDelivery.cperiodid;
                else
                    StokEkliMi1 = this.Dbase.Cperiodid;
                // The transaction opens only after the key and model checks pass. Every error path
                // from here on calls RollBackTransaction before raising its fault.
                this.Dbase.BeginTransaction();
                ArrayList _progFields = new ArrayList();
                // num1 is the header number. A receiptid of 0 means no number was supplied, and
                // one is then taken from GetTableMaxValue.
                int num1 = Convert.ToInt32(newDelivery.receiptid);
                int Depo3 = 0;
                // depoid comes from the service's vdepotid, and when positive it later replaces
                // the request's header depotid.
                int depoid = this.Dbase.vdepotid;
                // flag selects between insert (true) and update (false) of the header. It starts
                // from isNew and is forced to true when no receiptid was given.
                bool flag = isNew;
                // The account's carihesid is looked up by company and actid. A result of -1 or 0
                // is treated as a missing account; otherwise int32 becomes the header's CARI and
                // is passed to AddAddress.
                int int32 = this.Dbase.FieldToInt(this.Dbase.GetScalarValue("SELECT TOP 1 dbo.cari.carihesid FROM cari WITH (NOLOCK) WHERE (dbo.cari.FIRMNR = " + Cperiodid1.ToString() + ") AND dbo.cari.cariid = " + newDelivery.actid.ToString() + " "));
                if (int32 == -1 || int32 == 0)
                {
                    this.Dbase.RollBackTransaction();
                    ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>("Current Account is Not exist! id: " + newDelivery.actid.ToString(), HttpStatusCode.NotFound);
                }
                this.Dbase.FieldToInt(this.Dbase.GetScalarValue("select TOP 1 caritipi from dbo.cari with(NOLOCK) WHERE firmnr=" + Cperiodid1.ToString() + " AND caritipi=" + int32.ToString()));
                if (num1 == 0)
                {
                    flag = true;
                    num1 = this.Dbase.GetTableMaxValue("firmalar", "FATIRSNO");
                }
                if (newDelivery.Address != null)
                {
                    // An address is matched by company, by Address.ActId compared against
                    // caritipi, and by the five text fields, each passed through EscapeSql. A
                    // result of -1 raises a fault and 0 creates the address through AddAddress.
                    // The id in Depo3 later overwrites both GITYER and GONYER.
                    Depo3 = this.Dbase.FieldToInt(this.Dbase.GetScalarValue("SELECT TOP 1 carponid FROM dbo.carponlar WITH(NOLOCK) WHERE firmnr=" + Cperiodid1.ToString() + " AND caritipi=" + newDelivery.Address.ActId.ToString() + " AND kod='" + EscapeSql(newDelivery.Address.Name) + "' AND kod2='" + EscapeSql(newDelivery.Address.Town) + "' AND kod3='" + EscapeSql(newDelivery.Address.City) + "' AND kod4='" + EscapeSql(newDelivery.Address.Country) + "' AND kod5='" + EscapeSql(newDelivery.Address.PostalCode) + "' "));
                    if (Depo3 == -1)
                    {
                        this.Dbase.RollBackTransaction();
                        ExceptionHelper.ThrowFaultException<CurrentApikey>("api-d-not-found", HttpStatusCode.NotFound);
                        return -999;
                    }
                    if (Depo3 == 0)
                        Depo3 = this.AddAddress((Address)newDelivery.Address, int32, Cperiodid1);
                }
                // For an existing document the previous header, line and stok_bag_hesap rows for
                // this number are deleted inside the transaction, so the lines can be inserted
                // again without duplicates and a rollback restores them. transtype must have a
                // value here.
                if (!flag)
                {
                    this.Dbase.RunCommand("DELETE FROM dbo.firmalar WHERE firmnr = " + Cperiodid1.ToString() + " AND cperiotid=" + StokEkliMi1.ToString() + " AND faturatip=" + newDelivery.transtype.Value.ToString() + " AND faturano=" + num1.ToString(), null);
                    this.Dbase.RunCommand("DELETE FROM SYSARP.ficheSatirlari WHERE FIRMNR = " + Cperiodid1.ToString() + " AND cperiotid=" + StokEkliMi1.ToString() + " AND faturatip=" + newDelivery.transtype.Value.ToString() + " AND faturano=" + num1.ToString(), null);
                    this.Dbase.RunCommand("DELETE FROM dbo.stok_bag_hesap WHERE firmnr = " + Cperiodid1.ToString() + " AND cperiotid=" + StokEkliMi1.ToString() + " AND fatirsid=" + num1.ToString(), null);
                }
                // TOP 0 returns no rows, only the column schema. The header and line rows are
                // built against these empty tables and later turned into parameter lists column by
                // column.
                DataTable dataTable1 = this.Dbase.GetDataTable("SELECT TOP 0 * FROM dbo.firmalar");
                DataTable table1 = this.Dbase.GetDataTable("SELECT TOP 0 * FROM SYSARP.ficheSatirlari");
                if (newDelivery.DeliveryItemList != null && newDelivery.DeliveryItemList.Count > 0)
                {
                    // num2, num3 and flag2 are declared outside the loop and keep their values
                    // across items. A SERI line leaves num3 at the KALEMID of the last non-SERI
                    // line, and the reverse holds for num2. index1 numbers the lines from 1.
                    int num2 = 0;
                    int num3 = 0;
                    int index1 = 1;
                    bool flag2 = false;
                    foreach (DeliveryAllItem deliveryAllItem in newDelivery.DeliveryItemList)
                    {
                        _progFields.Clear();
                        // SERI lines are resolved against dbo.stok by stockid, and that row's P1
                        // flag enables lot handling. Every other line is resolved against
                        // dbo.KALEM by exprevid.
                        if (deliveryAllItem.stocktypelines == "SERI")
                        {
                            DataTable table2 = this.Dbase.GetDataTable("SELECT TOP 1 dbo.stok.stokid, dbo.stok.P1 FROM dbo.stok WITH(NOLOCK) WHERE dbo.stok.FIRMNR = " + Cperiodid1.ToString() + " AND dbo.stok.stokid=" + deliveryAllItem.stockid.ToString() + " ");
                            if (this.Dbase.KayitVarmi(table2))
                            {
                                num2 = Convert.ToInt32(table2.Rows[0]["stokid"].ToString());
                                // flag2 is true only when P1 holds a boxed bool equal to true;
                                // DBNull or any other type gives false.
                                flag2 = table2.Rows[0]["P1"] is bool && (bool)table2.Rows[0]["P1"];
                            }
                            else
                            {
                                this.Dbase.RollBackTransaction();
                                ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stock is Not exist! id: " + deliveryAllItem.stockid.ToString(), HttpStatusCode.NotFound);
                            }
                            this.Dbase.DisposeDataTable(table2);
                        }
                        else
                        {
                            DataTable table2 = this.Dbase.GetDataTable("SELECT TOP 1 * FROM dbo.KALEM with (NOLOCK) WHERE dbo.KALEM.firmnr = " + Cperiodid1.ToString() + " AND dbo.KALEM.KALEMID=" + deliveryAllItem.exprevid.ToString() + " ");
                            if (this.Dbase.KayitVarmi(table2))
                            {
                                num3 = Convert.ToInt32(table2.Rows[0]["KALEMID"].ToString());
                            }
                            else
                            {
                                this.Dbase.RollBackTransaction();
                                ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stock is Not exist! id: " + deliveryAllItem.stockid.ToString(), HttpStatusCode.NotFound);
                            }
                            this.Dbase.DisposeDataTable(table2);
                        }
                        // baseunitamount copies price. For TL the exchange rate is forced to 1.0
                        // and localprice is left unchanged. For other currencies localprice is
                        // packageprice times currexc; for example 10 times 30.5 gives 305.
                        deliveryAllItem.baseunitamount = deliveryAllItem.price;
                        if (deliveryAllItem.currcode == "TL")
                            deliveryAllItem.currexc = 1.0;
                        else
                            deliveryAllItem.localprice = deliveryAllItem.packageprice * deliveryAllItem.currexc;
                        DataRow dataRow = table1.NewRow();
                        dataRow["FATIRSNO"] = (object)num1;
                        dataRow["stokid"] = (object)num2;
                        dataRow["KALEMID"] = (object)num3;
                        dataRow["depoid"] = (object)deliveryAllItem.depotid;
                        dataRow["FIRMNR"] = (object)Cperiodid1;
                        dataRow["customCompanyId"] = (object)StokEkliMi1;
                        dataRow["SIRANO"] = (object)index1;
                        dataRow["EEM"] = (object)deliveryAllItem.price;
                        dataRow["MIKTAR"] = (object)deliveryAllItem.quantity;
                        dataRow["F1"] = (object)deliveryAllItem.discountrate;
                        dataRow["FT"] = (object)deliveryAllItem.discounttotal;
                        dataRow["KDV2"] = deliveryAllItem.description;
                        dataRow["USD"] = (object)this.Dbase.FieldToFloat((object)deliveryAllItem.usdamount);
                        dataRow["UNITID"] = (object)deliveryAllItem.unitid;
                        // BAKIYE marks each line as SERI or VE. The movement loop at the end reads
                        // this marker to choose between a stock movement and an expense movement.
                        dataRow["BAKIYE"] = deliveryAllItem.stocktypelines == "SERI" ? "SERI" : "VE";
                        dataRow["STHAR_KDVSIZ"] = (object)deliveryAllItem.taxprivatetotal;
                        dataRow["STHAR_KDV"] = (object)deliveryAllItem.vattotal;
                        dataRow["NF1"] = (object)deliveryAllItem.packunitsamount;
                        dataRow["NF2"] = (object)deliveryAllItem.mainunitsamount;
                        dataRow["NF3"] = (object)deliveryAllItem.discountedunitprice;
                        dataRow["NF4"] = (object)deliveryAllItem.discountedprice;
                        dataRow["BUTCECD"] = (object)deliveryAllItem.budgetid;
                        dataRow["KAR"] = (object)deliveryAllItem.employeeid;
                        dataRow["EU"] = (object)deliveryAllItem.unitcode;
                        dataRow["NF6"] = (object)deliveryAllItem.conversionratelines;
                        dataRow["OZELKOD"] = deliveryAllItem.specialcode;
                        dataRow["DOVFIATI"] = (object)deliveryAllItem.currexc;
                        // currcode is converted with ToString, so it must be non-null for every
                        // item at this point.
                        dataRow["DOVTIPI"] = deliveryAllItem.currcode.ToString();
                        dataRow["FIRMFIYATI"] = (object)deliveryAllItem.packageprice;
                        // A line's SEVKTARIHI is the date part of the header's transdate, not a
                        // per-line date.
                        dataRow["SEVKTARIHI"] = (object)this.Dbase.FieldToDateTime(newDelivery.transdate).Date;
                        dataRow["ACIK1"] = (object)deliveryAllItem.total;
                        dataRow["ACIK2"] = (object)deliveryAllItem.currtotal;
                        dataRow["TARIH_ZAMAN"] = (object)this.Dbase.FieldToDateTime(deliveryAllItem.insertdate);
                        dataRow["SLIP_OZELKOD"] = (object)deliveryAllItem.insertuserid;
                        dataRow["EDITTARIH"] = (object)this.Dbase.FieldToDateTime(deliveryAllItem.editdate);
                        dataRow["EDITID"] = (object)deliveryAllItem.edituserid;
                        table1.Rows.Add(dataRow);
                        table1.AcceptChanges();
                        if (deliveryAllItem.seriList != null)
                        {
                            // Each serial in seriList becomes a StockSeriesTrans with entryexit 2,
                            // linked to header number num1 and line number index1. Company, period
                            // and depot come from the item, not from Cperiodid1. The warranty
                            // starts on the transdate and ends on the same calendar day two years
                            // later.
                            foreach (SeriesList seri in deliveryAllItem.seriList)
                            {
                                StockSeriesTrans seriesTrans = new StockSeriesTrans();
                                seriesTrans.CompanyId = deliveryAllItem.companyid;
                                seriesTrans.CPeriodId = deliveryAllItem.cperiodid;
                                seriesTrans.DepotId = deliveryAllItem.depotid;
                                seriesTrans.entryexit = 2;
                                seriesTrans.Root = newDelivery.transtype.Value;
                                seriesTrans.RootId = num1;
                                seriesTrans.RootReceiptItemNo = index1;
                                seriesTrans.RootReceiptNo = newDelivery.receiptno;
                                seriesTrans.StockSeriesId = seri.STOCKSERIESID;
                                seriesTrans.StockSeriesNo = seri.SERIESNO;
                                seriesTrans.StockId = seri.STOCKID;
                                seriesTrans.TransDate = Convert.ToDateTime(newDelivery.transdate).Date;
                                seriesTrans.WarrantyStart = Convert.ToDateTime(newDelivery.transdate).Date;
                                seriesTrans.WarrantyEnd = Convert.ToDateTime(newDelivery.transdate).AddYears(2).Date;
                                seriesTrans.ActId = newDelivery.actid.Value;
                                // A new BellavexEntegrasyon is created for each serial and shares
                                // this Dbase, so its writes go through the same database object as
                                // the rest of the document.
                                new BellavexEntegrasyon() { SrvLib = this.Dbase }.AddStockSeriesTrans(seriesTrans);
                            }
                        }
                        // Lot handling runs only when the last P1 flag read is true and the item
                        // requests LotTrans. A LotId of zero or below raises a fault instead.
                        if (flag2 && deliveryAllItem.LotTrans)
                        {
                            if (deliveryAllItem.LotId > 0)
                            {
                                ArrayList lotFields = new ArrayList();
                                // The STOKLOT row is matched on company, lot id, the item's depot
                                // and the resolved stock id.
                                this.Dbase.AddParams(lotFields, "FIRMNR", (object)Cperiodid1);
                                this.Dbase.AddParams(lotFields, "STOKLOTID", (object)deliveryAllItem.LotId);
                                this.Dbase.AddParams(lotFields, "depoid", (object)deliveryAllItem.depotid);
                                this.Dbase.AddParams(lotFields, "stokid", (object)num2);
                                DataTable lotTable = (DataTable)this.Dbase.GetTableByFields("STOKLOT", lotFields);
                                try
                                {
                                    if (this.Dbase.KayitVarmi(lotTable))
                                    {
                                        // The remaining quantity must be at least the line
                                        // quantity. For example, 5 remaining with a quantity of 5
                                        // passes, and 5 remaining with a quantity of 6 raises a
                                        // fault.
                                        if (this.Dbase.FieldToFloat(lotTable.Rows[0]["KALANMIKTAR"]) < deliveryAllItem.quantity)
                                        {
                                            this.Dbase.RollBackTransaction();
                                            ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stock lot is Not exist! id: " + deliveryAllItem.LotId.ToString(), HttpStatusCode.NotFound);
                                        }
                                        else
                                        {
                                            // The lot transaction mirrors the serial one:
                                            // entryexit 2, linked to num1 and line index1, using
                                            // the header's transdate.
                                            StockLotTrans lotTrans = new StockLotTrans();
                                            lotTrans.CompanyId = deliveryAllItem.companyid;
                                            lotTrans.CPeriodId = deliveryAllItem.cperiodid;
                                            lotTrans.DepotId = deliveryAllItem.depotid;
                                            lotTrans.Quantity = deliveryAllItem.quantity;
                                            lotTrans.entryexit = 2;
                                            lotTrans.Root = newDelivery.transtype.Value;
                                            lotTrans.RootId = num1;
                                            lotTrans.RootReceiptItemNo = index1;
                                            lotTrans.StockLotsId = deliveryAllItem.LotId;
                                            lotTrans.unitIdTrans = deliveryAllItem.stockid;
                                            lotTrans.TransDate = this.Dbase.FieldToDateTime(newDelivery.transdate).Date;
                                            new BellavexEntegrasyon() { SrvLib = this.Dbase }.AddStockLotTrans(lotTrans);
                                        }
                                    }
                                    else
                                    {
                                        this.Dbase.RollBackTransaction();
                                        ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stock lot is Not exist! id: " + deliveryAllItem.LotId.ToString(), HttpStatusCode.NotFound);
                                    }
                                }
                                finally
                                {
                                    // The lot table is disposed in finally, so it is released even
                                    // when a fault is raised inside the lot check.
                                    if (lotTable != null)
                                        lotTable.Dispose();
                                }
                            }
                            else
                            {
                                this.Dbase.RollBackTransaction();
                                ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stock lot is Not exist!", HttpStatusCode.NotFound);
                            }
                        }
                        // index1 advances for every item, so SIRANO and RootReceiptItemNo stay
                        // consecutive from 1 in list order.
                        ++index1;
                    }
                }
                this.Dbase.GetScalarValue("SELECT TOP 1 personelid FROM dbo.personel WITH(NOLOCK) WHERE firmnr=" + Cperiodid1.ToString() + " AND personelid=" + newDelivery.employeeid.ToString() + " ");
                _progFields.Clear();
                // As with the lines, the header exchange rate is forced to 1.0 for TL.
                if (newDelivery.currcode == "TL")
                    newDelivery.currexc = 1.0;
                // With autonumber on and transtype 102, a number is requested using the serie
                // "IRS" and the request's own companyid. It replaces both receiptno and documentno
                // only when the result is not empty; otherwise the values sent by the caller are
                // kept.
                if (newDelivery.autonumber)
                {
                    if (newDelivery.transtype == 102)
                    {
                        string seri = "IRS";
                        string receiptNo = (string)this.Dbase.GetEBelgeOffLineNumberTerminalNo(newDelivery.transtype.Value, newDelivery.companyid, newDelivery.receiptserie, seri);
                        if (!string.IsNullOrEmpty(receiptNo))
                        {
                            newDelivery.receiptno = receiptNo;
                            newDelivery.documentno = receiptNo;
                        }
                    }
                }
                // The header row is filled from the request first. Several columns, such as
                // depoid, GITYER, GONYER, ACIK1 and ACIK2, may be overwritten by the blocks below.
                DataRow dr1 = dataTable1.NewRow();
                dr1["FIRMNR"] = (object)Cperiodid1;
                dr1["customCompanyId"] = (object)StokEkliMi1;
                dr1["CARI"] = (object)int32;
                dr1["FATIRSNO"] = (object)num1;
                dr1["FISNO"] = newDelivery.receiptno;
                dr1["BELGENO"] = newDelivery.documentno;
                dr1["ACIK12"] = newDelivery.description;
                dr1["ACIK13"] = newDelivery.description2;
                dr1["CIKTIYERI"] = newDelivery.branchdescription;
                dr1["MALZEMEYERI"] = newDelivery.reftransnote;
                dr1["MALZEMEYERI1"] = newDelivery.reftransancillarycostnote;
                dr1["ACIK20"] = newDelivery.planningnote;
                dr1["ACIK9"] = newDelivery.sdispatchtype;
                dr1["ACIK23"] = newDelivery.partyzoneid;
                dr1["ISTIPNO"] = (object)newDelivery.paymenttype;
                dr1["ISTIP#"] = (object)newDelivery.spaymenttype;
                dr1["STHAR_KDVSIZ"] = (object)newDelivery.taxprivatetotal;
                dr1["CARI#"] = (object)newDelivery.sscreditedactid;
                dr1["STHAR_KDV"] = (object)newDelivery.vatsum;
                dr1["DEPO_TURU"] = (object)newDelivery.packagetypeid;
                dr1["genelTOPLAM"] = (object)newDelivery.totalpricevat;
                dr1["KDV_DAHIL"] = (object)newDelivery.totalpricevatincluded;
                dr1["KDV_HARIC"] = (object)newDelivery.totalpricevatexcluded;
                dr1["ORJKUR"] = (object)newDelivery.crate;
                dr1["ALTDOV"] = (object)newDelivery.basecrate;
                dr1["DOVFIYA"] = (object)newDelivery.drate;
                // IND_TUTAR is assigned twice, and the discountsum written on the next line is the
                // value that is kept.
                dr1["IND_TUTAR"] = (object)newDelivery.taxprivatesum;
                dr1["IND_TUTAR"] = (object)newDelivery.discountsum;
                dr1["depoid"] = (object)newDelivery.depotid;
                dr1["BUTCECD"] = (object)newDelivery.budgetid;
                dr1["GITYER"] = (object)newDelivery.addressid;
                dr1["GONYER"] = (object)newDelivery.deliveryaddressid;
                dr1["ODEMEPLANI"] = (object)newDelivery.paymentplanid;
                dr1["PROJEID"] = (object)newDelivery.projectid;
                dr1["PROJEKOD"] = newDelivery.projectcode;
                dr1["ODUTARIH"] = (object)this.Dbase.FieldToDateTime(newDelivery.duedate);
                dr1["UZUNAC"] = newDelivery.paymenttypename;
                dr1["SUBEID"] = (object)newDelivery.branchid;
                dr1["TARIH"] = (object)this.Dbase.FieldToDateTime(newDelivery.transdate).Date;
                dr1["IRSTARIHI"] = (object)this.Dbase.FieldToDateTime(newDelivery.waybilldate).Date;
                dr1["SEVKTARIHI"] = (object)this.Dbase.FieldToDateTime(newDelivery.shipmentdate).Date;
                dr1["DOVFIATI"] = (object)newDelivery.currexc;
                dr1["DOVTIPI"] = newDelivery.currcode;
                dr1["KAR"] = (object)newDelivery.employeeid;
                dr1["OZELKOD"] = newDelivery.specialcode;
                dr1["FTIRSIP"] = (object)newDelivery.transtype;
                dr1["VADEGUN"] = (object)newDelivery.dueday;
                dr1["FTIRSIP2"] = (object)newDelivery.status;
                dr1["ACIK1"] = (object)newDelivery.total;
                dr1["ACIK2"] = (object)newDelivery.currtotal;
                dr1["OZELKOD"] = newDelivery.specialcode;
                dr1["ACIK10"] = newDelivery.note1;
                dr1["ACIK11"] = newDelivery.note2;
                dr1["NF5"] = (object)newDelivery.sid;
                dr1["OzelKod3"] = (object)newDelivery.sourceid;
                dr1["EDITTARIH"] = (object)this.Dbase.FieldToDateTime(newDelivery.editdate);
                dr1["EDITID"] = (object)newDelivery.edituserid;
                dr1["TARIH_ZAMAN"] = (object)this.Dbase.FieldToDateTime(newDelivery.insertdate);
                dr1["SLIP_OZELKOD"] = (object)newDelivery.insertuserid;
                // When GeldiGiYer is 1, ACIK1 becomes the sum of price times quantity and ACIK2
                // the sum of packageprice times quantity. For example, items (10 × 3) and (4 × 5)
                // give an ACIK1 of 50.
                if (GeldiGiYer == 1)
                {
                    double num5 = 0.0;
                    double num6 = 0.0;
                    foreach (DeliveryAllItem deliveryAllItem in newDelivery.DeliveryItemList)
                    {
                        num5 += deliveryAllItem.price * deliveryAllItem.quantity;
                        num6 += deliveryAllItem.packageprice * deliveryAllItem.quantity;
                    }
                    dr1["ACIK1"] = (object)num5;
                    dr1["ACIK2"] = (object)num6;
                }
                // A positive service depot replaces the depot sent in the request.
                if (depoid > 0)
                    dr1["depoid"] = (object)depoid;
                // A resolved or newly created address id replaces both address columns sent in the
                // request.
                if (Depo3 > 0)
                {
                    dr1["GITYER"] = (object)Depo3;
                    dr1["GONYER"] = (object)Depo3;
                }
                dataTable1.Rows.Add(dr1);
                dataTable1.AcceptChanges();
                // BaslikHesapla receives the header row and the line table by reference. Because
                // it runs after the row is added and before the parameters are built, whatever it
                // changes in dr1 is what gets saved.
                if (GeldiGiYer == 1 || newDelivery.edituserid == -505350)
                    this.BaslikHesapla(ref dr1, ref table1);
                ArrayList arraylist = new ArrayList();
                // Only header columns whose value is non-empty when converted to text become
                // parameters. DBNull converts to an empty string, so unset columns and empty
                // strings are both left out of the statement.
                for (int index = 0; index < dataTable1.Columns.Count; ++index)
                {
                    if (dataTable1.Rows[0][dataTable1.Columns[index].ColumnName].ToString() != "")
                        this.Dbase.AddParams(arraylist, dataTable1.Columns[index].ColumnName, dr1[dataTable1.Columns[index].ColumnName]);
                }
                // The parameter list is passed to ParamVarsayilanDegerAt with the firmalar table
                // name before the write.
                this.Dbase.ParamVarsayilanDegerAt(arraylist, "firmalar");
                // An existing document updates the header filtered by firmnr, cperiotid and
                // fatirsid; a new one inserts it.
                if (!flag)
                    this.Dbase.UpdateTable("firmalar", arraylist, "firmnr=" + Cperiodid1.ToString() + " AND cperiotid=" + StokEkliMi1.ToString() + " AND fatirsid=" + num1.ToString());
                else
                    this.Dbase.InsertTable("firmalar", arraylist);
                ArrayList _fields1 = new ArrayList();
                // Every line row is inserted, because the old lines were already deleted for
                // existing documents. The same non-empty filter is applied to each row, and the
                // parameter list is reused and cleared for each one.
                for (int index = 0; index < table1.Rows.Count; ++index)
                {
                    _fields1.Clear();
                    for (int index2 = 0; index2 < table1.Columns.Count; ++index2)
                    {
                        if (table1.Rows[index][table1.Columns[index2].ColumnName].ToString() != "")
                            this.Dbase.AddParams(_fields1, table1.Columns[index2].ColumnName, table1.Rows[index][table1.Columns[index2].ColumnName]);
                    }
                    this.Dbase.InsertTable("SYSARP.ficheSatirlari", _fields1);
                }
                // Movements are created only after the header and all lines are stored. The
                // document number, line number and company values are read back from the rows
                // through FieldToInt.
                BellavexEntegrasyon stockTransService = new BellavexEntegrasyon();
                stockTransService.SrvLib = this.Dbase;
                for (int index = 0; index < table1.Rows.Count; ++index)
                {
                    // SERI lines call StokHareketOlustur with the SIRANO and false. Other lines
                    // call GiderHareketOlustur against firmalar with the line's KALEMID.
                    if (table1.Rows[index]["BAKIYE"].ToString() == "SERI")
                        stockTransService.StokHareketOlustur(newDelivery.transtype.Value, this.Dbase.FieldToInt(dr1["FATIRSNO"]), this.Dbase.FieldToInt(table1.Rows[index]["SIRANO"]), false, this.Dbase.FieldToInt(dr1["FIRMNR"]), this.Dbase.FieldToInt(dr1["customCompanyId"]));
                    else
                        stockTransService.GiderHareketOlustur("firmalar", newDelivery.transtype.Value, this.Dbase.FieldToInt(dr1["FATIRSNO"]), this.Dbase.FieldToInt(table1.Rows[index]["KALEMID"]), this.Dbase.FieldToInt(dr1["FIRMNR"]), this.Dbase.FieldToInt(dr1["customCompanyId"]));
                }
                // The commit happens only after every write and movement has succeeded. The
                // returned number equals num1 unless BaslikHesapla changed FATIRSNO.
                this.Dbase.CommitTransaction();
                return this.Dbase.FieldToInt(dr1["FATIRSNO"]);
            }
            catch (Exception ex)
            {
                // The log entry is tagged with the receipt number and Log is used only when it is
                // non-null. Faults raised inside the try block also arrive here, so
                // RollBackTransaction is called again for them before the exception is rethrown.
                this.Dbase.WriteLog("EntegrasyonLib_002" + newDelivery.receiptno, ex);
                Log?.Error(ex.Message);
                this.Dbase.RollBackTransaction();
                throw ex;
            }
        }
    }
}
