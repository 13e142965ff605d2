/*
 * Saves a CRM agenda record into the crmagenda table, inserting a new row or updating the row that
 * already has the same company and crmUuid. AddAgenda checks the caller's ApiKey, opens the shared
 * Dbase connection and picks the company. It then looks up an existing kayitno and fills a
 * schema-only DataTable row from the model. Non-empty columns become a parameter list for an
 * insert or an update. The connection is closed on both success and failure, and the kayitno used
 * is returned.
 */
using System;

using System.Data;

using CyraRia.WinSvc.Helper;
using CyraRia.WinSvc.Model;
using System.Collections;
using System.Net;
using System.Runtime.CompilerServices;
namespace CyraRia.WinSvc;

public partial class EntegrasyonLib
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int AddAgenda(crmAgendaModel newAgenda)
    {
        // A key that differs from Dbase.ProgramSeriNo is rejected before any database work; the
        // connection is closed and a fault carrying the sent key and HttpStatusCode.NotFound is
        // raised.
        if (newAgenda.ApiKey != Dbase.ProgramSeriNo)
        {
            Dbase.CloseConnection();
            ExceptionHelper.ThrowFaultException<CurrentApikey>(WebDataHelper.GetMessage(MessageEnum.NecessaryVersion) + "" + newAgenda.ApiKey, HttpStatusCode.NotFound);
            return -999;
        }

        int insertedkayitno = 0;
        try
        {
            bool basardik = true;
            int companyid = 0;

            DataTable dtCagenda = null;
            DataRow drNewRow = null;
            System.Collections.ArrayList sqlList = null;

            // A positive companyid from the caller wins; zero or a negative value falls back to
            // Dbase.Companyid.
            if (newAgenda.companyid > 0)
                companyid = newAgenda.companyid;
            else
                companyid = Dbase.Companyid;

            Dbase.Connectdb();

            dtCagenda = new DataTable();
            dtCagenda = Dbase.GetDataTable("select kayitno from crmagenda where companyid=" + companyid.ToString() + " and crmuuid=" + newAgenda.crmUuid.ToString());

            // The existing row's kayitno is reused and basardik is cleared so the save becomes an
            // update; otherwise the number comes from GetTableMaxValue and the save is an insert.
            if (Dbase.KayitVarmi(dtCagenda))
            {
                insertedkayitno = Dbase.FieldToInt(dtCagenda.Rows[0]["kayitno"]);
                basardik = false;
            }
            else
            {
                insertedkayitno = Dbase.GetTableMaxValue("crmagenda", "kayitno");
                basardik = true;
            }

            // The 1=0 filter returns the column schema with no rows, so the row added below is
            // always Rows[0].
            dtCagenda = Dbase.GetDataTable("select * from crmagenda where 1=0");
            drNewRow = dtCagenda.NewRow();

            drNewRow["companyid"] = companyid;
            drNewRow["kayitno"] = insertedkayitno;
            drNewRow["ltypeid"] = (Int32)newAgenda.ltypeid;
            drNewRow["activitytype"] = (Int32)newAgenda.activitytype;
            drNewRow["subject"] = newAgenda.subject;
            // Only processdate is cut to its date part; the other dates keep their time.
            drNewRow["processdate"] = Dbase.FieldToDateTime(newAgenda.processDate).Date;
            drNewRow["expireddate"] = Dbase.FieldToDateTime(newAgenda.expireddate);
            drNewRow["startdate"] = Dbase.FieldToDateTime(newAgenda.startdate);
            drNewRow["personelid"] = newAgenda.employeeid;
            drNewRow["firmaid"] = newAgenda.firmaid;
            drNewRow["gorusulenfrmid"] = newAgenda.gorusulenfirmaid;
            drNewRow["aciklama"] = newAgenda.aciklama;
            drNewRow["firmauuid"] = newAgenda.firmaUuid;
            drNewRow["gorusulenfrmuuid"] = newAgenda.gorusulenfirmaUuid;
            drNewRow["personeluuid"] = newAgenda.personelUuid;
            drNewRow["krtkodu"] = newAgenda.krtkodu;
            drNewRow["durum"] = newAgenda.durum;
            drNewRow["closeprocess"] = newAgenda.closeprocess;
            drNewRow["closedate"] = Dbase.FieldToDateTime(newAgenda.closedate);
            drNewRow["sonrakiilem"] = newAgenda.sonrakiilem;
            drNewRow["insertuserid"] = newAgenda.insertuserid;
            drNewRow["insertdate"] = Dbase.FieldToDateTime(newAgenda.insertdate);
            drNewRow["edituserid"] = newAgenda.edituserid;
            drNewRow["editdate"] = Dbase.FieldToDateTime(newAgenda.editdate);
            drNewRow["kurumid"] = newAgenda.kurumid;

            dtCagenda.Rows.Add(drNewRow);
            // AcceptChanges only fixes the row in memory; the actual write is done by InsertTable
            // or UpdateTable.
            dtCagenda.AcceptChanges();

            sqlList = new System.Collections.ArrayList();
            for (int i = 0; i < dtCagenda.Columns.Count; i++)
            {
                // DBNull and empty strings both give "" here, so those columns are left out of the
                // parameter list.
                if (dtCagenda.Rows[0][dtCagenda.Columns[i].ColumnName].ToString() != "")
                    Dbase.AddParams(sqlList, dtCagenda.Columns[i].ColumnName, drNewRow[dtCagenda.Columns[i].ColumnName]);
            }

            Dbase.ParamVarsayilanDegerAt(sqlList, "crmagenda");

            if (basardik)
                Dbase.InsertTable("crmagenda", sqlList);
            else
                Dbase.UpdateTable("crmagenda", sqlList, " companyid=" + companyid.ToString() + " and kayitno=" + insertedkayitno.ToString());

            Dbase.CloseConnection();

            return insertedkayitno;
        }
        catch (Exception ex)
        {
            // Failures are logged with the crmUuid and stored through SetLastError, then rethrown
            // after the connection is closed.
            Dbase.WriteLog("AddAgenda crmUuid: " + newAgenda.crmUuid.ToString(), ex);
            SetLastError(ex.Message);
            Dbase.CloseConnection();
            throw ex;
        }
    }
}
