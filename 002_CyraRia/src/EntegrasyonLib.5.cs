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
    public int AddStockTransRec(StockTransRecModel newStockTransRec)
    {
        if (newStockTransRec.ProgramSeriNo != Dbase.ProgramSeriNo)
        {
            ExceptionHelper.ThrowFaultException<CurrentApikey>("Hatalı Program Seri No: " + newStockTransRec.ProgramSeriNo, System.Net.HttpStatusCode.NotFound);
            return -999;
        }

        StockSeriesHelper _stockSeriesHelper = new StockSeriesHelper();
        _stockSeriesHelper.Apikey = Dbase;

        try
        {
            int _companyid = 0;
            int _cperiodid = 0;
            if (newStockTransRec.CompanyId > 0)
            {
                _companyid = newStockTransRec.CompanyId;
            }
            else
            {
                _companyid = Dbase.Companyid;
            }
            if (newStockTransRec.CPeriodId > 0)
            {
                _cperiodid = newStockTransRec.CPeriodId;
            }
            else
            {
                _cperiodid = Dbase.Cperiodid;
            }

            GetSunucuTarihi(Dbase);

            ArrayList _sqlParameters = new ArrayList();

            int _reciptype = newStockTransRec.ReciptypeId;
            int _reciptypeAmbarNo = newStockTransRec.ReciptypeAmbarId;

            int _topRecId = GetNewId(Dbase, "ozetsp", "u_id");

            _reciptype = ToInt(Dbase, ExecuteScalar(Dbase, "SELECT TOP 1 id FROM MUHASEBEBELGETURLERI WHERE hesap_plani_turu = " + _companyid + " AND id = '" + _reciptype + "'"));
            _reciptypeAmbarNo = ToInt(Dbase, ExecuteScalar(Dbase, "SELECT TOP 1 id FROM MUHASEBEBELGETURLERI WHERE hesap_plani_turu = " + _companyid + " AND id = '" + _reciptypeAmbarNo + "'"));

            if (_reciptype == 0 && !string.IsNullOrEmpty(newStockTransRec.ReciptypeName))
            {
                _reciptype = ToInt(Dbase, ExecuteScalarWithParameter("SELECT TOP 1 id FROM MUHASEBEBELGETURLERI WHERE hesap_plani_turu = " + _companyid + " AND belgeaciklamasi = @belgeaciklamasi", "belgeaciklamasi", newStockTransRec.ReciptypeName));

                if (_reciptype == -1)
                {
                    DevamKontrol(Dbase);
                    ExceptionHelper.ThrowFaultException<CurrentApikey>("Belge tipi ana tipte olmalıdır", System.Net.HttpStatusCode.NotFound);
                    return -999;
                }

                if (_reciptype == 0)
                {
                    _reciptype = GetNewIdWithFilter(Dbase, "MUHASEBEBELGETURLERI", "id", " WHERE hesap_plani_turu = " + _companyid);
                    AddSqlP(Dbase, _sqlParameters, "hesap_plani_turu", _companyid);
                    AddSqlP(Dbase, _sqlParameters, "id", _reciptype);
                    AddSqlP(Dbase, _sqlParameters, "belgeaciklamasi", newStockTransRec.ReciptypeName);
                    AddSqlP(Dbase, _sqlParameters, "kodu", newStockTransRec.ReciptypeName);
                    AddSqlP(Dbase, _sqlParameters, "birimefile", GetUserId(Dbase));
                    AddSqlP(Dbase, _sqlParameters, "birimilgi", -505);
                    Insert(Dbase, "MUHASEBEBELGETURLERI", _sqlParameters);
                    AddEvLog(Dbase, "Belge tipi eklendi, Ref: " + newStockTransRec.ReceiptNo + ", Belge Tipi: " + newStockTransRec.ReciptypeName, null);
                }
            }

            if (_reciptypeAmbarNo == 0 && !string.IsNullOrEmpty(newStockTransRec.ReciptypeAmbarName))
            {
                _reciptypeAmbarNo = ToInt(Dbase, ExecuteScalarWithParameter("SELECT TOP 1 id FROM MUHASEBEBELGETURLERI WHERE hesap_plani_turu = " + _companyid + " AND belgeaciklamasi = @belgeaciklamasi", "belgeaciklamasi", newStockTransRec.ReciptypeAmbarName));

                if (_reciptypeAmbarNo == -1)
                {
                    DevamKontrol(Dbase);
                    ExceptionHelper.ThrowFaultException<CurrentApikey>("Belge tipi ana tipte olmalıdır", System.Net.HttpStatusCode.NotFound);
                    return -999;
                }

                if (_reciptypeAmbarNo == 0)
                {
                    _reciptypeAmbarNo = GetNewIdWithFilter(Dbase, "MUHASEBEBELGETURLERI", "id", " WHERE hesap_plani_turu = " + _companyid);
                    _sqlParameters.Clear();
                    AddSqlP(Dbase, _sqlParameters, "hesap_plani_turu", _companyid);
                    AddSqlP(Dbase, _sqlParameters, "id", _reciptypeAmbarNo);
                    AddSqlP(Dbase, _sqlParameters, "belgeaciklamasi", newStockTransRec.ReciptypeAmbarName);
                    AddSqlP(Dbase, _sqlParameters, "kodu", newStockTransRec.ReciptypeAmbarName);
                    AddSqlP(Dbase, _sqlParameters, "birimefile", GetUserId(Dbase));
                    AddSqlP(Dbase, _sqlParameters, "birimilgi", -505);
                    Insert(Dbase, "MUHASEBEBELGETURLERI", _sqlParameters);
                    AddEvLog(Dbase, "Belge tipi eklendi, Ref: " + newStockTransRec.ReceiptNo + ", Belge Tipi: " + newStockTransRec.ReciptypeAmbarName, null);
                }
            }

            DataTable _topRecTable = (DataTable)ToDataTable(Dbase, "SELECT * FROM ozetsp WHERE 1 = 2");
            DataTable _firststocktransprocessTable = (DataTable)ToDataTable(Dbase, "SELECT * FROM firststocktransprocess WHERE 1 = 2");

            if (newStockTransRec.StockTransRecItemList != null && newStockTransRec.StockTransRecItemList.Count > 0)
            {
                int _depotId = 0;
                int _warehouseId = 0;
                bool _warrantyFind = false;
                int _s = 1;

                foreach (StockTransRecItem _item in newStockTransRec.StockTransRecItemList)
                {
                    _sqlParameters.Clear();

                    _depotId = _item.DepotId;
                    _depotId = ToInt(Dbase, ExecuteScalar(Dbase, "SELECT depoid FROM depot WHERE fission = 0 AND hesap_plani_turu = " + _companyid + " AND depoid = " + _depotId));

                    if (_depotId > 0)
                    {
                        _warrantyFind = ToBool(Dbase, ExecuteScalar(Dbase, "SELECT cloned_kod1 FROM depot WHERE fission = 0 AND hesap_plani_turu = " + _companyid + " AND depoid = " + _depotId));
                    }
                    else
                    {
                        AddSqlP(Dbase, _sqlParameters, "metin5", _item.DepotCode);
                        DataTable _dt = (DataTable)ToDataTable(Dbase, "select * from depot where fission = 0 and hesap_plani_turu = " + _companyid + " and metin5 = @metin5", _sqlParameters);

                        if (HasAnyRow(Dbase, _dt))
                        {
                            _depotId = Convert.ToInt32(_dt.Rows[0]["depoid"].ToString());
                            _warrantyFind = ToBool(Dbase, _dt.Rows[0]["cloned_kod1"]);
                        }
                        else
                        {
                            DevamKontrol(Dbase);
                            ExceptionHelper.ThrowFaultException<StockNotFoundException>("Veri Tabanınızda Stokta Depo Alanına Girilen Değer Tanımlanması Gerekir. Depo Kodu: " + _item.DepotCode, System.Net.HttpStatusCode.NotFound);
                        }

                        DisposeTable(Dbase, _dt);
                    }

                    if (_warrantyFind == true)
                    {
                        if (_item.StockSeriesId > 0)
                        {
                            _warehouseId = _item.StockSeriesId;

                            if (ToInt(Dbase, ExecuteScalar(Dbase, "SELECT TOP 1 id FROM MUHASEBEBELGETURLERI WHERE hesap_plani_turu = " + _companyid + " AND id = '" + _item.StockId.ToString() + "'")) == 0)
                            {
                                DevamKontrol(Dbase);
                                ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stok Kodu Bulunamadı, Kodu:" + _item.StockId.ToString(), System.Net.HttpStatusCode.NotFound);
                            }

                            ArrayList _stockSeriParameters = new ArrayList();
                            AddSqlP(Dbase, _stockSeriParameters, "hesap_plani_turu", _companyid);
                            AddSqlP(Dbase, _stockSeriParameters, "stokseriid", _warehouseId);
                            AddSqlP(Dbase, _stockSeriParameters, "id", _item.StockId);
                            AddSqlP(Dbase, _stockSeriParameters, "depoid", _depotId);

                            DataTable _table = (DataTable)ToDataTable(Dbase, "SELECT * FROM STOKSERI WHERE hesap_plani_turu = @hesap_plani_turu AND stokseriid = @stokseriid AND id = @id AND depoid = @depoid", _stockSeriParameters);

                            try
                            {
                                if (HasAnyRow(Dbase, _table))
                                {
                                    if (ToDouble(Dbase, _table.Rows[0]["miktar"]) < _item.Miktar)
                                    {
                                        DevamKontrol(Dbase);
                                        ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stok miktarı negatife düşüyor Kodu:" + _item.StockSeriesId.ToString(), System.Net.HttpStatusCode.NotFound);
                                    }
                                    else
                                    {
                                        _sqlParameters.Clear();
                                        AddSqlP(Dbase, _sqlParameters, "hesap_plani_turu", _companyid);
                                        AddSqlP(Dbase, _sqlParameters, "kayityili", _cperiodid);
                                        AddSqlP(Dbase, _sqlParameters, "root", 304);
                                        AddSqlP(Dbase, _sqlParameters, "rootid", _topRecId);
                                        AddSqlP(Dbase, _sqlParameters, "rootreceiptitemno", _s);
                                        AddSqlP(Dbase, _sqlParameters, "stokseriid", _warehouseId);
                                        AddSqlP(Dbase, _sqlParameters, "rootreceiptno", newStockTransRec.ReceiptNo);
                                        AddSqlP(Dbase, _sqlParameters, "tarih", newStockTransRec.ReceiptDate);
                                        AddSqlP(Dbase, _sqlParameters, "id", newStockTransRec.ReciptypeAmbarId);
                                        AddSqlP(Dbase, _sqlParameters, "kod2", _item.Miktar);
                                        AddSqlP(Dbase, _sqlParameters, "kod3", _item.Kod3);
                                        AddSqlP(Dbase, _sqlParameters, "kod4", _item.Kod4);
                                        AddSqlP(Dbase, _sqlParameters, "iptal", 0);
                                        AddSqlP(Dbase, _sqlParameters, "depotid", _depotId);
                                        AddSqlP(Dbase, _sqlParameters, "entryexit", 2);
                                        Insert(Dbase, "stockseriestrans", _sqlParameters);
                                    }
                                }
                                else
                                {
                                    DevamKontrol(Dbase);
                                    ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stok Seri ID Bulunamadı, Kodu:" + _item.StockCode, System.Net.HttpStatusCode.NotFound);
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
                            DevamKontrol(Dbase);
                            ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stok Seri ID Girilmemiş, Depo Kodu:" + _item.DepotCode, System.Net.HttpStatusCode.NotFound);
                        }
                    }

                    _item.Birim1Fiyat = _item.Fiyat;

                    if ((int)_item.Carpan == 0)
                    {
                        _item.Carpan = 1d; //Çarpan 1 atanıyor
                    }
                    else
                    {
                        _item.Birim2Fiyat = _item.Fiyat2 * _item.Kur;
                    }

                    DataRow _itemTable = _firststocktransprocessTable.NewRow();

                    _itemTable["u_id"] = _topRecId;
                    _itemTable["depoid"] = _depotId;

                    if (_item.SourceDepotId == 0)
                    {
                        _itemTable["sourcedepotfile"] = _reciptype;
                    }
                    else if (ToInt(Dbase, ExecuteScalar(Dbase, "SELECT TOP 1 id FROM MUHASEBEBELGETURLERI WHERE hesap_plani_turu = " + _companyid + " AND id = '" + _item.SourceDepotId.ToString() + "'")) > 0)
                    {
                        _itemTable["sourcedepotfile"] = _item.SourceDepotId;
                    }
                    else
                    {
                        DevamKontrol(Dbase);
                        ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stok Tablosu Bulunamadı, SourceDeponotu:" + _item.SourceDepotId.ToString(), System.Net.HttpStatusCode.NotFound);
                    }

                    if (_item.StockId == 0)
                    {
                        _itemTable["destinationdepotfile"] = _reciptypeAmbarNo;
                    }
                    else if (ToInt(Dbase, ExecuteScalar(Dbase, "SELECT TOP 1 id FROM MUHASEBEBELGETURLERI WHERE hesap_plani_turu = " + _companyid + " AND id = '" + _item.StockId.ToString() + "'")) > 0)
                    {
                        _itemTable["destinationdepotfile"] = _item.StockId;
                    }
                    else
                    {
                        DevamKontrol(Dbase);
                        ExceptionHelper.ThrowFaultException<StockNotFoundException>("Stok Tablosu Bulunamadı, SourceDeponotu:" + _item.SourceDepotId.ToString(), System.Net.HttpStatusCode.NotFound);
                    }

                    _itemTable["hesap_plani_turu"] = _companyid;
                    _itemTable["kayityili"] = _cperiodid;
                    _itemTable["receiptitemno"] = _s;
                    _itemTable["actid"] = 0;
                    _itemTable["kod1"] = _item.Fiyat;
                    _itemTable["kod2"] = _item.Miktar;
                    _itemTable["kod3"] = _item.Kod3;
                    _itemTable["kod4"] = _item.Kod4;
                    _itemTable["subeid"] = _item.SubeId;
                    _itemTable["metin1"] = _item.Metin1;
                    _itemTable["metin2"] = _item.Kur;
                    _itemTable["metin3"] = _item.Carpan.ToString();
                    _itemTable["metin4"] = _item.Fiyat2;
                    _itemTable["irstarihi"] = ToDateTime(Dbase, newStockTransRec.ReceiptDate).Date;
                    _itemTable["irsbirimi"] = _item.Fiyat * _item.Miktar;
                    _itemTable["irsbirimi2"] = _item.Fiyat * _item.Miktar / _item.Kur;
                    _itemTable["birimefile"] = GetUserId(Dbase);
                    _itemTable["birimilgi"] = -505;

                    _firststocktransprocessTable.Rows.Add(_itemTable);
                    _firststocktransprocessTable.AcceptChanges();
                    _s++;

                    if (_item.seriList != null)
                    {
                        foreach (SeriesList serie in _item.seriList)
                        {
                            StockSeriesTrans _stockSeriesTrans = new StockSeriesTrans();
                            _stockSeriesTrans.CompanyId = newStockTransRec.CompanyId;
                            _stockSeriesTrans.CPeriodId = newStockTransRec.CPeriodId;
                            _stockSeriesTrans.DepotId = serie.SourceDepotId;
                            _stockSeriesTrans.entryexit = 2;
                            _stockSeriesTrans.Root = 304;
                            _stockSeriesTrans.RootId = _topRecId;
                            _stockSeriesTrans.RootReceiptItemNo = _s;
                            _stockSeriesTrans.RootReceiptNo = newStockTransRec.ReceiptNo;
                            _stockSeriesTrans.StockSeriesId = serie.StockSeriesId;
                            _stockSeriesTrans.StockSeriesNo = serie.StockSeriesNo;
                            _stockSeriesTrans.StockId = serie.StockId;
                            _stockSeriesTrans.TransDate = Convert.ToDateTime(newStockTransRec.ReceiptDate).Date;
                            _stockSeriesTrans.WarrantyStart = Convert.ToDateTime(newStockTransRec.ReceiptDate).Date;
                            _stockSeriesTrans.WarrantyEnd = Convert.ToDateTime(newStockTransRec.ReceiptDate).AddYears(2).Date;
                            _stockSeriesTrans.ActId = 0;

                            _stockSeriesHelper.AddStockSeriToTrans(_stockSeriesTrans);

                            _stockSeriesTrans.DepotId = serie.TargetDepotId;
                            _stockSeriesTrans.entryexit = 1;

                            _stockSeriesHelper.AddStockSeriToTrans(_stockSeriesTrans);
                        }
                    }
                }
            }

            string _ref = Convert.ToString(ExecuteScalarWithParameter("SELECT MAX(ref) FROM ozetsp WHERE hesap_plani_turu = " + _companyid + " AND refseri = @refseri", "refseri", newStockTransRec.RefSeri));
            _sqlParameters.Clear();

            DataRow _topRecItemTable = _topRecTable.NewRow();

            _topRecItemTable["u_id"] = _topRecId;
            _topRecItemTable["ozetno"] = newStockTransRec.ReceiptNo;
            _topRecItemTable["hesap_plani_turu"] = _companyid;
            _topRecItemTable["kayityili"] = _cperiodid;
            _topRecItemTable["sourcedepotfile"] = _reciptype;
            _topRecItemTable["destinationdepotfile"] = _reciptypeAmbarNo;
            _topRecItemTable["kayityili"] = _cperiodid;
            _topRecItemTable["terminal"] = newStockTransRec.Terminal;
            _topRecItemTable["tarih"] = ToDateTime(Dbase, newStockTransRec.ReceiptDate).Date;
            _topRecItemTable["ref"] = GetNextRef(Dbase, _ref);
            _topRecItemTable["subeid"] = newStockTransRec.SubeId;
            _topRecItemTable["belgetipi"] = 304;
            _topRecItemTable["oto_kayit"] = (int)newStockTransRec.OtoKayit;

            double _miktar = 0;
            double _irsbirimi2 = 0;

            foreach (StockTransRecItem _item in newStockTransRec.StockTransRecItemList)
            {
                _miktar += _item.Fiyat * _item.Miktar;
                _irsbirimi2 += _item.Fiyat2 * _item.Miktar;
            }

            _topRecTable.Rows.Add(_topRecItemTable);
            _topRecTable.AcceptChanges();

            ArrayList _topRecBodyColumnNameList = new ArrayList();

            for (int i = 0; i < _topRecTable.Columns.Count; i++)
            {
                if (_topRecTable.Rows[0][_topRecTable.Columns[i].ColumnName].ToString() != "")
                {
                    AddSqlP(Dbase, _topRecBodyColumnNameList, _topRecTable.Columns[i].ColumnName, _topRecItemTable[_topRecTable.Columns[i].ColumnName]);
                }
            }

            FilterColumns(Dbase, _topRecBodyColumnNameList, "ozetsp");

            Insert(Dbase, "ozetsp", _topRecBodyColumnNameList);

            ArrayList _topRecBodyColumnNameList2 = new ArrayList();

            for (int i = 0; i < _firststocktransprocessTable.Rows.Count; i++)
            {
                _topRecBodyColumnNameList2.Clear();

                for (int j = 0; j < _firststocktransprocessTable.Columns.Count; j++)
                {
                    if (_firststocktransprocessTable.Rows[i][_firststocktransprocessTable.Columns[j].ColumnName].ToString() != "")
                    {
                        AddSqlP(Dbase, _topRecBodyColumnNameList2, _firststocktransprocessTable.Columns[j].ColumnName, _firststocktransprocessTable.Rows[i][_firststocktransprocessTable.Columns[j].ColumnName]);
                    }
                }

                Insert(Dbase, "firststocktransprocess", _topRecBodyColumnNameList2);
            }

            StockSeriesHelper _firstStockTransStock = new StockSeriesHelper();
            _firstStockTransStock.Apikey = Dbase;

            for (int i = 0; i < _firststocktransprocessTable.Rows.Count; i++)
            {
                _firstStockTransStock.DataRow2CreateStockSeriesTrans(304, ObjectToInt(Dbase, _topRecItemTable["u_id"]), ObjectToInt(Dbase, _firststocktransprocessTable.Rows[i]["receiptitemno"]), false, ObjectToInt(Dbase, _topRecItemTable["hesap_plani_turu"]), ObjectToInt(Dbase, _topRecItemTable["kayityili"]));

                _firstStockTransStock.DataRow2CreateStockSeriesTrans(304, ObjectToInt(Dbase, _topRecItemTable["u_id"]), ObjectToInt(Dbase, _firststocktransprocessTable.Rows[i]["receiptitemno"]), true, ObjectToInt(Dbase, _topRecItemTable["hesap_plani_turu"]), ObjectToInt(Dbase, _topRecItemTable["kayityili"]));
            }

            CommitTrans(Dbase);

            return ObjectToInt(Dbase, _topRecItemTable["u_id"]);
        }
        catch (Exception ex)
        {
            AddEvLog(Dbase, "Ambar Fişi Eklenmesinde Hata, Ref:" + newStockTransRec.ReceiptNo, null);
            WriteErrorLog(ex.ToString());
            DevamKontrol(Dbase);
            throw ex;
        }
    }

    private object ExecuteScalarWithParameter(string sql, string parameterName, object value)
    {
        ArrayList _parameters = new ArrayList();
        AddSqlP(Dbase, _parameters, parameterName, value);
        DataTable _table = (DataTable)ToDataTable(Dbase, sql, _parameters);
        try
        {
            return HasAnyRow(Dbase, _table) ? _table.Rows[0][0] : null;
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
