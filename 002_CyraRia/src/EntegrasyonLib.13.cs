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
        if (newSalesOffer.ApiKey != TLib.ProgramSeriNo)
        {
            TLib.Close();
            ExceptionHelper.ThrowFaultException<CurrentApikey>(Resource.ApiKeyIsWrongMessage + newSalesOffer.ApiKey, HttpStatusCode.NotFound);
            return -999;
        }

        try
        {
            int CompanyId = 0;
            int SalesPersonid = 0;
            // Company and the value used as Cperiodid fall back to the service-wide TLib values
            // when the caller sends 0 or less.
            if (newSalesOffer.Companyid > 0)
            {
                CompanyId = newSalesOffer.Companyid;
            }
            else
            {
                CompanyId = TLib.Companyid;
            }

            if (newSalesOffer.Cperiodid > 0)
            {
                SalesPersonid = newSalesOffer.Cperiodid;
            }
            else
            {
                SalesPersonid = TLib.Cperiodid;
            }

            TLib.Open();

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
                trexusers_id = TLib.ToInt(TLib.ExecuteScalar(Resource.QRY_GetLorvilioUsersIdFromLorvilioUsers + CompanyId + Resource.QRY_GetLorvilioUsersIdFromLorvilioUsers_End + SqlSafe(newSalesOffer.authorizedperson) + Resource.MSSQL_GetCariIDFromCariCode_End));
                if (trexusers_id == -1 || trexusers_id == 0)
                {
                    TLib.Close();
                    ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>(Resource.LorvilioUsersIdNotFoundException + newSalesOffer.authorizedperson, HttpStatusCode.NotFound);
                }
            }

            currencyid = TLib.ToInt(TLib.ExecuteScalar(Resource.QRY_GetAnaParaBirimID + CompanyId + Resource.QRY_GetAnaParaBirimID_End + trexusers_id));

            // RET is still 0 here, so this branch always runs: a new offer REF is always reserved,
            // isInformReferenceNull is always true, and the header is always inserted, never
            // updated.
            if (RET == 0)
            {
                isInformReferenceNull = true;
                RET = TLib.ExecuteInsertAndGetId(Resource.QRY_Invokesp_OfferCom, "REF");
            }

            if (newSalesOffer.AddressModel != null)
            {
                var offAddress = newSalesOffer.AddressModel;
                // An address is matched on currency type, code, name, country, city, town and
                // street together, so a change in any field creates a new address record.
                Cariid = TLib.ToInt(TLib.ExecuteScalar(Resource.QRY_GetCariIdFromCariCode + CompanyId + Resource.QRY_GetCariIdFromCariCode_End + (int)offAddress.CurrencyType + Resource.QRY_GetCariIdFromCariCode_End2 + SqlSafe(offAddress.Code) + Resource.QRY_GetCariIdFromCariCode_End3 + SqlSafe(offAddress.Name) + Resource.QRY_GetCariIdFromCariCode_End4 + SqlSafe(offAddress.Country) + Resource.QRY_GetCariIdFromCariCode_End5 + SqlSafe(offAddress.City) + Resource.QRY_GetCariIdFromCariCode_End6 + SqlSafe(offAddress.Town) + Resource.QRY_GetCariIdFromCariCode_End7 + SqlSafe(offAddress.Street) + Resource.QRY_GetCariIdFromCariCode_End8));
                // -1 marks a failed scalar query. It is told apart from 0, which means no match
                // and leads to inserting the address.
                if (Cariid == -1)
                {
                    TLib.Close();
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
                Depid = TLib.ToInt(TLib.ExecuteScalar(Resource.QRY_InformCariID + CompanyId + Resource.QRY_InformCariID_End + SqlSafe(newSalesOffer.FactoryCode) + Resource.MSSQL_GetCariIDFromCariCode_End));
                if (Depid == -1)
                {
                    TLib.Close();
                    ExceptionHelper.ThrowFaultException<CurrentApikey>(Resource.ExecuteScalarFault, HttpStatusCode.NotFound);
                    return -999;
                }
                if (Depid == 0)
                {
                    Depid = TLib.GetNewId(Resource.INFORM_CARIKONT_FIRM_DEP_TYPE, "vdepotid", Resource.CariDepContactName + CompanyId);
                    TLib.AddParameter(alParams, "Companyid", CompanyId);
                    TLib.AddParameter(alParams, "vdepotid", Depid);
                    TLib.AddParameter(alParams, "kod", newSalesOffer.FactoryCode);
                    TLib.AddParameter(alParams, "kodu", newSalesOffer.FactoryCode);
                    TLib.AddParameter(alParams, "kayittarihi", TLib.GetServerDateTime());
                    // -505 is used as the recorder id for records the service creates itself. The
                    // same id appears as guncelleyen in the update branch.
                    TLib.AddParameter(alParams, "kaydeden", -505);
                    TLib.InsertLog(Resource.INFORM_CARIKONT_FIRM_DEP_TYPE, alParams);

                    TLib.Log(Resource.LogDepotAdded + newSalesOffer.OfferNo + Resource.LogDepotAdded_End + newSalesOffer.DepCode, null);
                }
            }

            // This step runs only for an existing reference and so is skipped while RET is always
            // newly created.
            if (!isInformReferenceNull)
            {
                TLib.ExecuteNonQuery(Resource.QRY_InformOfferReferenceCom + CompanyId + Resource.QRY_InformOfferReferenceCom_End + SalesPersonid + Resource.QRY_InformOfferReferenceCom_End2 + RET, null);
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
                        datatable = TLib.ExecuteDataTable(Resource.QRY_GetProductNameStockToolsStokTip + CompanyId + Resource.QRY_GetProductNameStockToolsStokTip_End + salesOfferItem.ProductId + Resource.MSSQL_GetCariIDFromCariCode_End);
                        if (TLib.isRecordFound(datatable))
                        {
                            miktarBir = Convert.ToInt32(datatable.Rows[0]["miktarsayisi"].ToString());
                            miktarIki = Convert.ToDouble(datatable.Rows[0]["satisfiyati"].ToString());
                        }
                        else
                        {
                            TLib.Close();
                            ExceptionHelper.ThrowFaultException<StockNotFoundException>(Resource.StockIdNotFoundExceptionError + salesOfferItem.ProductId, HttpStatusCode.NotFound);
                        }
                        TLib.DisposeDataTable(datatable);
                    }
                    else
                    {
                        alParams.Clear();
                        datatable = TLib.ExecuteDataTable(Resource.QRY_GetProductNameStockToolsStokTip + CompanyId + Resource.QRY_GetProductNameStockToolsStokTip_End2 + SqlSafe(salesOfferItem.ProductCode) + Resource.MSSQL_GetCariIDFromCariCode_End);
                        if (TLib.isRecordFound(datatable))
                        {
                            miktarBir = Convert.ToInt32(datatable.Rows[0]["miktarsayisi"].ToString());
                            miktarIki = Convert.ToDouble(datatable.Rows[0]["satisfiyati"].ToString());
                        }
                        else if (!string.IsNullOrEmpty(salesOfferItem.ProductCode) || string.IsNullOrEmpty(salesOfferItem.Description))
                        {
                            TLib.Close();
                            ExceptionHelper.ThrowFaultException<StockNotFoundException>(Resource.StockNotFoundPropExceptionError + salesOfferItem.ProductCode, HttpStatusCode.NotFound);
                        }
                        else
                        {
                            miktarBir = 0;
                        }
                        TLib.DisposeDataTable(datatable);
                    }

                    TLib.AddParameter(alParams, "Companyid", CompanyId);
                    TLib.AddParameter(alParams, "Cperiodid", SalesPersonid);
                    TLib.AddParameter(alParams, "REF", RET);
                    TLib.AddParameter(alParams, "row_id", stkkod);
                    TLib.AddParameter(alParams, "miktarsayisi", miktarBir);
                    TLib.AddParameter(alParams, "adet", salesOfferItem.Quantity);
                    TLib.AddParameter(alParams, "iskontooran", salesOfferItem.DiscountRate);
                    TLib.AddParameter(alParams, "iskontotutar", salesOfferItem.DiscountAmount);
                    TLib.AddParameter(alParams, "dovfiyat", salesOfferItem.CurrencyPrice);
                    TLib.AddParameter(alParams, "kur", salesOfferItem.ExchangeRate);
                    TLib.AddParameter(alParams, "kdvoran", salesOfferItem.VatRate);
                    TLib.AddParameter(alParams, "kdvtutar", salesOfferItem.VatAmount);
                    TLib.AddParameter(alParams, "teslimtarihi", salesOfferItem.DueDate);
                    TLib.AddParameter(alParams, "varyantkodu", salesOfferItem.VariantCode);
                    TLib.AddParameter(alParams, "barkod", salesOfferItem.Barcode);
                    // A caller unit price wins only when it is above zero; otherwise the product's
                    // stored sale price (satisfiyati) is used.
                    TLib.AddParameter(alParams, "birimtutari", salesOfferItem.UnitPrice > 0f ? salesOfferItem.UnitPrice : miktarIki);
                    TLib.AddParameter(alParams, "dovizkodu", salesOfferItem.CurrencyCode);
                    TLib.AddParameter(alParams, "durum", (int)salesOfferItem.Status);
                    TLib.AddParameter(alParams, "aciklama", salesOfferItem.Description);
                    TLib.AddParameter(alParams, "aciklama2", salesOfferItem.Description2);
                    // UnitCode and ProjectCode are dereferenced with ToString, so a null value
                    // throws and sends the call to the catch block.
                    TLib.AddParameter(alParams, "birimid", salesOfferItem.UnitCode.ToString());
                    TLib.AddParameter(alParams, "fiyat", salesOfferItem.Price);
                    // Both line date fields take the offer date with its time cut off, the same as
                    // the matching header fields.
                    TLib.AddParameter(alParams, "talepVerilenTarih", TLib.ToDateTime(newSalesOffer.OfferDate).Date);
                    TLib.AddParameter(alParams, "teslimatTarihi", TLib.ToDateTime(newSalesOffer.OfferDate).Date);
                    TLib.AddParameter(alParams, "dovtutar", salesOfferItem.CurrencyPrice * salesOfferItem.Quantity);
                    TLib.AddParameter(alParams, "toplamtutar", salesOfferItem.Price * salesOfferItem.Quantity);
                    TLib.AddParameter(alParams, "kayittarihi", TLib.ToDateTime(newSalesOffer.RecordDate));
                    TLib.AddParameter(alParams, "kaydeden", newSalesOffer.RecordUser);

                    TLib.InsertLog(Resource.QRY_InformSaleOfferItemCom, alParams);

                    TLib.Log(Resource.LogOfferItemAdded + newSalesOffer.OfferNo + Resource.LogOfferItemAdded_End + salesOfferItem.ProductCode + Resource.LogOfferItemAdded_End2 + salesOfferItem.Quantity.ToString(), null);
                }
            }

            string ATFF = Convert.ToString(newSalesOffer.Refuserid);
            // A Refuserid of 0 means the caller sent none, so the sales person is looked up by
            // SalesPersonCode.
            if (newSalesOffer.Refuserid == 0)
            {
                ATFF = Convert.ToString(TLib.ExecuteScalar(Resource.QRY_GetSalesPersonIdFromCode + CompanyId + Resource.QRY_GetSalesPersonIdFromCode_End + SqlSafe(newSalesOffer.SalesPersonCode) + Resource.MSSQL_GetCariIDFromCariCode_End));
            }

            // The header reuses alParams, so the last line's parameters are cleared first to keep
            // them out of the header write.
            alParams.Clear();
            if (ReplaceAfterGenerate(newSalesOffer.ProjectCode, "`"))
            {
                WriteLog(newSalesOffer, 1);
            }

            TLib.AddParameter(alParams, "evrakno", newSalesOffer.OfferNo);
            TLib.AddParameter(alParams, "belgeno", newSalesOffer.OfferNo);
            // vdepotid is added first from DepCode and added again below when a depot was resolved
            // or created, so the resolved Depid comes after the caller's value.
            TLib.AddParameter(alParams, "vdepotid", newSalesOffer.DepCode);
            TLib.AddParameter(alParams, "paraBirimi", newSalesOffer.CurrencyCode);
            TLib.AddParameter(alParams, "trexusers_id", trexusers_id);
            TLib.AddParameter(alParams, "sepetturu", 5000);
            TLib.AddParameter(alParams, "MRPShipID", newSalesOffer.MRPShipID);
            TLib.AddParameter(alParams, "teklifAlisTarihi", TLib.ToDateTime(newSalesOffer.OfferDate).Date);
            // The due date is the offer date plus currencyid days, so the number read for
            // currencyid also acts as the day offset; a value of 30 on an offer dated the 1st
            // gives the 31st.
            TLib.AddParameter(alParams, "teklifVadeTarihi", TLib.ToDateTime(newSalesOffer.OfferDate).Date.AddDays(currencyid));
            TLib.AddParameter(alParams, "talepVerilenTarih", TLib.ToDateTime(newSalesOffer.OfferDate).Date);
            TLib.AddParameter(alParams, "teslimatTarihi", TLib.ToDateTime(newSalesOffer.OfferDate).Date);
            TLib.AddParameter(alParams, "aciklama2", newSalesOffer.Description2);
            TLib.AddParameter(alParams, "birimid", newSalesOffer.ProjectCode.ToString());
            // ATFF is empty when the sales person lookup returns nothing, and then refuserid is
            // left out. A non-numeric result would make Convert.ToInt32 throw and reach the catch
            // block.
            if (!string.IsNullOrEmpty(ATFF))
            {
                TLib.AddParameter(alParams, "refuserid", Convert.ToInt32(ATFF));
            }
            TLib.AddParameter(alParams, "aciklama", newSalesOffer.Description);
            TLib.AddParameter(alParams, "ekrantipi", 111);
            TLib.AddParameter(alParams, "currencies_id", currencyid);
            TLib.AddParameter(alParams, "durum", (int)newSalesOffer.Status);
            TLib.AddParameter(alParams, "teklifiskontoorani", newSalesOffer.DiscountRate);
            TLib.AddParameter(alParams, "dovtutar", newSalesOffer.CurrencyTotal);
            TLib.AddParameter(alParams, "toplamtutar", newSalesOffer.Total);
            TLib.AddParameter(alParams, "teklifiskontotutari", newSalesOffer.DiscountAmount);
            TLib.AddParameter(alParams, "teklifkdvtutari", newSalesOffer.VatAmount);
            TLib.AddParameter(alParams, "teklifnettutar", newSalesOffer.NetTotal);
            TLib.AddParameter(alParams, "kur", newSalesOffer.ExchangeRate);
            TLib.AddParameter(alParams, "kdvoran", newSalesOffer.VatRate);
            TLib.AddParameter(alParams, "kdvoran", newSalesOffer.VatRate);
            TLib.AddParameter(alParams, "odemevadesi", newSalesOffer.PaymentTerm);
            TLib.AddParameter(alParams, "odemevadesi2", newSalesOffer.PaymentTerm);
            // Depid and Cariid are written only when positive, so a missing depot or address
            // leaves those columns out of the header.
            if (Depid > 0)
            {
                TLib.AddParameter(alParams, "vdepotid", Depid);
            }
            if (Cariid > 0)
            {
                TLib.AddParameter(alParams, "Cariid", Cariid);
            }
            if (isInformReferenceNull)
            {
                TLib.AddParameter(alParams, "Companyid", CompanyId);
                TLib.AddParameter(alParams, "Cperiodid", SalesPersonid);
                TLib.AddParameter(alParams, "REF", RET);
                TLib.AddParameter(alParams, "kayittarihi", TLib.ToDateTime(newSalesOffer.RecordDate));
                TLib.AddParameter(alParams, "kaydeden", newSalesOffer.RecordUser);
                TLib.InsertLog(Resource.QRY_Invokesp_OfferCom, alParams);
                TLib.Log(Resource.LogOfferAdded + newSalesOffer.OfferNo, null);
            }
            else
            {
                TLib.AddParameter(alParams, "guncellemetarihi", TLib.GetServerDateTime());
                TLib.AddParameter(alParams, "guncelleyen", -505);
                TLib.UpdateTable(Resource.QRY_Invokesp_OfferCom, alParams, Resource.CariDepContactName + CompanyId + Resource.QRY_InformOfferReferenceCom_End + SalesPersonid + Resource.QRY_InformOfferReferenceCom_End2 + RET);
                TLib.Log(Resource.LogOfferUpdated + newSalesOffer.OfferNo, null);
            }

            // Lines and header are committed together at the end, so a fault thrown before this
            // point writes nothing that was not already committed by TLib.
            TLib.Commit();
            return RET;
        }
        catch (Exception E)
        {
            TLib.Log(Resource.LogOfferError + newSalesOffer.OfferNo, E);
            LogErrorMessage(E.Message);
            TLib.Close();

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
