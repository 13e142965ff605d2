/*
 * Posts account transaction rows built from a source record and provides logging, schema checks
 * and small data helpers. The table-based CariHareketOlustur loads one record and its amount, then
 * hands them to the row-based overload. That overload derives the transaction type and the
 * debit/credit split, numbers the row after the account's last item for that date, and writes it
 * through InsertTransactionRow. WriteLog uses the shared isLoaded flag and WriteIniFile writer,
 * and reconnects the shared connection after certain error messages.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Runtime.CompilerServices;

public partial class GlbLibSrv
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CariHareketOlustur(DataRow dr, int VRoot, double Total, int VTransType)
    {
        ActTrans o;
        ArrayList p;

        // Rows whose ItemId column holds "0" are skipped. A table without an ItemId column is
        // always posted.
        if (dr.Table.Columns.IndexOf("ItemId") > -1 && dr["ItemId"].ToString() == "0")
        {
            return;
        }

        o = new GlbLibSrv.ActTrans();

        // SetTransTypeDebitCredit fills TransType, Debit and Credit from VRoot and Total. When it
        // returns false, nothing is posted.
        if (!SetTransTypeDebitCredit(VRoot, "Fis", ref o.TransType, ref o.Debit, ref o.Credit, Total))
        {
            return;
        }

        // A positive VTransType overrides the type chosen above. Zero or a negative value keeps
        // it.
        if (VTransType > 0)
        {
            o.TransType = VTransType;
        }

        // When VRoot is 852, the account comes from the CariId column. Otherwise it comes from
        // ActId.
        if (VRoot == 852)
        {
            o.ActId = StrToInt(dr["CariId"].ToString());
        }
        else
        {
            o.ActId = StrToInt(dr["ActId"].ToString());
        }

        o.TransDate = FieldToDateTime(dr["TransDate"]);

        p = new ArrayList();
        AddParams(p, "CompanyId", Companyid);
        AddParams(p, "CPeriodId", Cperiodid);
        AddParams(p, "ActId", o.ActId);
        AddParams(p, "TransDate", o.TransDate);
        // This lookup reads the last item number for this company, period, account and date.
        dsTemp = GetDataTableForParams("MGetActTransForId", p);

        // The code expects at least one row back. Example: a last ItemId of 4 gives the new row
        // ItemNo 5.
        o.ItemNo = StrToInt(dsTemp.Rows[0]["ItemId"].ToString()) + 1;
        o.Description = dr["Description"].ToString();
        o.EmployeeId = StrToInt(WebSaticiId);
        o.CurrCode = SystemDoviz;
        o.CurrDate = GetDate();
        // The currency code is the system currency and the rate is fixed at 1. Because of that,
        // the currency amounts below simply copy the base amounts.
        o.CurrExc = 1;

        o.DepotId = 0;
        if (dr.Table.Columns.IndexOf("DepotId") > -1)
        {
            o.DepotId = FieldToInt(dr["DepotId"]);
        }

        o.CurrDebit = o.Debit;
        o.CurrCredit = o.Credit;

        // Root normally comes from the row's RootType column. When VRoot is 852, VRoot replaces
        // it.
        o.Root = FieldToInt(dr["RootType"]);
        if (VRoot == 852)
        {
            o.Root = VRoot;
        }

        o.RootId = FieldToInt(dr["Id"]);
        o.RootReceiptItemNo = 1;

        // The receipt number comes from RootReceiptNo if that column exists, then from ReceiptNo,
        // and otherwise falls back to the record Id.
        if (dr.Table.Columns.IndexOf("RootReceiptNo") > -1)
        {
            o.RootReceiptNo = dr["RootReceiptNo"].ToString();
        }
        else if (dr.Table.Columns.IndexOf("ReceiptNo") > -1)
        {
            o.RootReceiptNo = dr["ReceiptNo"].ToString();
        }
        else
        {
            o.RootReceiptNo = dr["Id"].ToString();
        }

        InsertTransactionRow(o);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InsertTransactionRow(GlbLibSrv.ActTrans o)
    {
        ArrayList p = new ArrayList();
        AddParams(p, "CompanyId", Companyid);
        AddParams(p, "CPeriodId", Cperiodid);
        AddParams(p, "ActId", o.ActId);
        AddParams(p, "TransDate", o.TransDate);
        AddParams(p, "ItemId", o.ItemNo);
        // The transaction type is stored in the RootType column. The source record's root goes to
        // the Root column.
        AddParams(p, "RootType", o.TransType);
        AddParams(p, "Description", o.Description);
        AddParams(p, "User", o.EmployeeId);
        AddParams(p, "Root", o.Root);
        AddParams(p, "RootId", o.RootId);
        AddParams(p, "RootNo", o.RootReceiptNo);
        AddParams(p, "RootItemId", o.RootReceiptItemNo);
        AddParams(p, "Debit", o.Debit);
        AddParams(p, "Credit", o.Credit);
        AddParams(p, "DebitCur", o.CurrDebit);
        AddParams(p, "CreditCur", o.CurrCredit);
        AddParams(p, "CurrCode", o.CurrCode);
        AddParams(p, "CurrExc", o.CurrExc);
        AddParams(p, "CurrDate", o.CurrDate);
        // Created is stamped from GetDateTime at insert time, not from the source record.
        AddParams(p, "Created", GetDateTime());
        InsertTable("FTTransaction", p);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CariHareketOlustur(string VTableName, int VRoot, int VRootId)
    {
        DataRow dr;
        double iTutar;

        // For 852 the record is found by Id alone. Otherwise RootType must also equal VRoot.
        if (VRoot == 852)
        {
            dsTemp = GetDataTable("SELECT * FROM " + VTableName + " WHERE " + this.CompanyWhere() + " ANd " + "Id=" + VRootId.ToString());
        }
        else
        {
            dsTemp = GetDataTable("SELECT * FROM " + VTableName + " WHERE " + this.CompanyWhere() + " ANd " + "RootType=" + VRoot.ToString() + " ANd " + "Id=" + VRootId.ToString());
        }

        // If no matching record is found, nothing is posted.
        if (!KayıtVarmi(dsTemp))
        {
            return;
        }

        dr = dsTemp.Rows[0];
        if (VRoot == 852)
        {
            // For 852 the amount is Credit plus Debit. Example: Credit 0 and Debit 150 give 150.
            // Other roots use GenelToplam.
            iTutar = StrToFloat(dr["Credit"].ToString()) + StrToFloat(dr["Debit"].ToString());
        }
        else
        {
            iTutar = StrToFloat(dr["GenelToplam"].ToString());
        }

        CariHareketOlustur(dr, VRoot, iTutar);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void HafizaTemizle()
    {
        try
        {
            // Forces a full collection, then waits for finalizers to finish. Any exception is
            // swallowed.
            GC.Collect();

            GC.WaitForPendingFinalizers();

            // Removes this instance from finalization, so its finalizer will not run later.
            GC.SuppressFinalize(this);
        }
        catch
        {
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void WriteLog(string msj)
    {
        try
        {
            // isLoaded marks a write already in progress. A nested call while the file is open
            // returns without logging.
            if (isLoaded)
            {
                return;
            }

            FileInfo fi = new FileInfo(ProgramPath + "hataKaydi.txt");

            if (fi.Exists)
            {
                WriteIniFile = fi.AppendText();
            }
            else
            {
                WriteIniFile = fi.CreateText();
            }

            isLoaded = true;

            // When the shared connection is open, the timestamp comes from GetDateTime. Otherwise
            // the local clock is used.
            if (dbGlobal != null && dbGlobal.State == ConnectionState.Open)
            {
                WriteIniFile.WriteLine(GetDateTime().ToString("dd/MM/yyyy  hh.mm.ss") + ": " + msj);
            }
            else
            {
                WriteIniFile.WriteLine(DateTime.Now.ToString("dd/MM/yyyy  hh.mm.ss") + ": " + msj);
            }

            WriteIniFile.Flush();
            WriteIniFile.Close();
            // The flag is cleared only after the file is closed, so later calls can write again.
            isLoaded = false;

            // Messages reporting a transport-level error or a broken connection clear the
            // connection pool and reconnect the shared connection.
            if (msj.Contains("transport-level error"))
            {
                SqlConnection.ClearPool(dbGlobal);
                Connectdb();
            }

            if (msj.Contains("connection is broken"))
            {
                SqlConnection.ClearPool(dbGlobal);
                Connectdb();
            }
        }
        catch
        {
            // On failure the writer is closed and the flag reset, so the next call is not blocked.
            if (WriteIniFile != null)
            {
                WriteIniFile.Close();
            }

            if (isLoaded)
                isLoaded = false;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void WriteLogSayac(string msj)
    {
        try
        {
            // The relative path resolves against the process's current working directory. Write
            // errors are silently ignored.
            FileInfo fi = new FileInfo("SayacKayıt.txt");

            if (fi.Exists)
            {
                WriteIniSay = fi.AppendText();
            }
            else
            {
                WriteIniSay = fi.CreateText();
            }

            WriteIniSay.WriteLine(DateTime.Now.ToString() + ";" + msj);
            WriteIniSay.Flush();
            WriteIniSay.Close();
        }
        catch
        {
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DataTable GetDataTableForCT(string sqlCommand, CommandType commandType)
    {
        DataSet dsDataSet = new DataSet();

        // No parameters are passed, so sqlCommand must be complete as given. It can be text or a
        // stored procedure name.
        SqlCommand command = BuildCommand(sqlCommand, commandType, null);

        try
        {
            SqlDataAdapter adapter = new SqlDataAdapter();

            adapter.SelectCommand = command;
            adapter.Fill(dsDataSet);

            // Only the first result table is returned. Any exception is logged together with the
            // SQL text and produces null.
            return dsDataSet.Tables[0];
        }
        catch (SqlException ex)
        {
            WriteLog("SQL Error: " + ex.ToString() + "   -->SQLString:" + sqlCommand);
            return null;
        }
        catch (StackOverflowException StEx)
        {
            WriteLog("StackOverflow Error: " + StEx.ToString() + "   -->SQLString:" + sqlCommand);
            return null;
        }
        catch (Exception ex)
        {
            WriteLog("Unknown Error: " + ex.ToString() + "   -->SQLString:" + sqlCommand);
            return null;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool TabloVarmi(string TableName)
    {
        bool result;
        // Single quotes in the name are doubled before it is embedded. OBJECT_ID with 'U' yields
        // NULL unless a user table of that name exists.
        DataTable dt = GetDataTable("SELECT OBJECT_ID('" + (TableName ?? "").Replace("'", "''") + "', 'U')");

        try
        {
            if (KayıtVarmi(dt) && dt.Rows[0][0] != DBNull.Value)
            {
                result = true;
            }
            else
            {
                result = false;
            }
        }
        finally
        {
            if (dt != null)
            {
                dt.Dispose();
            }
        }
        return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void AddColumn(string TableName, string ColumnName, string ColumnType)
    {
        string Sql;
        ArrayList SqlParams = new ArrayList();

        // The existence check uses parameters, but the table, column and type are concatenated
        // into the ALTER statement. Calling this again for an existing column does nothing.
        Sql = "IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.COLUMNS";
        Sql = Sql + " WHERE TABLE_NAME = @TableName AND COLUMN_NAME = @ColumnName)";
        Sql = Sql + " ALTER TABLE " + TableName;
        Sql = Sql + " ADD " + ColumnName + " " + ColumnType;
        AddParams(SqlParams, "TableName", TableName);
        AddParams(SqlParams, "ColumnName", ColumnName);

        RunCommand(Sql, SqlParams);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ComboDoldur(ComboBox cb, string SQL)
    {
        DataTable Table;

        // The first column becomes the value and the second the displayed text, so the query must
        // return at least two columns. An empty result leaves the combo box unchanged.
        Table = GetDataTableForParams(SQL, null);
        if (KayıtVarmi(Table))
        {
            cb.DataSource = Table;
            cb.DisplayMember = Table.Columns[1].ColumnName;
            cb.ValueMember = Table.Columns[0].ColumnName;
        }
    }
}
