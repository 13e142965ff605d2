/*
 * Helpers for a service class that turn one DataTable row into a name/value parameter list, pad
 * strings on the left, convert a stock quantity between units using two ratio columns read from a
 * query, and copy same-named fields between rows. Column types are recognised by comparing
 * DataType.Name with strings fetched by id through DecodeString, which also supplies query
 * fragments and default values. Company-scoped queries and filters read the shared Companyid
 * field, and the constructor sets the starting values of the other shared fields. Static wrappers
 * forward calls to the .NET garbage collector.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.CompilerServices;


namespace CyraRia.WinSvc
{
    public partial class LorvilioLibSrv
    {
        #region DataTableToArrayList;string:DataTable SendData,string:TblName,int32:RowNo
        /// <summary>
        /// Builds a parameter list from row RowNo of SendData, adding one entry per column through
        /// AddParams with the column name and the cell converted to a typed value. RowNo must be a
        /// valid row index, or the Rows indexer throws.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public ArrayList DataTableToArrayList(DataTable SendData, string TblName, int RowNo)
        {
            ArrayList ResultParams = null;
            int i = 0;
            DateTime Tarih;
            // A new list is made on each call, so the result is never null; a table with no
            // columns gives an empty list.
            ResultParams = new ArrayList();
            i = 0;
            while (i < SendData.Columns.Count)
            {
                // Each check is a separate if, not an else chain, and each compares against its
                // own type name. A column whose type name matches none of them is left out of the
                // result.
                if (SendData.Columns[i].DataType.Name == (string)DecodeString(98294))
                {
                    // Conversion works on the cell's ToString() text, so StrToInt decides what a
                    // DBNull cell, whose text is empty, turns into.
                    AddParams(ResultParams, SendData.Columns[i].ColumnName, (object)StrToInt(SendData.Rows[RowNo][SendData.Columns[i].ColumnName].ToString()));
                }
                if (SendData.Columns[i].DataType.Name == (string)DecodeString(98308))
                {
                    AddParams(ResultParams, SendData.Columns[i].ColumnName, (object)StrToInt(SendData.Rows[RowNo][SendData.Columns[i].ColumnName].ToString()));
                }
                if (SendData.Columns[i].DataType.Name == (string)DecodeString(99768))
                {
                    AddParams(ResultParams, SendData.Columns[i].ColumnName, (object)StrToInt(SendData.Rows[RowNo][SendData.Columns[i].ColumnName].ToString()));
                }
                if (SendData.Columns[i].DataType.Name == (string)DecodeString(99782))
                {
                    AddParams(ResultParams, SendData.Columns[i].ColumnName, (object)StrToInt(SendData.Rows[RowNo][SendData.Columns[i].ColumnName].ToString()));
                }
                if (SendData.Columns[i].DataType.Name == (string)DecodeString(99792))
                {
                    AddParams(ResultParams, SendData.Columns[i].ColumnName, (object)StrToInt(SendData.Rows[RowNo][SendData.Columns[i].ColumnName].ToString()));
                }
                if (SendData.Columns[i].DataType.Name == (string)DecodeString(99806))
                {
                    // Types matched here and in the next branch go through StrToFloat, the one
                    // after through StrToDecimal, and the one after that is added as plain text.
                    AddParams(ResultParams, SendData.Columns[i].ColumnName, (object)StrToFloat(SendData.Rows[RowNo][SendData.Columns[i].ColumnName].ToString()));
                }
                if (SendData.Columns[i].DataType.Name == (string)DecodeString(98340))
                {
                    AddParams(ResultParams, SendData.Columns[i].ColumnName, (object)StrToFloat(SendData.Rows[RowNo][SendData.Columns[i].ColumnName].ToString()));
                }
                if (SendData.Columns[i].DataType.Name == (string)DecodeString(98322))
                {
                    AddParams(ResultParams, SendData.Columns[i].ColumnName, (object)StrToDecimal(SendData.Rows[RowNo][SendData.Columns[i].ColumnName].ToString()));
                }
                if (SendData.Columns[i].DataType.Name == (string)DecodeString(99820))
                {
                    AddParams(ResultParams, SendData.Columns[i].ColumnName, (object)SendData.Rows[RowNo][SendData.Columns[i].ColumnName].ToString());
                }
                if (SendData.Columns[i].DataType.Name == (string)DecodeString(100042))
                {
                    AddParams(ResultParams, SendData.Columns[i].ColumnName, (object)StrToBool(SendData.Rows[RowNo][SendData.Columns[i].ColumnName].ToString()));
                }
                // Date cells are parsed from text and added only when the year is after 2000. For
                // example, a parsed 1900-01-01 is dropped, while 2015-03-10 is added.
                if (SendData.Columns[i].DataType.Name == (string)DecodeString(100060))
                {
                    Tarih = StrToDateTime(SendData.Rows[RowNo][SendData.Columns[i].ColumnName].ToString());
                    if (Tarih.Year > 2000)
                    {
                        AddParams(ResultParams, SendData.Columns[i].ColumnName, (object)StrToDateTime(SendData.Rows[RowNo][SendData.Columns[i].ColumnName].ToString()));
                    }
                }
                i += 1;
            }
            return ResultParams;
        }
        #endregion
        #region BasaKarakterEkle;string:string String,string:EklenecekChar,int32:Adet
        /// <summary>
        /// Left-pads Deger with copies of EklenecekChar until it reaches Adet characters. For
        /// example, ("42", "0", 5) gives Fark 3 and returns "00042".
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public string BasaKarakterEkle(string Deger, string EklenecekChar, int Adet)
        {
            int i = 0;
            // When Deger is already Adet characters or longer, Fark is zero or negative and the
            // loop does not run, so the string comes back unchanged. A null Deger throws here.
            int Fark = Adet - Deger.Length;
            i = 1;
            while (i < Fark + 1)
            {
                // One copy of EklenecekChar is added per pass, so a piece longer than one
                // character makes the result longer than Adet.
                Deger = string.Concat(EklenecekChar, Deger);
                i += 1;
            }
            return Deger;
        }

        #endregion
        #region BasaSifirEkle;string:string Sayi,int32:Adet
        /// <summary>
        /// Works like BasaKarakterEkle, but the padding piece is fixed: the decoded string 66408,
        /// the same value the constructor gives Deviceid.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public string BasaSifirEkle(string Sayi, int Adet)
        {
            int i = 0;
            int Fark = Adet - Sayi.Length;
            i = 1;
            while (i < Fark + 1)
            {
                Sayi = string.Concat(DecodeString(66408), Sayi);
                i += 1;
            }
            return Sayi;
        }

        #endregion
        #region StokBirimCevir;double:int StockId,int:Birim,double:Quantity
        /// <summary>
        /// Converts Quantity by the ratio of two columns from the unit rows of the stock item
        /// StockId in the current company. It returns 0 when no rows come back, when no row index
        /// fits Birim, or when the divisor is not positive.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public double StokBirimCevir(int StockId, int Birim, double Quantity)
        {
            double Result = default(double);
            DataTable dt = default(DataTable);
            // The query text joins five parts: decoded fragments around Companyid and StockId.
            dt = GetDataTable(string.Concat(new string[] { (string)DecodeString(100124), Companyid.ToString(), (string)DecodeString(9290), StockId.ToString(), (string)DecodeString(100232) }));
            if (dt.Rows.Count > 0)
            {
                int i = 0;
                while (i < dt.Rows.Count)
                {
                    // Only row index Birim - 2 can match. For example, Birim 3 picks row 1, and a
                    // Birim of 1 or less picks no row.
                    if (i + 1 == Birim - 1)
                    {
                        double Paydasi = StrToFloat(dt.Rows[i][(string)DecodeString(4822)].ToString());
                        double Paydasi2 = StrToFloat(dt.Rows[i][(string)DecodeString(4842)].ToString());
                        // A zero or negative second ratio is skipped so nothing is divided by
                        // zero, and Result stays 0.
                        if (Paydasi2 > 0)
                        {
                            // For example, a Quantity of 10 with ratios 12 and 1 gives 120.
                            Result = Quantity * Paydasi / Paydasi2;
                        }
                    }
                    i += 1;
                }
            }
            else
            {
                Result = 0;
            }
            return Result;
        }
        #endregion
        #region CompanyWhere;string:
        /// <summary>
        /// Returns a decoded fragment followed by the current Companyid, for joining onto query
        /// text that is limited to one company.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public string CompanyWhere()
        {
            return string.Concat(DecodeString(14090), Companyid.ToString());
        }
        #endregion
        #region KarsilikliAlanYaz;void:DataTable SrcDt,DataTable DestDt,DataRow Source,DataRow Dest
        /// <summary>
        /// Fills Dest from Source by column name. First every Dest column of a listed type is
        /// reset, then each Source column that also exists in DestDt is copied over.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void KarsilikliAlanYaz(DataTable SrcDt, DataTable DestDt, DataRow Source, DataRow Dest)
        {
            int i = 0;
            int j = 0;
            string DestAlan = null;
            string SrcAlan = null;
            // The reset pass checks only the first nine type names used in DataTableToArrayList:
            // eight get 0 and one gets an empty string. Columns of any other type keep their
            // previous values.
            j = 0;
            while (j < DestDt.Columns.Count)
            {
                DestAlan = DestDt.Columns[j].ColumnName;
                if (DestDt.Columns[j].DataType.Name == (string)DecodeString(98294))
                {
                    Dest[DestAlan] = 0;
                }
                if (DestDt.Columns[j].DataType.Name == (string)DecodeString(98308))
                {
                    Dest[DestAlan] = 0;
                }
                if (DestDt.Columns[j].DataType.Name == (string)DecodeString(99768))
                {
                    Dest[DestAlan] = 0;
                }
                if (DestDt.Columns[j].DataType.Name == (string)DecodeString(99782))
                {
                    Dest[DestAlan] = 0;
                }
                if (DestDt.Columns[j].DataType.Name == (string)DecodeString(99792))
                {
                    Dest[DestAlan] = 0;
                }
                if (DestDt.Columns[j].DataType.Name == (string)DecodeString(99806))
                {
                    Dest[DestAlan] = 0;
                }
                if (DestDt.Columns[j].DataType.Name == (string)DecodeString(98340))
                {
                    Dest[DestAlan] = 0;
                }
                if (DestDt.Columns[j].DataType.Name == (string)DecodeString(98322))
                {
                    Dest[DestAlan] = 0;
                }
                if (DestDt.Columns[j].DataType.Name == (string)DecodeString(99820))
                {
                    Dest[DestAlan] = "";
                }
                j += 1;
            }
            // Copying runs after the reset, so shared columns end up with Source values and
            // Dest-only columns keep the reset defaults.
            i = 0;
            while (i < SrcDt.Columns.Count)
            {
                SrcAlan = SrcDt.Columns[i].ColumnName;
                j = 0;
                while (j < DestDt.Columns.Count)
                {
                    // Names are matched with ordinal, case-sensitive ==, so columns that differ
                    // only in letter case are not copied.
                    if (DestDt.Columns[j].ColumnName == SrcAlan)
                    {
                        Dest[SrcAlan] = Source[SrcAlan];
                    }
                    j += 1;
                }
                i += 1;
            }
        }

        #endregion

        #region LorvilioLibSrv
        /// <summary>
        /// Sets the starting state: a new RootList, a decoded AppName and Deviceid, empty strings
        /// for the path, address and serial fields, and the current time for both ZamanSon and
        /// ServerZaman.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public LorvilioLibSrv()
        {
            oRootList = new RootList();
            AppName = (string)DecodeString(100268);
            MirrorServer = "";
            ZamanSon = DateTime.Now;
            Deviceid = (string)DecodeString(66408);
            WsUrl = "";
            PworkstationNo = "";
            ServerZaman = DateTime.Now;
            ProgramPath = "";
            WcfClientIp = "";
            ProgramSeriNo = "";
            ProgramCikisTarihi = "";
        }
        #endregion
    }

    #region LorvilioLibSrv
    public partial class LorvilioLibSrv
    {
        #region external
        /// <summary>
        /// Returns the stored value for id as an object, and callers cast it to string. NoInlining
        /// keeps each of these wrappers as its own call rather than folding it into the caller.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object DecodeString(int id)
        {
            return HiddenStrings.Get(id);
        }
        #endregion
        #region external
        /// <summary>
        /// Forwards a forced collection of the given generation and mode to the runtime.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void GcCollect(int generation, GCCollectionMode mode)
        {
            GC.Collect(generation, mode);
        }
        /// <summary>
        /// Blocks the calling thread until the finalizer queue has been processed.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void GcWaitForPendingFinalizers()
        {
            GC.WaitForPendingFinalizers();
        }
        /// <summary>
        /// Tells the runtime not to run obj's finalizer.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void GcSuppressFinalize(object obj)
        {
            GC.SuppressFinalize(obj);
        }
        #endregion
    }


    #endregion



}
