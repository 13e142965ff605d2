/*
 * Saves one interview record from the incoming model into the crminterview table, inserting it or
 * updating it in place, and can replace its product lines. After the api key check, the company id
 * is resolved and a stored procedure looks up the record by referansno. That lookup decides
 * between reusing its numbers for an update or drawing new ones for an insert. Fields are copied
 * onto a row built from an empty-schema table, and only its non-empty columns become parameters.
 * Product lines are then deleted and reinserted, an event alert is raised, and the resolved
 * referansno is returned. All database work goes through the shared this.Dbase, which is opened
 * after the key check and closed on the rejection and exception paths.
 */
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
            // The request is accepted only when its ApiKey equals Dbase.ProgramSeriNo; on a
            // mismatch the connection is closed before the fault is raised.
            if (newCrmInterView.ApiKey != this.Dbase.ProgramSeriNo)
            {
                this.Dbase.CloseConnection();
                ExceptionHelper.ThrowFaultException<CurrentApikey>("Apikeyi Geçersiz : " + newCrmInterView.ApiKey, HttpStatusCode.NotFound);
                return -999;
            }
            try
            {
                bool yeni = true;
                int Companyid = 0, Referans = 0;
                string RefKodu = "";

                // A positive companyid in the model wins; for example, 0 or -1 falls back to
                // Dbase.Companyid.
                if (newCrmInterView.companyid > 0)
                    Companyid = newCrmInterView.companyid;
                else
                    Companyid = this.Dbase.Companyid;

                this.Dbase.Connectdb();
                DataTable dt = new DataTable();
                // A row from this procedure means the record already exists, so its referansno and
                // refkodu are reused and the update path is taken.
                dt = this.Dbase.GetDataTable("exec uspLorvilioTablaOtoKodNoVer 'ERPCRM_WService_',  " + Companyid.ToString() + ", @referansno=" + newCrmInterView.referansno.ToString());
                if (this.Dbase.KayitVarmi(dt))
                {
                    Referans = this.Dbase.FieldToInt(dt.Rows[0]["referansno"]);
                    RefKodu = dt.Rows[0]["refkodu"].ToString();
                    yeni = false;
                }
                else
                {
                    // For a new record the reference number comes from a helper over the whole
                    // crminterview table, while the code number's helper is filtered to the
                    // resolved company.
                    Referans = this.Dbase.GetTableMaxValue("crminterview", "referansno");
                    RefKodu = (string)this.Dbase.GetTableMaxNo("crminterview", "refkodu", "companyid = " + Companyid.ToString());
                    yeni = true;
                }

                // This empty result only supplies the column set; every column assigned below must
                // exist in it, or the DataRow indexer throws ArgumentException.
                dt = this.Dbase.GetDataTable("exec uspCrmInterViewSelectBosNew");
                DataRow dr = dt.NewRow();
                dr["companyid"] = Companyid;
                dr["referansno"] = Referans;
                dr["refkodu"] = RefKodu;
                dr["aprocess"] = (int)newCrmInterView.aprocess;
                // astatus is read through .Value, so a null astatus throws
                // InvalidOperationException and ends up in the catch block.
                dr["astatus"] = (int)newCrmInterView.astatus.Value;
                dr["crmcontactsid"] = newCrmInterView.crmcontactsid;
                // Dates and times are stored in separate columns; .Date cuts the date columns to
                // midnight, while the time columns keep the full DateTime.
                dr["startdate"] = this.Dbase.FieldToDateTime(newCrmInterView.interviewdate).Date;
                dr["starttime"] = this.Dbase.FieldToDateTime(newCrmInterView.interviewtime);
                dr["enddate"] = this.Dbase.FieldToDateTime(newCrmInterView.interviewenddate).Date;
                dr["endtime"] = this.Dbase.FieldToDateTime(newCrmInterView.interviewendtime);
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
                dr["insertdate"] = this.Dbase.FieldToDateTime(newCrmInterView.insertdate);
                dr["edituserid"] = newCrmInterView.edituserid;
                dr["editdate"] = this.Dbase.FieldToDateTime(newCrmInterView.editdate);
                dr["globalid"] = newCrmInterView.glbalertid;
                dt.Rows.Add(dr);
                dt.AcceptChanges();

                ArrayList array = new ArrayList();
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // DBNull and empty strings both convert to "", so such columns are left out of
                    // the parameter list before ParamVarsayilanDegerAt is applied for
                    // crminterview.
                    if (dr[dt.Columns[i].ColumnName].ToString() != "")
                    {
                        Dbase.AddParams(array, dt.Columns[i].ColumnName, dr[dt.Columns[i].ColumnName]);
                    }
                }
                Dbase.ParamVarsayilanDegerAt(array, "crminterview");
                if (yeni)
                    Dbase.InsertTable("crminterview", array);
                else
                    Dbase.UpdateTable("crminterview", array, "crminterview.companyid = " + Companyid.ToString() + " and crminterview.referansno = " + Referans.ToString());

                // A null or empty product list leaves the stored products untouched. Otherwise
                // every existing product row for the record is deleted first and each item is
                // inserted, so the list replaces the stored lines rather than merging with them.
                if (newCrmInterView.crmInterViewProductList != null && newCrmInterView.crmInterViewProductList.Count() > 0)
                {
                    DataTable dtDetay = new DataTable();
                    this.Dbase.RunCommand("uspCrmInterViewProduct_Delete @companyid = " + Companyid.ToString() + ", @referansno=" + Referans.ToString(), null);
                    dtDetay = this.Dbase.GetDataTable("uspCrmInterViewProductSelectBosNew");
                    foreach (var item in newCrmInterView.crmInterViewProductList)
                    {
                        DataRow drDetay = dtDetay.NewRow();
                        drDetay["companyid"] = Companyid;
                        drDetay["referansno"] = Referans;
                        drDetay["unitsetid"] = item.unitsetid;
                        drDetay["stockid"] = item.stockid;
                        drDetay["quantity"] = item.quantity;
                        drDetay["subject"] = item.subject;
                        drDetay["currid"] = item.currid;
                        drDetay["currprice"] = item.currprice;
                        drDetay["currtotal"] = item.currtotal;

                        dtDetay.Rows.Add(drDetay);
                        // Rows pile up in dtDetay across iterations, but each pass builds its
                        // parameters only from the current drDetay, so each item produces exactly
                        // one insert.
                        dtDetay.AcceptChanges();

                        ArrayList arrayDetay = new ArrayList();
                        for (int i = 0; i < dtDetay.Columns.Count; i++)
                        {
                            if (drDetay[dtDetay.Columns[i].ColumnName].ToString() != "")
                            {
                                Dbase.AddParams(arrayDetay, dtDetay.Columns[i].ColumnName, drDetay[dtDetay.Columns[i].ColumnName]);
                            }
                        }

                        Dbase.ParamVarsayilanDegerAt(arrayDetay, "crminterviewproduct");
                        Dbase.InsertTable("crminterviewproduct", arrayDetay);
                    }
                }
                this.Dbase.HataLoglaVeyaReturnNesnePropertyName();
                // The alert is raised after the header and all product writes, with the resolved
                // reference and company as arguments.
                this.Dbase.CreateEventAlert(2502, 1, Referans, Companyid);
                // The same resolved referansno is returned whether the record was inserted or
                // updated.
                return Referans;
            }
            catch (Exception ex)
            {
                // The log message carries the referansno sent by the caller, not the one resolved
                // above; the connection is closed before the exception is rethrown.
                Dbase.WriteLog("Entegrsayon AddCrmInterView işlemi balanmadan yaratılan (insert) exception hatası : " + newCrmInterView.referansno.ToString(), ex);
                LogError(Convert.ToString(ex));
                Dbase.CloseConnection();
                throw ex;
            }
        }
        #endregion

    }
}
