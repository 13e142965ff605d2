/*
 * Helpers on GlbLibSrv that turn strings into numbers or booleans, format a second count as days,
 * hours and minutes, compare doubles after rounding, turn images into bytes and write exception
 * stack frames through WriteLog. The converters catch every error and return zero or false.
 * GetTarihFormatliDk builds on StrToInt, which builds on StrToFloat. GradeEkle and StokLotEkle
 * look a row up by its natural key with GetDataTable and, only when it is absent, insert one
 * through AddParams and InsertTable with Companyid, id -8 and GetInsCode(). BulkInsert and
 * CreateDataAdaptor wrap SqlBulkCopy and SqlCommandBuilder.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Drawing;
using HtmlAgilityPack;
using Newtonsoft.Json;
using Stimulsoft.Report;
using System.Net.Mail;
using Marshal = System.Runtime.InteropServices.Marshal;

public partial class GlbLibSrv
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetTarihFormatliDk(string VSn)
    {
        string TarihSaat;
        int Gun;
        int Saat;
        int Deger;
        Gun = 0;
        Saat = 0;
        if (VSn == "")
        {
 
TarihSaat = "";
        }
        else
        {
            // Integer division throughout: for 90061 seconds, Gun = 1, the remaining 3661 gives
            // Saat = 1, and the remaining 61 gives Deger = 1.
            Gun = StrToInt((StrToInt(VSn.ToString()) / 86400).ToString());

            Saat = StrToInt((((StrToInt(VSn.ToString())) - (Gun * 86400)) / 3600).ToString());
                Deger = StrToInt((((StrToInt(VSn.ToString())) - (Gun * 86400) - (Saat * 3600)) / 60).ToString());
            TarihSaat = "";
            if (Gun > 0)
            {

                TarihSaat = Gun + " Gün";
            }
            if (Saat > 0)
            {

                TarihSaat = TarihSaat + " " + Saat + " Saat";
            }
            if (Deger > 0)
            {

                TarihSaat = TarihSaat + " " + Deger + " Dk";
            }
        }

        return TarihSaat;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool FloatKarsilastir(double Deger1, double Deger2, int HaneSayi)
    {



        // Worked case: 1.234 and 1.236 with HaneSayi 3 give "1.23" and "1.24", so the result is
        // false. A HaneSayi outside 1 to 8 falls through to false.
        switch (HaneSayi)
        {
            case 1:
                return Deger1.ToString("F0") == Deger2.ToString("F0");
            case 2:
                return Deger1.ToString("F1") == Deger2.ToString("F1");
            case 3:
                return Deger1.ToString("F2") == Deger2.ToString("F2");
            case 4:
                return Deger1.ToString("F3") == Deger2.ToString("F3");
            case 5:
                return Deger1.ToString("F4") == Deger2.ToString("F4");
            case 6:
                return Deger1.ToString("F5") == Deger2.ToString("F5");
            case 7:
                return Deger1.ToString("F6") == Deger2.ToString("F6");
            case 8:
                return Deger1.ToString("F7") == Deger2.ToString("F7");
        }

        return false;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public byte[] imageToByteArray(System.Drawing.Image imageIn)
    {
        var ms = new MemoryStream();
        // The image is always written as a BMP, whatever format it was loaded from, and the whole
        // stream buffer is returned.
        imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
        return ms.ToArray();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public double StrToFloatWithDesSep(string str)
    {
        double ret;
        if (str == null)
        {
            str = "";
        }
        try
        {
            {
                var withBlock = str;
                // null was already turned into "", so null, "" and " " all end up as "0". Any
                // other blank text is trimmed to "" and is caught by the next check.
                if ((withBlock == "".ToString()) | (withBlock == " "))
                {
                    withBlock = "0";
                }
                withBlock = withBlock.Trim();
                withBlock = withBlock.Replace("'", DecimalSeperator());
                withBlock = withBlock.Replace(".", DecimalSeperator());
                if ((withBlock == "") | (withBlock == ""))
                {
                    ret = 0;
                }
                else
                {
                    ret = System.Convert.ToDouble(withBlock);
                }
            }
        }
        catch
        {
            ret = 0;
        }

        return ret;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public double StrToFloat(string str)
    {
        double ret;

        try
        {
            if (str == "")
            {
                ret = 0;
            }
            else
            {
                ret = System.Convert.ToDouble(str);
            }
        }
        catch
        {

            ret = 0;
        }
        return ret;
    }
    /// <summary>
    /// The InsCode written with each inserted row: the inserting workstation, the Deviceid that
    /// Connectdb also sends as the connection's workstation id.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetInsCode()
    {
        return Deviceid;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int GradeEkle(int StockId, string GradeName)
    {
        int ID;
        DataTable dttbl;
        ArrayList ParamCol;

        ID = 0;

        // Apostrophes in GradeName are doubled, so a name containing one still forms valid SQL and
        // matches the stored text.
        dttbl = GetDataTable("Select * From Grade Where CompanyId='" + Companyid + "' And GradeName='" + (GradeName ?? "").Replace("'", "''") + "'");

        ParamCol = new ArrayList();

        if (dttbl.Rows.Count != 0)
        {
            ID = StrToInt(dttbl.Rows[0]["GradeId"].ToString());
        }
        else
        {
            ParamCol.Clear();

            // The new key comes from GetTableMaxValue. The Grade row and the StockGrade row below
            // both use this same ID.
            ID = GetTableMaxValue("Grade", "GradeId", "");

            AddParams(ParamCol, "[CompanyId]", Companyid);
            AddParams(ParamCol, "GradeId", ID);
            AddParams(ParamCol, "[GradeName]", GradeName);
            AddParams(ParamCol, "[id]", -8);
            AddParams(ParamCol, "[InsCode]", GetInsCode());
            InsertTable("Grade", ParamCol);
        }

        dttbl = GetDataTable("Select * From StockGrade Where CompanyId='" + Companyid + "' And StockId='" + StockId + "' And GradeId='" + ID + "'");

        if (dttbl.Rows.Count != 0)
        {

            // The query filtered on GradeId = ID, so this assignment leaves ID unchanged.
            ID = StrToInt(dttbl.Rows[0]["GradeId"].ToString());
        }
        else
        {
            ParamCol.Clear();
            AddParams(ParamCol, "[CompanyId]", Companyid);
            AddParams(ParamCol, "StockId", StockId);
            AddParams(ParamCol, "GradeId", ID);
            AddParams(ParamCol, "[Status]", 0);
            AddParams(ParamCol, "[id]", -8);
            AddParams(ParamCol, "[InsCode]", GetInsCode());
            InsertTable("StockGrade", ParamCol);
        }

        return ID;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool BulkInsert(DataTable dt, string KaydedilecekTAbloAdı, SqlConnection Connection)
    {
        using (SqlBulkCopy bulkCopy = new SqlBulkCopy(Connection))
        {
            bulkCopy.DestinationTableName = KaydedilecekTAbloAdı;
            try
            {
                bulkCopy.WriteToServer(dt);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int StokLotEkle(int StockId, int GradeId, string LotNo, string oppLotNo, string BatchNo, DateTime EntryDate, string Desc, int EntryExit)
    {

        try
        {


            DataTable ret;
            int ID;
            ArrayList ParamCol;
            ret = GetDataTable("Select * From [StockLotTransaction] Where CompanyId='" + Companyid + "' And StockId='" + StockId + "' And GradeId='" + GradeId + "' And BarCode='" + (LotNo ?? "").Replace("'", "''") + "'");
            if (ret.Rows.Count == 0)
            {
                ParamCol = new ArrayList();

                ID = GetTableMaxValue("StockLotTransaction", "StockLotTransactionId", "");

                AddParams(ParamCol, "[CompanyId]", Companyid);
                AddParams(ParamCol, "StockLotTransactionId", ID);
                AddParams(ParamCol, "StockId", StockId);
                AddParams(ParamCol, "[BarCode]", LotNo);
                AddParams(ParamCol, "GradeId", GradeId);
                AddParams(ParamCol, "[opp_ref]", oppLotNo);
                AddParams(ParamCol, "[batch_no]", BatchNo);
                // Plant, dates other than EntryDate, account, location and bobbin fields are
                // written as fixed empty or zero values, so a caller cannot set them through this
                // method.
                AddParams(ParamCol, "[MfgPlant]", "");
                AddParams(ParamCol, "[MfgDate]", "");
                AddParams(ParamCol, "[EntryDate]", EntryDate);
                AddParams(ParamCol, "[AccountId]", 0);
                AddParams(ParamCol, "[Note]", Desc);
                AddParams(ParamCol, "[Entry_Exit]", EntryExit);
                AddParams(ParamCol, "[LocationId]", 0);
                AddParams(ParamCol, "[StockIpliğiId]", 0);
                AddParams(ParamCol, "[KasnakNo]", 0);
                AddParams(ParamCol, "[BobinAP]", 0);
                AddParams(ParamCol, "[BobinAT]", 0);
                AddParams(ParamCol, "[BobinBP]", 0);
                AddParams(ParamCol, "[BobinBT]", 0);
                AddParams(ParamCol, "[id]", -8);
                AddParams(ParamCol, "[InsCode]", GetInsCode());
                AddParams(ParamCol, "[ClosingAmount]", 0);
                InsertTable("StockLotTransaction", ParamCol);

                return ID;
            }
            else
            {
                return StrToInt(ret.Rows[0]["StockLotTransactionId"].ToString());
            }
        }
        catch (SqlException ex)
        {
            throw new Exception("SQL SERVER HATA! : " + ex.Message);
        }
        catch (Exception ex)
        {
            throw new Exception("UYGULAMA HATA! : " + ex.Message);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public decimal StrToDecimal(string str)
    {
        decimal ret;

        try
        {
            if (str == "")
            {
                ret = new decimal(0.0);
            }
            else
            {
                ret = System.Convert.ToDecimal(str);
            }
        }
        catch
        {
            ret = new decimal(0.0);
        }

        return ret;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public decimal FloatToDecimal(double str)
    {
        decimal ret;
        try
        {
            ret = System.Convert.ToDecimal(str);
        }
        catch
        {

            ret = new decimal(0.0);
        }
        return ret;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ExceptionLog(Exception ex, bool ShowMessage, string UserMesaj)
    {
        string strMessage;
        int LevelInt;
        StackFrame[] stackFrames;

        {

            stackFrames = new StackTrace(ex, true).GetFrames();
            LevelInt = 0;
            WriteLog(UserMesaj);
            foreach (StackFrame frame in stackFrames)
            {
                LevelInt += 1;
                strMessage = "Seviye :" + LevelInt + " Class:" + frame.GetMethod().DeclaringType.FullName + "          Metod:" + frame.GetMethod().Name + "             Satır No:" + frame.GetFileLineNumber() + " Sütun No:" + frame.GetFileColumnNumber();
                WriteLog("Error Type :" + ex.Message + "    " + "Error Message" + strMessage);
            }
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SqlExceptionLog(Exception ex, bool ShowMessage, string UserMesaj)
    {
        string strMessage;
        int LevelInt;
        StackFrame[] stackFrames;

        stackFrames = new StackTrace(ex, true).GetFrames();
        LevelInt = 0;
        foreach (StackFrame frame in stackFrames)
        {
            LevelInt += 1;
            strMessage = "Seviye :" + LevelInt + " Class:" + frame.GetMethod().DeclaringType.FullName + "          Metod:" + frame.GetMethod().Name + "             Satır No:" + frame.GetFileLineNumber() + " Sütun No:" + frame.GetFileColumnNumber();
            WriteLog("Error Type :" + ex.Message + "    " + "Error Message" + strMessage);
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool StrToBool(string str)
    {
        bool ret;
        try
        {
            ret = System.Convert.ToBoolean(str);
        }
        catch
        {
            ret = false;
        }
        return ret;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int StrToInt(string str)
    {
        int ret;
        double doubleVal;
        try
        {
            if (str != "")
            {
                doubleVal = StrToFloat(str);
            }
            else
            {

                ret = 0;
                return ret;
            }
            // The "#########0" format rounds the double to an integer string with no decimal part
            // before it is converted.
            ret = System.Convert.ToInt32(doubleVal.ToString("#########0"));

        }
        catch
        {
            ret = 0;
        }
        return ret;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public SqlDataAdapter CreateDataAdaptor(SqlDataAdapter daSource, string Selsql)
    {
        SqlCommand cmdSel;
        SqlCommandBuilder cmbSource;
        {
            cmdSel = CreateCommand(Selsql, null);
            daSource.SelectCommand = cmdSel;
            cmbSource = new SqlCommandBuilder(daSource);
            daSource.UpdateCommand = cmbSource.GetUpdateCommand();
            daSource.InsertCommand = cmbSource.GetInsertCommand();
            daSource.DeleteCommand = cmbSource.GetDeleteCommand();
        }

        return daSource;

    }
}
