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
        if (newAgenda.serino != Dbase.ProgramSeriNo)
        {
            CurrentApikey.CloseSql(Dbase);
            ExceptionHelper.ThrowFaultException<CurrentApikey>(WebDataHelper.GetMessage(MessageEnum.NecessaryVersion) + "" + newAgenda.serino, HttpStatusCode.NotFound);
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

            if (newAgenda.Companyid > 0)
                companyid = newAgenda.Companyid;
            else
                companyid = Dbase.Companyid;

            Dbase.OpenWithSch();

            dtCagenda = new DataTable();
            dtCagenda = Dbase.GetTable("select kayitno from crmagenda where companyid=" + companyid.ToString() + " and crmuuid=" + newAgenda.crmUuid.ToString());

            if (Dbase.HasRows(dtCagenda))
            {
                insertedkayitno = Dbase.ToInt(dtCagenda.Rows[0]["kayitno"]);
                basardik = false;
            }
            else
            {
                insertedkayitno = Dbase.GetNewId("crmagenda", "kayitno");
                basardik = true;
            }

            dtCagenda = Dbase.GetTable("select * from crmagenda where 1=0");
            drNewRow = dtCagenda.NewRow();

            drNewRow["companyid"] = companyid;
            drNewRow["kayitno"] = insertedkayitno;
            drNewRow["ltypeid"] = (Int32)newAgenda.ltypeid;
            drNewRow["activitytype"] = (Int32)newAgenda.activitytype;
            drNewRow["subject"] = newAgenda.subject;
            drNewRow["processdate"] = Dbase.ToDateTime(newAgenda.processDate).Date;
            drNewRow["expireddate"] = Dbase.ToDateTime(newAgenda.expireddate);
            drNewRow["startdate"] = Dbase.ToDateTime(newAgenda.startdate);
            drNewRow["personelid"] = newAgenda.personelid;
            drNewRow["firmaid"] = newAgenda.firmaid;
            drNewRow["gorusulenfrmid"] = newAgenda.gorusulenfirmaid;
            drNewRow["aciklama"] = newAgenda.aciklama;
            drNewRow["firmauuid"] = newAgenda.firmaUuid;
            drNewRow["gorusulenfrmuuid"] = newAgenda.gorusulenfirmaUuid;
            drNewRow["personeluuid"] = newAgenda.personelUuid;
            drNewRow["krtkodu"] = newAgenda.krtkodu;
            drNewRow["durum"] = newAgenda.durum;
            drNewRow["closeprocess"] = newAgenda.closeprocess;
            drNewRow["closedate"] = Dbase.ToDateTime(newAgenda.closedate);
            drNewRow["sonrakiilem"] = newAgenda.sonrakiilem;
            drNewRow["insertuserid"] = newAgenda.insertuserid;
            drNewRow["insertdate"] = Dbase.ToDateTime(newAgenda.insertdate);
            drNewRow["edituserid"] = newAgenda.edituserid;
            drNewRow["editdate"] = Dbase.ToDateTime(newAgenda.editdate);
            drNewRow["kurumid"] = newAgenda.kurumid;

            dtCagenda.Rows.Add(drNewRow);
            dtCagenda.AcceptChanges();

            sqlList = new System.Collections.ArrayList();
            for (int i = 0; i < dtCagenda.Columns.Count; i++)
            {
                if (dtCagenda.Rows[0][dtCagenda.Columns[i].ColumnName].ToString() != "")
                    Dbase.AddParam(sqlList, dtCagenda.Columns[i].ColumnName, drNewRow[dtCagenda.Columns[i].ColumnName]);
            }

            Dbase.PrepareParams(sqlList, "crmagenda");

            if (basardik)
                Dbase.InsertRecord("crmagenda", sqlList);
            else
                Dbase.UpdateRecord("crmagenda", sqlList, " companyid=" + companyid.ToString() + " and kayitno=" + insertedkayitno.ToString());

            Dbase.CloseSql();

            return insertedkayitno;
        }
        catch (Exception ex)
        {
            Dbase.WriteLog("AddAgenda crmUuid: " + newAgenda.crmUuid.ToString(), ex);
            SetLastError(ex.Message);
            CurrentApikey.CloseSql(Dbase);
            throw ex;
        }
    }
}
