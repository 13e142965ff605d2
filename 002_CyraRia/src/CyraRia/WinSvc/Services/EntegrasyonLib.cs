using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Collections.Concurrent;
using CyraRia.WinSvc.Model;
using CyraRia.WinSvc.Helper;
using System.ServiceModel;
using System.Net;

namespace CyraRia.WinSvc
{
    public partial class EntegrasyonLib
    {
        #region "Görüşme" 

        /// <summary>
        /// Görüşme Kaydı Ekleme / Güncelleme İşlemi
        /// </summary>
        /// <param name="newCrmInterView">Görüşme Modeli</param>
        /// <returns>Kaydedilen Görüşmenin Referans Numarası</returns>
        public int AddCrmInterView(crmInterViewModel newCrmInterView)
        {
            if (newCrmInterView.Apikey != this.Dbase.ProgramSeriNo)
            {
                this.Dbase.DisConnDB();
                ExceptionHelper.ThrowFaultException<CurrentApikey>("Apikeyi Geçersiz : " + newCrmInterView.Apikey, HttpStatusCode.NotFound);
                return -999;
            }
            try
            {
                bool yeni = true;
                int Companyid = 0, Referans = 0;
                string RefKodu = "";

                if (newCrmInterView.Companyid > 0)
                    Companyid = newCrmInterView.Companyid;
                else
                    Companyid = this.Dbase.Companyid;

                this.Dbase.CurrentConnDB();
                DataTable dt = new DataTable();
                dt = (DataTable)this.Dbase.ExecProcSelect("exec uspLorvilioTablaOtoKodNoVer 'ERPCRM_WService_',  " + Companyid.ToString() + ", @referansno=" + newCrmInterView.referansno.ToString());
                if (this.Dbase.TableRecordCount(dt) > 0)
                {
                    Referans = this.Dbase.CevirIntEmpty(dt.Rows[0]["referansno"]);
                    RefKodu = dt.Rows[0]["refkodu"].ToString();
                    yeni = false;
                }
                else
                {
                    Referans = this.Dbase.tabloOtoNoVer("crminterview", "referansno");
                    RefKodu = (string)this.Dbase.tabloOtoKodVer("crminterview", "refkodu", "companyid = " + Companyid.ToString());
                    yeni = true;
                }

                dt = (DataTable)this.Dbase.ExecProcSelect("exec uspCrmInterViewSelectBosNew");
                DataRow dr = dt.NewRow();
                dr["companyid"] = Companyid;
                dr["referansno"] = Referans;
                dr["refkodu"] = RefKodu;
                dr["aprocess"] = (int)newCrmInterView.aprocess;
                dr["astatus"] = (int)newCrmInterView.astatus.Value;
                dr["crmcontactsid"] = newCrmInterView.crmcontactsid;
                dr["startdate"] = this.Dbase.CDate(newCrmInterView.startdate).Date;
                dr["starttime"] = this.Dbase.CDate(newCrmInterView.starttime);
                dr["enddate"] = this.Dbase.CDate(newCrmInterView.enddate).Date;
                dr["endtime"] = this.Dbase.CDate(newCrmInterView.endtime);
                dr["location"] = newCrmInterView.location;
                dr["wherefrom"] = newCrmInterView.wherefrom;
                dr["subject"] = newCrmInterView.subject;
                dr["servicetype"] = newCrmInterView.servicetype;
                dr["proforma"] = newCrmInterView.proforma;
                dr["documentno"] = newCrmInterView.documentno;
                dr["guide"] = newCrmInterView.guide;
                dr["guidephone"] = newCrmInterView.guidephone;
                dr["hotel"] = newCrmInterView.hotel;
                dr["hotelphone"] = newCrmInterView.hotelphone;
                dr["roomservice"] = newCrmInterView.roomservice;
                dr["roomserviceno"] = newCrmInterView.roomserviceno;
                dr["resfieldb1"] = newCrmInterView.resfieldb1;
                dr["resfieldb2"] = newCrmInterView.resfieldb2;
                dr["resfieldb3"] = newCrmInterView.resfieldb3;
                dr["resfieldb4"] = newCrmInterView.resfieldb4;
                dr["resfieldb5"] = newCrmInterView.resfieldb5;
                dr["geoaddressid"] = newCrmInterView.geoaddressid;
                dr["description"] = newCrmInterView.description;
                dr["insertuserid"] = newCrmInterView.insertuserid;
                dr["insertdate"] = this.Dbase.CDate(newCrmInterView.insertdate);
                dr["edituserid"] = newCrmInterView.edituserid;
                dr["editdate"] = this.Dbase.CDate(newCrmInterView.editdate);
                dr["globalid"] = newCrmInterView.glbalertid;
                dt.Rows.Add(dr);
                dt.AcceptChanges();

                ArrayList array = new ArrayList();
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (dr[dt.Columns[i].ColumnName].ToString() != "")
                    {
                        Dbase.AddParam(array, dt.Columns[i].ColumnName, dr[dt.Columns[i].ColumnName]);
                    }
                }
                Dbase.AddParam(array, "crminterview");
                if (yeni)
                    Dbase.CurrentTableInsert("crminterview", array);
                else
                    Dbase.CurrentTableUpdate("crminterview", array, "crminterview.companyid = " + Companyid.ToString() + " and crminterview.referansno = " + Referans.ToString());

                if (newCrmInterView.crmInterViewProductList != null && newCrmInterView.crmInterViewProductList.Count() > 0)
                {
                    DataTable dtDetay = new DataTable();
                    this.Dbase.ExecProcInExec("uspCrmInterViewProduct_Delete @companyid = " + Companyid.ToString() + ", @referansno=" + Referans.ToString(), null);
                    dtDetay = (DataTable)this.Dbase.ExecProcSelect("uspCrmInterViewProductSelectBosNew");
                    foreach (var item in newCrmInterView.crmInterViewProductList)
                    {
                        DataRow drDetay = dtDetay.NewRow();
                        drDetay["companyid"] = item.companyid;
                        drDetay["referansno"] = Referans;
                        drDetay["unitsetid"] = item.unitsetid;
                        drDetay["stockid"] = item.stockid;
                        drDetay["quantity"] = item.quantity;
                        drDetay["subject"] = item.subject;
                        drDetay["currid"] = item.currid;
                        drDetay["currprice"] = item.currprice;
                        drDetay["currtotal"] = item.currtotal;

                        dtDetay.Rows.Add(drDetay);
                        dtDetay.AcceptChanges();

                        ArrayList arrayDetay = new ArrayList();
                        for (int i = 0; i < dtDetay.Columns.Count; i++)
                        {
                            if (drDetay[dtDetay.Columns[i].ColumnName].ToString() != "")
                            {
                                Dbase.AddParam(arrayDetay, dtDetay.Columns[i].ColumnName, drDetay[dtDetay.Columns[i].ColumnName]);
                            }
                        }

                        Dbase.AddParam(arrayDetay, "crminterviewproduct");
                        Dbase.CurrentTableInsert("crminterviewproduct", arrayDetay);
                    }
                }
                this.Dbase.HataLoglaVeyaReturnNesnePropertyName();
                this.Dbase.IslemLogKaydet(2502, 1, Referans, Companyid);
                return Referans;
            }
            catch (Exception ex)
            {
                LogHelper.Error("Entegrsayon AddCrmInterView işlemi balanmadan yaratılan (insert) exception hatası : " + newCrmInterView.referansno.ToString(), ex);
                HataLogla(Convert.ToString(ex));
                Dbase.DisConnDB();
                throw ex;
            }
        }
        #endregion

    }
}
