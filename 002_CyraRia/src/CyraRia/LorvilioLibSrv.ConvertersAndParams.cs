/*
 * Tolerant string-to-number, bool and decimal converters, SQL parameter builders and
 * lookup-or-insert routines for grade and lot records, all on the partial LorvilioLibSrv class.
 * The converters never throw: empty or unparsable input yields 0 or false, and StrToInt is built
 * on StrToFloat. GradeEkle and StokLotEkle query with GetDataTable and reuse a matching row's id.
 * When no row matches, they take an id from GetTableMaxValue, gather column values with AddParams
 * and write them through InsertTable. Query text and names are assembled from strings returned by
 * AddComma, and written rows carry Companyid and the user from KullaniciGetir.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace CyraRia.WinSvc
{
    public partial class LorvilioLibSrv
    {
        /// <summary>
        /// Accepts either of two decimal separators: each occurrence of the string AddComma returns
        /// for 3404 is replaced by the one it returns for 1404. The result then goes to StrToFloat,
        /// so that method's culture rules and its 0 on failure apply.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double StrToFloatDS(string str)
        {
            string cultureSeperator;
            cultureSeperator = AddComma(1404);
            str = str.Replace(AddComma(3404), cultureSeperator);
            str = str.Replace(AddComma(1404), cultureSeperator);
            return StrToFloat(str);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double StrToFloat(string str)
        {
            double returnvalue;
            try
            {
                if (str == "")
                {
                    returnvalue = 0;
                }
                else returnvalue = Convert.ToDouble(str);
            }
            catch
            {
                returnvalue = 0;
            }
            return returnvalue;
        }
        // The user that records are written under: the library's SQL user.
        public string KullaniciGetir()
        {
            return Sqluser;
        }
        /// <summary>
        /// Returns the id of the grade named GradeName for Companyid, inserting the grade if it is
        /// absent, and then makes sure a row tying StockId to that grade exists. For example, a new
        /// name takes its id from GetTableMaxValue and is inserted into the grade table; the second
        /// lookup then finds no matching row, so one is inserted too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GradeEkle(int StockId, string GradeName)
        {
            int grade1 = 0;
            DataTable dt;
            ArrayList list = null;
            // Single quotes in the name are doubled so it can sit inside a quoted SQL literal; a
            // null name is searched as an empty one.
            dt = GetDataTable(AddComma(95928) + Companyid + AddComma(96054) + (GradeName ?? "").Replace("'", "''") + AddComma(1688));
            // The list is created before either branch so the second insert can reuse it even when
            // the first lookup found a row and skipped its insert.
            list = new ArrayList();
            if (dt.Rows.Count != 0)
            {
                grade1 = StrToInt(dt.Rows[0][AddComma(9488)].ToString());
            }
            else
            {
                list.Clear();
                grade1 = GetTableMaxValue(AddComma(96094), AddComma(9488), "");
                AddParams(list, AddComma(2344), Companyid);
                AddParams(list, AddComma(9488), grade1);
                AddParams(list, AddComma(96124), GradeName);
                AddParams(list, AddComma(2762), -8);
                AddParams(list, AddComma(2738), KullaniciGetir());
                InsertTable(AddComma(96094), list);
            }

            // The second query is built from Companyid, StockId and grade1; when it finds a row,
            // grade1 is read back from that row's grade column.
            dt = GetDataTable(AddComma(96146) + Companyid + AddComma(9290) + StockId + AddComma(96266) + grade1);
            if (dt.Rows.Count != 0)
            {
                grade1 = StrToInt(dt.Rows[0][AddComma(9488)].ToString());
            }
            else
            {
                // Clear is needed because AddParams only overwrites parameters with matching
                // names, so the grade insert's other entries would otherwise stay in the list.
                list.Clear();
                AddParams(list, AddComma(2344), Companyid);
                AddParams(list, AddComma(4218), StockId);
                AddParams(list, AddComma(9488), grade1);
                AddParams(list, AddComma(96300), 0);
                AddParams(list, AddComma(2762), -8);
                AddParams(list, AddComma(2738), KullaniciGetir());
                InsertTable(AddComma(96328), list);
            }
            return grade1;

        }
        /// <summary>
        /// Returns the row id of the lot matching company, stock, grade and LotNo, inserting a lot
        /// row when none exists. A new row's id comes from GetTableMaxValue and is returned as is,
        /// not re-read. Fields the caller does not supply are written as empty strings or 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StokLotEkle(int StockId, int GradeId, string LotNo, string oppLotNo, string BatchNo, DateTime EntryDate, string Desc, int EntryExit)
        {
            try
            {
                DataTable stoklot = new DataTable();
                ArrayList list;
                // Only LotNo is spliced into the query text, so only its quotes are doubled;
                // oppLotNo, BatchNo and Desc travel as parameters.
                stoklot = GetDataTable(AddComma(96352) + Companyid + AddComma(9290) + StockId + AddComma(96266) + GradeId + AddComma(62690) + (LotNo ?? "").Replace("'", "''") + AddComma(1688));
                if (stoklot.Rows.Count == 0)
                {
                    list = new ArrayList();
                    int row = (GetTableMaxValue(AddComma(62754), AddComma(26880), ""));
                    AddParams(list, AddComma(2344), Companyid);
                    AddParams(list, AddComma(26880), row);
                    AddParams(list, AddComma(4218), StockId);
                    AddParams(list, AddComma(15188), LotNo);
                    AddParams(list, AddComma(9488), GradeId);
                    AddParams(list, AddComma(96440), oppLotNo);
                    AddParams(list, AddComma(96460), BatchNo);
                    AddParams(list, AddComma(96478), "");
                    AddParams(list, AddComma(96506), "");
                    AddParams(list, AddComma(96540), EntryDate);
                    AddParams(list, AddComma(2558), 0);
                    AddParams(list, AddComma(2572), Desc);
                    AddParams(list, AddComma(27508), EntryExit);
                    AddParams(list, AddComma(96562), 0);
                    AddParams(list, AddComma(96586), 0);
                    AddParams(list, AddComma(96616), 0);
                    AddParams(list, AddComma(96638), 0);
                    AddParams(list, AddComma(13812), 0);
                    AddParams(list, AddComma(64500), 0);
                    AddParams(list, AddComma(96660), 0);
                    AddParams(list, AddComma(2762), -8);
                    AddParams(list, AddComma(2738), KullaniciGetir());
                    AddParams(list, AddComma(28768), 0);
                    InsertTable(AddComma(62754), list);
                    return row;
                }
                return (StrToInt(stoklot.Rows[0][AddComma(26880)].ToString()));
            }
            catch (SqlException sqlerr)
            {
                // SqlException is caught before Exception because it derives from it; both
                // handlers throw a plain Exception whose message is a prefix plus the cause's
                // message, so only the cause's text reaches the caller.
                throw new Exception(AddComma(96682) + sqlerr.Message);


            }
            catch (Exception err)
            {
                throw new Exception(AddComma(96734) + err.Message);
            }


        }
        /// <summary>
        /// Same contract as StrToFloat but through Convert.ToDecimal, so digits beyond double
        /// precision are kept; empty or invalid text gives 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public decimal StrToDecimal(string str)
        {
            decimal returnvalue;
            try
            {
                if (str == "")
                {
                    returnvalue = 0;
                }
                else returnvalue = Convert.ToDecimal(str);
            }
            catch
            {
                returnvalue = 0;
            }
            return returnvalue;
        }
        /// <summary>
        /// Convert.ToDecimal throws OverflowException for NaN, infinities and magnitudes outside
        /// the decimal range; all of these come back as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public decimal FloatToDecimal(double str)
        {
            try
            {

                return Convert.ToDecimal(str);
            }
            catch
            {
                return 0;
            }

        }
        /// <summary>
        /// Passes the exception and caller text to WriteLog and returns the exception's message, so
        /// a caller can log and show the text in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ExceptionLog(Exception ex, bool ShowMessage = false, string UserMesaj = "")
        {
            WriteLog(UserMesaj, ex);
            return ex.Message;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SqlExceptionLog(Exception ex, bool ShowMessage, string UserMesaj)
        {
            string sReturn;
            StackFrame[] arrStackTrace;
            int intCounter;
            StackFrame sTrace;
            int intCounter2 = 0;
            // Passing true captures file, line and column where debug symbols exist; without them
            // GetFileName gives null and the line and column are 0, and those values appear in the
            // logged text.
            arrStackTrace = ((StackTrace)(new StackTrace(ex, true))).GetFrames();

            for (intCounter = 0; intCounter < arrStackTrace.Length; intCounter++)
            {
                sTrace = arrStackTrace[intCounter];
                intCounter2 = intCounter2 + 1;
                // Each frame gets its own WriteLog entry, numbered from 1 through intCounter2, so
                // a three-frame trace writes three entries, each repeating ex.Message.
                sReturn = AddComma(96778) + intCounter2 + AddComma(96796) + sTrace.GetFileName() + AddComma(96816) + sTrace.GetFileLineNumber() + AddComma(96838) + sTrace.GetFileColumnNumber() + AddComma(96858) + sTrace.GetMethod().Name;
                WriteLog(AddComma(96884) + ex.Message + AddComma(96908) + sReturn, ex);

            }
        }
        /// <summary>
        /// Convert.ToBoolean accepts only the words true and false, in any case and with
        /// surrounding whitespace; text such as 1 or yes lands in the catch and gives false, as an
        /// empty string does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool StrToBool(string str)
        {
            bool returnvalue;
            try
            {
                if (str == "")
                {
                    returnvalue = false;
                }
                else returnvalue = Convert.ToBoolean(str);
            }
            catch
            {
                returnvalue = false;
            }
            return returnvalue;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StrToInt(string str)
        {
            int returnvalue;
            double dblVal;
            try
            {
                if (str == "")
                    returnvalue = 0;
                else
                {
                    dblVal = StrToFloat(str);

                    // The double from StrToFloat is formatted with the format string from
                    // AddComma(348) and that text is parsed as an int; if Convert.ToInt32 rejects
                    // it, for example because the value is outside int range, the result is 0.
                    returnvalue = Convert.ToInt32(dblVal.ToString(AddComma(348)));
                }
            }
            catch
            {
                returnvalue = 0;
            }
            return returnvalue;
        }
        /// <summary>
        /// Uses CreateCommand to build the select command from Selsql, then has a SqlCommandBuilder
        /// derive the delete, update and insert commands, and returns the same adapter. The builder
        /// needs a single-table select that returns a primary key or unique column, or generating
        /// the update and delete commands throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SqlDataAdapter CreateDataAdaptor(SqlDataAdapter daSource, string Selsql)
        {
            SqlCommand cmd;
            SqlCommandBuilder cmdbuilder;

            cmd = CreateCommand(Selsql, null);
            daSource.SelectCommand = cmd;

            cmdbuilder = new SqlCommandBuilder(daSource);

            daSource.DeleteCommand = cmdbuilder.GetDeleteCommand();
            daSource.UpdateCommand = cmdbuilder.GetUpdateCommand();
            daSource.InsertCommand = cmdbuilder.GetInsertCommand();
            return daSource;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string TurkceToEng(string SendText)
        {


            int i = 0;
            // Applies twelve fixed substring replacements in order; i is 1 after the first pass,
            // so the do-while body runs exactly once. Order matters wherever one replacement's
            // output contains another's input.
            do
            {
                SendText = SendText.Replace(AddComma(96928), AddComma(96934));
                SendText = SendText.Replace(AddComma(96940), AddComma(96946));
                SendText = SendText.Replace(AddComma(96952), AddComma(96958));
                SendText = SendText.Replace(AddComma(96964), AddComma(96970));
                SendText = SendText.Replace(AddComma(96976), AddComma(90616));
                SendText = SendText.Replace(AddComma(96982), AddComma(96988));
                SendText = SendText.Replace(AddComma(96994), AddComma(96934));
                SendText = SendText.Replace(AddComma(97000), AddComma(714));
                SendText = SendText.Replace(AddComma(97006), AddComma(97012));
                SendText = SendText.Replace(AddComma(97018), AddComma(97024));
                SendText = SendText.Replace(AddComma(97030), AddComma(97036));
                SendText = SendText.Replace(AddComma(97042), AddComma(97048));
                i = i + 1;
            } while (i <= 0);
            return SendText;
        }
        /// <summary>
        /// Fills the table named tblname in dset from SQL over dbGlobal, then closes the
        /// connection; Fill adds rows to an existing table of that name. True is returned whether
        /// or not Connectdb succeeded, and on failure dset is not touched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool BuildDataSet(string SQL, string tblname, DataSet dset)
        {

            if (Connectdb())
            {

                SqlDataAdapter ada = new SqlDataAdapter(SQL, dbGlobal);
                ada.Fill(dset, tblname);
                CloseDbConnection(dbGlobal);

            }
            return true;
        }
        /// <summary>
        /// Sets a parameter whose name is ParameterName prefixed with the string from
        /// AddComma(88576). An entry already in the list with that name has its value overwritten
        /// in place: AddParams(list, "X", 1) then AddParams(list, "X", 2) leaves one parameter with
        /// value 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddParams(ArrayList SqlParams, string ParameterName, object Value)
        {
            bool add;

            SqlParameter prmTemp;


            // A null value is stored as an empty string, a value whose text is empty becomes the
            // string "", and a value whose text equals the string from AddComma(97054) becomes 0.
            if (Value != null)
            {
                if (Value.ToString() == "")
                    Value = "";
                if (Value.ToString() == AddComma(97054))
                    Value = 0;

            }
            else Value = "";
            prmTemp = new SqlParameter();
            add = true;
            foreach (SqlParameter prmCurrent in SqlParams)
            {

                if ((prmCurrent.ParameterName == AddComma(88576) + ParameterName))
                {
                    prmTemp = prmCurrent;
                    add = false;
                    break;
                }


            }
            prmTemp.ParameterName = AddComma(88576) + ParameterName;
            prmTemp.Value = Value;
            if (add) SqlParams.Add(prmTemp);

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddParameterValue(string ParameterName, object Value, ArrayList SqlParams)
        {
            // Defaults to a VarChar parameter of size 50.
            AddParameterValue(ParameterName, Value, SqlDbType.VarChar, 50, SqlParams);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddParameterValue(string ParameterName, object Value, int size, ArrayList SqlParams)
        {
            AddParameterValue(ParameterName, Value, SqlDbType.VarChar, size, SqlParams);
        }
        /// <summary>
        /// Unlike AddParams, this uses the name exactly as given, with no prefix and no duplicate
        /// check, so two calls with one name leave two entries in the list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddParameterValue(string ParameterName, object Value, SqlDbType dbType, int size, ArrayList SqlParams)
        {

            SqlParameter prmTemp;
            prmTemp = new SqlParameter();
            prmTemp.ParameterName = ParameterName;
            prmTemp.Value = Value;
            prmTemp.Size = size;
            SqlParams.Add(prmTemp);
        }
    }
}
