/*
 * Runs SQL text sent to the service and returns the result as JSON, and records document
 * positions. GetJsonCompressed and GetJson accept only an API key equal to Dbase.ProgramSeriNo and
 * a query that starts as a SELECT. They move a trailing ORDER BY out of the way, run the query,
 * shrink any PHOTO images, and serialize either the rows or a column-name-to-type map.
 * GetJsonCompressed also gzips that JSON, and both clear memory through Dbase.HafizaTemizle in a
 * finally block. GetDataJSON3 and ExecuteSQL3 check only the key. EvraklarListener writes or
 * updates Evrak rows, using GetPLUNO to turn a fiche number into a PLU number and creating that
 * number on first use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.ServiceModel.Web;
using CyraRia.WinSvc.Helper;

namespace CyraRia.WinSvc
{
  using System;

  /// <summary>
  /// Db Kütüpanesi
  /// </summary>
    public partial class EntegrasyonLib
    {
        #region 2.0
    /// <summary>
    /// Runs a query and returns its JSON GZip-compressed through the CompressGZip extension. PHOTO
    /// images are resized to 1024x768 here, against 800x600 in GetJson. A WebFaultException raised
    /// inside the try is recorded in ErrorHelper, shown and logged, then rethrown as a plain
    /// Exception with the same message.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public byte[] GetJsonCompressed(string Query, string ApiKey,bool ReturnShema)
        {
            try
            {
                string ret = "";
                if (ApiKey != Dbase.ProgramSeriNo)
                {
                    ExceptionHelper.ThrowFaultException<CurrentApikey>("Mevcut Apikey" + " " + ApiKey, HttpStatusCode.NotFound);
                    return null;
                }

                string wh = "";
                // When the query holds no @EKWHERE, its tail from the ORDER BY marker onward is
                // cut off and kept in wh. It is put back after the schema condition, so that " And
                // (1=0)" lands before ORDER BY and not after it.
                if (!Query.Contains("@EKWHERE")) if (Query.IndexOf(" ORDER BY CRD_KODU") > -1 || Query.IndexOf(" ORDER BY CRDKODU") > -1|| Query.IndexOf(" ORDER BY KOD") > -1)
                {
                    // When several markers occur, the later checks win: " ORDER BY KOD" beats
                    // CRDKODU, which beats CRD_KODU. For example, "SELECT * FROM T WHERE A=1 ORDER
                    // BY KOD" leaves Query as "SELECT * FROM T WHERE A=1" and wh as "  ORDER BY
                    // KOD".
                    int whl = Query.IndexOf(" ORDER BY CRD_KODU"); //name iki kez geçmesin dikkat et
                    if(Query.IndexOf(" ORDER BY CRDKODU") > -1 ) whl = Query.IndexOf(" ORDER BY CRDKODU");
                    if (Query.IndexOf(" ORDER BY KOD") > -1 ) whl = Query.IndexOf(" ORDER BY KOD"); //dikkat item ilk oderby kısmına göre çalışabilmesi list ile birebir çalışabilmesi için kullanılacak

                    wh = " " + Query.Substring(whl, Query.Length - whl);
                    Query = Query.Substring(0, whl);
                }
                Dictionary<string, string> ekstra = new Dictionary<string, string>();
                // The prefix test is case-sensitive. "SELECT" and "select" pass, but "Select" or a
                // leading space fall to the else branch and the "Sql Hatalı" error.
                if ((Query.Substring(0, 6) == "SELECT" || Query.Substring(0, 6) == "select" || Query.Substring(0, 7) == "WITH as") )
                {
                    // Schema mode fetches at most one row. A "SELECT * FROM" query gets TOP 1. Any
                    // other query gets " And (1=0)", which matches no row and so returns only the
                    // columns. That form needs the query to already end in a WHERE condition for
                    // the AND to attach to.
                    if (ReturnShema)
                    {
                        if (Query.Contains("SELECT * FROM"))
                        {
                             Query = Query.Replace("SELECT * FROM", "SELECT TOP 1 * FROM");
                        }
                        else
                        {
                            Query = Query + " And (1=0)";
                        }
                    }

                    Query =  Query+ wh;
                    
                    DataTable dt = Dbase.GetDataTable(Query);

                    if (dt.Columns.Contains("PHOTO"))
                    {
                        for (int i = 0; i <dt.Rows.Count; i++)
                        {
                            byte[] ImgApos = new byte[0];
                            // DBNull prints as an empty string, so rows with no photo keep an
                            // empty array and are skipped. Only a non-empty value is cast to
                            // byte[].
                            if ((dt.Rows[i]["PHOTO"] != null ? dt.Rows[i]["PHOTO"].ToString() : "" )!= "")
                            {
                                ImgApos = (byte[])dt.Rows[i]["PHOTO"];
                            }
                            if (ImgApos.Length > 0)
                            {
                                // If the bytes cannot be read as a Bitmap or resized, the
                                // exception is swallowed and the row keeps its original image
                                // bytes.
                                try
                                {
                                    Bitmap img = new Bitmap(new MemoryStream(ImgApos));
                                    dt.Rows[i]["PHOTO"] = Dbase.imageToByteArray(Dbase.ResizeImage(img, 1024, 768));
                                }
                                catch
                                {
                                }
                            }
                        }
                    }

                    // The logged query is the final text, including any TOP 1 or " And (1=0)"
                    // change and the restored ORDER BY tail.
                    Dbase.WriteLog(Query, null);
                    if (ReturnShema)
                    {
                        // PHOTO is left out of the schema. Each other column maps to its .NET
                        // type's full name, for example "ID" to "System.Int32".
                        for (int i = 0; i <dt.Columns.Count; i++)
                        {
                            if ((dt.Columns[i].ColumnName) != "PHOTO" )
                            {
                                ekstra.Add((dt.Columns[i].ColumnName), Convert.ToString(dt.Columns[i].DataType));
                            }
                           
                        }
                        ret = Newtonsoft.Json.JsonConvert.SerializeObject(ekstra, Newtonsoft.Json.Formatting.None);
                    }
                    else
                    {
                        ret = Newtonsoft.Json.JsonConvert.SerializeObject(dt, Newtonsoft.Json.Formatting.None);
                    }
                    // Unless the query text contains @SROWCOUNT, every single quote in the JSON
                    // becomes a backslash followed by a double quote. For example, O'Neil is sent
                    // as O\"Neil.
                    if (!Query.Contains("@SROWCOUNT"))
                    {
                        ret = ret.Replace("'", "\\" + "\"");
                    }
                   
                    return ret.CompressGZip();

                   
                }
                else
                {
                    ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>("Sql Hatalı" + "", HttpStatusCode.NotFound);
                    throw new Exception("Sql Hatalı"); //wsdlde doğru hatayı göstersin diye mevcut hatayı göster
                }
            }
            catch (WebFaultException x)
            {
                ErrorHelper.Set(x.Message);
                GeneralHelper.ErrorExceptionShow(x.Message);
                Dbase.ExceptionLog(x, false, "");
                throw new Exception(x.Message); ;
            }
            finally
            {
                // Runs on success and on every exception path, including the rethrow above.
                Dbase.HafizaTemizle();
            }

        }
    
    /// <summary>
    /// Serializes the whole result table with the custom DataTableConverter. There is no prefix
    /// check, no ORDER BY split and no photo handling.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetDataJSON3(string Query, string ApiKey)
        {
            if (ApiKey != Dbase.ProgramSeriNo) { ExceptionHelper.ThrowFaultException<CurrentApikey>("Mevcut Apikey" + " " + ApiKey, HttpStatusCode.NotFound); return "Hata"; }
            var setting = new Serialization.DataTableConverter();
            return Newtonsoft.Json.JsonConvert.SerializeObject(Dbase.GetDataTable(Query), setting);
        }

    /// <summary>
    /// Runs any command text and returns the string RunCommand gives. Any exception becomes a JSON
    /// answer from MSGReturn with type "Error" and the failing SQL, rather than being thrown to the
    /// caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string ExecuteSQL3(string strSQL, string ApiKey)
        {
            if (ApiKey != Dbase.ProgramSeriNo) { ExceptionHelper.ThrowFaultException<CurrentApikey>("Mevcut Apikey" + " " + ApiKey, HttpStatusCode.NotFound); return "Hata"; }
            try
            {
                return Dbase.RunCommand(strSQL, null);
            }
            catch (Exception x)
            {
                return MSGReturn(x.Message, "Error", strSQL);
            }
        }
    /// <summary>
    /// Same steps as GetJsonCompressed, with three differences. It also accepts queries starting
    /// with "exec". It resizes photos to 800x600. It returns the JSON uncompressed, or "Hata" when
    /// the API key check returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetJson(string Query, string ApiKey, bool ReturnShema)
        {
            try
            {

                string ret = "";
                if (ApiKey != Dbase.ProgramSeriNo)
                {
                    ExceptionHelper.ThrowFaultException<CurrentApikey>("Mevcut Apikey" + " " + ApiKey, HttpStatusCode.NotFound);
                    return "Hata";
                }

                string wh = "";
                if (!Query.Contains("@EKWHERE")) if (Query.IndexOf(" ORDER BY CRD_KODU") > -1 || Query.IndexOf(" ORDER BY CRDKODU") > -1 || Query.IndexOf(" ORDER BY KOD") > -1)
                {
                    int whl = Query.IndexOf(" ORDER BY CRD_KODU"); //name iki kez geçmesin dikkat et
                    if (Query.IndexOf(" ORDER BY CRDKODU") > -1) whl = Query.IndexOf(" ORDER BY CRDKODU");
                    if (Query.IndexOf(" ORDER BY KOD") > -1) whl = Query.IndexOf(" ORDER BY KOD"); //dikkat item ilk oderby kısmına göre çalışabilmesi list ile birebir çalışabilmesi için kullanılacak

                    wh = " " + Query.Substring(whl, Query.Length - whl);
                    Query = Query.Substring(0, whl);
                }
                Dictionary<string, string> ekstra = new Dictionary<string, string>();
                // The six-character checks run first. A query beginning "exec" only passes if it
                // is at least six characters long.
                if ((Query.Substring(0, 6) == "SELECT" || Query.Substring(0, 6) == "select" || Query.Substring(0, 7) == "WITH as" || Query.Substring(0, 4) == "exec"))
                {
                    if (ReturnShema)
                    {
                        if (Query.Contains("SELECT * FROM"))
                        {
                            Query = Query.Replace("SELECT * FROM", "SELECT TOP 1 * FROM");
                        }
                        else
                        {
                            Query = Query + " And (1=0)";
                        }
                    }

                    Query = Query + wh;

                    DataTable dt = Dbase.GetDataTable(Query);

                    if (dt.Columns.Contains("PHOTO"))
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            byte[] ImgApos = new byte[0];
                            if ((dt.Rows[i]["PHOTO"] != null ? dt.Rows[i]["PHOTO"].ToString() : "") != "")
                            {
                                ImgApos = (byte[])dt.Rows[i]["PHOTO"];
                            }
                            if (ImgApos.Length > 0)
                            {
                                try
                                {
                                    Bitmap img = new Bitmap(new MemoryStream(ImgApos));
                                    dt.Rows[i]["PHOTO"] = Dbase.imageToByteArray(Dbase.ResizeImage(img, 800, 600));
                                }
                                catch
                                {
                                }
                            }
                        }
                    }


                    Dbase.WriteLog(Query, null);
                    if (ReturnShema)
                    {
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            if ((dt.Columns[i].ColumnName) != "PHOTO")
                            {
                                ekstra.Add((dt.Columns[i].ColumnName), Convert.ToString(dt.Columns[i].DataType));
                            }

                        }


                        ret = Newtonsoft.Json.JsonConvert.SerializeObject(ekstra, Newtonsoft.Json.Formatting.None);
                    }
                    else
                    {
                        ret = Newtonsoft.Json.JsonConvert.SerializeObject(dt, Newtonsoft.Json.Formatting.None);
                    }
                    if (!Query.Contains("@SROWCOUNT"))
                    {
                        ret = ret.Replace("'", "\\" + "\"");
                    }


                    return ret;


                }
                else
                {
                    ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>("Sql Hatalı" + "", HttpStatusCode.NotFound);
                    throw new Exception("Sql Hatalı"); //wsdlde doğru hatayı göstersin diye mevcut hatayı göster
                }
            }
            catch (WebFaultException x)
            {
                ErrorHelper.Set(x.Message);
                GeneralHelper.ErrorExceptionShow(x.Message);
                Dbase.ExceptionLog(x, false, "");
                throw new Exception(x.Message); ;
            }
            finally
            {
                Dbase.HafizaTemizle();
            }

        }

    /// <summary>
    /// Copies the params array into a new List&lt;T&gt;, so later changes to the list do not touch
    /// the array.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static List<T> CreateList<T>(params T[] elements)
    {
        return new List<T>(elements);
    }

    /// <summary>
    /// Records a document's position and status in Evrak. For Process.Serisil it inserts a new row;
    /// for any other process it updates the row whose SER equals _Status. Every failure is only
    /// logged, so the caller never learns whether the write happened.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void EvraklarListener(int _ID, string _Fisno, double _Lat, double _Long, int _Status, Process _Process, int _FirmaID)
        {
            try
            {
                // A company id of 0 means the current company, Dbase.Companyid. GetPLUNO applies
                // the same default.
                if (_FirmaID == 0)
                {
                    _FirmaID = Dbase.Companyid;
                }
                // A coordinate of exactly -1.0 cancels the call, and nothing is written.
                if (_Lat == -1.0)
                {
                    return;
                }
                if (_Long == -1.0)
                {
                    return;
                }
                // A coordinate of exactly 0.0 is stored as 1.0. For example, (0.0, 29.5) is saved
                // as (1.0, 29.5), and the error logs below show these adjusted values.
                if (_Lat == 0.0)
                {
                    _Lat = 1.0;
                }
                if (_Long == 0.0)
                {
                    _Long = 1.0;
                }
                ArrayList arrayList = new ArrayList();
                Dbase.AddParams(arrayList, "FIRMAID", _FirmaID);
                Dbase.AddParams(arrayList, "ID", _ID);
                // This can insert a PLU row as a side effect, when the fiche number has no PLU
                // number yet for this company.
                Dbase.AddParams(arrayList, "FISNO", GetPLUNO(_Fisno, _FirmaID));
                if (_Process == Process.Serisil)
                {
                    // The new row's SER comes from GetTableMaxValue over Evrak rows with this
                    // company and ID.
                    Dbase.AddParams(arrayList, "SER", Dbase.GetTableMaxValue("Evrak", "SER", "FIRMAID=" + _FirmaID.ToString() + " AND ID=" + _ID.ToString()));
                }
                else
                {
                    Dbase.AddParams(arrayList, "SER", _Status);
                }
                Dbase.AddParams(arrayList, "LAT", _Lat);
                Dbase.AddParams(arrayList, "LONG", _Long);
                if (_Process == Process.Serisil)
                {
                    Dbase.AddParams(arrayList, "CUID", Dbase.KullaniciGetir());
                    Dbase.AddParams(arrayList, "CDATE", -505);
                    Dbase.InsertTable("Evrak", arrayList);
                }
                else
                {
                    Dbase.AddParams(arrayList, "UID", Dbase.KullaniciGetir());
                    Dbase.AddParams(arrayList, "UDATE", -505);
                    // The update's filter is built by string concatenation from the three
                    // integers. It targets only the row with SER equal to _Status and changes no
                    // row if none matches.
                    Dbase.UpdateTable("Evrak", arrayList, "FIRMAID=" + _FirmaID.ToString() + " AND ID=" + _ID.ToString() + " AND SER=" + _Status.ToString());
                }
            }
            catch (SqlException ex)
            {
                // SQL errors and other errors get different log prefixes but are otherwise handled
                // the same way: logged with the call's values and not rethrown.
                Dbase.WriteLog("Evraklar SqlException: " + ex.Message + " ID: " + _ID.ToString() + " Fisno: " + _Fisno + " Lat: " + _Lat.ToString() + " Long: " + _Long.ToString() + " Status: " + _Status.ToString(), ex);
                
            }
            catch (Exception ex2)
            {
                Dbase.WriteLog("Evraklar Exception: " + ex2.Message + " ID: " + _ID.ToString() + " Fisno: " + _Fisno + " Lat: " + _Lat.ToString() + " Long: " + _Long.ToString() + " Status: " + _Status.ToString(), ex2);
                
            }
        }

    /// <summary>
    /// Maps a fiche number to its PLU number for a company, creating the number the first time it
    /// is seen. An empty string returns 0 and touches nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private int GetPLUNO(string _List, int _Id)
        {
            DataTable dataTable = default(DataTable);
            if (_Id == 0)
            {
                _Id = Dbase.Companyid;
            }
            if (_List == "")
            {
                return 0;
            }
            // Single quotes in the fiche number are doubled before being placed in the literal.
            // For example, AB'1 is matched as FICHENO='AB''1'.
            dataTable = Dbase.GetDataTable("SELECT FISNO FROM PLU WHERE FIRMAID=" + _Id.ToString() + " AND FICHENO='" + (_List ?? "").Replace("'", "''") + "'");
            if (dataTable.Rows.Count > 0)
            {
                return Convert.ToInt32(dataTable.Rows[0]["FISNO"].ToString());
            }
            // A new number is taken with an empty filter, so it comes from the FISNO values of all
            // companies' PLU rows, not just this company's.
            int pluNo = Dbase.GetTableMaxValue("PLU", "FISNO", "");
            ArrayList arrayList = new ArrayList();
            Dbase.AddParams(arrayList, "FIRMAID", _Id);
            Dbase.AddParams(arrayList, "FISNO", pluNo);
            Dbase.AddParams(arrayList, "FICHENO", _List);
            // The new row stores the given company, number and fiche number, so the next call for
            // the same pair finds it and returns the same number.
            Dbase.AddParams(arrayList, "CDATE", -8);
            Dbase.AddParams(arrayList, "CUID", Dbase.KullaniciGetir());
            Dbase.InsertTable("PLU", arrayList);
            return pluNo;
        }

    /// <summary>
    /// Looks up a code in the GET_ALQUERY_POINT_LIST table function for the company, with the
    /// function's other arguments fixed. It returns that row's ID, or 0 for an empty code or no
    /// match.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private int GetPLUCode(string _List, int _Companyid)
        {
            DataTable dataTable = default(DataTable);
            if (_Companyid == 0)
            {
                _Companyid = Dbase.Companyid;
            }
            if (_List == "")
            {
                return 0;
            }
            // Only the code is quote-escaped. The company id is an integer, so it can carry no
            // quote.
            dataTable = Dbase.GetDataTable("SELECT * FROM [dbo].[GET_ALQUERY_POINT_LIST]('" + _Companyid.ToString() + "','\\','0','0','0','0','0','0','0','0','1') WHERE KOD='" + (_List ?? "").Replace("'", "''") + "'");
            if (!(dataTable.Rows.Count > 0))
            {
                return 0;
            }
            return Convert.ToInt32(dataTable.Rows[0]["ID"].ToString());
        }

    /// <summary>
    /// The answer of an operation that could not run its SQL: the message, its type and the SQL, as JSON.
    /// </summary>
    private string MSGReturn(string Message, string MessageType, string Sql)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(new Dictionary<string, string> { { "Message", Message }, { "Type", MessageType }, { "SQL", Sql } });
        }
        #endregion

    }
}
