/*
 * Four service entry points check a caller-supplied API key against Dbase.ProgramSeriNo and then
 * write records through the shared Dbase helper: leave notes with time ranges, employee location
 * records, activity events, and a terminal's last-number state. Each one resolves the target
 * company the same way, using the request's companyid when it is positive and falling back to
 * Dbase.Companyid otherwise. AddNotes is the involved one. It fills in missing start and end times
 * from the lorvilio_systemhour table, derives the duration, and rejects overlapping notes before
 * it inserts or updates. The list-based methods process their items one at a time, so items
 * handled before a failing one have already been written.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Runtime.CompilerServices;
using CyraRia.WinSvc.Helper;
using CyraRia.WinSvc.Model;
namespace CyraRia.WinSvc;

public partial class EntegrasyonLib
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int AddNotes(NotesModel newNotes)
    {
        // A key mismatch rolls back the current Dbase transaction and raises a NotFound fault. The
        // -1 is returned only if the helper comes back without throwing.
        if (newNotes.ApiKey != Dbase.ProgramSeriNo)
        {
            int result = -1;
            Dbase.RollBackTransaction();
            ExceptionHelper.ThrowFaultException<CurrentApikey>("Hatalı Şifre: " + newNotes.ApiKey, HttpStatusCode.NotFound);
            return result;
        }
        // For example, a companyid of 0 or -5 falls back to Dbase.Companyid, while 12 is used as
        // given.
        int num = 0;
        if (newNotes.companyid > 0)
        {
            num = newNotes.companyid;
        }
        else
        {
            num = Dbase.Companyid;
        }

        try
        {
            int result = -1;
            int num2 = -1;
            ArrayList arrayList = new ArrayList();
            Dbase.AddParams(arrayList, "@xID", newNotes.xID);
            Dbase.AddParams(arrayList, "@actid", newNotes.actid);
            Dbase.AddParams(arrayList, "@actname", newNotes.actname);
            Dbase.AddParams(arrayList, "@event", newNotes.Event);
            Dbase.AddParams(arrayList, "@long", newNotes.@long);
            Dbase.AddParams(arrayList, "@startCheck", newNotes.startCheck);
            Dbase.AddParams(arrayList, "@startHour", newNotes.startHour);
            Dbase.AddParams(arrayList, "@person", newNotes.person);
            Dbase.AddParams(arrayList, "@employeeid", newNotes.employeeid);
            Dbase.AddParams(arrayList, "@companyid", num);
            // UserId, root and rootid are added only when they are non-zero, so a zero value is
            // left out of the parameter list entirely.
            if (newNotes.UserId != 0)
            {
                Dbase.AddParams(arrayList, "@UserId", newNotes.UserId);
            }

            if (newNotes.root != 0)
            {
                Dbase.AddParams(arrayList, "@root", newNotes.root);
            }

            if (newNotes.rootid != 0)
            {
                Dbase.AddParams(arrayList, "@rootid", newNotes.rootid);
            }

            // Permission notes carry four extra columns. Plain NotesModel instances never supply
            // these parameters.
            if (newNotes is PermissionNoteModel permissionNoteModel)
            {
                Dbase.AddParams(arrayList, "@reason", permissionNoteModel.reason);
                Dbase.AddParams(arrayList, "@HourlyPermit", permissionNoteModel.HourlyPermit);
                Dbase.AddParams(arrayList, "@HourlyAmount", permissionNoteModel.HourlyAmount);
                Dbase.AddParams(arrayList, "@dateRange", permissionNoteModel.dateRange);
            }

            // When neither time is given, fromtime becomes "00:00". The model field is also
            // overwritten, so the later checks below see a non-empty start time.
            if ((newNotes.fromtime == null || newNotes.fromtime.Length == 0) && (newNotes.totime == null || newNotes.totime.Length == 0))
            {
                Dbase.AddParams(arrayList, "@fromtime", "00:00");
                newNotes.fromtime = "00:00";
            }

            if ((newNotes.fromtime == null || newNotes.fromtime.Length == 0) && (newNotes.totime != null || newNotes.totime.Length == 0))
            {
                // The missing start time is looked up in lorvilio_systemhour by company and by
                // endHour as the action. When endHour is "daily", the query also matches the
                // weekday of transdate as an integer, with Sunday as 0 and Saturday as 6. Single
                // quotes in endHour are doubled so the value stays inside the quoted literal.
                DataTable dataTable = ((!(newNotes.endHour == "daily")) ? Dbase.GetDataTable($"SELECT CAST([time] AS CHAR(5)) as time FROM lorvilio_systemhour WHERE [companyid]={num} AND [action]='{(newNotes.endHour ?? string.Empty).Replace("'", "''")}'") : Dbase.GetDataTable($"SELECT CAST([time] AS CHAR(5)) as time FROM lorvilio_systemhour WHERE [companyid]={num} AND [action]='{(newNotes.endHour ?? string.Empty).Replace("'", "''")}' AND daily={(int)newNotes.transdate.ToDateTime().DayOfWeek}"));
                if (dataTable.Rows.Count > 0)
                {
                    // The first returned row wins, and the field is updated so the duration
                    // calculation below uses the looked-up value. With no row, the time falls back
                    // to "00:00".
                    Dbase.AddParams(arrayList, "@fromtime", dataTable.Rows[0][0]);
                    newNotes.fromtime = dataTable.Rows[0][0].ToString();
                }
                else
                {
                    Dbase.AddParams(arrayList, "@fromtime", "00:00");
                    newNotes.fromtime = "00:00";
                }
            }
            else
            {
                Dbase.AddParams(arrayList, "@fromtime", newNotes.fromtime);
            }

            // flag marks the case where both times are still empty at this point. In that case no
            // duration parameters are added, and the overlap query matches only 00:00–00:00 notes.
            bool flag;
            if ((newNotes.totime == null || newNotes.totime.Length == 0) && (newNotes.fromtime == null || newNotes.fromtime.Length == 0))
            {
                Dbase.AddParams(arrayList, "@totime", "00:00");
                flag = true;
            }
            else
            {
                if ((newNotes.totime == null || newNotes.totime.Length == 0) && (newNotes.fromtime != null || newNotes.fromtime.Length != 0))
                {
                    // This lookup mirrors the start-time lookup above: same table, same endHour
                    // and weekday rule, first row used, "00:00" if none.
                    DataTable dataTable2 = ((!(newNotes.endHour == "daily")) ? Dbase.GetDataTable($"SELECT CAST([time] AS CHAR(5)) as time FROM lorvilio_systemhour WHERE [companyid]={num} AND [action]='{(newNotes.endHour ?? string.Empty).Replace("'", "''")}'") : Dbase.GetDataTable($"SELECT CAST([time] AS CHAR(5)) as time FROM lorvilio_systemhour WHERE [companyid]={num} AND [action]='{(newNotes.endHour ?? string.Empty).Replace("'", "''")}' AND daily={(int)newNotes.transdate.ToDateTime().DayOfWeek}"));
                    if (dataTable2.Rows.Count > 0)
                    {
                        Dbase.AddParams(arrayList, "@totime", dataTable2.Rows[0][0]);
                        newNotes.totime = dataTable2.Rows[0][0].ToString();
                    }
                    else
                    {
                        Dbase.AddParams(arrayList, "@totime", "00:00");
                        newNotes.totime = "00:00";
                    }
                }
                else
                {
                    Dbase.AddParams(arrayList, "@totime", newNotes.totime);
                }

                // Both "HH:mm" strings are parsed as times on the same day. For example, fromtime
                // "08:30" and totime "12:15" give 3 h 45 min, so timediff is 225 and splittime is
                // "03:45".
                TimeSpan timeSpan = Convert.ToDateTime(newNotes.totime) - Convert.ToDateTime(newNotes.fromtime);
                int num3 = Convert.ToInt32(timeSpan.TotalMinutes);
                Dbase.AddParams(arrayList, "@timediff", num3);
                Dbase.AddParams(arrayList, "@splittime", timeSpan.Hours.ToString("00") + ":" + timeSpan.Minutes.ToString("00"));
                flag = false;
            }

            // The overlap check finds notes with the same actid whose fromtime falls between this
            // note's fromtime and totime. It compares zero-padded "HH:mm" text, and that order
            // matches clock order. For example, an existing note starting at "09:00" conflicts
            // with a new 08:30–12:15 note.
            string cmdText = string.Concat("SELECT * from notesjoin WHERE actid='", $"{newNotes.actid}".Replace("'", "''"), "' ", flag ? "AND fromtime= '00:00' AND totime= '00:00'" : Convert.ToString("AND fromtime>='" + (newNotes.fromtime ?? string.Empty).Replace("'", "''") + "' AND fromtime<='" + (newNotes.totime ?? string.Empty).Replace("'", "''") + "'"));
            using (DataTable dataTable3 = Dbase.GetDataTable(cmdText))
            {
                // Any matching row blocks the save with an InternalServerError fault. This check
                // also runs for updates, so it can match the row being updated.
                if (Dbase.KayitVarmi(dataTable3))
                {
                    ExceptionHelper.ThrowFaultException<NotesModel>("Kaydedilecek tarih aralığındaki çakışmakta olan diğer izinlerden dolayı kaydedilemedi", HttpStatusCode.InternalServerError);
                    return result;
                }
            }

            // When Guncelle is false, the row is inserted into notesjoin and the value from
            // Dbase.SelectIdentity is passed along with it. When Guncelle is true, the row
            // matching xID is updated from the same parameter list. Either way, the numeric result
            // is returned to the caller.
            num2 = (int)((!newNotes.Guncelle) ? Dbase.InsertTable("notesjoin", arrayList, Dbase.SelectIdentity()) : Dbase.GetNumber("UPDATE notesjoin SET [actid]=@actid,[event]=@event,[short]=@short,[long]=@long,[fromtime]=@fromtime,[totime]=@totime,[dateRange]=@dateRange,[startCheck]=@startCheck,[startHour]=@startHour,[timediff]=@timediff,[splittime]=@splittime,[person]=@person,[employeeid]=@employeeid,[reason]=@reason,[HourlyPermit]=@HourlyPermit,[HourlyAmount]=@HourlyAmount,[UserId]=@UserId,[companyid]=@companyid,[root]=@root,[rootid]=@rootid WHERE xID=" + newNotes.xID));
            return num2;
        }
        catch (Exception ex)
        {
            // The message is logged and the exception is rethrown to the caller.
            Dbase.WriteLog(ex.Message, null);
            throw ex;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool AddLocation(List<LocationModel> newLocationModel)
    {
        bool result = true;
        for (int i = 0; i < newLocationModel.Count; i++)
        {
            // The key is checked per item. A bad key on a later item rolls back and faults after
            // earlier items have already been processed.
            if (newLocationModel[i].ApiKey != Dbase.ProgramSeriNo)
            {
                Dbase.RollBackTransaction();
                ExceptionHelper.ThrowFaultException<CurrentApikey>("Hatalı Şifre: " + newLocationModel[i].ApiKey, HttpStatusCode.NotFound);
                return false;
            }

            int num = 0;
            if (newLocationModel[i].companyid > 0)
            {
                num = newLocationModel[i].companyid;
            }
            else
            {
                num = Dbase.Companyid;
            }

            try
            {
                bool flag2;
                // With a non-zero root, an existing row for the same company, action (root) and
                // rootid turns this item into an update. With root 0, the item is always inserted.
                if (newLocationModel[i].root != 0)
                {
                    using (DataTable dataTable = Dbase.GetDataTable(string.Format("select top 1 * from lorvilio_empactlocations where companyid = {0} and [action] = {1} and rootid = {2}", num, newLocationModel[i].root, newLocationModel[i].rootid)))
                    {
                        flag2 = !Dbase.KayitVarmi(dataTable);
                    }
                }
                else
                {
                    flag2 = true;
                }

                ArrayList arrayList = new ArrayList();
                Dbase.AddParams(arrayList, "companyid", num);
                Dbase.AddParams(arrayList, "transdate", Dbase.FieldToDateTime(newLocationModel[i].transdate));
                Dbase.AddParams(arrayList, "employeeid", newLocationModel[i].employeeid);
                // The model's root is stored in the [action] column. This is the same column the
                // existence check above filters on.
                Dbase.AddParams(arrayList, "[action]", newLocationModel[i].root);
                Dbase.AddParams(arrayList, "rootid", newLocationModel[i].rootid);
                Dbase.AddParams(arrayList, "[latlong]", newLocationModel[i].latlong);
                Dbase.AddParams(arrayList, "actname", newLocationModel[i].actname);
                Dbase.AddParams(arrayList, "[description]", newLocationModel[i].description);
                Dbase.AddParams(arrayList, "actid", newLocationModel[i].actid);
                Dbase.AddParams(arrayList, "total", newLocationModel[i].total);
                if (flag2)
                {
                    Dbase.InsertTable("lorvilio_empactlocations", arrayList);
                }
                else
                {
                    // The update uses the same company/action/rootid condition as the existence
                    // check, so it targets the row that check found.
                    Dbase.UpdateTable("lorvilio_empactlocations", arrayList, string.Format("companyid = {0} and [action] = {1} and rootid = {2}", num, newLocationModel[i].root, newLocationModel[i].rootid));
                }

                // This runs after every item. It removes company 1 location rows whose transdate
                // falls more than three days before today. For example, on the 10th, rows dated
                // the 6th or earlier are deleted.
                Dbase.RunCommand("DELETE FROM lorvilio_empactlocations WHERE (companyid = 1) AND (CAST(transdate AS Date) < DATEADD(DAY, - 3, CAST(GETDATE() AS Date)))", null);
            }
            catch (WebException ex)
            {
                ExceptionHelper.ThrowGeneralFaultException(ex.Message);
                throw ex;
            }
        }

        return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool AddActEvent(List<ActEventModel> newActEventModel)
    {
        // Events are inserted one per item, in list order. The method returns true only after
        // every item has been written.
        foreach (ActEventModel item in newActEventModel)
        {
            if (item.ApiKey != Dbase.ProgramSeriNo)
            {
                Dbase.RollBackTransaction();
                ExceptionHelper.ThrowFaultException<CurrentApikey>("Hatalı Şifre: " + item.ApiKey, HttpStatusCode.NotFound);
                return false;
            }

            int num = 0;
            if (item.companyid > 0)
            {
                num = item.companyid;
            }
            else
            {
                num = Dbase.Companyid;
            }

            try
            {
                ArrayList arrayList = new ArrayList();
                Dbase.AddParams(arrayList, "@actid", item.actid);
                // Both @date and @timeStamp receive only the date part of transdate, so any time
                // of day is dropped from both.
                Dbase.AddParams(arrayList, "@date", item.transdate.ToDateTime().Date);
                Dbase.AddParams(arrayList, "@timeStamp", item.transdate.ToDateTime().Date);
                Dbase.AddParams(arrayList, "@message", item.Message);
                Dbase.AddParams(arrayList, "@companyid", num);
                Dbase.AddParams(arrayList, "@employeeid", item.employeeid);
                Dbase.AddParams(arrayList, "@description1", item.description1);
                Dbase.AddParams(arrayList, "@description2", item.description2);
                Dbase.AddParams(arrayList, "@description3", item.description3);
                // XID is taken from whatever GetTableMaxValue returns for lorvilio_empactevents at
                // the time of each insert. It is queried again for every item in the list.
                Dbase.AddParams(arrayList, "XID", Dbase.GetTableMaxValue("lorvilio_empactevents", "XID"));
                Dbase.InsertTable("lorvilio_empactevents", arrayList);
            }
            catch (Exception ex)
            {
                ExceptionHelper.ThrowGeneralFaultException(ex.Message);
                throw ex;
            }
        }

        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool UpdateLastNoSet(ElterminaliModel newElTerminaliUpdate)
    {
        // The update runs only when the key matches. Otherwise control falls through to the
        // rollback and NotFound fault at the end of the method.
        if (newElTerminaliUpdate.ApiKey == Dbase.ProgramSeriNo)
        {
            int companyid = 0;
            if (newElTerminaliUpdate.companyid > 0)
            {
                companyid = newElTerminaliUpdate.companyid;
            }
            else
            {
                companyid = Dbase.Companyid;
            }

            try
            {
                ArrayList arrayList = new ArrayList();
                // xID is also in the column list, so it is written back with its own value. The
                // WHERE clause additionally restricts the update to the resolved company.
                Dbase.AddParams(arrayList, "xID", newElTerminaliUpdate.elterminaliid);
                Dbase.AddParams(arrayList, "lastno", newElTerminaliUpdate.lastno);
                Dbase.AddParams(arrayList, "lastdate", newElTerminaliUpdate.lastdate);
                Dbase.UpdateTable("lorvilio_elterminali", arrayList, "xID=" + newElTerminaliUpdate.elterminaliid + " AND companyid=" + companyid);
                // The method reports true once UpdateTable returns. It does not check how many
                // rows were changed.
                return true;
            }
            catch (Exception ex)
            {
                Dbase.WriteLog(ex.Message, null);
                throw ex;
            }
        }

        Dbase.RollBackTransaction();
        ExceptionHelper.ThrowFaultException<CurrentApikey>("Hatalı Şifre: " + newElTerminaliUpdate.ApiKey, HttpStatusCode.NotFound);
        return false;
    }
}
