/*
 * Saves an incoming stock card as one main record, keyed by company code and stock number, then
 * replaces that record's barcode, price and picture child rows. AddStockCard checks the model and
 * API key, logs the request and resolves the company code. It then sets up the connection and
 * transaction on the shared Dbase object. A single parameter list, lstCari, is reused for every
 * write and cleared before each row. GetUnitId, GetDefinitionId and GetPriceListId turn names and
 * codes into ids for those parameters. The saved record's id is returned, and any exception inside
 * the main block is logged and rethrown.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using CyraRia.WinSvc.Helper;
using CyraRia.WinSvc.Model;
using CyraRia.WinSvc.Contracts;

namespace CyraRia.WinSvc
{
    public partial class EntegrasyonLib
    {
        public int AddStockCard(CyraRia.WinSvc.Model.StockCardModel StockCard)
        {
            // A null model is logged and reported through ExceptionHelper before any database work
            // starts.
            if (StockCard == null)
            { // Boş Model
                CommonFunction.AddMessageLog(Dbase, "Boş Model", null);
                ExceptionHelper.ThrowGeneralFaultException(Resources.ErrMessages.Err85);
                return -999;
            }

            // The key sent with the card must equal the program serial number held by Dbase. On a
            // mismatch, fncLibfillProgramEnd runs and a not-found fault carrying the supplied key
            // is raised.
            if (StockCard.ApiKey != Dbase.ProgramSeriNo)
            {
                CommonFunction.fncLibfillProgramEnd(Dbase);
                ExceptionHelper.ThrowFaultException<CurrentApikey>(string.Format(Resources.ErrMessages.Err1694, StockCard.ApiKey), HttpStatusCode.NotFound);
                return -999;
            }

            // Logs the whole incoming card before any of it is processed.
            CommonFunction.addLogCrm(Dbase, StockCard);

            try
            {
                int i_BISPLASIYER_CARI_KODU = 0;
                // A positive CompanyId on the card becomes the company code, and zero or negative
                // falls back to Dbase.Companyid. For example, CompanyId 12 gives 12, while
                // CompanyId 0 with Dbase.Companyid 3 gives 3.
                if (StockCard.CompanyId > 0)
                    i_BISPLASIYER_CARI_KODU = (int)StockCard.CompanyId;
                else
                {
                    i_BISPLASIYER_CARI_KODU = Dbase.Companyid;
                }

                // The connection and transaction are set up before the lookup, so every read and
                // write below goes through the same Dbase state.
                CommonFunction.ConnGlob(Dbase);
                Dbase.BeginTransaction();

                int pg_Lorvilio_Customer_Id = 0;
                // True selects the insert path for the main record further down, and false selects
                // the update path.
                bool bmfToFiyatKaydet = true;
                long lValue = StockCard.CUSTOMER_CODE;

                int i;
                // CUSTOMER_CODE is turned into text and parsed as an int, so it filters the lookup
                // only when it fits in an int and is positive. A code of 0 or 5000000000 matches
                // on company code and stock number alone.
                if (int.TryParse(lValue.ToString(), out i) && i > 0)
                {
                    // Single quotes in StockNo are doubled so the value stays inside the SQL
                    // string literal, and a null StockNo is compared as an empty string.
                    cardTable = (DataTable)CommonFunction.GetData(Dbase,
                        "select * from LORVILIO_CUSTOMER where BISPLASIYERCARIKODU= '" + i_BISPLASIYER_CARI_KODU +
                        "' and DEFINITION_= '" + (StockCard.StockNo ?? "").Replace("'", "''") +
                        "' and CUSTOMER_CODE= '" + StockCard.CUSTOMER_CODE + "'");
                }
                else
                {
                    cardTable = (DataTable)CommonFunction.GetData(Dbase,
                        "select * from LORVILIO_CUSTOMER where BISPLASIYERCARIKODU= '" + i_BISPLASIYER_CARI_KODU +
                        "' and DEFINITION_= '" + (StockCard.StockNo ?? "").Replace("'", "''") + "'");
                }
                // When rows match, the first row's id is reused and the card is treated as an
                // update. If several rows match, only the first counts.
                if (cardTable != null && cardTable.Rows.Count > 0)
                {
                    pg_Lorvilio_Customer_Id = CommonFunction.ToInt(Dbase, cardTable.Rows[0]["id"].ToString());

                    bmfToFiyatKaydet = false;
                }
                else
                {
                    // With no match, the value transInsert returns for the id column of the main
                    // table becomes the record id. All child rows below are keyed by it.
                    pg_Lorvilio_Customer_Id = CommonFunction.transInsert(Dbase, "ent_Lorvilio_Firma_V01_print_20180614", "id");
                    bmfToFiyatKaydet = true;
                }

                ArrayList lstCari = new ArrayList();

                // Barcodes are replaced only when the card sends at least one, so a null or empty
                // list leaves the stored barcode rows as they are.
                if (StockCard.StockBarcode != null && StockCard.StockBarcode.Count() > 0)
                {
                    for (int bc = 0; bc < StockCard.StockBarcode.Count(); bc++)
                    {
                        CommonFunction.addLogCrm(Dbase, StockCard.StockBarcode[bc]);
                    }

                    // Deleting this record's existing rows first means the loop leaves exactly the
                    // barcodes that were sent.
                    CommonFunction.ExecuteSql(Dbase,
                        "delete from Alinan_Seriler_Tablosu where FIRMA=" + pg_Lorvilio_Customer_Id + " and BISPLASIYERCARIKODU=" + i_BISPLASIYER_CARI_KODU, null);

                    // Barcodes are numbered from 1 in list order, and that number is written as
                    // @Sira.
                    int c = 0;
                    foreach (StockCardBarcodeItem barcode in StockCard.StockBarcode)
                    {
                        c++;
                        Common.clearIDbItems(lstCari);
                        Common.setItem(Dbase, lstCari, "@BISPLASIYER_CARI_KODU", i_BISPLASIYER_CARI_KODU);
                        Common.setItem(Dbase, lstCari, "id", pg_Lorvilio_Customer_Id);
                        // The unit id is looked up again for every barcode, using the card's
                        // single UnitName.
                        Common.setItem(Dbase, lstCari, "@BIRIM_ID", GetUnitId(StockCard.UnitName, i_BISPLASIYER_CARI_KODU));
                        Common.setItem(Dbase, lstCari, "@BARKOD_SATISA", barcode.Barcode);
                        Common.setItem(Dbase, lstCari, "@Sira", c);
                        Common.setItem(Dbase, lstCari, "@BARKOD_TIPI", (int)barcode.BarcodeType);

                        CommonFunction.ExecuteCommand(Dbase, "Alinan_Seriler_Tablosu", lstCari);
                    }
                }

                // Clearing here stops barcode parameters from carrying over into the main record's
                // write.
                Common.clearIDbItems(lstCari);


                Common.setItem(Dbase, lstCari, "@BISPLASIYER_CARI_KODU", i_BISPLASIYER_CARI_KODU);
                Common.setItem(Dbase, lstCari, "id", pg_Lorvilio_Customer_Id);

                Common.setItem(Dbase, lstCari, "@STOCK_CODE", StockCard.StockNo);
                Common.setItem(Dbase, lstCari, "@CUSTOMERPRICELIST", StockCard.CUSTOMERPRICELIST);
                Common.setItem(Dbase, lstCari, "@PAYTERMCODE", StockCard.PAYTERMCODE);
                Common.setItem(Dbase, lstCari, "@CUSTOMERAUTHCODE", 900);
                Common.setItem(Dbase, lstCari, "@PRICEEXTEND", StockCard.PRICEEXTEND);
                Common.setItem(Dbase, lstCari, "@PRICEONTAX", StockCard.PRICEONTAX);
                // This is the same unit lookup the barcode rows use.
                Common.setItem(Dbase, lstCari, "@BIRIM_ID", GetUnitId(StockCard.UnitName, i_BISPLASIYER_CARI_KODU));
                Common.setItem(Dbase, lstCari, "@KAMPANYA_KDVDURUM_YUZDE", (int)StockCard.VatSales);
                // Each group, producer and special code is resolved through GetDefinitionId, with
                // the parameter name itself passed as the definition kind.
                Common.setItem(Dbase, lstCari, "@GRUP_KODU", GetDefinitionId("LORVILIO_TANIMLAR", "@GRUP_KODU", StockCard.GroupCode, i_BISPLASIYER_CARI_KODU));
                Common.setItem(Dbase, lstCari, "@URETICI_KODU", GetDefinitionId("LORVILIO_TANIMLAR", "@URETICI_KODU", StockCard.URETICI_KODU, i_BISPLASIYER_CARI_KODU));
                Common.setItem(Dbase, lstCari, "@OZEL_KOD1", GetDefinitionId("LORVILIO_TANIMLAR", "@OZEL_KOD1", StockCard.Speccode1, i_BISPLASIYER_CARI_KODU));
                Common.setItem(Dbase, lstCari, "@OZEL_KOD2", GetDefinitionId("LORVILIO_TANIMLAR", "@OZEL_KOD2", StockCard.Speccode2, i_BISPLASIYER_CARI_KODU));
                Common.setItem(Dbase, lstCari, "@OZEL_KOD3", GetDefinitionId("LORVILIO_TANIMLAR", "@OZEL_KOD3", StockCard.Speccode3, i_BISPLASIYER_CARI_KODU));
                Common.setItem(Dbase, lstCari, "@OZEL_KOD4", GetDefinitionId("LORVILIO_TANIMLAR", "@OZEL_KOD4", StockCard.Speccode4, i_BISPLASIYER_CARI_KODU));
                Common.setItem(Dbase, lstCari, "@OZEL_KOD5", GetDefinitionId("LORVILIO_TANIMLAR", "@OZEL_KOD5", StockCard.Speccode5, i_BISPLASIYER_CARI_KODU));
                Common.setItem(Dbase, lstCari, "@OZEL_KOD6", GetDefinitionId("LORVILIO_TANIMLAR", "@OZEL_KOD6", StockCard.Speccode6, i_BISPLASIYER_CARI_KODU));
                Common.setItem(Dbase, lstCari, "@OZEL_KOD7", GetDefinitionId("LORVILIO_TANIMLAR", "@OZEL_KOD7", StockCard.Speccode7, i_BISPLASIYER_CARI_KODU));
                Common.setItem(Dbase, lstCari, "@OZEL_KOD8", GetDefinitionId("LORVILIO_TANIMLAR", "@OZEL_KOD8", StockCard.Speccode8, i_BISPLASIYER_CARI_KODU));
                Common.setItem(Dbase, lstCari, "@OZEL_KOD9", GetDefinitionId("LORVILIO_TANIMLAR", "@OZEL_KOD9", StockCard.Speccode9, i_BISPLASIYER_CARI_KODU));
                Common.setItem(Dbase, lstCari, "@OZEL_KOD10", GetDefinitionId("LORVILIO_TANIMLAR", "@OZEL_KOD10", StockCard.Speccode10, i_BISPLASIYER_CARI_KODU));
                Common.setItem(Dbase, lstCari, "@OZEL_KOD11", GetDefinitionId("LORVILIO_TANIMLAR", "@OZEL_KOD11", StockCard.OZEL_KOD11, i_BISPLASIYER_CARI_KODU));
                Common.setItem(Dbase, lstCari, "@OZEL_KOD12", GetDefinitionId("LORVILIO_TANIMLAR", "@OZEL_KOD12", StockCard.OZEL_KOD12, i_BISPLASIYER_CARI_KODU));

                // When REFERANS contains "ID=", the second segment of the text split on '=' is
                // looked up. The result overwrites both REFERANS_ID and ANA_REFERANS_ID on the
                // model. For example, "ID=42" looks up "42". Otherwise the model's own values are
                // written unchanged.
                if (!string.IsNullOrEmpty(StockCard.REFERANS) && StockCard.REFERANS.Contains("ID="))
                {
                    StockCard.REFERANS_ID = CommonFunction.GetReferenceId(Dbase, StockCard.REFERANS.Split(new char[] { '=' })[1]);
                    StockCard.ANA_REFERANS_ID = CommonFunction.GetReferenceId(Dbase, StockCard.REFERANS.Split(new char[] { '=' })[1]);
                }

                Common.setItem(Dbase, lstCari, "@REFERANS_ID", StockCard.REFERANS_ID);
                Common.setItem(Dbase, lstCari, "@ANA_REFERANS_ID", StockCard.ANA_REFERANS_ID);
                Common.setItem(Dbase, lstCari, "@Tarih", StockCard.TARIH.ToString());
                Common.setItem(Dbase, lstCari, "@REFERANS", StockCard.REFERANS);

                // A new record gets zeroed pricing and stock defaults, a payment type code and a
                // program sid, and is then written by ExecuteCommand. An existing record gets only
                // the upd_ parameters beside the shared ones. It is written through transUpdate,
                // limited by company code and id.
                if (bmfToFiyatKaydet)
                {
                    Common.setItem(Dbase, lstCari, "@FirstLine", 0);
                    Common.setItem(Dbase, lstCari, "@Tip", 0);
                    Common.setItem(Dbase, lstCari, "@CanExtend", 0);
                    Common.setItem(Dbase, lstCari, "@PDiscount", 0);
                    Common.setItem(Dbase, lstCari, "@price", 0);
                    Common.setItem(Dbase, lstCari, "@Currency", 0);
                    Common.setItem(Dbase, lstCari, "@vatcal", 0);
                    Common.setItem(Dbase, lstCari, "@taxGROUP", 0);
                    Common.setItem(Dbase, lstCari, "@Percent", 0);
                    Common.setItem(Dbase, lstCari, "@taxByLocation", 0);
                    Common.setItem(Dbase, lstCari, "@MinStock", 0);
                    Common.setItem(Dbase, lstCari, "@MaxStock", 0);
                    Common.setItem(Dbase, lstCari, "@OrderStock", 0);




                    Common.setItem(Dbase, lstCari, "@paytypecode", CommonFunction.fillODMTPCODE(Dbase));
                    Common.setItem(Dbase, lstCari, "@lorvilio_program_sid", -505);

                    CommonFunction.ExecuteCommand(Dbase, "ent_Lorvilio_Firma_V01_print_20180614", lstCari);
                }
                else
                {
                    Common.setItem(Dbase, lstCari, "@upd_paytypecode", CommonFunction.fillODMTPCODE(Dbase));
                    Common.setItem(Dbase, lstCari, "@upd_program_sid", -505);
                    CommonFunction.transUpdate(Dbase, "ent_Lorvilio_Firma_V01_print_20180614", lstCari,
                        "BISPLASIYERCARIKODU=" + i_BISPLASIYER_CARI_KODU + " and id=" + pg_Lorvilio_Customer_Id);
                }

                // Prices follow the same replace pattern as barcodes: they are logged, the old
                // rows for this record and company are deleted, and one row is written per sent
                // price.
                if (StockCard.StockCardPrice != null && StockCard.StockCardPrice.Count() > 0)
                {
                    for (int bc = 0; bc < StockCard.StockCardPrice.Count(); bc++)
                    {
                        CommonFunction.addLogCrm(Dbase, StockCard.StockCardPrice[bc]);
                    }

                    CommonFunction.ExecuteSql(Dbase,
                        "delete from Alinan_Fiyatlar_Tablosu where FIRMA=" + pg_Lorvilio_Customer_Id + " and BISPLASIYERID=" + i_BISPLASIYER_CARI_KODU, null);

                    foreach (StockCardPriceItem item in StockCard.StockCardPrice)
                    {
                        int MuhfiyatID = 0;

                        // A nonzero StockPriceTypeId is used directly, and zero falls back to a
                        // lookup by StockPriceTypeNo. For example, id 0 with number "2" resolves
                        // list "2" for this company.
                        if (item.StockPriceTypeId != 0)
                            MuhfiyatID = item.StockPriceTypeId;
                        else
                            MuhfiyatID = GetPriceListId(item.StockPriceTypeNo, i_BISPLASIYER_CARI_KODU);

                        // A list id that is not positive, from either source, raises a not-found
                        // fault naming the price type number.
                        if (MuhfiyatID <= 0)
                        {
                            ExceptionHelper.ThrowFaultException<GeneralException>(string.Format(Resources.ErrMessages.Err9530, item.StockPriceTypeNo), HttpStatusCode.NotFound);
                            continue;
                        }

                        Common.clearIDbItems(lstCari);
                        Common.setItem(Dbase, lstCari, "@BISPLASIYER_CARI_KODU", i_BISPLASIYER_CARI_KODU);
                        Common.setItem(Dbase, lstCari, "id", pg_Lorvilio_Customer_Id);
                        Common.setItem(Dbase, lstCari, "@FIYAT", item.Price);
                        Common.setItem(Dbase, lstCari, "@Tarih", item.TARIH.ToString());
                        Common.setItem(Dbase, lstCari, "@FIYAT_LISTESI_ID", MuhfiyatID);
                        // Every price row is stored as non-default.
                        Common.setItem(Dbase, lstCari, "@VARSAYILAN", 0);

                        CommonFunction.ExecuteCommand(Dbase, "Alinan_Fiyatlar_Tablosu", lstCari);
                    }
                }

                // Pictures are replaced the same way, but old rows are matched on
                // INTERNAL_REFERENCE rather than FIRMA.
                if (StockCard.StockCardPicture != null && StockCard.StockCardPicture.Count() > 0)
                {
                    for (int bc = 0; bc < StockCard.StockCardPicture.Count(); bc++)
                    {
                        CommonFunction.addLogCrm(Dbase, StockCard.StockCardPicture[bc]);
                    }

                    CommonFunction.ExecuteSql(Dbase, "delete from Alinan_FirmaResimTablosu where INTERNAL_REFERENCE=" + pg_Lorvilio_Customer_Id +
                                                           " and BISPLASIYERID=" + i_BISPLASIYER_CARI_KODU, null);
                    // Picture lines are numbered from 1 in list order.
                    int iLine = 1;

                    foreach (StockCardPicture item in StockCard.StockCardPicture)
                    {
                        Common.clearIDbItems(lstCari);
                        Common.setItem(Dbase, lstCari, "@BISPLASIYER_CARI_KODU", i_BISPLASIYER_CARI_KODU);
                        Common.setItem(Dbase, lstCari, "id", pg_Lorvilio_Customer_Id);
                        Common.setItem(Dbase, lstCari, "@Sira", iLine);
                        Common.setItem(Dbase, lstCari, "@GRUP_KODU", "RESIM");
                        // Only the file name is stored, without its folder or extension. For
                        // example, "img/shoe.jpg" becomes "shoe".
                        Common.setItem(Dbase, lstCari, "Alinan_FirmaResimTablosu",
                            System.IO.Path.GetFileNameWithoutExtension(item.StockPicture));

                        CommonFunction.ExecuteCommand(Dbase, "Alinan_FirmaResimTablosu", lstCari);
                        iLine++;
                    }
                }

                // fncLibfillProgramStart runs only after every write has finished, and the record
                // id is then returned.
                CommonFunction.fncLibfillProgramStart(Dbase);
                return pg_Lorvilio_Customer_Id;
            }
            catch (Exception E)
            {
                // On any exception in the main block, fncLibfillProgramEnd runs and the message
                // and exception are logged. The bare throw then rethrows the exception with its
                // original stack trace.
                CommonFunction.fncLibfillProgramEnd(Dbase);
                CommonFunction.AddMessageLog(Dbase, E.Message, E);
                throw;
            }
        }
    }
}
