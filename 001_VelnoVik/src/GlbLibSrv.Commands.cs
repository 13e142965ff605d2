/*
 * Helpers around one shared SQL Server connection: they collect SqlParameter objects in an
 * ArrayList, build commands on dbGlobal, run non-queries, generate INSERT and UPDATE text from
 * parameter names, and read or write key/value pairs in an XML file under the FileManager folder.
 * The connection, the open transaction and the isBusy flag are shared by all command methods.
 * BeginTransaction must run before CreateCommand for a command to join the transaction, and
 * CommitTransaction or RollBackTransaction ends it. InsertTable and UpdateTable turn parameter
 * names into SQL and hand the result to RunCommand, which logs any failure and rethrows it.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;

public partial class GlbLibSrv
{
    /// <summary>
    /// Replaces twelve fixed Turkish letters with ASCII look-alikes and leaves every other
    /// character unchanged, so "Çağrı" becomes "Cagri".
    /// </summary>
    public string TurkceToEng(string SendText)
    {
        SendText = SendText.Replace("İ", "I");
        SendText = SendText.Replace("Ç", "C");
        SendText = SendText.Replace("Ğ", "G");
        SendText = SendText.Replace("Ö", "O");
        SendText = SendText.Replace("Ü", "U");
        SendText = SendText.Replace("ş", "s");
        SendText = SendText.Replace("ö", "o");
        SendText = SendText.Replace("ç", "c");
        SendText = SendText.Replace("ğ", "g");
        SendText = SendText.Replace("Ş", "S");
        SendText = SendText.Replace("ı", "i");
        SendText = SendText.Replace("ü", "u");
        return SendText;

    }
    /// <summary>
    /// Fills the table named tblname inside dset with the query results, but only if Connectdb
    /// succeeds, and then closes dbGlobal.
    /// </summary>
    public bool BuildDataSet(string SQL, string tblname, DataSet dset)
    {
        if (Connectdb())
        {
            SqlDataAdapter da = new SqlDataAdapter(SQL, dbGlobal);
            da.Fill(dset, tblname);
            dbGlobal.Close();
        }
        return (true);
    }

    public void AddParams(ArrayList SqlParams, string ParameterName, object Value)
    {
        SqlParameter parameter = new SqlParameter();

        if (!ParameterName.Contains("@"))
        {
            parameter.ParameterName = "@" + ParameterName;
        }
        else
        {
            parameter.ParameterName = ParameterName;
        }
        parameter.Value = Value;
        SqlParams.Add(parameter);
    }

    /// <summary>
    /// Uses a default size of 50.
    /// </summary>
    public void AddParameterValue(string ParameterName, object Value, ArrayList SqlParams)
    {
        AddParameterValue(ParameterName, Value, SqlDbType.VarChar, 50, SqlParams);
    }

    public void AddParameterValue(string ParameterName, object Value, int size, ArrayList SqlParams)
    {
        AddParameterValue(ParameterName, Value, SqlDbType.VarChar, size, SqlParams);
    }

    /// <summary>
    /// Takes the name exactly as given with no "@" added, so callers must include it to match the
    /// SQL text.
    /// </summary>
    public void AddParameterValue(string ParameterName, object Value, SqlDbType dbType, int size, ArrayList SqlParams)
    {
        SqlParameter parameter = new SqlParameter();

        parameter.Value = Value;
        parameter.Size = size;
        parameter.ParameterName = ParameterName;
        SqlParams.Add(parameter);
    }

    /// <summary>
    /// Opens a transaction only when EnsureConnection succeeds; isBusy then tells BuildCommand to
    /// attach it to every later command.
    /// </summary>
    public void BeginTransaction()
    {
        if (!(EnsureConnection()))
            return;
        transaction = dbGlobal.BeginTransaction();
        isBusy = true;
    }

    /// <summary>
    /// Clears isBusy before committing, so later commands stop joining this transaction even if
    /// Commit throws; a second call does nothing.
    /// </summary>
    public void CommitTransaction()
    {
        if (isBusy)
        {
            isBusy = false;
            transaction.Commit();
        }
    }

    public void RollBackTransaction()
    {
        if ((isBusy))
        {
            isBusy = false;
            transaction.Rollback();
        }
    }

    public SqlCommand CreateCommand(string sqlString, ArrayList SqlParams)
    {
        return (BuildCommand(sqlString, CommandType.Text, SqlParams));
    }

    /// <summary>
    /// If EnsureConnection fails, it calls Connectdb and builds the command regardless;
    /// CommandTimeout is in seconds.
    /// </summary>
    private SqlCommand BuildCommand(string sqlString, CommandType cmdType, ArrayList Sql)
    {
        if (!EnsureConnection())
        {
            Connectdb();
        }

        SqlCommand sqlCmd = new SqlCommand();
        sqlCmd.CommandTimeout = 500;
        sqlCmd.CommandType = cmdType;
        sqlCmd.Connection = dbGlobal;
        if (isBusy)
        {
            sqlCmd.Transaction = transaction;
        }
        sqlCmd.CommandText = sqlString;
        sqlCmd.Parameters.Clear();

        // Parameters are attached only when the SQL contains "@" and a list is given, so a list
        // passed with parameterless SQL is ignored.
        if (sqlString.Contains("@") && Sql != null)
        {
            foreach (SqlParameter p in Sql)
            {
                sqlCmd.Parameters.Add(p);
            }
        }
        return sqlCmd;
    }

    public string RunCommand(string sqlString, ArrayList SqlParams)
    {
        SqlCommand exeCmd = new SqlCommand();

        try
        {
            exeCmd = CreateCommand(sqlString, SqlParams);
            exeCmd.ExecuteNonQuery();
            // A SqlParameter can belong to only one command's collection, so clearing lets the
            // same list objects be reused in another command.
            exeCmd.Parameters.Clear();
            return("");
        }
        catch (System.Data.SqlClient.SqlException error)
        {
            WriteLog("[SQL to File: Error:" + error.Message + " Commands:" + sqlString);
            // Transaction is non-null only if isBusy was set when the command was built; then the
            // whole transaction is rolled back before the error is logged and rethrown as a plain
            // Exception carrying only the message.
            if (exeCmd.Transaction != null)
            {
                RollBackTransaction();
            }
            throw new System.Exception(error.Message.ToString());
        }
        catch (Exception error)
        {
            if (exeCmd.Transaction != null)
            {
                RollBackTransaction();
            }
            WriteLog("[SQL to File: Error:" + error.Message + " Commands:" + sqlString);
            throw new System.Exception(error.Message.ToString());
        }
    }

    /// <summary>
    /// Reads ProgramPath\FileManager\xmlfile; if the file is missing, an empty Config table is
    /// built so the lookup finds nothing.
    /// </summary>
    public string XmlDegerAl(string xmlfile, string Key)
    {
        string ReturnDeger;
        DataSet Ds;

        ReturnDeger = string.Empty;
        Ds = new DataSet();
        if (File.Exists(ProgramPath + "\\FileManager\\" + xmlfile))
        {
            Ds.ReadXml(ProgramPath + "\\FileManager\\" + xmlfile);
        }
        else
        {
            Ds.Tables.Add("Config");
            Ds.Tables[0].Columns.Add("XmlKey", typeof(string));
            Ds.Tables[0].Columns.Add("XmlValue", typeof(string));
        }

        DataRow[] drow = Ds.Tables["Config"].Select("XmlKey='" + Key + "'");
        // Zero matches or duplicate keys both yield an empty string.
        if (drow.Length.Equals(1))
        {
            ReturnDeger = drow[0]["XmlValue"].ToString();
        }

        return ReturnDeger;
    }

    /// <summary>
    /// Loads the file or builds an empty Config table, updates the row for Key, and writes the
    /// whole DataSet back to the same path.
    /// </summary>
    public void XmlDegerYaz(string xmlFile, string Key, string Value)
    {
        DataSet Ds;
        DataRow xYeni;
        Ds = new DataSet();
        if (File.Exists(ProgramPath + "\\FileManager\\" + xmlFile) == true)
        {
            Ds.ReadXml(ProgramPath + "\\FileManager\\" + xmlFile);
        }
        else
        {
            Ds.Tables.Add("Config");
            Ds.Tables[0].Columns.Add("XmlKey", typeof(string));
            Ds.Tables[0].Columns.Add("XmlValue", typeof(string));
        }
        // Looks up rows in table index 0 but adds new rows by the name Config, so both refer to
        // the same table only when Config is the first table.
        DataRow[] Drow = Ds.Tables[0].Select("XmlKey='" + Key + "'");
        if (Drow.Length == 1)
        {
            Drow[0]["XmlValue"] = Value;
        }
        else
        {
            xYeni = Ds.Tables["Config"].NewRow();
            xYeni["XmlKey"] = Key;
            xYeni["XmlValue"] = Value;
            Ds.Tables["Config"].Rows.Add(xYeni);
        }
        Ds.WriteXml(ProgramPath + "\\FileManager\\" + xmlFile);
    }

    public string UpdateTable(string tblname, ArrayList SqlParams, string VWhere)
    {
        try
        {
            string SQLString = "";
            string PrName = "";
            string ValueName = "";
            string Colname = "";
            for (int RecIndex = 0; RecIndex < SqlParams.Count; RecIndex++)
            {
                PrName = ((SqlParameter)SqlParams[RecIndex]).ParameterName;
                if (PrName.Contains("="))
                {
                    // Everything from the first "@" becomes the parameter name and everything
                    // before it, including "=", becomes the column part; a name with "=" but no
                    // "@" makes Substring throw.
                    ValueName = PrName.Substring(PrName.IndexOf("@"), PrName.Length - PrName.IndexOf("@"));
                    Colname = PrName.Substring(0, PrName.IndexOf("@"));
                    SQLString = SQLString + " " + Colname + ValueName;
                    ((SqlParameter)SqlParams[RecIndex]).ParameterName = ValueName;
                }
                else
                {
                    ValueName = PrName;
                    Colname = "=";
                    // Strips every "@" to form the column name, so "@Ad" gives "Ad=@Ad".
                    SQLString = SQLString + " " + ValueName.Replace("@", "") + Colname + ValueName;
                }
                if (RecIndex < SqlParams.Count - 1)
                {
                    SQLString = SQLString + ",";
                }
            }
            SQLString = "Update " + tblname + " Set " + SQLString + " Where " + VWhere;

            // The parameter renames above must happen before running, because values bind by
            // parameter name.
            return RunCommand(SQLString, SqlParams);
        }
        catch (System.Data.SqlClient.SqlException error)
        {
            // Errors raised inside RunCommand are already logged there, so they are logged a
            // second time here with an Update prefix.
            WriteLog("[FenriLia to File:Update Error:" + error.Message);
            throw new System.Exception(error.Message.ToString());
        }
        catch (Exception error)
        {
            WriteLog("[FenriLia to File:Update Error:" + error.Message);
            throw new System.Exception(error.Message.ToString());
        }
    }

    public string InsertTable(string tblname, ArrayList SqlParams)
    {
        try
        {
            string SQLString = "";
            string PrName = "";
            string ColumnNames;

            for (int RecIndex = 0; RecIndex < SqlParams.Count; RecIndex++)
            {
                SQLString = SQLString + ((SqlParameter)SqlParams[RecIndex]).ParameterName.Replace("@", "");
                PrName = PrName + ((SqlParameter)SqlParams[RecIndex]).ParameterName;
                if (RecIndex < SqlParams.Count - 1)
                {
                    SQLString = SQLString + ",";
                    PrName = PrName + ",";
                }
            }

            SQLString = "(" + SQLString + ")";
            PrName = "(" + PrName + ")";

            ColumnNames = "Insert into " + tblname + " " + SQLString + " values " + PrName;

            return RunCommand(ColumnNames, SqlParams);
        }
        catch (System.Data.SqlClient.SqlException error)
        {
            // As in UpdateTable, failures from RunCommand are logged again here before being
            // rethrown with only the message.
            WriteLog("[FenriLia to File:Insert Error:" + error.Message);
            throw new System.Exception(error.Message.ToString());
        }
        catch (Exception error)
        {
            WriteLog("[FenriLia to File:Insert Error:" + error.Message);
            throw new System.Exception(error.Message.ToString());
        }
    }
}
