/*
 * Stores a sales offer from an integration caller as one header row plus one row per item, all
 * inside a single Dbase transaction. After the API key matches, it resolves the company, the
 * period value, the user, the currency, the customer address and the depot. Each is looked up by
 * code when no id is given, and the address or depot is created when the lookup finds nothing.
 * Each item is matched to a stock record by id or by code to get its quantity count and list
 * price, unless it is a free-text line. The header then gets the reference chosen at the start,
 * the transaction commits and that reference is returned. Any exception inside is logged, kept
 * through SetLastError, rolled back and rethrown, and SqlSafe quotes the caller strings spliced
 * into SQL text built from Resource fragments.
 */
using System;
using System.Data;
using System.Collections;
using System.Net;
using CyraRia.WinSvc.Helper;
using CyraRia.WinSvc.Model;
namespace CyraRia.WinSvc;

public partial class EntegrasyonLib
{
    /// <summary>
    /// The NoInlining attribute keeps the JIT from inlining this method into its callers; on
    /// success it returns the REF value shared by the header and its lines.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public int AddSalesOfferNew(OfferModel newSalesOffer)
    {
        // The key is compared with Dbase.ProgramSeriNo before any transaction is begun, and a
        // mismatch is reported as NotFound with the sent key appended to the message.
        if (newSalesOffer.ApiKey != Dbase.ProgramSeriNo)
        {
            Dbase.RollBackTransaction();
            ExceptionHelper.ThrowFaultException<CurrentApikey>(Resource.ApiKeyIsWrongMessage + newSalesOffer.ApiKey, HttpStatusCode.NotFound);
            return -999;
        }

        try
        {
            int CompanyId = 0;
            int SalesPersonid = 0;
            // Company and the value used as Cperiodid fall back to the service-wide Dbase values
            // when the caller sends 0 or less.
            if (newSalesOffer.companyid > 0)
            {
                CompanyId = newSalesOffer.companyid;
            }
            else
            {
                CompanyId = Dbase.Companyid;
            }

            // The value chosen here goes into every Cperiodid column and, with the company and
            // REF, forms the filter that identifies the offer header.
            if (newSalesOffer.cperiodid > 0)
            {
                SalesPersonid = newSalesOffer.cperiodid;
            }
            else
            {
                SalesPersonid = Dbase.Cperiodid;
            }

            // Every write from here until the commit belongs to this transaction, and the catch
            // block rolls it back on any exception.
            Dbase.BeginTransaction();

            // One parameter list is reused for the depot insert, each item row and the header, so
            // it is cleared at the start of each item and again before the header is built.
            ArrayList alParams = new ArrayList();
            int RET = 0;
            int Cariid = 0;
            int Depid = 0;
            int currencyid = 0;
            bool isInformReferenceNull = false;

            // A nonzero actid is used directly; when it is 0 the user is looked up by actno, and a
            // result of -1 or 0 both count as not found.
            int trexusers_id = newSalesOffer.actid;
            if (newSalesOffer.actid == 0)
            {
                trexusers_id = Dbase.FieldToInt(Dbase.GetScalarValue(Resource.QRY_GetLorvilioUsersIdFromLorvilioUsers + CompanyId + Resource.QRY_GetLorvilioUsersIdFromLorvilioUsers_End + SqlSafe(newSalesOffer.actno) + Resource.MSSQL_GetCariIDFromCariCode_End));
                if (trexusers_id == -1 || trexusers_id == 0)
                {
                    Dbase.RollBackTransaction();
                    ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>(Resource.LorvilioUsersIdNotFoundException + newSalesOffer.actno, HttpStatusCode.NotFound);
                }
            }

            // The currency id is looked up for this company and user and is later written to the
            // header as currencies_id.
            currencyid = Dbase.FieldToInt(Dbase.GetScalarValue(Resource.QRY_GetAnaParaBirimID + CompanyId + Resource.QRY_GetAnaParaBirimID_End + trexusers_id));

            // When RET is 0, the reference comes from Dbase.GetTableMaxValue on the REF column of
            // the offer table and the flag is set, which later makes the header an insert carrying
            // that REF.
            if (RET == 0)
            {
                isInformReferenceNull = true;
                RET = Dbase.GetTableMaxValue(Resource.QRY_Invokesp_OfferCom, "REF");
            }

            // The address is matched on type, code, title, country, city, town and first address
            // line; -1 is treated as a failed query and 0 as no match, which creates the address.
            // Without an address, Cariid stays 0 and the header gets no Cariid.
            if (newSalesOffer.address != null)
            {
                var offAddress = newSalesOffer.address;
                Cariid = Dbase.FieldToInt(Dbase.GetScalarValue(Resource.QRY_GetCariIdFromCariCode + CompanyId + Resource.QRY_GetCariIdFromCariCode_End + (int)offAddress.AddressType + Resource.QRY_GetCariIdFromCariCode_End2 + SqlSafe(offAddress.Code) + Resource.QRY_GetCariIdFromCariCode_End3 + SqlSafe(offAddress.Title) + Resource.QRY_GetCariIdFromCariCode_End4 + SqlSafe(offAddress.Country) + Resource.QRY_GetCariIdFromCariCode_End5 + SqlSafe(offAddress.City) + Resource.QRY_GetCariIdFromCariCode_End6 + SqlSafe(offAddress.Town) + Resource.QRY_GetCariIdFromCariCode_End7 + SqlSafe(offAddress.Address1) + Resource.QRY_GetCariIdFromCariCode_End8));
                if (Cariid == -1)
                {
                    Dbase.RollBackTransaction();
                    ExceptionHelper.ThrowFaultException<CurrentApikey>(Resource.ExecuteScalarFault, HttpStatusCode.NotFound);
                    return -999;
                }
                if (Cariid == 0)
                {
                    Cariid = InsertAddress(newSalesOffer.address, trexusers_id, CompanyId);
                }
            }

            // A positive depotid is used as given; otherwise depotno is looked up. If both are
            // missing, Depid stays at or below 0 and the header gets no Depid parameter.
            Depid = newSalesOffer.depotid;
            if (Depid <= 0 && !string.IsNullOrEmpty(newSalesOffer.depotno))
            {
                Depid = Dbase.FieldToInt(Dbase.GetScalarValue(Resource.QRY_InformCariID + CompanyId + Resource.QRY_InformCariID_End + SqlSafe(newSalesOffer.depotno) + Resource.MSSQL_GetCariIDFromCariCode_End));
                if (Depid == -1)
                {
                    Dbase.RollBackTransaction();
                    ExceptionHelper.ThrowFaultException<CurrentApikey>(Resource.ExecuteScalarFault, HttpStatusCode.NotFound);
                    return -999;
                }
                if (Depid == 0)
                {
                    // A new depot id comes from GetTableMaxValue limited to this company, and the
                    // new row stores depotno as both kod and kodu with the current time as its
                    // record date.
                    Depid = Dbase.GetTableMaxValue(Resource.INFORM_CARIKONT_FIRM_DEP_TYPE, "vdepotid", Resource.CariDepContactName + CompanyId);
                    Dbase.AddParams(alParams, "Companyid", CompanyId);
                    Dbase.AddParams(alParams, "vdepotid", Depid);
                    Dbase.AddParams(alParams, "kod", newSalesOffer.depotno);
                    Dbase.AddParams(alParams, "kodu", newSalesOffer.depotno);
                    Dbase.AddParams(alParams, "kayittarihi", Dbase.GetDateTime());
                    Dbase.AddParams(alParams, "kaydeden", -505);
                    Dbase.InsertTable(Resource.INFORM_CARIKONT_FIRM_DEP_TYPE, alParams);

                    Dbase.WriteLog(Resource.LogDepotAdded + newSalesOffer.receiptno + Resource.LogDepotAdded_End + newSalesOffer.depotid, null);
                }
            }

            if (!isInformReferenceNull)
            {
                Dbase.RunCommand(Resource.QRY_InformOfferReferenceCom + CompanyId + Resource.QRY_InformOfferReferenceCom_End + SalesPersonid + Resource.QRY_InformOfferReferenceCom_End2 + RET, null);
            }

            // A null or empty item list leaves only the header to be written.
            if (newSalesOffer.SalesOfferItemList != null && newSalesOffer.SalesOfferItemList.Count > 0)
            {
                // miktarBir and miktarIki are declared outside the loop, so a free-text line
                // resets both of them to zero.
                int miktarBir = 0;
                double miktarIki = 0;
                // stkkod numbers the rows in list order, so three items get row_id 1, 2 and 3.
                int stkkod = 0;
                foreach (SalesOfferItem salesOfferItem in newSalesOffer.SalesOfferItemList)
                {
                    DataTable datatable;
                    stkkod += 1;

                    // A positive stockid is looked up by id and must exist; otherwise the item is
                    // looked up by stockno.
                    if (salesOfferItem.stockid > 0)
                    {
                        alParams.Clear();
                        datatable = Dbase.GetDataTable(Resource.QRY_GetProductNameStockToolsStokTip + CompanyId + Resource.QRY_GetProductNameStockToolsStokTip_End + salesOfferItem.stockid + Resource.MSSQL_GetCariIDFromCariCode_End);
                        if (Dbase.KayitVarmi(datatable))
                        {
                            // Both values pass through text conversion, so an empty or non-integer
                            // miktarsayisi throws a FormatException that ends in the catch block.
                            miktarBir = Convert.ToInt32(datatable.Rows[0]["miktarsayisi"].ToString());
                            miktarIki = Convert.ToDouble(datatable.Rows[0]["satisfiyati"].ToString());
                        }
                        else
                        {
                            Dbase.RollBackTransaction();
                            ExceptionHelper.ThrowFaultException<StockNotFoundException>(Resource.StockIdNotFoundExceptionError + salesOfferItem.stockid, HttpStatusCode.NotFound);
                        }
                        Dbase.DisposeDataTable(datatable);
                    }
                    else
                    {
                        alParams.Clear();
                        datatable = Dbase.GetDataTable(Resource.QRY_GetProductNameStockToolsStokTip + CompanyId + Resource.QRY_GetProductNameStockToolsStokTip_End2 + SqlSafe(salesOfferItem.stockno) + Resource.MSSQL_GetCariIDFromCariCode_End);
                        if (Dbase.KayitVarmi(datatable))
                        {
                            miktarBir = Convert.ToInt32(datatable.Rows[0]["miktarsayisi"].ToString());
                            miktarIki = Convert.ToDouble(datatable.Rows[0]["satisfiyati"].ToString());
                        }
                        else if (!string.IsNullOrEmpty(salesOfferItem.stockno) || string.IsNullOrEmpty(salesOfferItem.description))
                        {
                            Dbase.RollBackTransaction();
                            ExceptionHelper.ThrowFaultException<StockNotFoundException>(Resource.StockNotFoundPropExceptionError + salesOfferItem.stockno, HttpStatusCode.NotFound);
                        }
                        else
                        {
                            miktarBir = 0;
                            miktarIki = 0;
                        }
                        Dbase.DisposeDataTable(datatable);
                    }

                    Dbase.AddParams(alParams, "Companyid", CompanyId);
                    Dbase.AddParams(alParams, "Cperiodid", SalesPersonid);
                    Dbase.AddParams(alParams, "REF", RET);
                    Dbase.AddParams(alParams, "row_id", stkkod);
                    Dbase.AddParams(alParams, "miktarsayisi", miktarBir);
                    Dbase.AddParams(alParams, "adet", salesOfferItem.quantity);
                    Dbase.AddParams(alParams, "iskontooran", salesOfferItem.discount1);
                    Dbase.AddParams(alParams, "iskontotutar", salesOfferItem.DiscountAmount);
                    Dbase.AddParams(alParams, "dovfiyat", salesOfferItem.currprice);
                    Dbase.AddParams(alParams, "kur", salesOfferItem.currexc);
                    Dbase.AddParams(alParams, "kdvoran", salesOfferItem.vat);
                    Dbase.AddParams(alParams, "kdvtutar", salesOfferItem.VatAmount);
                    Dbase.AddParams(alParams, "teslimtarihi", salesOfferItem.deliverydate);
                    Dbase.AddParams(alParams, "varyantkodu", salesOfferItem.VariantCode);
                    Dbase.AddParams(alParams, "barkod", salesOfferItem.Barcode);
                    // A sent price above 0 wins; with price 0 and a stock satisfiyati of 12.5,
                    // birimtutari becomes 12.5.
                    Dbase.AddParams(alParams, "birimtutari", salesOfferItem.price > 0f ? salesOfferItem.price : miktarIki);
                    Dbase.AddParams(alParams, "dovizkodu", salesOfferItem.currcode);
                    Dbase.AddParams(alParams, "durum", (int)salesOfferItem.status);
                    Dbase.AddParams(alParams, "aciklama", salesOfferItem.description);
                    Dbase.AddParams(alParams, "aciklama2", salesOfferItem.Description2);
                    Dbase.AddParams(alParams, "birimid", salesOfferItem.UnitCode.ToString());
                    Dbase.AddParams(alParams, "fiyat", salesOfferItem.price);
                    // Both item dates take the offer's transdate with the time of day dropped.
                    Dbase.AddParams(alParams, "talepVerilenTarih", Dbase.FieldToDateTime(newSalesOffer.transdate).Date);
                    Dbase.AddParams(alParams, "teslimatTarihi", Dbase.FieldToDateTime(newSalesOffer.transdate).Date);
                    // With currprice 2.5 and quantity 4, dovtutar is 10. toplamtutar multiplies
                    // the sent price and not the fallback unit price, so a price of 0 gives 0
                    // there.
                    Dbase.AddParams(alParams, "dovtutar", salesOfferItem.currprice * salesOfferItem.quantity);
                    Dbase.AddParams(alParams, "toplamtutar", salesOfferItem.price * salesOfferItem.quantity);
                    Dbase.AddParams(alParams, "kayittarihi", Dbase.FieldToDateTime(newSalesOffer.insertdate));
                    Dbase.AddParams(alParams, "kaydeden", newSalesOffer.insertuserid);

                    // Each item row is inserted as soon as it is processed, inside the open
                    // transaction and before the header row exists.
                    Dbase.InsertTable(Resource.QRY_InformSaleOfferItemCom, alParams);

                    Dbase.WriteLog(Resource.LogOfferItemAdded + newSalesOffer.receiptno + Resource.LogOfferItemAdded_End + salesOfferItem.stockno + Resource.LogOfferItemAdded_End2 + salesOfferItem.quantity.ToString(), null);
                }
            }

            // A nonzero employeeid is used as text; when it is 0 the id is looked up by
            // employeeno. Convert.ToString turns a null or DBNull result into an empty string,
            // which leaves refuserid out, while non-numeric text makes Convert.ToInt32 throw into
            // the catch block.
            string ATFF = Convert.ToString(newSalesOffer.employeeid);
            if (newSalesOffer.employeeid == 0)
            {
                ATFF = Convert.ToString(Dbase.GetScalarValue(Resource.QRY_GetSalesPersonIdFromCode + CompanyId + Resource.QRY_GetSalesPersonIdFromCode_End + SqlSafe(newSalesOffer.employeeno) + Resource.MSSQL_GetCariIDFromCariCode_End));
            }

            alParams.Clear();
            // When ReplaceAfterGenerate returns true for ProjectCode and a backtick, the whole
            // offer is passed to WriteLog with 1 before the header is built.
            if (ReplaceAfterGenerate(newSalesOffer.ProjectCode, "`"))
            {
                WriteLog(newSalesOffer, 1);
            }

            Dbase.AddParams(alParams, "evrakno", newSalesOffer.receiptno);
            Dbase.AddParams(alParams, "belgeno", newSalesOffer.receiptno);
            Dbase.AddParams(alParams, "vdepotid", newSalesOffer.depotid);
            Dbase.AddParams(alParams, "paraBirimi", newSalesOffer.currcode);
            Dbase.AddParams(alParams, "trexusers_id", trexusers_id);
            Dbase.AddParams(alParams, "sepetturu", 5000);
            Dbase.AddParams(alParams, "MRPShipID", newSalesOffer.MRPShipID);
            Dbase.AddParams(alParams, "teklifAlisTarihi", Dbase.FieldToDateTime(newSalesOffer.transdate).Date);
            // The due date is the offer date plus the payment term in days; a term of 30 on an
            // offer dated the 1st gives the 31st.
            Dbase.AddParams(alParams, "teklifVadeTarihi", Dbase.FieldToDateTime(newSalesOffer.transdate).Date.AddDays(newSalesOffer.PaymentTerm));
            Dbase.AddParams(alParams, "talepVerilenTarih", Dbase.FieldToDateTime(newSalesOffer.transdate).Date);
            Dbase.AddParams(alParams, "teslimatTarihi", Dbase.FieldToDateTime(newSalesOffer.transdate).Date);
            Dbase.AddParams(alParams, "aciklama2", newSalesOffer.Description2);
            Dbase.AddParams(alParams, "birimid", newSalesOffer.ProjectCode.ToString());
            if (!string.IsNullOrEmpty(ATFF))
            {
                Dbase.AddParams(alParams, "refuserid", Convert.ToInt32(ATFF));
            }
            Dbase.AddParams(alParams, "aciklama", newSalesOffer.description);
            Dbase.AddParams(alParams, "ekrantipi", 111);
            Dbase.AddParams(alParams, "currencies_id", currencyid);
            Dbase.AddParams(alParams, "durum", (int)newSalesOffer.OfferStatus);
            Dbase.AddParams(alParams, "teklifiskontoorani", newSalesOffer.discount1);
            Dbase.AddParams(alParams, "dovtutar", newSalesOffer.currtotal);
            Dbase.AddParams(alParams, "toplamtutar", newSalesOffer.total);
            Dbase.AddParams(alParams, "teklifiskontotutari", newSalesOffer.discountsum);
            Dbase.AddParams(alParams, "teklifkdvtutari", newSalesOffer.vatsum);
            Dbase.AddParams(alParams, "teklifnettutar", newSalesOffer.NetTotal);
            Dbase.AddParams(alParams, "kur", newSalesOffer.currexc);
            Dbase.AddParams(alParams, "kdvoran", newSalesOffer.VatRate);
            Dbase.AddParams(alParams, "kdvoran", newSalesOffer.VatRate);
            Dbase.AddParams(alParams, "odemevadesi", newSalesOffer.PaymentTerm);
            Dbase.AddParams(alParams, "odemevadesi2", newSalesOffer.PaymentTerm);
            if (Depid > 0)
            {
                Dbase.AddParams(alParams, "vdepotid", Depid);
            }
            if (Cariid > 0)
            {
                Dbase.AddParams(alParams, "Cariid", Cariid);
            }
            // The insert path adds the company, period value, REF and creation fields to the same
            // header parameters. The update path instead records the update time and filters on
            // company, period value and REF.
            if (isInformReferenceNull)
            {
                Dbase.AddParams(alParams, "Companyid", CompanyId);
                Dbase.AddParams(alParams, "Cperiodid", SalesPersonid);
                Dbase.AddParams(alParams, "REF", RET);
                Dbase.AddParams(alParams, "kayittarihi", Dbase.FieldToDateTime(newSalesOffer.insertdate));
                Dbase.AddParams(alParams, "kaydeden", newSalesOffer.insertuserid);
                Dbase.InsertTable(Resource.QRY_Invokesp_OfferCom, alParams);
                Dbase.WriteLog(Resource.LogOfferAdded + newSalesOffer.receiptno, null);
            }
            else
            {
                Dbase.AddParams(alParams, "guncellemetarihi", Dbase.GetDateTime());
                Dbase.AddParams(alParams, "guncelleyen", -505);
                Dbase.UpdateTable(Resource.QRY_Invokesp_OfferCom, alParams, Resource.CariDepContactName + CompanyId + Resource.QRY_InformOfferReferenceCom_End + SalesPersonid + Resource.QRY_InformOfferReferenceCom_End2 + RET);
                Dbase.WriteLog(Resource.LogOfferUpdated + newSalesOffer.receiptno, null);
            }

            // Lines and header are committed together at the end, so a fault thrown before this
            // point writes nothing that was not already committed by Dbase.
            Dbase.CommitTransaction();
            return RET;
        }
        catch (Exception E)
        {
            // Every exception from the try block ends here: it is logged with the receipt number,
            // its message is stored through SetLastError, the transaction is rolled back and the
            // exception is rethrown to the caller.
            Dbase.WriteLog(Resource.LogOfferError + newSalesOffer.receiptno, E);
            SetLastError(E.Message);
            Dbase.RollBackTransaction();

            throw E;
        }
    }

    /// <summary>
    /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example d'or
    /// becomes d''or, and null stays null.
    /// </summary>
    private static string SqlSafe(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }
}
