/*
 * Turns the line items of a source document into stock movement postings, and adds small string
 * and unit-conversion helpers. StokHareketOlustur takes the direction (entry or exit) from the
 * root code, reads the line rows and fills one reused StockTrans per row. It hands each one to
 * SaveStockTrans, which inserts it through InsertTable. A row with lot records yields one posting
 * per lot with consecutive item numbers; otherwise it yields one posting for the whole row. SQL
 * text and column names come from the ITTGen lookup, scoped by Companyid and Cperiodid.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters.Binary;
using static System.String;
using static System.Convert;

public partial class GlbLibSrv
{
    #region Procedures

       /// <summary>
       /// Left-pads Sayi by prepending the ITTGen["BT3092"] text once for each character Sayi is
       /// short of Adet. For "42" and Adet 5 it is prepended 3 times; when Sayi already has Adet or
       /// more characters it returns unchanged, and a null Sayi counts as length 0.
       /// </summary>
       public string BasaSifirEkle(string Sayi, int Adet)
        {
            int i, j;
            i = Adet - Len(Sayi);
            for (j = 1; j <= i; j++)
                Sayi = ITTGen["BT3092"] + Sayi;
            return Sayi;
        }

        /// <summary>
        /// The length of Metin, 0 for a null string.
        /// </summary>
        public int Len(string Metin)
        {
            return Metin == null ? 0 : Metin.Length;
        }

        /// <summary>
        /// Uzunluk characters of Metin from the 0-based index Baslangic.
        /// </summary>
        public string LeftS(string Metin, int Baslangic, int Uzunluk)
        {
            // Substring throws ArgumentOutOfRangeException when Baslangic plus Uzunluk runs past
            // the end, so callers check the length first, as SaveStockTrans does.
            return Metin.Substring(Baslangic, Uzunluk);
        }

        /// <summary>
        /// Creates the postings for line VRootItemNo of document VRootId of type VRoot. Giris is
        /// used as passed only for stock transfers; for other roots it is replaced by the value
        /// read from the root definition.
        /// </summary>
        public void StokHareketOlustur(int VRoot, int VRootId, int VRootItemNo, bool Giris)
        {
            DataRow dtStokHareket;
            string sql;

            string RootTable, RootItemTable, TransFields;
            StockTrans sTrans;
            DataTable dsTrans;
            DataTable dsItemNo;
            int j;
            ArrayList prmStockAdd;
            DataTable dsStockAdd;
            DataRow dtStockAdd;
            int i;

            // These two root codes produce no stock movement, so nothing is read or written.
            if (VRoot == rootCodes.SatisSiparis_103 | VRoot == rootCodes.SatinalmaSip_203)
                return;

            if (VRoot != rootCodes.StokTransfer_304)
            {
                sql = ITTGen["RT3111"] + VRoot.ToString();
                dsTrans = GetDataTable(sql);
                Giris = FieldToBoolean(dsTrans.Rows[0][ITTGen["RT13660"]]);
            }

            // The header table name comes from this lookup, and the line table name is that name
            // plus a fixed suffix; dsTemp is a class-level table reused for the line query below.
            sql = ITTGen["RT13678"] + VRoot.ToString();
            dsTemp = GetDataTable(sql);
            RootTable = dsTemp.Rows[0][ITTGen["RT13776"]].ToString();
            RootItemTable = RootTable + ITTGen["RT13802"];
            if (VRoot == rootCodes.StokTransfer_304)
                TransFields = ITTGen["RT13814"];
            else
                TransFields = ITTGen["RT13880"];

            sql = ITTGen["RT3093"] + TransFields + ITTGen["RT4958"] + RootTable + ITTGen["RT9152"] + RootItemTable + ITTGen["RT14240"] + Companyid + ITTGen["RT3121"] + Cperiodid + ITTGen["RT3122"] + VRoot + ITTGen["RT3123"] + VRootId + ITTGen["RT3124"] + VRootItemNo;
            dsTemp = GetDataTable(sql);
            sTrans = new StockTrans();
            // A false result stops before anything is written. Debit and Credit filled here are
            // reset to 0 for each row below, so only TransType carries over.
            if (!SetTransTypeDebitCredit(VRoot, ITTGen["RT14514"], ref sTrans.TransType, ref sTrans.Debit, ref sTrans.Credit, -1))
                return;

            for (i = 0; i <= dsTemp.Rows.Count - 1; i++)
            {
                // A match ends the whole method, not just this row, so postings already saved for
                // earlier rows remain.
                if (dsTemp.Rows[i][ITTGen["RT4100"]].ToString() == ITTGen["RT712"])
                    return;

                dtStokHareket = dsTemp.Rows[i];
                sTrans.StockId = StrToInt(dtStokHareket[ITTGen["RT3103"]].ToString());
                sTrans.ActId = StrToInt(dtStokHareket[ITTGen["RT3102"]].ToString());
                sTrans.TransDate = FieldToDateTime(dtStokHareket[ITTGen["RT3112"]].ToString());

                prmStockAdd = new ArrayList();
                AddParams(prmStockAdd, ITTGen["RT3153"], Companyid);
                AddParams(prmStockAdd, ITTGen["RT3152"], Cperiodid);
                AddParams(prmStockAdd, ITTGen["RT3139"], sTrans.StockId);
                AddParams(prmStockAdd, ITTGen["RT3138"], sTrans.TransDate);
                // The next item number is the stored value for this company, period, stock and
                // date plus one; lot postings then advance it locally.
                dsItemNo = GetDataTableForParams(ITTGen["RT14528"], prmStockAdd);
                sTrans.ItemNo = StrToInt(dsItemNo.Rows[0][ITTGen["RT3137"]].ToString()) + 1;

                sTrans.Description = dtStokHareket[ITTGen["RT3148"]].ToString();
                sTrans.EmployeeId = StrToInt(dtStokHareket[ITTGen["RT3110"]].ToString());
                sTrans.Root = VRoot;
                sTrans.RootId = StrToInt(dtStokHareket[ITTGen["RT3099"]].ToString());
                sTrans.RootReceiptNo = dtStokHareket[ITTGen["RT3098"]].ToString();
                sTrans.RootReceiptItemNo = VRootItemNo;

                // A transfer line reads its depot from a different column for each direction and
                // gets a fixed transaction type that overrides the one from
                // SetTransTypeDebitCredit.
                if (VRoot == rootCodes.StokTransfer_304 & Giris)
                {
                    sTrans.DepotId = StrToInt(dtStokHareket[ITTGen["RT14830"]].ToString());
                    sTrans.TransType = 3549;
                }
                else if (VRoot == rootCodes.StokTransfer_304 & !Giris)
                {
                    sTrans.DepotId = StrToInt(dtStokHareket[ITTGen["RT14858"]].ToString());
                    sTrans.TransType = 3550;
                }
                else
                {
                    sTrans.DepotId = StrToInt(dtStokHareket[ITTGen["RT3151"]].ToString());
                }

                if (VRoot == rootCodes.StokTransfer_304)
                    sTrans.Price = StrToFloat(dtStokHareket[ITTGen["RT3142"]].ToString());
                else
                    sTrans.Price = StrToFloat(dtStokHareket[ITTGen["RT3101"]].ToString());

                // Total is price times the line quantity in either direction; price 2.5 and
                // quantity 4 give 10.
                sTrans.Total = sTrans.Price * StrToFloat(dtStokHareket[ITTGen["RT3100"]].ToString());
                sTrans.CurrPrice = sTrans.Price;
                // Amounts use the system currency at rate 1, so CurrPrice equals Price and
                // CurrTotal equals the debit or credit.
                sTrans.CurrCode = SystemDoviz;
                sTrans.CurrExc = 1;
                sTrans.CurrDate = GetDate();
                sTrans.Vat = 0;
                sTrans.VatTotal = 0;
                // Only some line tables have the VAT columns, so they are read only when present
                // and otherwise stay 0.
                if (dtStokHareket.Table.Columns.IndexOf(ITTGen["RT3168"]) > -1)
                    sTrans.Vat = FieldToFloat(dtStokHareket[ITTGen["RT3168"]]);
                if (dtStokHareket.Table.Columns.IndexOf(ITTGen["RT3145"]) > -1)
                    sTrans.VatTotal = FieldToFloat(dtStokHareket[ITTGen["RT3145"]]);

                // sTrans is reused across rows, so the lot id, quantities and amounts are reset
                // here to keep the previous row's values out.
                sTrans.StockLotsId = 0;
                sTrans.QEntry = 0;
                sTrans.Debit = 0;
                sTrans.QExit = 0;
                sTrans.Credit = 0;
                // Only one side is filled. An entry of 4 units at price 2.5 gives QEntry 4 and
                // Debit 10, with QExit and Credit 0.
                if (Giris)
                {
                    sTrans.QEntry = StrToFloat(dtStokHareket[ITTGen["RT3100"]].ToString());
                    sTrans.Debit = sTrans.QEntry * sTrans.Price;
                }
                else
                {
                    sTrans.QExit = StrToFloat(dtStokHareket[ITTGen["RT3100"]].ToString());
                    sTrans.Credit = sTrans.QExit * sTrans.Price;
                }

                sTrans.CurrTotal = sTrans.Debit + sTrans.Credit;

                sql = ITTGen["RT3104"] + CompanyWhere() + ITTGen["RT3105"] + VRoot + ITTGen["RT3106"] + VRootId + ITTGen["RT3107"] + dtStokHareket[ITTGen["RT3108"]].ToString();
                dsStockAdd = GetDataTable(sql);
                // Each lot replaces the line quantity with its own quantity and is saved as a
                // separate posting. Total and VAT remain those of the whole line.
                for (j = 0; j <= dsStockAdd.Rows.Count - 1; j++)
                {
                    dtStockAdd = dsStockAdd.Rows[j];
                    sTrans.StockLotsId = StrToInt(dtStockAdd[ITTGen["RT3149"]].ToString());
                    if (Giris)
                    {
                        sTrans.QEntry = StrToFloat(dtStockAdd[ITTGen["RT3100"]].ToString());
                        sTrans.Debit = sTrans.QEntry * sTrans.Price;
                    }
                    else
                    {
                        sTrans.QExit = StrToFloat(dtStockAdd[ITTGen["RT3100"]].ToString());
                        sTrans.Credit = sTrans.QExit * sTrans.Price;
                    }

                    sTrans.CurrTotal = sTrans.Debit + sTrans.Credit;
                    SaveStockTrans(sTrans);
                    sTrans.ItemNo += 1;
                }

                // A line without lot records is saved once, with lot id 0 and the full line
                // quantity.
                if (dsStockAdd.Rows.Count == 0)
                {
                    SaveStockTrans(sTrans);
                }
            }
        }

        /// <summary>
        /// Builds the named parameter list from sTrans and inserts one row into the table named by
        /// ITTGen["RT3235"]. The last date parameter is taken from GetDate at save time.
        /// </summary>
        private void SaveStockTrans(StockTrans sTrans)
        {
            ArrayList prmStockAdd;
            prmStockAdd = new ArrayList();
            AddParams(prmStockAdd, ITTGen["RT3153"], Companyid);
            AddParams(prmStockAdd, ITTGen["RT3152"], Cperiodid);
            AddParams(prmStockAdd, ITTGen["RT3139"], sTrans.StockId);
            AddParams(prmStockAdd, ITTGen["RT3155"], sTrans.ActId);
            AddParams(prmStockAdd, ITTGen["RT3138"], sTrans.TransDate);
            AddParams(prmStockAdd, ITTGen["RT3137"], sTrans.ItemNo);
            AddParams(prmStockAdd, ITTGen["RT3143"], sTrans.TransType);
            // Descriptions longer than 50 characters are cut to their first 50.
            if (Len(sTrans.Description) > 50)
            {
                AddParams(prmStockAdd, ITTGen["RT3147"], LeftS(sTrans.Description, 0, 50));
            }
            else
            {
                AddParams(prmStockAdd, ITTGen["RT3148"], sTrans.Description);
            }

            AddParams(prmStockAdd, ITTGen["RT3161"], sTrans.EmployeeId);
            AddParams(prmStockAdd, ITTGen["RT3144"], sTrans.Root);
            AddParams(prmStockAdd, ITTGen["RT3170"], sTrans.RootId);
            AddParams(prmStockAdd, ITTGen["RT6238"], 0);
            AddParams(prmStockAdd, ITTGen["RT3149"], sTrans.StockLotsId);
            AddParams(prmStockAdd, ITTGen["RT3146"], sTrans.RootReceiptNo);
            AddParams(prmStockAdd, ITTGen["RT3154"], sTrans.RootReceiptItemNo);
            AddParams(prmStockAdd, ITTGen["RT3151"], sTrans.DepotId);
            AddParams(prmStockAdd, ITTGen["RT3141"], sTrans.QExit);
            AddParams(prmStockAdd, ITTGen["RT3140"], sTrans.QEntry);
            AddParams(prmStockAdd, ITTGen["RT3142"], sTrans.Price);
            AddParams(prmStockAdd, ITTGen["RT3150"], sTrans.Total);
            AddParams(prmStockAdd, ITTGen["RT3168"], sTrans.Vat);
            AddParams(prmStockAdd, ITTGen["RT3145"], sTrans.VatTotal);
            AddParams(prmStockAdd, ITTGen["RT3162"], sTrans.CurrPrice);
            AddParams(prmStockAdd, ITTGen["RT3165"], sTrans.CurrTotal);
            AddParams(prmStockAdd, ITTGen["RT3157"], sTrans.CurrCode);
            AddParams(prmStockAdd, ITTGen["RT3158"], sTrans.CurrExc);
            AddParams(prmStockAdd, ITTGen["RT3159"], sTrans.CurrDate);
            AddParams(prmStockAdd, ITTGen["RT3160"], GetDate());
            InsertTable(ITTGen["RT3235"], prmStockAdd);

            prmStockAdd.Clear();
            AddParams(prmStockAdd, ITTGen["RT3156"], Companyid);
            AddParams(prmStockAdd, ITTGen["RT3139"], sTrans.StockId);
            AddParams(prmStockAdd, ITTGen["RT3169"], sTrans.DepotId);
            AddParams(prmStockAdd, ITTGen["RT3163"], sTrans.QEntry);
            AddParams(prmStockAdd, ITTGen["RT3164"], sTrans.QExit);
            AddParams(prmStockAdd, ITTGen["RT3166"], sTrans.Debit);
            AddParams(prmStockAdd, ITTGen["RT3167"], sTrans.Credit);
            AddParams(prmStockAdd, ITTGen["RT15152"], sTrans.QEntry - sTrans.QExit);
        }

        /// <summary>
        /// Converts Quantity with the unit row that matches Birim, returning Quantity * StokBirim /
        /// DepoBirim read from that row; Quantity 10 with 12 and 4 gives 30.
        /// </summary>
        public double StokBirimCevir(int StockId, int Birim, double Quantity)
        {
            double StokBirimCevir = 0;
            DataTable d;
            double StokBirim = 0;
            double DepoBirim;
            double sonuc = 0;
            d = GetDataTable(ITTGen["RT3255"] + Companyid + ITTGen["RT3256"] + StockId + ITTGen["RT3257"]);
            int i = 1;
            // i + 1 == Birim - 1 picks row index Birim - 2, so Birim 3 reads the second row and
            // Birim below 2 matches nothing. With no match, or DepoBirim of 0 or less, the result
            // stays 0.
            for (i = 0; i <= d.Rows.Count - 1; i++)
                if (i + 1 == Birim - 1)
                {
                    StokBirim = StrToFloat(d.Rows[i][ITTGen["RT3258"]].ToString());
                    DepoBirim = StrToFloat(d.Rows[i][ITTGen["RT3259"]].ToString());
                    if (DepoBirim > 0)
                    {
                        sonuc = Quantity * StokBirim / DepoBirim;
                        StokBirimCevir = sonuc;
                    }
                    break;
                }

            return StokBirimCevir;
        }

        #endregion
}
