using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using CyraRia.WinSvc.Helper;
using CyraRia.WinSvc.Model;

namespace CyraRia.WinSvc
{
    public partial class EntegrasyonLib
    {
        public int AddStockCard(CyraRia.WinSvc.Model.StockCardModel StockCard)
        {
            if (StockCard == null)
            { // Boş Model
                CommonFunction.AddMessageLog(UjgumSexm, "Boş Model", null);
                ExceptionHelper.ThrowFaultException(Resources.ErrMessages.Err85);
                return -999;
            }

            if (StockCard.CustomerCode != UjgumSexm.ProgramSeriNo)
            {
                CommonFunction.fncLibfillProgramEnd(UjgumSexm);
                ExceptionHelper.ThrowFaultException<CurrentApikey>(string.Format(Resources.ErrMessages.Err1694, StockCard.CustomerCode), HttpStatusCode.NotFound);
                return -999;
            }

            CommonFunction.addLogCrm(UjgumSexm, StockCard);

            try
            {
                int i_BISPLASIYER_CARI_KODU = 0;
                if (StockCard.BISPLASIYER_CARI_KODU > 0)
                    i_BISPLASIYER_CARI_KODU = (int)StockCard.BISPLASIYER_CARI_KODU;
                else
                {
                    i_BISPLASIYER_CARI_KODU = UjgumSexm.Companyid;
                }

                CommonFunction.ConnGlob(UjgumSexm);

                int pg_Lorvilio_Customer_Id = 0;
                bool bmfToFiyatKaydet = true;
                long lValue = StockCard.CUSTOMER_CODE;

                int i;
                if (int.TryParse(lValue.ToString(), out i) && i > 0)
                {
                    pDrSmfal1 = (DataTable)CommonFunction.GetData(UjgumSexm,
                        "select * from LORVILIO_CUSTOMER where BISPLASIYERCARIKODU= '" + i_BISPLASIYER_CARI_KODU +
                        "' and DEFINITION_= '" + (StockCard.STOCK_CODE ?? "").Replace("'", "''") +
                        "' and CUSTOMER_CODE= '" + StockCard.CUSTOMER_CODE + "'");
                }
                else
                {
                    pDrSmfal1 = (DataTable)CommonFunction.GetData(UjgumSexm,
                        "select * from LORVILIO_CUSTOMER where BISPLASIYERCARIKODU= '" + i_BISPLASIYER_CARI_KODU +
                        "' and DEFINITION_= '" + (StockCard.STOCK_CODE ?? "").Replace("'", "''") + "'");
                }
                if (pDrSmfal1 != null && pDrSmfal1.Rows.Count > 0)
                {
                    pg_Lorvilio_Customer_Id = CommonFunction.ToInt(UjgumSexm, pDrSmfal1.Rows[0]["id"].ToString());

                    bmfToFiyatKaydet = false;
                }
                else
                {
                    pg_Lorvilio_Customer_Id = CommonFunction.transInsert(UjgumSexm, "ent_Lorvilio_Firma_V01_print_20180614", "id");
                    bmfToFiyatKaydet = true;
                }

                ArrayList lstCari = new ArrayList();

                if (StockCard.StockBarcode != null && StockCard.StockBarcode.Count() > 0)
                {
                    for (int bc = 0; bc < StockCard.StockBarcode.Count(); bc++)
                    {
                        CommonFunction.addLogCrm(UjgumSexm, StockCard.StockBarcode[bc]);
                    }

                    CommonFunction.ExecuteSql(UjgumSexm,
                        "delete from Alinan_Seriler_Tablosu where FIRMA=" + pg_Lorvilio_Customer_Id + " and BISPLASIYERCARIKODU=" + i_BISPLASIYER_CARI_KODU, null);

                    int c = 0;
                    foreach (StockCardBarcodeItem barcode in StockCard.StockBarcode)
                    {
                        c++;
                        Common.clearIDbItems(lstCari);
                        Common.setItem(UjgumSexm, lstCari, "@BISPLASIYER_CARI_KODU", i_BISPLASIYER_CARI_KODU);
                        Common.setItem(UjgumSexm, lstCari, "id", pg_Lorvilio_Customer_Id);
                        Common.setItem(UjgumSexm, lstCari, "@BIRIM_ID", GetUnitId(StockCard.BIRIM, i_BISPLASIYER_CARI_KODU));
                        Common.setItem(UjgumSexm, lstCari, "@BARKOD_SATISA", barcode.BARKOD);
                        Common.setItem(UjgumSexm, lstCari, "@Sira", c);
                        Common.setItem(UjgumSexm, lstCari, "@BARKOD_TIPI", (int)barcode.BARKOD_TIPI);

                        CommonFunction.ExecuteCommand(UjgumSexm, "Alinan_Seriler_Tablosu", lstCari);
                    }
                }

                Common.clearIDbItems(lstCari);


                Common.setItem(UjgumSexm, lstCari, "@BISPLASIYER_CARI_KODU", i_BISPLASIYER_CARI_KODU);
                Common.setItem(UjgumSexm, lstCari, "id", pg_Lorvilio_Customer_Id);

                Common.setItem(UjgumSexm, lstCari, "@STOCK_CODE", StockCard.STOCK_CODE);
                Common.setItem(UjgumSexm, lstCari, "@CUSTOMERPRICELIST", StockCard.CUSTOMERPRICELIST);
                Common.setItem(UjgumSexm, lstCari, "@PAYTERMCODE", StockCard.PAYTERMCODE);
                Common.setItem(UjgumSexm, lstCari, "@CUSTOMERAUTHCODE", 900);
                Common.setItem(UjgumSexm, lstCari, "@PRICEEXTEND", StockCard.PRICEEXTEND);
                Common.setItem(UjgumSexm, lstCari, "@PRICEONTAX", StockCard.PRICEONTAX);
                Common.setItem(UjgumSexm, lstCari, "@BIRIM_ID", GetUnitId(StockCard.BIRIM, i_BISPLASIYER_CARI_KODU));
                Common.setItem(UjgumSexm, lstCari, "@KAMPANYA_KDVDURUM_YUZDE", (int)StockCard.KDV_ORANI);
                Common.setItem(UjgumSexm, lstCari, "@GRUP_KODU", GetDefinitionId("LORVILIO_TANIMLAR", "@GRUP_KODU", StockCard.GRUP_KODU, i_BISPLASIYER_CARI_KODU));
                Common.setItem(UjgumSexm, lstCari, "@URETICI_KODU", GetDefinitionId("LORVILIO_TANIMLAR", "@URETICI_KODU", StockCard.URETICI_KODU, i_BISPLASIYER_CARI_KODU));
                Common.setItem(UjgumSexm, lstCari, "@OZEL_KOD1", GetDefinitionId("LORVILIO_TANIMLAR", "@OZEL_KOD1", StockCard.OZEL_KOD1, i_BISPLASIYER_CARI_KODU));
                Common.setItem(UjgumSexm, lstCari, "@OZEL_KOD2", GetDefinitionId("LORVILIO_TANIMLAR", "@OZEL_KOD2", StockCard.OZEL_KOD2, i_BISPLASIYER_CARI_KODU));
                Common.setItem(UjgumSexm, lstCari, "@OZEL_KOD3", GetDefinitionId("LORVILIO_TANIMLAR", "@OZEL_KOD3", StockCard.OZEL_KOD3, i_BISPLASIYER_CARI_KODU));
                Common.setItem(UjgumSexm, lstCari, "@OZEL_KOD4", GetDefinitionId("LORVILIO_TANIMLAR", "@OZEL_KOD4", StockCard.OZEL_KOD4, i_BISPLASIYER_CARI_KODU));
                Common.setItem(UjgumSexm, lstCari, "@OZEL_KOD5", GetDefinitionId("LORVILIO_TANIMLAR", "@OZEL_KOD5", StockCard.OZEL_KOD5, i_BISPLASIYER_CARI_KODU));
                Common.setItem(UjgumSexm, lstCari, "@OZEL_KOD6", GetDefinitionId("LORVILIO_TANIMLAR", "@OZEL_KOD6", StockCard.OZEL_KOD6, i_BISPLASIYER_CARI_KODU));
                Common.setItem(UjgumSexm, lstCari, "@OZEL_KOD7", GetDefinitionId("LORVILIO_TANIMLAR", "@OZEL_KOD7", StockCard.OZEL_KOD7, i_BISPLASIYER_CARI_KODU));
                Common.setItem(UjgumSexm, lstCari, "@OZEL_KOD8", GetDefinitionId("LORVILIO_TANIMLAR", "@OZEL_KOD8", StockCard.OZEL_KOD8, i_BISPLASIYER_CARI_KODU));
                Common.setItem(UjgumSexm, lstCari, "@OZEL_KOD9", GetDefinitionId("LORVILIO_TANIMLAR", "@OZEL_KOD9", StockCard.OZEL_KOD9, i_BISPLASIYER_CARI_KODU));
                Common.setItem(UjgumSexm, lstCari, "@OZEL_KOD10", GetDefinitionId("LORVILIO_TANIMLAR", "@OZEL_KOD10", StockCard.OZEL_KOD10, i_BISPLASIYER_CARI_KODU));
                Common.setItem(UjgumSexm, lstCari, "@OZEL_KOD11", GetDefinitionId("LORVILIO_TANIMLAR", "@OZEL_KOD11", StockCard.OZEL_KOD11, i_BISPLASIYER_CARI_KODU));
                Common.setItem(UjgumSexm, lstCari, "@OZEL_KOD12", GetDefinitionId("LORVILIO_TANIMLAR", "@OZEL_KOD12", StockCard.OZEL_KOD12, i_BISPLASIYER_CARI_KODU));

                if (!string.IsNullOrEmpty(StockCard.REFERANS) && StockCard.REFERANS.Contains("ID="))
                {
                    StockCard.REFERANS_ID = CommonFunction.GetReferenceId(UjgumSexm, StockCard.REFERANS.Split(new char[] { '=' })[1]);
                    StockCard.ANA_REFERANS_ID = CommonFunction.GetReferenceId(UjgumSexm, StockCard.REFERANS.Split(new char[] { '=' })[1]);
                }

                Common.setItem(UjgumSexm, lstCari, "@REFERANS_ID", StockCard.REFERANS_ID);
                Common.setItem(UjgumSexm, lstCari, "@ANA_REFERANS_ID", StockCard.ANA_REFERANS_ID);
                Common.setItem(UjgumSexm, lstCari, "@Tarih", StockCard.TARIH.ToString());
                Common.setItem(UjgumSexm, lstCari, "@REFERANS", StockCard.REFERANS);

                if (bmfToFiyatKaydet)
                {
                    Common.setItem(UjgumSexm, lstCari, "@FirstLine", 0);
                    Common.setItem(UjgumSexm, lstCari, "@Tip", 0);
                    Common.setItem(UjgumSexm, lstCari, "@CanExtend", 0);
                    Common.setItem(UjgumSexm, lstCari, "@PDiscount", 0);
                    Common.setItem(UjgumSexm, lstCari, "@price", 0);
                    Common.setItem(UjgumSexm, lstCari, "@Currency", 0);
                    Common.setItem(UjgumSexm, lstCari, "@vatcal", 0);
                    Common.setItem(UjgumSexm, lstCari, "@taxGROUP", 0);
                    Common.setItem(UjgumSexm, lstCari, "@Percent", 0);
                    Common.setItem(UjgumSexm, lstCari, "@taxByLocation", 0);
                    Common.setItem(UjgumSexm, lstCari, "@MinStock", 0);
                    Common.setItem(UjgumSexm, lstCari, "@MaxStock", 0);
                    Common.setItem(UjgumSexm, lstCari, "@OrderStock", 0);




                    Common.setItem(UjgumSexm, lstCari, "@paytypecode", CommonFunction.fillODMTPCODE(UjgumSexm));
                    Common.setItem(UjgumSexm, lstCari, "@lorvilio_program_sid", -505);

                    CommonFunction.ExecuteCommand(UjgumSexm, "ent_Lorvilio_Firma_V01_print_20180614", lstCari);
                }
                else
                {
                    Common.setItem(UjgumSexm, lstCari, "@upd_paytypecode", CommonFunction.fillODMTPCODE(UjgumSexm));
                    Common.setItem(UjgumSexm, lstCari, "@upd_program_sid", -505);
                    CommonFunction.transUpdate(UjgumSexm, "ent_Lorvilio_Firma_V01_print_20180614", lstCari,
                        "BISPLASIYERCARIKODU=" + i_BISPLASIYER_CARI_KODU + " and id=" + pg_Lorvilio_Customer_Id);
                }

                if (StockCard.StockCardPrice != null && StockCard.StockCardPrice.Count() > 0)
                {
                    for (int bc = 0; bc < StockCard.StockCardPrice.Count(); bc++)
                    {
                        CommonFunction.addLogCrm(UjgumSexm, StockCard.StockCardPrice[bc]);
                    }

                    CommonFunction.ExecuteSql(UjgumSexm,
                        "delete from Alinan_Fiyatlar_Tablosu where FIRMA=" + pg_Lorvilio_Customer_Id + " and BISPLASIYERID=" + i_BISPLASIYER_CARI_KODU, null);

                    foreach (StockCardPriceItem item in StockCard.StockCardPrice)
                    {
                        int MuhfiyatID = 0;

                        if (item.FIYAT_LISTESI_ID != 0)
                            MuhfiyatID = item.FIYAT_LISTESI_ID;
                        else
                            MuhfiyatID = GetPriceListId(item.FIYAT_LISTESI, i_BISPLASIYER_CARI_KODU);

                        if (MuhfiyatID <= 0)
                        {
                            ExceptionHelper.ThrowFaultException<GeneralException>(string.Format(Resources.ErrMessages.Err9530, item.FIYAT_LISTESI), HttpStatusCode.NotFound);
                            continue;
                        }

                        Common.clearIDbItems(lstCari);
                        Common.setItem(UjgumSexm, lstCari, "@BISPLASIYER_CARI_KODU", i_BISPLASIYER_CARI_KODU);
                        Common.setItem(UjgumSexm, lstCari, "id", pg_Lorvilio_Customer_Id);
                        Common.setItem(UjgumSexm, lstCari, "@FIYAT", item.FIYAT);
                        Common.setItem(UjgumSexm, lstCari, "@Tarih", item.TARIH.ToString());
                        Common.setItem(UjgumSexm, lstCari, "@FIYAT_LISTESI_ID", MuhfiyatID);
                        Common.setItem(UjgumSexm, lstCari, "@VARSAYILAN", 0);

                        CommonFunction.ExecuteCommand(UjgumSexm, "Alinan_Fiyatlar_Tablosu", lstCari);
                    }
                }

                if (StockCard.StockCardPicture != null && StockCard.StockCardPicture.Count() > 0)
                {
                    for (int bc = 0; bc < StockCard.StockCardPicture.Count(); bc++)
                    {
                        CommonFunction.addLogCrm(UjgumSexm, StockCard.StockCardPicture[bc]);
                    }

                    CommonFunction.ExecuteSql(UjgumSexm, "delete from Alinan_FirmaResimTablosu where INTERNAL_REFERENCE=" + pg_Lorvilio_Customer_Id +
                                                           " and BISPLASIYERID=" + i_BISPLASIYER_CARI_KODU, null);
                    int iLine = 1;

                    foreach (StockCardPicture item in StockCard.StockCardPicture)
                    {
                        Common.clearIDbItems(lstCari);
                        Common.setItem(UjgumSexm, lstCari, "@BISPLASIYER_CARI_KODU", i_BISPLASIYER_CARI_KODU);
                        Common.setItem(UjgumSexm, lstCari, "id", pg_Lorvilio_Customer_Id);
                        Common.setItem(UjgumSexm, lstCari, "@Sira", iLine);
                        Common.setItem(UjgumSexm, lstCari, "@GRUP_KODU", "RESIM");
                        Common.setItem(UjgumSexm, lstCari, "Alinan_FirmaResimTablosu",
                            System.IO.Path.GetFileNameWithoutExtension(item.PICTURE_URL));

                        CommonFunction.ExecuteCommand(UjgumSexm, "Alinan_FirmaResimTablosu", lstCari);
                        iLine++;
                    }
                }

                CommonFunction.fncLibfillProgramStart(UjgumSexm);
                return pg_Lorvilio_Customer_Id;
            }
            catch (Exception E)
            {
                CommonFunction.fncLibfillProgramEnd(UjgumSexm);
                CommonFunction.AddMessageLog(UjgumSexm, E.Message, E);
                return -999;
            }
        }
    }
}
