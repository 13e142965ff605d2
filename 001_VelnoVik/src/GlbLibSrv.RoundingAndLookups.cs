/*
 * Provides the numeric helpers for rounding, percentages and VAT, and reads connection and
 * receipt-type settings into shared fields. It also runs single-value database lookups scoped by
 * the current company. RoundDefault, ApplyRateChain and RoundToPlaces build on Frac and Power. The
 * lookup methods depend on Companyid, which GetSystemIni or getsystemini must set first.
 * SetServerPeriodID also needs Companyid.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using DataStorage;


public partial class GlbLibSrv
{
    /// <summary>
    /// Truncates toward zero, so negative inputs give a negative fraction: -2.75 yields -0.75.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public double Frac(double value)
    {
        return value - (long)value;
    }
    /// <summary>
    /// Returns 0 when either operand is zero, so a zero divisor gives 0 instead of infinity or NaN:
    /// 5 / 0 returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public double Bolme(double pay, double payda)
    {
        if (pay == 0d || payda == 0d)
        {
            return 0d;
        }
        return pay / payda;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public double Power(double value1, double value2)
    {
        return Math.Pow(value1, value2);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public double RoundTo(double value, int digit)
    {
        return Math.Round(value, digit);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal double RoundDefault(double o)
    {
        return RoundToDecimalString(o, "2");
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal double RoundToDecimalString(double o, string p)
    {
        double num = o;
        string text;
        double result;
        try
        {
            num = Convert.ToDouble(num.ToString());
            text = num.ToString();
        }
        catch (Exception)
        {
            text = "0";
        }
        if (p == "2")
        {
            num = num * 100.0;
            // A negative fraction is always below the threshold, so negatives truncate toward
            // zero: -1.237 gives -123.7, which becomes -123, so the result is -1.23.
            num = (this.Frac(num) < 0.49999) ? Math.Truncate(num) : (num - this.Frac(num) + 1.0);
            num = num / 100.0;
            text = num.ToString();
        }
        // When the text has the current culture's separator, the double is returned directly;
        // otherwise the integral text is parsed back.
        if (text.IndexOf(this.DecimalSeperator(), StringComparison.Ordinal) > -1)
        {
            result = num;
        }
        else
        {
            result = Convert.ToDouble(text);
        }
        return result;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetServerPeriodID()
    {
        // If no active period exists, Cperiodid keeps its previous value. dsTemp is a shared field
        // and is overwritten by the next query.
        this.dsTemp = this.GetDataTable("Select t1.period_id  from ObdarenTodo.dbo.W_PERIOD t1 where t1.isactive=1 and t1.company_id=" + this.Companyid);
        if (this.KayıtVarmi(this.dsTemp))
        {
            this.Cperiodid = this.FieldToInt(this.dsTemp.Rows[0]["period_id"]);
        }
        // The currency comes from the newest period by wPeriod_id, whether or not that period is
        // active.
        this.dsTemp = this.GetDataTable("Select top 1 t1.period_id,t1.currency_rate_id from ObdarenTodo.dbo.W_PERIOD t1 where  t1.company_id=" + this.Companyid + " order by t1.wPeriod_id desc");
        if (this.KayıtVarmi(this.dsTemp))
        {
            this.SystemDoviz = this.dsTemp.Rows[0]["currency_rate_id"].ToString();
        }
    }
    /// <summary>
    /// Always returns true. Settings that fail to parse go through StrToInt, and VRoot becomes 103
    /// only when Root is exactly "1".
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool GetSystemIni()
    {
        XmlSettingsStore settingsStore = new XmlSettingsStore();
        ServerName = (string)settingsStore.ReadSetting("Settings", "ServerName");
        DatabaseName = (string)settingsStore.ReadSetting("Settings", "DatabaseName");
        Sqluser = (string)settingsStore.ReadSetting("Settings", "SqlUser");
        Sqlpass = (string)settingsStore.ReadSetting("Settings", "SqlPassword");
        ApiKey = (string)settingsStore.ReadSetting("Settings", "ApiKey");
        xlspath = (string)settingsStore.ReadSetting("Settings", "XlsPath");
        tema = (string)settingsStore.ReadSetting("Settings", "Theme");
        VCashID = StrToInt(XmlDegerAl("Settings", "CashID"));
        VDepotID = StrToInt(XmlDegerAl("Settings", "DepotID"));
        Companyid = StrToInt(XmlDegerAl("Settings", "period_id"));
        RECEIPTYPETUBORG = StrToInt(XmlDegerAl("Settings", "ReceiptTypeTuborg"));
        RECEIPTYPEULUDAG = StrToInt(XmlDegerAl("Settings", "ReceiptTypeUludag"));
        RECEIPTYPENESTLE = StrToInt(XmlDegerAl("Settings", "ReceiptTypeNestle"));
        RECEIPTYPETAHSILAT = StrToInt(XmlDegerAl("Settings", "ReceiptTypeTahsilat"));
        RECEIPTYPEIADE = StrToInt(XmlDegerAl("Settings", "ReceiptTypeIade"));
        if (XmlDegerAl("Settings", "Root") == "1")
        {
            VRoot = 103;
        }
        else
        {
            VRoot = 101;
        }
        return true;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string DecimalSeperator()
    {
        return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal double RoundToPlaces(double o, int p)
    {
        double num = o * this.Power(10.0, p);
        num = ((!(this.RoundTo(this.Frac(num), 1) < 0.5)) ? (num - this.Frac(num) + 1.0) : (num - this.Frac(num)));
        num /= this.Power(10.0, p);
        return num;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal double ApplyRateChain(double o, double[] p)
    {
        double num2 = 0.0;
        for (int num = 0; num < p.Length; num++)
        {
            num2 += (o - num2) * p[num] / 100.0;
        }
        num2 = this.RoundDefault(num2);
        return num2;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal bool IsNearlyEqual(double o, double p)
    {
        bool result = false;
        try
        {
            result = ((p != 0.0) ? ((o == p) ? true : (Math.Abs(1.0 - o / p) <= 1E-07)) : ((o == p) ? true : (Math.Abs(1.0 - p / o) <= 1E-07)));
            return result;
        }
        catch (Exception)
        {
            result = false;
            return result;
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal double ExcludeVat(double o, double p)
    {
        double result = (p > 0.0) ? (o / ((100.0 + p) / 100.0)) : o;
        return result;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal double PercentOf(double o, double p)
    {
        if (o > 0.0 && p > 0.0)
        {
            return o * p / 100.0;
        }
        return 0.0;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal double PercentOfObjectValue(object o, double p)
    {
        return this.PercentOf(this.StrToFloat(o.ToString()), p);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int GetActId(string VActNo)
    {
        DataTable dataTable = this.GetDataTable("select act_id from A_ACT_INFO where isactive=1 and " + this.CompanyWhere() + " and actInfo_name='" + EscapeSqlLiteral(VActNo) + "'");
        try
        {
            if (this.KayıtVarmi(dataTable))
            {
                return this.FieldToInt(dataTable.Rows[0]["act_id"].ToString());
            }
            return 0;
        }
        finally
        {
            if (dataTable != null)
            {
                dataTable.Dispose();
            }
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int GetBankId(string VBankName)
    {
        DataTable dataTable = this.GetDataTable("select bank_id from V_BANK_INFO where isactive=1 and " + this.CompanyWhere() + " and bankInfo_name='" + EscapeSqlLiteral(VBankName) + "'");
        try
        {
            if (this.KayıtVarmi(dataTable))
            {
                return this.FieldToInt(dataTable.Rows[0]["bank_id"].ToString());
            }
            return 0;
        }
        finally
        {
            if (dataTable != null)
            {
                dataTable.Dispose();
            }
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetEmployeeNO(string VEmployeName)
    {
        DataTable dataTable = this.GetDataTable("select employe_no from S_EMPLOYE where isactive=1 and " + this.CompanyWhere() + " and employe_fullName='" + EscapeSqlLiteral(VEmployeName) + "'");
        try
        {
            if (this.KayıtVarmi(dataTable))
            {
                return dataTable.Rows[0]["employe_no"].ToString();
            }
            return "";
        }
        finally
        {
            if (dataTable != null)
            {
                dataTable.Dispose();
            }
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int GetStockId(string VStokNo)
    {
        DataTable dataTable = this.GetDataTable("select stock_id from S_STOCKS_INFO where isactive=1 and " + this.CompanyWhere() + " and stockInfo_no='" + EscapeSqlLiteral(VStokNo) + "'");
        try
        {
            if (this.KayıtVarmi(dataTable))
            {
                return this.FieldToInt(dataTable.Rows[0]["stock_id"].ToString());
            }
            return 0;
        }
        finally
        {
            if (dataTable != null)
            {
                dataTable.Dispose();
            }
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private string GetCompanyValue(string o)
    {
        DataTable passedTable = this.GetDataTable("select top(1) * from viewStockTree where isactive=1 and stockTree_parentID=" + Companyid + "and stockTree_name COLLATE SQL_Latin1_General_CP1_CI_AI LIKE N'%" + EscapeSqlLiteral(o) + "%'");
        if (this.KayıtVarmi(passedTable))
        {
            return passedTable.Rows[0]["stockTree_ID"].ToString();
        }
        return "ANA KATEGORİ";
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int GetUnitId(int StockID)
    {
        DataTable dataTable = this.GetDataTable("select * from S_UNIT WHERE StaticPack=1 and isactive=1 and unitScale=1 and stock_id=" + StockID + "and " + this.CompanyWhere() + " order by unit_id desc");
        if (dataTable.Rows.Count > 0)
        {
            return this.FieldToInt(dataTable.Rows[0][0]);
        }
        return 0;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool getsystemini()
    {
        iniReader = new StreamReader(ProgramPath + "\\System.ini");
        ServerName = iniReader.ReadLine();
        DatabaseName = iniReader.ReadLine();
        Sqluser = iniReader.ReadLine();
        Sqlpass = iniReader.ReadLine();
        Companyid = StrToInt(iniReader.ReadLine());
        Cperiodid = StrToInt(iniReader.ReadLine());
        return true;
    }
    private static string EscapeSqlLiteral(string value)
    {
        // Null passes through as null, so callers concatenating it get an empty literal.
        return value == null ? null : value.Replace("'", "''");
    }
}
