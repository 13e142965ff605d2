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
        if (newAgenda.serino != UjgumSexm.ProgramSeriNo)
        {
            CurrentApikey.CloseSql(UjgumSexm);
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
                companyid = UjgumSexm.Companyid;

            UjgumSexm.OpenWithSch();

            dtCagenda = new DataTable();
            dtCagenda = UjgumSexm.GetTable("select kayitno from crmagenda where companyid=" + companyid.ToString() + " and crmuuid=" + newAgenda.crmUuid.ToString());

            if (UjgumSexm.HasRows(dtCagenda))
            {
                insertedkayitno = UjgumSexm.ToInt(dtCagenda.Rows[0]["kayitno"]);
                basardik = false;
            }
            else
            {
                insertedkayitno = UjgumSexm.GetNewId("crmagenda", "kayitno");
                basardik = true;
            }

            dtCagenda = UjgumSexm.GetTable("select * from crmagenda where 1=0");
            drNewRow = dtCagenda.NewRow();

            drNewRow["companyid"] = companyid;
            drNewRow["kayitno"] = insertedkayitno;
            drNewRow["ltypeid"] = (Int32)newAgenda.ltypeid;
            drNewRow["activitytype"] = (Int32)newAgenda.activitytype;
            drNewRow["subject"] = newAgenda.subject;
            drNewRow["processdate"] = UjgumSexm.ToDateTime(newAgenda.processDate).Date;
            drNewRow["expireddate"] = UjgumSexm.ToDateTime(newAgenda.expireddate);
            drNewRow["startdate"] = UjgumSexm.ToDateTime(newAgenda.startdate);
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
            drNewRow["closedate"] = UjgumSexm.ToDateTime(newAgenda.closedate);
            drNewRow["sonrakiilem"] = newAgenda.sonrakiilem;
            drNewRow["insertuserid"] = newAgenda.insertuserid;
            drNewRow["insertdate"] = UjgumSexm.ToDateTime(newAgenda.insertdate);
            drNewRow["edituserid"] = newAgenda.edituserid;
            drNewRow["editdate"] = UjgumSexm.ToDateTime(newAgenda.editdate);
            drNewRow["kurumid"] = newAgenda.kurumid;

            dtCagenda.Rows.Add(drNewRow);
            dtCagenda.AcceptChanges();

            sqlList = new System.Collections.ArrayList();
            for (int i = 0; i < dtCagenda.Columns.Count; i++)
            {
                if (dtCagenda.Rows[0][dtCagenda.Columns[i].ColumnName].ToString() != "")
                    UjgumSexm.AddParam(sqlList, dtCagenda.Columns[i].ColumnName, drNewRow[dtCagenda.Columns[i].ColumnName]);
            }

            UjgumSexm.PrepareParams(sqlList, "crmagenda");

            if (basardik)
                UjgumSexm.InsertRecord("crmagenda", sqlList);
            else
                UjgumSexm.UpdateRecord("crmagenda", sqlList, " companyid=" + companyid.ToString() + " and kayitno=" + insertedkayitno.ToString());

            UjgumSexm.CloseSql();

            return insertedkayitno;
        }
        catch (Exception ex)
        {
            UjgumSexm.WriteLog("AddAgenda crmUuid: " + newAgenda.crmUuid.ToString(), ex);
            SetLastError(ex.Message);
            CurrentApikey.CloseSql(UjgumSexm);
            throw ex;
        }
    }
}
