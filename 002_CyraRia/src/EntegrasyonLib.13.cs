using System;
using System.Data;
using System.Collections;
using System.Net;
using CyraRia.WinSvc.Helper;
using CyraRia.WinSvc.Model;
namespace CyraRia.WinSvc;

public partial class EntegrasyonLib
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public int AddSalesOfferNew(OfferModel newSalesOffer)
    {
        // The key is checked before any database work and before the try block, so a wrong key
        // never opens a connection and its fault goes straight to the caller.
        if (newSalesOffer.ApiKey != Dbase.ProgramSeriNo)
        {
            Dbase.Close();
            ExceptionHelper.ThrowFaultException<CurrentApikey>(Resource.ApiKeyIsWrongMessage + newSalesOffer.ApiKey, HttpStatusCode.NotFound);
            return -999;
        }

        try
        {
            int CompanyId = 0;
            int SalesPersonid = 0;
            // Company and the value used as Cperiodid fall back to the service-wide Dbase values
            // when the caller sends 0 or less.
            if (newSalesOffer.Companyid > 0)
            {
                CompanyId = newSalesOffer.Companyid;
            }
            else
            {
                CompanyId = Dbase.Companyid;
            }

            if (newSalesOffer.Cperiodid > 0)
            {
                SalesPersonid = newSalesOffer.Cperiodid;
            }
            else
            {
                SalesPersonid = Dbase.Cperiodid;
            }

            Dbase.Open();

            ArrayList alParams = new ArrayList();
            int RET = 0;
            int Cariid = 0;
            int Depid = 0;
            int currencyid = 0;
            bool isInformReferenceNull = false;

            int trexusers_id = newSalesOffer.trexusers_id;
            // A trexusers_id of 0 means the user is resolved from authorizedperson. A result of 0
            // or -1 ends the call with a not-found fault.
            if (newSalesOffer.trexusers_id == 0)
            {
                trexusers_id = Dbase.ToInt(Dbase.ExecuteScalar(Resource.QRY_GetLorvilioUsersIdFromLorvilioUsers + CompanyId + Resource.QRY_GetLorvilioUsersIdFromLorvilioUsers_End + SqlSafe(newSalesOffer.authorizedperson) + Resource.MSSQL_GetCariIDFromCariCode_End));
                if (trexusers_id == -1 || trexusers_id == 0)
                {
                    Dbase.Close();
                    ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>(Resource.LorvilioUsersIdNotFoundException + newSalesOffer.authorizedperson, HttpStatusCode.NotFound);
                }
            }

            currencyid = Dbase.ToInt(Dbase.ExecuteScalar(Resource.QRY_GetAnaParaBirimID + CompanyId + Resource.QRY_GetAnaParaBirimID_End + trexusers_id));

            // RET is still 0 here, so this branch always runs: a new offer REF is always reserved,
            // isInformReferenceNull is always true, and the header is always inserted, never
            // updated.
            if (RET == 0)
            {
                isInformReferenceNull = true;
                RET = Dbase.ExecuteInsertAndGetId(Resource.QRY_Invokesp_OfferCom, "REF");
            }

            if (newSalesOffer.AddressModel != null)
            {
                var offAddress = newSalesOffer.AddressModel;
                // An address is matched on currency type, code, name, country, city, town and
                // street together, so a change in any field creates a new address record.
                Cariid = Dbase.ToInt(Dbase.ExecuteScalar(Resource.QRY_GetCariIdFromCariCode + CompanyId + Resource.QRY_GetCariIdFromCariCode_End + (int)offAddress.CurrencyType + Resource.QRY_GetCariIdFromCariCode_End2 + SqlSafe(offAddress.Code) + Resource.QRY_GetCariIdFromCariCode_End3 + SqlSafe(offAddress.Name) + Resource.QRY_GetCariIdFromCariCode_End4 + SqlSafe(offAddress.Country) + Resource.QRY_GetCariIdFromCariCode_End5 + SqlSafe(offAddress.City) + Resource.QRY_GetCariIdFromCariCode_End6 + SqlSafe(offAddress.Town) + Resource.QRY_GetCariIdFromCariCode_End7 + SqlSafe(offAddress.Street) + Resource.QRY_GetCariIdFromCariCode_End8));
                // -1 marks a failed scalar query. It is told apart from 0, which means no match
                // and leads to inserting the address.
                if (Cariid == -1)
                {
                    Dbase.Close();
                    ExceptionHelper.ThrowFaultException<CurrentApikey>(Resource.ExecuteScalarFault, HttpStatusCode.NotFound);
                    return -999;
                }
                if (Cariid == 0)
                {
                    Cariid = InsertAddress(newSalesOffer.AddressModel, trexusers_id, CompanyId);
                }
            }

            Depid = newSalesOffer.DepCode;
            // The depot is looked up by FactoryCode only when DepCode is 0 or less. When nothing
            // matches, a new depot is created with that code as both its kod and kodu.
            if (Depid <= 0 && !string.IsNullOrEmpty(newSalesOffer.FactoryCode))
            {
                Depid = Dbase.ToInt(Dbase.ExecuteScalar(Resource.QRY_InformCariID + CompanyId + Resource.QRY_InformCariID_End + SqlSafe(newSalesOffer.FactoryCode) + Resource.MSSQL_GetCariIDFromCariCode_End));
                if (Depid == -1)
                {
                    Dbase.Close();
                    ExceptionHelper.ThrowFaultException<CurrentApikey>(Resource.ExecuteScalarFault, HttpStatusCode.NotFound);
                    return -999;
                }
                if (Depid == 0)
                {
                    Depid = Dbase.GetNewId(Resource.INFORM_CARIKONT_FIRM_DEP_TYPE, "vdepotid", Resource.CariDepContactName + CompanyId);
                    Dbase.AddParameter(alParams, "Companyid", CompanyId);
                    Dbase.AddParameter(alParams, "vdepotid", Depid);
                    Dbase.AddParameter(alParams, "kod", newSalesOffer.FactoryCode);
                    Dbase.AddParameter(alParams, "kodu", newSalesOffer.FactoryCode);
                    Dbase.AddParameter(alParams, "kayittarihi", Dbase.GetServerDateTime());
                    // -505 is used as the recorder id for records the service creates itself. The
                    // same id appears as guncelleyen in the update branch.
                    Dbase.AddParameter(alParams, "kaydeden", -505);
                    Dbase.InsertLog(Resource.INFORM_CARIKONT_FIRM_DEP_TYPE, alParams);

                    Dbase.Log(Resource.LogDepotAdded + newSalesOffer.OfferNo + Resource.LogDepotAdded_End + newSalesOffer.DepCode, null);
                }
            }

            // This step runs only for an existing reference and so is skipped while RET is always
            // newly created.
            if (!isInformReferenceNull)
            {
                Dbase.ExecuteNonQuery(Resource.QRY_InformOfferReferenceCom + CompanyId + Resource.QRY_InformOfferReferenceCom_End + SalesPersonid + Resource.QRY_InformOfferReferenceCom_End2 + RET, null);
            }

            if (newSalesOffer.SalesOfferItemList != null && newSalesOffer.SalesOfferItemList.Count > 0)
            {
                // miktarBir and miktarIki are declared outside the loop, so a free-text line
                // resets miktarBir but keeps miktarIki from the line before it.
                int miktarBir = 0;
                double miktarIki = 0;
                int stkkod = 0;
                foreach (SalesOfferItem salesOfferItem in newSalesOffer.SalesOfferItemList)
                {
                    DataTable datatable;
                    // stkkod numbers the lines 1, 2, 3 in list order and is written as row_id, so
                    // the order of SalesOfferItemList fixes the row numbers.
                    stkkod += 1;

                    if (salesOfferItem.ProductId > 0)
                    {
                        // The list is cleared before each line's lookup because the same alParams
                        // collects every line's insert parameters and also held the depot
                        // parameters.
                        alParams.Clear();
                        datatable = Dbase.ExecuteDataTable(Resource.QRY_GetProductNameStockToolsStokTip + CompanyId + Resource.QRY_GetProductNameStockToolsStokTip_End + salesOfferItem.ProductId + Resource.MSSQL_GetCariIDFromCariCode_End);
                        if (Dbase.isRecordFound(datatable))
                        {
                            miktarBir = Convert.ToInt32(datatable.Rows[0]["miktarsayisi"].ToString());
                            miktarIki = Convert.ToDouble(datatable.Rows[0]["satisfiyati"].ToString());
                        }
                        else
                        {
                            Dbase.Close();
                            ExceptionHelper.ThrowFaultException<StockNotFoundException>(Resource.StockIdNotFoundExceptionError + salesOfferItem.ProductId, HttpStatusCode.NotFound);
                        }
                        Dbase.DisposeDataTable(datatable);
                    }
                    else
                    {
                        alParams.Clear();
                        datatable = Dbase.ExecuteDataTable(Resource.QRY_GetProductNameStockToolsStokTip + CompanyId + Resource.QRY_GetProductNameStockToolsStokTip_End2 + SqlSafe(salesOfferItem.ProductCode) + Resource.MSSQL_GetCariIDFromCariCode_End);
                        if (Dbase.isRecordFound(datatable))
                        {
                            miktarBir = Convert.ToInt32(datatable.Rows[0]["miktarsayisi"].ToString());
                            miktarIki = Convert.ToDouble(datatable.Rows[0]["satisfiyati"].ToString());
                        }
                        else if (!string.IsNullOrEmpty(salesOfferItem.ProductCode) || string.IsNullOrEmpty(salesOfferItem.Description))
                        {
                            Dbase.Close();
                            ExceptionHelper.ThrowFaultException<StockNotFoundException>(Resource.StockNotFoundPropExceptionError + salesOfferItem.ProductCode, HttpStatusCode.NotFound);
                        }
                        else
                        {
                            miktarBir = 0;
                        }
                        Dbase.DisposeDataTable(datatable);
                    }

                    Dbase.AddParameter(alParams, "Companyid", CompanyId);
                    Dbase.AddParameter(alParams, "Cperiodid", SalesPersonid);
                    Dbase.AddParameter(alParams, "REF", RET);
                    Dbase.AddParameter(alParams, "row_id", stkkod);
                    Dbase.AddParameter(alParams, "miktarsayisi", miktarBir);
                    Dbase.AddParameter(alParams, "adet", salesOfferItem.Quantity);
                    Dbase.AddParameter(alParams, "iskontooran", salesOfferItem.DiscountRate);
                    Dbase.AddParameter(alParams, "iskontotutar", salesOfferItem.DiscountAmount);
                    Dbase.AddParameter(alParams, "dovfiyat", salesOfferItem.CurrencyPrice);
                    Dbase.AddParameter(alParams, "kur", salesOfferItem.ExchangeRate);
                    Dbase.AddParameter(alParams, "kdvoran", salesOfferItem.VatRate);
                    Dbase.AddParameter(alParams, "kdvtutar", salesOfferItem.VatAmount);
                    Dbase.AddParameter(alParams, "teslimtarihi", salesOfferItem.DueDate);
                    Dbase.AddParameter(alParams, "varyantkodu", salesOfferItem.VariantCode);
                    Dbase.AddParameter(alParams, "barkod", salesOfferItem.Barcode);
                    // A caller unit price wins only when it is above zero; otherwise the product's
                    // stored sale price (satisfiyati) is used.
                    Dbase.AddParameter(alParams, "birimtutari", salesOfferItem.UnitPrice > 0f ? salesOfferItem.UnitPrice : miktarIki);
                    Dbase.AddParameter(alParams, "dovizkodu", salesOfferItem.CurrencyCode);
                    Dbase.AddParameter(alParams, "durum", (int)salesOfferItem.Status);
                    Dbase.AddParameter(alParams, "aciklama", salesOfferItem.Description);
                    Dbase.AddParameter(alParams, "aciklama2", salesOfferItem.Description2);
                    // UnitCode and ProjectCode are dereferenced with ToString, so a null value
                    // throws and sends the call to the catch block.
                    Dbase.AddParameter(alParams, "birimid", salesOfferItem.UnitCode.ToString());
                    Dbase.AddParameter(alParams, "fiyat", salesOfferItem.Price);
                    // Both line date fields take the offer date with its time cut off, the same as
                    // the matching header fields.
                    Dbase.AddParameter(alParams, "talepVerilenTarih", Dbase.ToDateTime(newSalesOffer.OfferDate).Date);
                    Dbase.AddParameter(alParams, "teslimatTarihi", Dbase.ToDateTime(newSalesOffer.OfferDate).Date);
                    Dbase.AddParameter(alParams, "dovtutar", salesOfferItem.CurrencyPrice * salesOfferItem.Quantity);
                    Dbase.AddParameter(alParams, "toplamtutar", salesOfferItem.Price * salesOfferItem.Quantity);
                    Dbase.AddParameter(alParams, "kayittarihi", Dbase.ToDateTime(newSalesOffer.RecordDate));
                    Dbase.AddParameter(alParams, "kaydeden", newSalesOffer.RecordUser);

                    Dbase.InsertLog(Resource.QRY_InformSaleOfferItemCom, alParams);

                    Dbase.Log(Resource.LogOfferItemAdded + newSalesOffer.OfferNo + Resource.LogOfferItemAdded_End + salesOfferItem.ProductCode + Resource.LogOfferItemAdded_End2 + salesOfferItem.Quantity.ToString(), null);
                }
            }

            string ATFF = Convert.ToString(newSalesOffer.Refuserid);
            // A Refuserid of 0 means the caller sent none, so the sales person is looked up by
            // SalesPersonCode.
            if (newSalesOffer.Refuserid == 0)
            {
                ATFF = Convert.ToString(Dbase.ExecuteScalar(Resource.QRY_GetSalesPersonIdFromCode + CompanyId + Resource.QRY_GetSalesPersonIdFromCode_End + SqlSafe(newSalesOffer.SalesPersonCode) + Resource.MSSQL_GetCariIDFromCariCode_End));
            }

            // The header reuses alParams, so the last line's parameters are cleared first to keep
            // them out of the header write.
            alParams.Clear();
            if (ReplaceAfterGenerate(newSalesOffer.ProjectCode, "`"))
            {
                WriteLog(newSalesOffer, 1);
            }

            Dbase.AddParameter(alParams, "evrakno", newSalesOffer.OfferNo);
            Dbase.AddParameter(alParams, "belgeno", newSalesOffer.OfferNo);
            // vdepotid is added first from DepCode and added again below when a depot was resolved
            // or created, so the resolved Depid comes after the caller's value.
            Dbase.AddParameter(alParams, "vdepotid", newSalesOffer.DepCode);
            Dbase.AddParameter(alParams, "paraBirimi", newSalesOffer.CurrencyCode);
            Dbase.AddParameter(alParams, "trexusers_id", trexusers_id);
            Dbase.AddParameter(alParams, "sepetturu", 5000);
            Dbase.AddParameter(alParams, "MRPShipID", newSalesOffer.MRPShipID);
            Dbase.AddParameter(alParams, "teklifAlisTarihi", Dbase.ToDateTime(newSalesOffer.OfferDate).Date);
            // The due date is the offer date plus currencyid days, so the number read for
            // currencyid also acts as the day offset; a value of 30 on an offer dated the 1st
            // gives the 31st.
            Dbase.AddParameter(alParams, "teklifVadeTarihi", Dbase.ToDateTime(newSalesOffer.OfferDate).Date.AddDays(currencyid));
            Dbase.AddParameter(alParams, "talepVerilenTarih", Dbase.ToDateTime(newSalesOffer.OfferDate).Date);
            Dbase.AddParameter(alParams, "teslimatTarihi", Dbase.ToDateTime(newSalesOffer.OfferDate).Date);
            Dbase.AddParameter(alParams, "aciklama2", newSalesOffer.Description2);
            Dbase.AddParameter(alParams, "birimid", newSalesOffer.ProjectCode.ToString());
            // ATFF is empty when the sales person lookup returns nothing, and then refuserid is
            // left out. A non-numeric result would make Convert.ToInt32 throw and reach the catch
            // block.
            if (!string.IsNullOrEmpty(ATFF))
            {
                Dbase.AddParameter(alParams, "refuserid", Convert.ToInt32(ATFF));
            }
            Dbase.AddParameter(alParams, "aciklama", newSalesOffer.Description);
            Dbase.AddParameter(alParams, "ekrantipi", 111);
            Dbase.AddParameter(alParams, "currencies_id", currencyid);
            Dbase.AddParameter(alParams, "durum", (int)newSalesOffer.Status);
            Dbase.AddParameter(alParams, "teklifiskontoorani", newSalesOffer.DiscountRate);
            Dbase.AddParameter(alParams, "dovtutar", newSalesOffer.CurrencyTotal);
            Dbase.AddParameter(alParams, "toplamtutar", newSalesOffer.Total);
            Dbase.AddParameter(alParams, "teklifiskontotutari", newSalesOffer.DiscountAmount);
            Dbase.AddParameter(alParams, "teklifkdvtutari", newSalesOffer.VatAmount);
            Dbase.AddParameter(alParams, "teklifnettutar", newSalesOffer.NetTotal);
            Dbase.AddParameter(alParams, "kur", newSalesOffer.ExchangeRate);
            Dbase.AddParameter(alParams, "kdvoran", newSalesOffer.VatRate);
            Dbase.AddParameter(alParams, "kdvoran", newSalesOffer.VatRate);
            Dbase.AddParameter(alParams, "odemevadesi", newSalesOffer.PaymentTerm);
            Dbase.AddParameter(alParams, "odemevadesi2", newSalesOffer.PaymentTerm);
            // Depid and Cariid are written only when positive, so a missing depot or address
            // leaves those columns out of the header.
            if (Depid > 0)
            {
                Dbase.AddParameter(alParams, "vdepotid", Depid);
            }
            if (Cariid > 0)
            {
                Dbase.AddParameter(alParams, "Cariid", Cariid);
            }
            if (isInformReferenceNull)
            {
                Dbase.AddParameter(alParams, "Companyid", CompanyId);
                Dbase.AddParameter(alParams, "Cperiodid", SalesPersonid);
                Dbase.AddParameter(alParams, "REF", RET);
                Dbase.AddParameter(alParams, "kayittarihi", Dbase.ToDateTime(newSalesOffer.RecordDate));
                Dbase.AddParameter(alParams, "kaydeden", newSalesOffer.RecordUser);
                Dbase.InsertLog(Resource.QRY_Invokesp_OfferCom, alParams);
                Dbase.Log(Resource.LogOfferAdded + newSalesOffer.OfferNo, null);
            }
            else
            {
                Dbase.AddParameter(alParams, "guncellemetarihi", Dbase.GetServerDateTime());
                Dbase.AddParameter(alParams, "guncelleyen", -505);
                Dbase.UpdateTable(Resource.QRY_Invokesp_OfferCom, alParams, Resource.CariDepContactName + CompanyId + Resource.QRY_InformOfferReferenceCom_End + SalesPersonid + Resource.QRY_InformOfferReferenceCom_End2 + RET);
                Dbase.Log(Resource.LogOfferUpdated + newSalesOffer.OfferNo, null);
            }

            // Lines and header are committed together at the end, so a fault thrown before this
            // point writes nothing that was not already committed by Dbase.
            Dbase.Commit();
            return RET;
        }
        catch (Exception E)
        {
            Dbase.Log(Resource.LogOfferError + newSalesOffer.OfferNo, E);
            LogErrorMessage(E.Message);
            Dbase.Close();

            throw E;
        }
    }

    /// <summary>
    /// Doubles single quotes so values concatenated into quoted SQL literals stay inside the
    /// literal, e.g. O'Brien becomes O''Brien. Null passes through as null.
    /// </summary>
    private static string SqlSafe(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }
}
