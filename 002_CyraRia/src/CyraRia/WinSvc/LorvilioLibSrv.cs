/*
 * Gives the service a shared SQL Server data layer. Commands run on the dbGlobal connection and
 * join the transaction in SqlTransactionControl, while boolConnectionOpen marks that transaction
 * as active. InsertTable and UpdateTable build statements from an ArrayList of SqlParameter whose
 * names double as column names. The expected order is BeginTransaction, then RunCommand-based
 * calls, then CommitTransaction; any failure inside RunCommand rolls back, logs through WriteLog
 * and rethrows as a plain Exception. It also keeps key/value pairs in XML files under the Config
 * folder, updates appSettings in the service's exe config, and writes log4net entries.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ServiceModel.Activation;
using System.ServiceProcess;
using System.IO;
using System.Timers;
using System.ServiceModel;

using log4net;
using Newtonsoft.Json;
using System.Text;
using System.Web;
using System.Configuration;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Data.Common;

using System.Linq;

namespace CyraRia.WinSvc
{
    public partial class LorvilioLibSrv
    {

        public void BeginTransaction()
        {
            try
            {
                // A transaction starts only when BaglantiAcikmi returns true; otherwise nothing
                // happens and later commands run without one.
                if (BaglantiAcikmi())
                {
                    SqlTransactionControl = (SqlTransaction)((SqlConnection)dbGlobal).BeginTransaction();
                    // boolConnectionOpen tracks an active transaction, not the connection; Commit
                    // and Rollback act only while it is true.
                    boolConnectionOpen = true;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown only while the flag is false; when an
                // earlier transaction left it true, the failure is dropped silently.
                if (!boolConnectionOpen)
                {
                    WriteLog("Transaction başlatılırken hata oluştu. Hata mesajı: " + ex.Message, ex);
                    throw;
                }
            }
        }

        public void CommitTransaction()
        {
            try
            {
                // Commit runs only for a flagged transaction; if Commit throws, the flag stays
                // true and the error is logged and rethrown.
                if (boolConnectionOpen == true)
                {
                    ((SqlTransaction)SqlTransactionControl).Commit();
                    boolConnectionOpen = false;
                }


            }
            catch (Exception ex)
            {
                WriteLog("Transaction onaylanırken hata oluştu. Hata mesajı: " + ex.Message, ex);
                throw;
            }
        }

        public void RollBackTransaction()
        {
            try
            {
                // Rollback errors are swallowed, so RunCommand's catch still rethrows the original
                // error; when Rollback throws, the flag stays true.
                if (boolConnectionOpen == true)
                {
                    ((SqlTransaction)SqlTransactionControl).Rollback();
                    boolConnectionOpen = false;
                }


            }
            catch
            {

            }
        }


        public Byte[] StrToByteArray(String str)
        {
            // With UTF-8 a letter such as 'ç' becomes two bytes (0xC3 0xA7); false only suppresses
            // the byte order mark preamble, which GetBytes does not emit. A null str throws
            // ArgumentNullException.
            System.Text.UTF8Encoding utf8 = new System.Text.UTF8Encoding(false);
            return (byte[])utf8.GetBytes(str);
            

        }
        public Byte[] GetBytes(String str)
        {

            return StrToByteArray(str);
        }
        public SqlCommand CreateCommand(String sqlString, ArrayList SqlParams)
        {
            return CreateCommand(sqlString, CommandType.Text, SqlParams);
        }

        private SqlCommand CreateCommand(String sqlString, CommandType dbCommandType, ArrayList SqlParams)
        {
            SqlCommand command = null;

                // Connects through Connectdb when BaglantiAcikmi returns false, so callers need
                // not open dbGlobal first.
                if (!BaglantiAcikmi())
                    Connectdb();

            command = new SqlCommand();
            // Zero disables the command timeout, so a long statement waits indefinitely.
            command.CommandTimeout = 0;            
            command.CommandType = dbCommandType;
            command.Connection = dbGlobal;
            // A committed or rolled-back SqlTransaction reports a null Connection, so a finished
            // transaction is not attached even though SqlTransactionControl still holds it.
            if (SqlTransactionControl != null && SqlTransactionControl.Connection != null)
                command.Transaction = SqlTransactionControl;
            command.CommandText = sqlString;
            command.Parameters.Clear();

            // Without '@' the text can reference no parameter, so the list is ignored; a null
            // sqlString throws here.
            if (!sqlString.Contains("@"))
                return command;

            // Every element must be a SqlParameter or the foreach cast throws
            // InvalidCastException; names containing DBNull are skipped because UpdateTable writes
            // their text straight into the SQL.
            if (SqlParams != null)
                foreach (SqlParameter par in SqlParams)
                {
                    if (par.ParameterName.ToString().Contains("DBNull")) continue;
                    

                    command.Parameters.Add(par);
                }



            return command;
        }

        public string GetSqlAcikHalde(String sqlString, ArrayList SqlParams)
        {
            try
            {
                if (SqlParams != null)
                {
                    // Builds readable SQL for logs by replacing each parameter name with its
                    // quoted value, e.g. 'Id=@Id' with @Id=5 gives 'Id='5''; a null Value or any
                    // other error returns an empty string.
                    for (int i = 0; i < SqlParams.Count; i++)
                    {
                        sqlString = sqlString.Replace(((SqlParameter)SqlParams[i]).ParameterName, "'" + ((SqlParameter)SqlParams[i]).Value.ToString() + "'");
                    }
                }
                return "SONUÇ SQL : " + sqlString;
            }
            catch
            {
                return "";
            }
        }

        public string RunCommand(String sqlString, ArrayList SqlParams = null)
        {
            SqlCommand comm = null;

            // comm is non-null before the try, so both catch blocks always call
            // RollBackTransaction, even when CreateCommand itself fails.
            comm = new SqlCommand();
            comm.Parameters.Clear();

            try 
            {
                comm = CreateCommand(sqlString, SqlParams);
            
                // ExecuteNonQuery returns -1 when no row count is reported, for example under SET
                // NOCOUNT ON, so the returned text can show -1.
                int numOfDataChanged = comm.ExecuteNonQuery();
                // Detaching lets the same SqlParameter objects be added to a later command; adding
                // one still held by another collection throws ArgumentException.
                comm.Parameters.Clear();

                return "Etkilenen kayıt sayısı :" + numOfDataChanged.ToString();
            }
            catch (SqlException ex)
            {
                WriteLog("Komut çalıştırılırken hata oluştu. Hata mesajı: " + ex.Message + Environment.NewLine + "SQL: " + GetSqlAcikHalde(sqlString,SqlParams),ex);
                if (comm != null) RollBackTransaction();
                // Rethrowing a plain Exception with only the message drops the SqlException type
                // and stack trace for callers.
                throw new Exception(ex.Message);
            }
            catch (Exception ex)
            {
                if (comm != null) RollBackTransaction();
                WriteLog("Komut çalıştırılırken hata oluştu. Hata mesajı: " + ex.Message + Environment.NewLine + "SQL: " + GetSqlAcikHalde(sqlString, SqlParams), ex);
                throw new Exception(ex.Message);
            }
            finally
            {
                DisposeObject(comm);
            }


        }


        public string XmlDegerAl(string xmlfile, string Key)
        {
            System.Data.DataSet ds = new System.Data.DataSet();

            // A missing file yields an empty key/value table, so the lookup returns an empty
            // string instead of throwing.
            if (System.IO.File.Exists(ProgramPath + @"\Config\" + xmlfile))
                ds.ReadXml(ProgramPath + @"\Config\" + xmlfile);
            else
            {
                ds.Tables.Add();
                ds.Tables[0].Columns.Add("key");
                ds.Tables[0].Columns.Add("value");
            }

            string ret = string.Empty;
            // Quotes are doubled for DataTable filter syntax and a null Key becomes empty, e.g.
            // O'Neil filters as key='O''Neil'.
            DataRow[] dr = ds.Tables[0].Select("key='" + (Key ?? string.Empty).Replace("'", "''") + "'");
            // Only an exact single match returns a value; zero or duplicate keys give empty.
            // 'Value' finds the 'value' column because column lookup is case-insensitive when
            // unambiguous.
            if (dr.Length == 1)
                ret = dr[0]["Value"].ToString();

            return ret;
        }

        public void XmlDegerYaz(string xmlFile, string Key, string Value)
        {
            DataSet ds = new DataSet();

            if (System.IO.File.Exists(ProgramPath + @"\Config\" + xmlFile))
                ds.ReadXml(ProgramPath + @"\Config\" + xmlFile);
            else
            {
                ds.Tables.Add();
                ds.Tables[0].Columns.Add("key");
                ds.Tables[0].Columns.Add("value");
            }

            DataRow[] dr = ds.Tables[0].Select("key='" + (Key ?? string.Empty).Replace("'", "''") + "'");
            // One match is updated in place; zero or several matches append a new row, so
            // duplicates remain.
            if (dr.Length == 1)
                dr[0]["Value"] = Value;
            else
            {
                DataRow nr = ds.Tables[0].NewRow();
                nr["key"] = Key;
                nr["Value"] = Value;
                ds.Tables[0].Rows.Add(nr);
            }
            // The whole DataSet is rewritten, creating the file if missing; the Config folder must
            // already exist.
            ds.WriteXml(ProgramPath + @"\Config\" + xmlFile);
        }


        public Boolean TableKayitVarmi(String Sql, ArrayList SqlParams)
        {
            // The table is disposed on leaving the using block, so only KayitVarmi's answer is
            // kept.
            using (DataTable dt = GetDataTableParam(Sql, SqlParams))
            {
                if (KayitVarmi(dt))
                {
                    return true;
                }
            }

            return false;
        }


        public string UpdateTable(String tblname, ArrayList SqlParams, string VWhere)
        {
            try
            {
                //SqlParams parametre sayısı kadar dön ve value'larına göre set et.
                String alanlar = "";
                String deger = "";
                String FindStr = "";
                String FrmStr = "";

                // Each parameter becomes a SET item: @Ad and @Soyad with VWhere 'Id=5' give
                // 'UPDATE T SET Ad=@Ad, Soyad=@Soyad WHERE Id=5'. A parameter used only in VWhere
                // is also assigned in SET.
                for (int i = 0; i < SqlParams.Count; i++)
                {
                    deger = ((SqlParameter)SqlParams[i]).ParameterName;

                    if (deger.Contains("DBNull"))
                    {
                        // Text before the first '=' is the column and text from '=' on is inlined,
                        // e.g. 'Tarih=DBNull' gives ' Tarih=DBNull'. CreateCommand skips this
                        // parameter, so the Value set below is never sent; a name without '='
                        // makes Substring throw.
                        FindStr = deger.Substring(deger.IndexOf("="), deger.Length - deger.IndexOf("="));
                        FrmStr = deger.Substring(0, deger.IndexOf("="));
                        alanlar = alanlar + " " + FrmStr + FindStr;
                        ((SqlParameter)SqlParams[i]).Value = FindStr;
                    }
                    else
                    {
                        FindStr = deger;
                        FrmStr = "=";
                        alanlar = alanlar + " " + deger.Replace("@", "") + FrmStr + FindStr;
                    }

                    if (i < SqlParams.Count - 1) alanlar = alanlar + ",";

                }
                // tblname and VWhere are concatenated as given; an empty list yields 'SET WHERE'
                // and fails in SQL Server, and a null list throws NullReferenceException.
                alanlar = "UPDATE " + tblname + " SET" + alanlar + " WHERE " + VWhere;
                return RunCommand(alanlar, SqlParams);
            }
            catch (SqlException ex)
            {
                WriteLog("'UpdateTable' fonksiyonunda hata oluştu. Hata mesajı: " + ex.Message,ex);
                throw new Exception(ex.Message);
            }
            catch (Exception ex)
            {
                // Failures from RunCommand arrive already logged and wrapped, so they are logged a
                // second time here.
                WriteLog("'UpdateTable' fonksiyonunda hata oluştu. Hata mesajı: " + ex.Message, ex);
                throw new Exception(ex.Message);
            }
        }


        // Insert işlemi yapar
        public string InsertTable(String tblname, ArrayList SqlParams)
        {
            //Inser sorgusuna dönüştürülmesi                
            try
            {
                //SqlParams parametre sayısı kadar dön ve value'larına göre set et.
                String alanlar = "";
                String degerler = "";
                String deger;
                // Columns and values come from the same names: @Ad and @Soyad give 'INSERT INTO T
                // (Ad,Soyad) VALUES (@Ad,@Soyad)', so each name minus '@' must match a column.
                for (int i = 0; i < SqlParams.Count; i++)
                {
                    alanlar = alanlar + ((SqlParameter)SqlParams[i]).ParameterName.Replace("@", "");
                    degerler = degerler + ((SqlParameter)SqlParams[i]).ParameterName;

                    if (i < SqlParams.Count - 1)
                    {
                        alanlar = alanlar + ",";
                        degerler = degerler + ",";
                    }
                }
                alanlar = "(" + alanlar + ")";
                degerler = "(" + degerler + ")";

                deger = "INSERT INTO " + tblname + " " + alanlar + " VALUES " + degerler;
                return RunCommand(deger, SqlParams);
            }
            catch (SqlException ex)
            {
                
                WriteLog("'InsertTable' fonksiyonunda hata oluştu. Hata mesajı: " + ex.Message , ex);
                throw new Exception(ex.Message);
            }
            catch (Exception ex)
            {
                WriteLog("'InsertTable' fonksiyonunda hata oluştu. Hata mesajı: " + ex.Message,ex);
                throw new Exception(ex.Message);
            }

        }


        /// <summary>
        /// Config dosyasındaki ilgili Key'in Value değerini günceller.
        /// </summary>
        /// <param name="key">AppSetting Key</param>
        /// <param name="value">AppSetting Value</param>
        public static void SetAppConfigValue(string key, string value)
        {
            string ApplicationPath = System.AppDomain.CurrentDomain.BaseDirectory;
            System.Configuration.Configuration configFile = null;

            System.Configuration.ExeConfigurationFileMap fileMap = new System.Configuration.ExeConfigurationFileMap();
            // The path is fixed to the service's exe config in the AppDomain base directory,
            // whatever process calls this.
            fileMap.ExeConfigFilename = ApplicationPath + "CyraRia.WinSvc.exe.config";
            configFile = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(fileMap, System.Configuration.ConfigurationUserLevel.None);

            if (configFile.AppSettings.Settings[key] != null)
                configFile.AppSettings.Settings[key].Value = value;
            else
                configFile.AppSettings.Settings.Add(key, value);

            // Save writes the file, but ConfigurationManager.AppSettings in a running process
            // keeps its cached values until the section is refreshed.
            configFile.Save();
        }


        /// <summary>
        /// Byte dönüştürme işlemi yapar.
        /// </summary>
        /// <param name="a">Çevrilecek değer</param>
        /// <returns>double</returns>
        private double KorumaliFaktoruHesapla(int a)
        {
            // Multiplies by 1024 squared as a double, e.g. 5 gives 5242880, so large int inputs do
            // not overflow.
            return (a * Math.Pow(1024, 2));
        }



        #region Log İşlemleri
        /// <summary>
        /// Log işlemi yapar
        /// </summary>
        /// <param name="msj">Mesaj</param>
        /// <param name="ex">Exception</param>
        public void WriteLog(string msj, Exception ex)
        {
                // log4net returns the same named logger on each call, so fetching it per call is
                // cheap.
                ILog logger = LogManager.GetLogger(typeof(LorvilioLibSrv));
                string strHataMsj = string.Empty; // hata mesajı burada set edilir.

                if (ex != null)
                {
                    strHataMsj = ex.Message;

                    if (ex.InnerException != null)
                        strHataMsj = strHataMsj + Environment.NewLine + ex.InnerException.Message;

                    // For a SqlException the message is appended once more right after the text
                    // above; message 'A' with inner 'B' logs 'A', a newline, then 'BA'.
                    if (ex is SqlException)
                        strHataMsj = strHataMsj + ex.Message;

                    logger.Error(msj + Environment.NewLine + strHataMsj, ex);
                }
                else
                {
                    // Without an exception only msj is logged, at Info rather than Error level.
                    logger.Info(msj);
                }
          
        }
        #endregion


    };
}
