/*
 * Records a receipt of document type 304 from a StockTransRecModel. It checks the API key,
 * resolves the company and period, and resolves or creates the two document-type rows in
 * MUHASEBEBELGETURLERI. It then builds one firststocktransprocess row per item and one ozetsp
 * header row in memory, writes them, and calls StokHareketOlustur twice per item before
 * committing. All database work goes through the shared Dbase object. The header id is read once
 * up front, so the header, its item rows and any series transactions all carry the same value.
 * ExecuteScalarWithParameter is the single-parameter lookup used for the name-based queries.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Net;
using System.Data.SqlClient;
using CyraRia.WinSvc;
using CyraRia.WinSvc.Helper;
using CyraRia.WinSvc.Model;
namespace CyraRia.WinSvc;

public partial class EntegrasyonLib
{
    /// <summary>
    /// Returns the ozetsp u_id of the new header when every step succeeds. On a key or
    /// document-type problem it reports a fault through ExceptionHelper and then has -999 as its
    /// return value. Any exception inside the try is logged and raised again to the caller.
    /// </summary>
    public int AddStockTransRec(StockTransRecModel newStockTransRec)
    {
        // The incoming ApiKey must equal Dbase.ProgramSeriNo exactly, and no other check runs
        // before this comparison.
        if (newStockTransRec.ApiKey != Dbase.ProgramSeriNo)
        {
            ExceptionHelper.ThrowFaultException<CurrentApikey>("Hatalı Program Seri No: " + newStockTransRec.ApiKey, System.Net.HttpStatusCode.NotFound);
            return -999;
        }

        // This helper shares the same Dbase through SrvLib, so the series transactions written at
        // the later AddStockSeriesTrans calls use this method's connection and transaction state.
        BellavexEntegrasyon _stockSeriesHelper = new BellavexEntegrasyon();
        _stockSeriesHelper.SrvLib = Dbase;

        try
        {
            int _companyid = 0;
            int _cperiodid = 0;
            // A CompanyId of zero or below falls back to Dbase.Companyid. For example, a request
            // with CompanyId 0 is filed under the service's default company. Cperiodid gets the
            // same treatment below.
            if (newStockTransRec.CompanyId > 0)
            {
                _companyid = newStockTransRec.CompanyId;
            }
            else
            {
                _companyid = Dbase.Companyid;
            }
            if (newStockTransRec.Cperiodid > 0)
            {
                _cperiodid = newStockTransRec.Cperiodid;
            }
            else
            {
                _cperiodid = Dbase.Cperiodid;
            }

            Dbase.GetDateTime();

            // One parameter list is reused for several inserts and lookups. It starts empty, so
            // the first document-type insert needs no Clear, but every later reuse clears it
            // first.
            ArrayList _sqlParameters = new ArrayList();

            int _reciptype = (int)newStockTransRec.ReceiptTypeId;
            int _reciptypeAmbarNo = newStockTransRec.ReciptypeAmbarId;

            // The header id is fixed here, before any row is inserted. The same value is written
            // as u_id on the header and the item rows, and as rootid on the series transactions.
            int _topRecId = Dbase.GetTableMaxValue("ozetsp", "u_id");

            // Both requested ids are checked against this company's MUHASEBEBELGETURLERI rows. The
            // branches below treat a result of 0 as not found and then try the matching name
            // instead.
            _reciptype = Dbase.FieldToInt(Dbase.GetScalarValue("SELECT TOP 1 id FROM MUHASEBEBELGETURLERI WHERE hesap_plani_turu = " + _companyid + " AND id = '" + _reciptype + "'"));
            _reciptypeAmbarNo = Dbase.FieldToInt(Dbase.GetScalarValue("SELECT TOP 1 id FROM MUHASEBEBELGETURLERI WHERE hesap_plani_turu = " + _companyid + " AND id = '" + _reciptypeAmbarNo + "'"));

            // The name lookup runs only when the id was not found and a name was supplied. If both
            // are missing, _reciptype stays 0 and is still written to the header and items.
            if (_reciptype == 0 && !string.IsNullOrEmpty(newStockTransRec.ReciptypeName))
            {
                _reciptype = Dbase.FieldToInt(ExecuteScalarWithParameter("SELECT TOP 1 id FROM MUHASEBEBELGETURLERI WHERE hesap_plani_turu = " + _companyid + " AND belgeaciklamasi = @belgeaciklamasi", "belgeaciklamasi", newStockTransRec.ReciptypeName));

                // A lookup result of -1 stops the whole receipt before anything has been written.
                if (_reciptype == -1)
                {
                    Dbase.Connectdb();
                    ExceptionHelper.ThrowFaultException<CurrentApikey>("Belge tipi ana tipte olmalıdır", System.Net.HttpStatusCode.NotFound);
                    return -999;
                }

                if (_reciptype == 0)
                {
                    // No row has this name, so a new document type is created with an id taken
                    // from GetTableMaxValue scoped to this company. The name is used for both
                    // belgeaciklamasi and kodu, birimilgi is set to -505, and the creation is
                    // logged with the receipt number.
                    _reciptype = Dbase.GetTableMaxValue("MUHASEBEBELGETURLERI", "id", "hesap_plani_turu = " + _companyid);
                    Dbase.AddParams(_sqlParameters, "hesap_plani_turu", _companyid);
                    Dbase.AddParams(_sqlParameters, "id", _reciptype);
                    Dbase.AddParams(_sqlParameters, "belgeaciklamasi", newStockTransRec.ReciptypeName);
                    Dbase.AddParams(_sqlParameters, "kodu", newStockTransRec.ReciptypeName);
                    Dbase.AddParams(_sqlParameters, "birimefile", Dbase.KullaniciGetir());
                    Dbase.AddParams(_sqlParameters, "birimilgi", -505);
                    Dbase.InsertTable("MUHASEBEBELGETURLERI", _sqlParameters);
                    Dbase.WriteLog("Belge tipi eklendi, Ref: " + newStockTransRec.ReceiptNo + ", Belge Tipi: " + newStockTransRec.ReciptypeName, null);
                }
            }

            // Resolves the warehouse document type the same way as the main type: by id, then by
            // name, and finally by inserting a new row.
            if (_reciptypeAmbarNo == 0 && !string.IsNullOrEmpty(newStockTransRec.ReciptypeAmbarName))
            {
                _reciptypeAmbarNo = Dbase.FieldToInt(ExecuteScalarWithParameter("SELECT TOP 1 id FROM MUHASEBEBELGETURLERI WHERE hesap_plani_turu = " + _companyid + " AND belgeaciklamasi = @belgeaciklamasi", "belgeaciklamasi", newStockTransRec.ReciptypeAmbarName));

                if (_reciptypeAmbarNo == -1)
                {
                    Dbase.Connectdb();
                    ExceptionHelper.ThrowFaultException<CurrentApikey>("Belge tipi ana tipte olmalıdır", System.Net.HttpStatusCode.NotFound);
                    return -999;
                }

                if (_reciptypeAmbarNo == 0)
                {
                    _reciptypeAmbarNo = Dbase.GetTableMaxValue("MUHASEBEBELGETURLERI", "id", "hesap_plani_turu = " + _companyid);
                    // The list must be cleared here because the main-type insert above may have
                    // filled it.
                    _sqlParameters.Clear();
                    Dbase.AddParams(_sqlParameters, "hesap_plani_turu", _companyid);
                    Dbase.AddParams(_sqlParameters, "id", _reciptypeAmbarNo);
                    Dbase.AddParams(_sqlParameters, "belgeaciklamasi", newStockTransRec.ReciptypeAmbarName);
                    Dbase.AddParams(_sqlParameters, "kodu", newStockTransRec.ReciptypeAmbarName);
                    Dbase.AddParams(_sqlParameters, "birimefile", Dbase.KullaniciGetir());
                    Dbase.AddParams(_sqlParameters, "birimilgi", -505);
                    Dbase.InsertTable("MUHASEBEBELGETURLERI", _sqlParameters);
                    Dbase.WriteLog("Belge tipi eklendi, Ref: " + newStockTransRec.ReceiptNo + ", Belge Tipi: " + newStockTransRec.ReciptypeAmbarName, null);
                }
            }

            // The always-false filter returns no rows but carries each table's column schema, so
            // NewRow produces rows with the real column names. Rows are collected here and written
            // only after every item has passed validation.
            DataTable _topRecTable = Dbase.GetDataTable("SELECT * FROM ozetsp WHERE 1 = 2");
            DataTable _firststocktransprocessTable = Dbase.GetDataTable("SELECT * FROM firststocktransprocess WHERE 1 = 2");

            // _s numbers the item lines from 1 and becomes receiptitemno. It is also the item
            // number later passed to StokHareketOlustur.
            if (newStockTransRec.StockTransRecItemList != null && newStockTransRec.StockTransRecItemList.Count > 0)
            {
                int _depotId = 0;
                int _warehouseId = 0;
                bool _warrantyFind = false;
                int _s = 1;

                foreach (StockTransRecItem _item in newStockTransRec.StockTransRecItemList)
                {
                    // Cleared on each item so the depot-code lookup below binds only its own
                    // metin5 parameter.
                    _sqlParameters.Clear();

                    _depotId = _item.DepotId;
                    // The depot id is accepted only if a depot row with fission = 0 exists for
                    // this company. When it does, the cloned_kod1 column is read as the flag that
                    // decides whether series checks apply to this item.
                    _depotId = Dbase.FieldToInt(Dbase.GetScalarValue("SELECT depoid FROM depot WHERE fission = 0 AND hesap_plani_turu = " + _companyid + " AND depoid = " + _depotId));

                    if (_depotId > 0)
                    {
                        _warrantyFind = Dbase.FieldToBoolean(Dbase.GetScalarValue("SELECT cloned_kod1 FROM depot WHERE fission = 0 AND hesap_plani_turu = " + _companyid + " AND depoid = " + _depotId));
                    }
                    else
                    {
                        // The id did not match, so the depot is looked up by its code stored in
                        // metin5. The flag is then read from that same row.
                        Dbase.AddParams(_sqlParameters, "metin5", _item.DepotCode);
                        DataTable _dt = Dbase.GetDataTableParam("select * from depot where fission = 0 and hesap_plani_turu = " + _companyid + " and metin5 = @metin5", _sqlParameters);

                        if (Dbase.KayitVarmi(_dt))
                        {
                            _depotId = Convert.ToInt32(_dt.Rows[0]["depoid"].ToString());
                            _warrantyFind = Dbase.FieldToBoolean(_dt.Rows[0]["cloned_kod1"]);
                        }
                        else
                        {
                            // No depot was found by id or by code, so a fault is reported naming
                            // the DepotCode.
                            Dbase.Connectdb();
                            ExceptionHelper.ThrowFaultException<StockNotFoundException>("Veri Tabanınızda Stokta Depo Alanına Girilen Değer Tanımlanması Gerekir. Depo Kodu: " + _item.DepotCode, System.Net.HttpStatusCode.NotFound);
                        }

                        Dbase.DisposeDataTable(_dt);
                    }

                    // For flagged depots, StockSeriesId is mandatory, and the item's StockId must
                    // exist as an id in MUHASEBEBELGETURLERI for this company.
                    if (_warrantyFind == true)
                    {
                        if (_item.StockSeriesId > 0)
                        {
                            _warehouseId = _item.StockSeriesId;

                            if (Dbase.FieldToInt(Dbase.GetScalarValue("SELECT TOP 1 id FROM MUHASEBEBELGETURLERI WHERE hesap_plani_turu = " + _companyid + " AND id = '" + _item.StockId.ToString() + "'")) == 0)
                            {
                                Dbase.Connectdb();
                                ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stok Kodu Bulunamadı, Kodu:" + _item.StockId.ToString(), System.Net.HttpStatusCode.NotFound);
                            }

                            ArrayList _stockSeriParameters = new ArrayList();
                            Dbase.AddParams(_stockSeriParameters, "hesap_plani_turu", _companyid);
                            Dbase.AddParams(_stockSeriParameters, "stokseriid", _warehouseId);
                            Dbase.AddParams(_stockSeriParameters, "id", _item.StockId);
                            Dbase.AddParams(_stockSeriParameters, "depoid", _depotId);

                            // Finds the STOKSERI row matching company, series, stock and depot.
                            // Without it, the item is rejected with the StockNo in the message.
                            DataTable _table = Dbase.GetDataTableParam("SELECT * FROM STOKSERI WHERE hesap_plani_turu = @hesap_plani_turu AND stokseriid = @stokseriid AND id = @id AND depoid = @depoid", _stockSeriParameters);

                            try
                            {
                                if (Dbase.KayitVarmi(_table))
                                {
                                    // The available miktar must cover the requested Quantity. For
                                    // example, miktar 5 with Quantity 7 is rejected, while
                                    // Quantity 5 passes and is recorded.
                                    if (Dbase.FieldToFloat(_table.Rows[0]["miktar"]) < _item.Quantity)
                                    {
                                        Dbase.Connectdb();
                                        ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stok miktarı negatife düşüyor Kodu:" + _item.StockSeriesId.ToString(), System.Net.HttpStatusCode.NotFound);
                                    }
                                    else
                                    {
                                        // Writes an outgoing stockseriestrans row (entryexit 2)
                                        // that is linked to the header by root 304, rootid
                                        // _topRecId and the current line number _s.
                                        _sqlParameters.Clear();
                                        Dbase.AddParams(_sqlParameters, "hesap_plani_turu", _companyid);
                                        Dbase.AddParams(_sqlParameters, "kayityili", _cperiodid);
                                        Dbase.AddParams(_sqlParameters, "root", 304);
                                        Dbase.AddParams(_sqlParameters, "rootid", _topRecId);
                                        Dbase.AddParams(_sqlParameters, "rootreceiptitemno", _s);
                                        Dbase.AddParams(_sqlParameters, "stokseriid", _warehouseId);
                                        Dbase.AddParams(_sqlParameters, "rootreceiptno", newStockTransRec.ReceiptNo);
                                        Dbase.AddParams(_sqlParameters, "tarih", newStockTransRec.TransDate);
                                        Dbase.AddParams(_sqlParameters, "id", newStockTransRec.ReciptypeAmbarId);
                                        Dbase.AddParams(_sqlParameters, "kod2", _item.Quantity);
                                        Dbase.AddParams(_sqlParameters, "kod3", _item.Kod3);
                                        Dbase.AddParams(_sqlParameters, "kod4", _item.Kod4);
                                        Dbase.AddParams(_sqlParameters, "iptal", 0);
                                        Dbase.AddParams(_sqlParameters, "depotid", _depotId);
                                        Dbase.AddParams(_sqlParameters, "entryexit", 2);
                                        Dbase.InsertTable("stockseriestrans", _sqlParameters);
                                    }
                                }
                                else
                                {
                                    Dbase.Connectdb();
                                    ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stok Seri ID Bulunamadı, Kodu:" + _item.StockNo, System.Net.HttpStatusCode.NotFound);
                                }
                            }
                            finally
                            {
                                if (_table != null)
                                {
                                    _table.Dispose();
                                }
                            }
                        }
                        else
                        {
                            Dbase.Connectdb();
                            ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stok Seri ID Girilmemiş, Depo Kodu:" + _item.DepotCode, System.Net.HttpStatusCode.NotFound);
                        }
                    }

                    // Birim1Fiyat always mirrors Price.
                    _item.Birim1Fiyat = _item.Price;

                    // The cast keeps only the integer part of Carpan, so a multiplier of 0.5
                    // counts as zero and is replaced by 1. Any multiplier of 1 or more keeps its
                    // value and sets Birim2Fiyat to CurrPrice times CurrExc.
                    if ((int)_item.Carpan == 0)
                    {
                        _item.Carpan = 1d; //Çarpan 1 atanıyor
                    }
                    else
                    {
                        _item.Birim2Fiyat = _item.CurrPrice * _item.CurrExc;
                    }

                    DataRow _itemTable = _firststocktransprocessTable.NewRow();

                    _itemTable["u_id"] = _topRecId;
                    _itemTable["depoid"] = _depotId;

                    // sourcedepotfile falls back to the resolved main document type when
                    // SourceDepotId is 0. Otherwise SourceDepotId must exist as an id in
                    // MUHASEBEBELGETURLERI for this company.
                    if (_item.SourceDepotId == 0)
                    {
                        _itemTable["sourcedepotfile"] = _reciptype;
                    }
                    else if (Dbase.FieldToInt(Dbase.GetScalarValue("SELECT TOP 1 id FROM MUHASEBEBELGETURLERI WHERE hesap_plani_turu = " + _companyid + " AND id = '" + _item.SourceDepotId.ToString() + "'")) > 0)
                    {
                        _itemTable["sourcedepotfile"] = _item.SourceDepotId;
                    }
                    else
                    {
                        Dbase.Connectdb();
                        ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stok Tablosu Bulunamadı, SourceDeponotu:" + _item.SourceDepotId.ToString(), System.Net.HttpStatusCode.NotFound);
                    }

                    // destinationdepotfile works the same way. A StockId of 0 uses the resolved
                    // warehouse type, and any other StockId must exist in MUHASEBEBELGETURLERI.
                    if (_item.StockId == 0)
                    {
                        _itemTable["destinationdepotfile"] = _reciptypeAmbarNo;
                    }
                    else if (Dbase.FieldToInt(Dbase.GetScalarValue("SELECT TOP 1 id FROM MUHASEBEBELGETURLERI WHERE hesap_plani_turu = " + _companyid + " AND id = '" + _item.StockId.ToString() + "'")) > 0)
                    {
                        _itemTable["destinationdepotfile"] = _item.StockId;
                    }
                    else
                    {
                        Dbase.Connectdb();
                        ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stok Tablosu Bulunamadı, SourceDeponotu:" + _item.SourceDepotId.ToString(), System.Net.HttpStatusCode.NotFound);
                    }

                    _itemTable["hesap_plani_turu"] = _companyid;
                    _itemTable["kayityili"] = _cperiodid;
                    _itemTable["receiptitemno"] = _s;
                    _itemTable["actid"] = 0;
                    _itemTable["kod1"] = _item.Price;
                    _itemTable["kod2"] = _item.Quantity;
                    _itemTable["kod3"] = _item.Kod3;
                    _itemTable["kod4"] = _item.Kod4;
                    _itemTable["subeid"] = _item.SubeId;
                    _itemTable["metin1"] = _item.Metin1;
                    _itemTable["metin2"] = _item.CurrExc;
                    _itemTable["metin3"] = _item.Carpan.ToString();
                    _itemTable["metin4"] = _item.CurrPrice;
                    // Only the date part of TransDate is stored. irsbirimi is Price times
                    // Quantity, for example 10 × 3 = 30, and irsbirimi2 divides that total by
                    // CurrExc, so an exchange rate of 2 gives 15.
                    _itemTable["irstarihi"] = Dbase.FieldToDateTime(newStockTransRec.TransDate).Date;
                    _itemTable["irsbirimi"] = _item.Price * _item.Quantity;
                    _itemTable["irsbirimi2"] = _item.Price * _item.Quantity / _item.CurrExc;
                    _itemTable["birimefile"] = Dbase.KullaniciGetir();
                    _itemTable["birimilgi"] = -505;

                    _firststocktransprocessTable.Rows.Add(_itemTable);
                    // AcceptChanges leaves the row in the Unchanged state. The database insert
                    // happens later through explicit parameter lists, not through a DataAdapter.
                    _firststocktransprocessTable.AcceptChanges();
                    // _s is incremented before the series loop, so the series entries of the first
                    // item carry RootReceiptItemNo 2.
                    _s++;

                    if (_item.seriList != null)
                    {
                        // Each series entry produces two transactions from one reused object. The
                        // first is an exit (entryexit 2) from DEPOTIDEXIT and the second an entry
                        // (entryexit 1) into DEPOTIDENTRY. The warranty runs from the transfer
                        // date to two years later.
                        foreach (Model.SeriesList serie in _item.seriList)
                        {
                            StockSeriesTrans _stockSeriesTrans = new StockSeriesTrans();
                            _stockSeriesTrans.CompanyId = _companyid;
                            _stockSeriesTrans.CPeriodId = _cperiodid;
                            _stockSeriesTrans.DepotId = serie.DEPOTIDEXIT;
                            _stockSeriesTrans.entryexit = 2;
                            _stockSeriesTrans.Root = 304;
                            _stockSeriesTrans.RootId = _topRecId;
                            _stockSeriesTrans.RootReceiptItemNo = _s;
                            _stockSeriesTrans.RootReceiptNo = newStockTransRec.ReceiptNo;
                            _stockSeriesTrans.StockSeriesId = serie.STOCKSERIESID;
                            _stockSeriesTrans.StockSeriesNo = serie.SERIESNO;
                            _stockSeriesTrans.StockId = serie.STOCKID;
                            _stockSeriesTrans.TransDate = Convert.ToDateTime(newStockTransRec.TransDate).Date;
                            _stockSeriesTrans.WarrantyStart = Convert.ToDateTime(newStockTransRec.TransDate).Date;
                            _stockSeriesTrans.WarrantyEnd = Convert.ToDateTime(newStockTransRec.TransDate).AddYears(2).Date;
                            _stockSeriesTrans.ActId = 0;

                            _stockSeriesHelper.AddStockSeriesTrans(_stockSeriesTrans);

                            // Only DepotId and entryexit change between the two
                            // AddStockSeriesTrans calls; every other field is shared.
                            _stockSeriesTrans.DepotId = serie.DEPOTIDENTRY;
                            _stockSeriesTrans.entryexit = 1;

                            _stockSeriesHelper.AddStockSeriesTrans(_stockSeriesTrans);
                        }
                    }
                }
            }

            // Reads the highest existing ref for this company and refseri. When no row is found,
            // the helper returns null and Convert.ToString turns that into an empty string before
            // it reaches GetNextNo.
            string _ref = Convert.ToString(ExecuteScalarWithParameter("SELECT MAX(ref) FROM ozetsp WHERE hesap_plani_turu = " + _companyid + " AND refseri = @refseri", "refseri", newStockTransRec.RefSeri));
            _sqlParameters.Clear();

            // The header takes the two resolved document types, the date part of TransDate, the
            // next ref number and belgetipi 304, which is the same root code used by the item and
            // series rows.
            DataRow _topRecItemTable = _topRecTable.NewRow();

            _topRecItemTable["u_id"] = _topRecId;
            _topRecItemTable["ozetno"] = newStockTransRec.ReceiptNo;
            _topRecItemTable["hesap_plani_turu"] = _companyid;
            _topRecItemTable["kayityili"] = _cperiodid;
            _topRecItemTable["sourcedepotfile"] = _reciptype;
            _topRecItemTable["destinationdepotfile"] = _reciptypeAmbarNo;
            _topRecItemTable["kayityili"] = _cperiodid;
            _topRecItemTable["terminal"] = newStockTransRec.Terminal;
            _topRecItemTable["tarih"] = Dbase.FieldToDateTime(newStockTransRec.TransDate).Date;
            _topRecItemTable["ref"] = Dbase.GetNextNo(_ref);
            _topRecItemTable["subeid"] = newStockTransRec.SubeId;
            _topRecItemTable["belgetipi"] = 304;
            _topRecItemTable["oto_kayit"] = (int)newStockTransRec.OtoKayit;

            double _miktar = 0;
            double _irsbirimi2 = 0;

            foreach (StockTransRecItem _item in newStockTransRec.StockTransRecItemList)
            {
                _miktar += _item.Price * _item.Quantity;
                _irsbirimi2 += _item.CurrPrice * _item.Quantity;
            }

            _topRecTable.Rows.Add(_topRecItemTable);
            _topRecTable.AcceptChanges();

            ArrayList _topRecBodyColumnNameList = new ArrayList();

            // Only columns with a non-empty value become insert parameters. A column left unset
            // holds DBNull, whose ToString is empty, so it is left out. ParamVarsayilanDegerAt is
            // then applied to the list for ozetsp before the insert.
            for (int i = 0; i < _topRecTable.Columns.Count; i++)
            {
                if (_topRecTable.Rows[0][_topRecTable.Columns[i].ColumnName].ToString() != "")
                {
                    Dbase.AddParams(_topRecBodyColumnNameList, _topRecTable.Columns[i].ColumnName, _topRecItemTable[_topRecTable.Columns[i].ColumnName]);
                }
            }

            Dbase.ParamVarsayilanDegerAt(_topRecBodyColumnNameList, "ozetsp");

            // The header is inserted before its item rows, which reference its u_id.
            Dbase.InsertTable("ozetsp", _topRecBodyColumnNameList);

            ArrayList _topRecBodyColumnNameList2 = new ArrayList();

            // Each item row gets a fresh parameter list holding only its non-empty columns, and is
            // inserted one row at a time.
            for (int i = 0; i < _firststocktransprocessTable.Rows.Count; i++)
            {
                _topRecBodyColumnNameList2.Clear();

                for (int j = 0; j < _firststocktransprocessTable.Columns.Count; j++)
                {
                    if (_firststocktransprocessTable.Rows[i][_firststocktransprocessTable.Columns[j].ColumnName].ToString() != "")
                    {
                        Dbase.AddParams(_topRecBodyColumnNameList2, _firststocktransprocessTable.Columns[j].ColumnName, _firststocktransprocessTable.Rows[i][_firststocktransprocessTable.Columns[j].ColumnName]);
                    }
                }

                Dbase.InsertTable("firststocktransprocess", _topRecBodyColumnNameList2);
            }

            BellavexEntegrasyon _firstStockTransStock = new BellavexEntegrasyon();
            _firstStockTransStock.SrvLib = Dbase;

            // For every item row, StokHareketOlustur is called twice with root 304, the header
            // u_id and the row's receiptitemno: first with false, then with true. The company and
            // period are read back from the header row.
            for (int i = 0; i < _firststocktransprocessTable.Rows.Count; i++)
            {
                _firstStockTransStock.StokHareketOlustur(304, Dbase.ObjectToInt(_topRecItemTable["u_id"]), Dbase.ObjectToInt(_firststocktransprocessTable.Rows[i]["receiptitemno"]), false, Dbase.ObjectToInt(_topRecItemTable["hesap_plani_turu"]), Dbase.ObjectToInt(_topRecItemTable["kayityili"]));

                _firstStockTransStock.StokHareketOlustur(304, Dbase.ObjectToInt(_topRecItemTable["u_id"]), Dbase.ObjectToInt(_firststocktransprocessTable.Rows[i]["receiptitemno"]), true, Dbase.ObjectToInt(_topRecItemTable["hesap_plani_turu"]), Dbase.ObjectToInt(_topRecItemTable["kayityili"]));
            }

            // The commit is reached only when every insert and movement call above has finished
            // without an exception.
            Dbase.CommitTransaction();

            return Dbase.ObjectToInt(_topRecItemTable["u_id"]);
        }
        catch (Exception ex)
        {
            Dbase.WriteLog("Ambar Fişi Eklenmesinde Hata, Ref:" + newStockTransRec.ReceiptNo, null);
            Dbase.WriteLog(ex.ToString(), ex);
            Dbase.Connectdb();
            throw ex;
        }
    }

    /// <summary>
    /// Runs a query with exactly one bound parameter and returns the first column of the first row,
    /// or null when the query returns no rows. The result table is disposed in the finally block,
    /// after the cell value has been read.
    /// </summary>
    private object ExecuteScalarWithParameter(string sql, string parameterName, object value)
    {
        ArrayList _parameters = new ArrayList();
        Dbase.AddParams(_parameters, parameterName, value);
        DataTable _table = Dbase.GetDataTableParam(sql, _parameters);
        try
        {
            return Dbase.KayitVarmi(_table) ? _table.Rows[0][0] : null;
        }
        finally
        {
            if (_table != null)
            {
                _table.Dispose();
            }
        }
    }
}
