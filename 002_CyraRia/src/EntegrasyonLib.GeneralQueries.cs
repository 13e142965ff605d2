/*
 * Exposes service operations that run SQL against the program's database through Dbase and return
 * the results as JSON text, booleans or a report result. Most public methods first compare the
 * supplied ApiKey with Dbase.ProgramSeriNo. They fill a zero or negative company or period id from
 * Dbase defaults, then build query text from Constants fragments plus caller values passed through
 * SqlString. Query results come back as the serialized DataTable from Dbase.GetDataTable. Most
 * methods with a try block log failures via Dbase.Logla and Dbase.ExceptionLog, answer null, and
 * call Dbase.HafizaTemizle in finally on every exit.
 */
using CyraRia.WinSvc.Helper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using System.Text;
using System.Collections;
using Newtonsoft.Json;
using CyraRia.WinSvc.Model;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json.Linq;
using System.Xml;
using System.Net;
using static CyraRia.WinSvc.Helper.ExceptionHelper;
using Formatting = Newtonsoft.Json.Formatting;
namespace CyraRia.WinSvc;

public partial class EntegrasyonLib
{
    #region Stok Bakiyeleri

    /// <summary>
    /// Returns stock barcode rows for one company as compact JSON, or null on any failure. Example:
    /// with Companyid 0 the id falls back to Dbase.Companyid, and every Constants.EndCompany token
    /// in the assembled query is replaced by that id.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetStockBarcodes(int Companyid, string ApiKey, string editdate = "01.01.1900")
    {
        try
        {
            if (ApiKey != Dbase.ProgramSeriNo)
            {
                // The return below is reached only if this call returns rather than throws; the
                // caller then gets Constants.APNotApproved.
                ThrowFaultException<CurrentApikey>(Constants.WrongApiKey + ApiKey, HttpStatusCode.NotFound);
                return Constants.APNotApproved;
            }

            int iCompanyId = 0;

            if (Companyid > 0)
            {
                iCompanyId = Companyid;
            }
            else
            {
                iCompanyId = Dbase.Companyid;
            }

            // editdate passes through SqlString so any single quotes in it are doubled, while the
            // company id is spliced in afterwards by token replacement rather than as a parameter.
            string Query = Constants.GetStockBarcodes + SqlString(editdate) + Constants.ExtraQuery;
            Query = Query.Replace(Constants.EndCompany, iCompanyId.ToString());

            return JsonConvert.SerializeObject(Dbase.GetDataTable(Query), Formatting.None);
        }
        catch (Exception hata)
        {
            Dbase.Logla("api", hata.ToString());
            Dbase.ExceptionLog(hata, false);
            return null;
        }
        finally
        {
            // Runs on every exit, including the early API key return and the catch path.
            Dbase.HafizaTemizle();
        }
    }

    /// <summary>
    /// Same flow as GetStockBarcodes, but built from the Constants.GetStockUnits query.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetStockUnits(int Companyid, string ApiKey, string editdate = "01.01.1900")
    {
        try
        {
            if (ApiKey != Dbase.ProgramSeriNo)
            {
                ThrowFaultException<CurrentApikey>(Constants.WrongApiKey + ApiKey, HttpStatusCode.NotFound);
                return Constants.APNotApproved;
            }

            int iCompanyId = 0;

            if (Companyid > 0)
            {
                iCompanyId = Companyid;
            }
            else
            {
                iCompanyId = Dbase.Companyid;
            }

            string Query = Constants.GetStockUnits + SqlString(editdate) + Constants.ExtraQuery;
            Query = Query.Replace(Constants.EndCompany, iCompanyId.ToString());

            return JsonConvert.SerializeObject(Dbase.GetDataTable(Query), Formatting.None);
        }
        catch (Exception hata)
        {
            Dbase.Logla("api", hata.ToString());
            Dbase.ExceptionLog(hata, false);
            return null;
        }
        finally
        {
            Dbase.HafizaTemizle();
        }
    }

    /// <summary>
    /// Same flow as GetStockBarcodes, but built from the Constants.GetStockPictures query.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetStockPicture(int Companyid, string ApiKey, string editdate = "01.01.1900")
    {
        try
        {
            if (ApiKey != Dbase.ProgramSeriNo)
            {
                ThrowFaultException<CurrentApikey>(Constants.WrongApiKey + ApiKey, HttpStatusCode.NotFound);
                return Constants.APNotApproved;
            }

            int iCompanyId = 0;

            if (Companyid > 0)
            {
                iCompanyId = Companyid;
            }
            else
            {
                iCompanyId = Dbase.Companyid;
            }

            string Query = Constants.GetStockPictures + SqlString(editdate) + Constants.ExtraQuery;
            Query = Query.Replace(Constants.EndCompany, iCompanyId.ToString());

            return JsonConvert.SerializeObject(Dbase.GetDataTable(Query), Formatting.None);
        }
        catch (Exception hata)
        {
            Dbase.Logla("api", hata.ToString());
            Dbase.ExceptionLog(hata, false);
            return null;
        }
        finally
        {
            Dbase.HafizaTemizle();
        }
    }

    #endregion

    /// <summary>
    /// Doubles each single quote so the value can sit inside a quoted SQL literal; null stays null.
    /// Example: O'Neil becomes O''Neil.
    /// </summary>
    private static string SqlString(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// True only for a non-empty name made of letters, digits and underscores; char.IsLetterOrDigit
    /// also accepts non-ASCII letters such as Ş.
    /// </summary>
    private static bool IsSqlIdentifier(string value)
    {
        return !string.IsNullOrEmpty(value) && value.All(c => char.IsLetterOrDigit(c) || c == '_');
    }

    /// <summary>
    /// Reads the raw request body instead of bound parameters and decodes it as UTF-8 JSON into a
    /// StiCommandJson. CommandJson and DataListJson go to Dbase.StiRapor only when Query equals
    /// Connect; any other value yields the untouched new StiResult. A failure fills HataVar and
    /// HataMesaj from Dbase.ExceptionLog and logs under stisrv.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public StiResult stiConnect()
    {
        StiResult sonuc = new StiResult();
        try
        {
            StiCommandJson gelenveri = null;

            var d = OperationContext.Current.RequestContext.RequestMessage.GetBody<byte[]>();
            // Decoding to a string and encoding back replaces any invalid UTF-8 byte sequences
            // before the serializer reads the stream.
            MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(Encoding.UTF8.GetString(d)));
            DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(StiCommandJson));
            gelenveri = (StiCommandJson)ser.ReadObject(ms);

            if (gelenveri.Query == "Connect")
            {
                sonuc = (StiResult)Dbase.StiRapor(gelenveri.CommandJson, gelenveri.DataListJson);
                return sonuc;
            }


        }
        catch (Exception hata)
        {
            sonuc.HataVar = true;
            sonuc.HataMesaj = Dbase.ExceptionLog(hata);
            Dbase.Logla("stisrv", sonuc.HataMesaj);
            return sonuc;
        }
        return sonuc;
    }

    #region UserDefined Tablolar

    /// <summary>
    /// Inserts one row into a user-defined table tied to an existing document, then returns that
    /// row as JSON. Only WebFaultException is caught here, so other exceptions leave the method
    /// once the finally block has run. An example is a table name without an underscore, which
    /// fails the sonEk[1] lookup.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string AddRecordUserDefinedTable(string ApiKey, string TableName, List<UserKeyValue> DataKeyValues, int Id)
    {
        try
        {
            if (ApiKey != Dbase.ProgramSeriNo)
            {
                ThrowFaultException<CurrentApikey>(Constants.WrongApiKey + ApiKey, HttpStatusCode.NotFound);
                return Constants.APNotApproved;
            }

            int iCompanyId = Dbase.Companyid;
            int iCperiodId = Dbase.Cperiodid;

            ArrayList Params = new ArrayList();

            // The table name is spliced into SQL text, so only identifier-shaped names go on; any
            // other name gets a GeneralException fault.
            if (!IsSqlIdentifier(TableName))
            {
                ThrowFaultException<GeneralException>(TableName + Constants.NotExistError, HttpStatusCode.NotFound);
                return null;
            }

            // The segment after the first underscore, minus its last three characters, names the
            // parent document. Example: T_OrderExt gives segment OrderExt and ActName Order. A
            // segment shorter than three characters makes Substring throw.
            string[] sonEk = TableName.Split('_');
            string ActName = sonEk[1].Substring(0, sonEk[1].Length - 3) ?? "";


            // The SerbestRef value comes from Dbase.GetTableMaxValue over rows already linked to
            // this document id, before the insert. The same value is stored in the new row and
            // used to read it back.
            int iDoc_Main_SerbestRef = Dbase.GetTableMaxValue(TableName, Constants.SerbestRef, string.Format(Constants.DocMainWhereFormat, ActName, Id));

            // Confirms that document Id exists for the default company before inserting; otherwise
            // a fault is raised through ThrowFaultException.
            using (DataTable data = Dbase.GetDataTable(string.Format(Constants.DocMainQueryFormat, ActName, iCompanyId, ActName, Id)))
            {
                if (!Dbase.KayitVarmi(data))
                {
                    ThrowFaultException<GeneralException>(ActName + Constants.NotExistError, HttpStatusCode.NotFound);
                }
            }
            // Caller fields are added first, and the link column (ActName plus Constants.Ref) and
            // SerbestRef are appended after them.
            foreach (var keyvalue in DataKeyValues)
            {
                Dbase.AddParams(Params, keyvalue.FieldName, keyvalue.Value);
            }

            Dbase.AddParams(Params, ActName + Constants.Ref, Id);
            Dbase.AddParams(Params, Constants.SerbestRef, iDoc_Main_SerbestRef);

            Dbase.InsertTable(TableName, Params);

            // Reads the inserted row back by table, document id and SerbestRef value.
            using (DataTable data = Dbase.GetDataTable(string.Format(Constants.AddRecordUserDefinedTableWhereFormat, TableName, ActName, Id, iDoc_Main_SerbestRef)))
            {
                return JsonConvert.SerializeObject(data);
            }
        }
        catch (WebFaultException hata)
        {
            // The logging lines below run only if ThrowGeneralFaultException returns.
            ThrowGeneralFaultException(hata.Message);
            Dbase.Logla("api", hata.Message);
            Dbase.ExceptionLog(hata, false);
            return null;
        }
        finally
        {
            Dbase.HafizaTemizle();
        }
    }

    #endregion

    /// <summary>
    /// Runs a caller-supplied read query with company and period tokens filled in and returns the
    /// result as JSON. Only text whose opening characters equal Constants.SELECT, Constants.WITH or
    /// Constants.SET passes. The comparison is case-sensitive and covers six or seven characters.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetObject(string Query, int Companyid, int Cperiodid, string ApiKey)
    {
        try
        {
            if (ApiKey != Dbase.ProgramSeriNo)
            {
                ThrowFaultException<CurrentApikey>(Constants.WrongApiKey + ApiKey, HttpStatusCode.NotFound);
                return Constants.APNotApproved;
            }

            int iCompanyId = 0;
            int iCperiodId = 0;

            if (Companyid > 0)
            {
                iCompanyId = Companyid;
            }
            else
            {
                iCompanyId = Dbase.Companyid;
            }

            if (Cperiodid > 0)
            {
                iCperiodId = Cperiodid;
            }
            else
            {
                iCperiodId = Dbase.Cperiodid;
            }

            // A query shorter than six characters, or shorter than seven when the SET check is
            // reached, makes Substring throw, and the catch then answers null.
            if (Query.Substring(0, 6) == Constants.SELECT || Query.Substring(0, 6) == Constants.WITH || (Query.Substring(0, 7) == Constants.SET))
            {
                Query = Query.Replace(Constants.EndCompany, iCompanyId.ToString());
                Query = Query.Replace(Constants.EndCPeriod, iCperiodId.ToString());
                return JsonConvert.SerializeObject(Dbase.GetDataTable(Query), Formatting.None);
            }
            else
            {
                // If the fault call returns, the following throw still lands in the catch, which
                // logs it and returns null.
                ThrowFaultException<CurrentAccountNotFoundException>(Constants.SOQueryNotAllow, HttpStatusCode.NotFound);
                throw new Exception(Constants.ConnectionNotDefine);
            }

        }
        catch (Exception hata)
        {
            Dbase.Logla("api", hata.ToString());
            Dbase.ExceptionLog(hata, false);
            return null;
        }
        finally
        {
            Dbase.HafizaTemizle();
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private string ChangeSubstitutionChar(string a)
    {
        StringBuilder sb = new StringBuilder(a);
        sb.Replace(Constants.Ü, Constants.U);
        sb.Replace(Constants.Ç, Constants.C);
        sb.Replace(Constants.Ş, Constants.S);
        sb.Replace(Constants.İ, Constants.I);
        return sb.ToString();
    }

    /// <summary>
    /// Returns lot rows for a company as JSON and narrows them by stock, lot and grade only when
    /// each of those is given.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetJsonLotInfo(string LotId, int GradeId, int CompanyId, int Stockid, string ApiKey)
    {
        try
        {
            if (LotId == null) LotId = "";
            if (CompanyId == 0) CompanyId = Dbase.Companyid;

            if (ApiKey != Dbase.ProgramSeriNo)
            {
                ThrowFaultException<CurrentApikey>(Constants.WrongApiKey + ApiKey, HttpStatusCode.NotFound);
                return Constants.APNotApproved;
            }

            // A first lookup by lot id: when the first row's Seans value is above zero, that
            // number replaces LotId for the filter below. Example: LotId A12 whose row has Seans
            // 57 ends up filtering on 57.
            using (DataTable dtStockList = Dbase.GetDataTable(string.Format(Constants.GetJsonLotInfoQuery, CompanyId, SqlString(LotId))))
            {

                if (Dbase.KayitVarmi(dtStockList))
                {
                    int SEANSNO = Convert.ToInt32(dtStockList.AsEnumerable().ElementAt(0)[Constants.Seans]);
                    if (SEANSNO > 0)
                    {
                        LotId = SEANSNO.ToString();
                    }
                }
            }

            #region SubQuery

            string stk_id = "", lot_seans_id = "", grade_lKeyne = "";
            if (Stockid > 0)
            {
                stk_id = Constants.StkFilter + Stockid.ToString();
            }

            // A LotId equal to Constants.ZERO, or an empty one, adds no lot filter; a non-empty
            // LotId is escaped through SqlString, while the numeric filters use ToString.
            if (LotId.ToString() != Constants.ZERO && !string.IsNullOrEmpty(LotId))
            {
                lot_seans_id = Constants.LotIdFilter + SqlString(LotId);
            }

            if (GradeId > 0)
            {
                grade_lKeyne = Constants.GradeIdFilter + GradeId.ToString();
            }

            #endregion

            // Filters are concatenated between the fixed head and tail, so an unset filter
            // contributes an empty string. Example: Stockid 5 with GradeId 0 adds only StkFilter
            // followed by 5.
            string query = string.Concat(Constants.GetJsonLotInfo, CompanyId.ToString(), stk_id, lot_seans_id, grade_lKeyne, Constants.GetJsonLotInfo_End);

            DataTable dtLot = Dbase.GetDataTable(query);

            // The full query text and its row count are logged on every successful call.
            Dbase.Logla(query + Constants.WordGap + dtLot.Rows.Count.ToString(), null);
            return JsonConvert.SerializeObject(dtLot, Formatting.None);
        }
        catch (Exception hata)
        {
            Dbase.Logla("api", hata.ToString());
            Dbase.ExceptionLog(hata, false);
            return null;
        }
        finally
        {
            Dbase.HafizaTemizle();
        }
    }

    /// <summary>
    /// Has no try block, so an unparseable StartDate or EndDate makes Convert.ToDateTime throw out
    /// of the method. The dates are truncated to midnight and formatted by the current culture's
    /// ToString. With ActId and CompanyId they become arguments 0 to 3 of Constants.GetActEx, and
    /// the resulting text goes to GetJson with the same ApiKey.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetActExt(string ApiKey, string StartDate, string EndDate, int CompanyId, int ActId)
    {
        string Query = Constants.GetActEx;

        if (ApiKey != Dbase.ProgramSeriNo)
        {
            ThrowFaultException<CurrentApikey>(Constants.WrongApiKey + ApiKey, HttpStatusCode.NotFound);
            return Constants.APNotApproved;
        }

        if (CompanyId == 0)
            CompanyId = Dbase.Companyid;

        Query = string.Format(Query, Convert.ToDateTime(StartDate).Date.ToString(), Convert.ToDateTime(EndDate).Date.ToString(), ActId.ToString(), CompanyId.ToString());
        return GetJson(Query, ApiKey, false);
    }

    /// <summary>
    /// Builds an UPDATE statement from Table, the FieldName assignment text and the where text,
    /// joined as given. CommandRuns then reports whether it executed without an exception.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Boolean UpdateTable(string ApiKey, string Table, string FieldName, string where)
    {
        if (ApiKey != Dbase.ProgramSeriNo)
        {
            ThrowFaultException<CurrentApikey>(Constants.WrongApiKey + ApiKey, HttpStatusCode.NotFound);
            return false;
        }

        if (CommandRuns(Constants.Update + Table + Constants.Set + FieldName + Constants.BosluK + where))
        {
            return true;

        }
        return false;
    }

    // Whether the command ran: a failing one (logged by RunCommand) answers false.
    private bool CommandRuns(string sql)
    {
        try
        {
            Dbase.RunCommand(sql, null);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Success is judged by RunCommand returning a non-null value; the three values are escaped
    /// with SqlString and joined with Constants separators.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Boolean Insert3DScenes(string DesignName, string DesignCode, string WorkCenterId, string ApiKey)
    {
        if (ApiKey != Dbase.ProgramSeriNo)
        {
            ThrowFaultException<CurrentApikey>(Constants.WrongApiKey + ApiKey, HttpStatusCode.NotFound);
            return false;
        }

        if (Dbase.RunCommand(Constants.Insert3DScenes + SqlString(DesignName) + Constants.Insert3DScenes_End + SqlString(DesignCode) + Constants.Insert3DScenes_End + SqlString(WorkCenterId) + Constants.Insert3DScenes_End2, null) != null)
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// Deletes by design name, using the same non-null success rule as Insert3DScenes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Boolean Delete3DScenes(string DesignName, string ApiKey)
    {
        if (ApiKey != Dbase.ProgramSeriNo)
        {
            ThrowFaultException<CurrentApikey>(Constants.WrongApiKey + ApiKey, HttpStatusCode.NotFound);
            return false;
        }

        if (Dbase.RunCommand(Constants.Delete3DScenes + SqlString(DesignName) + Constants.W1, null) != null)
        {
            return true;
        }
        return false;
    }
}
