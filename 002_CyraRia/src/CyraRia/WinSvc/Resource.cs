namespace CyraRia.WinSvc
{
    /// <summary>
    /// Table names, SQL pieces and messages of AddSalesOfferNew (src/EntegrasyonLib.AddSalesOfferNew.cs). A
    /// query is joined from its pieces around the values, which the caller escapes; the pieces
    /// named _End close the quoted value before them.
    /// </summary>
    public static class Resource
    {
        // Tables.
        public const string QRY_Invokesp_OfferCom = "Offers";
        public const string QRY_InformSaleOfferItemCom = "OfferItems";
        public const string INFORM_CARIKONT_FIRM_DEP_TYPE = "FirmDepots";

        // The customer (a Lorvilio user) by code, and the main currency of that customer.
        public const string QRY_GetLorvilioUsersIdFromLorvilioUsers = "SELECT id FROM LorvilioUsers WHERE Companyid = ";
        public const string QRY_GetLorvilioUsersIdFromLorvilioUsers_End = " AND code = '";
        public const string QRY_GetAnaParaBirimID = "SELECT currencies_id FROM LorvilioUsers WHERE Companyid = ";
        public const string QRY_GetAnaParaBirimID_End = " AND id = ";

        // The address matching every given field.
        public const string QRY_GetCariIdFromCariCode = "SELECT AddressId FROM Addresses WHERE CompanyId = ";
        public const string QRY_GetCariIdFromCariCode_End = " AND AddressType = ";
        public const string QRY_GetCariIdFromCariCode_End2 = " AND Code = '";
        public const string QRY_GetCariIdFromCariCode_End3 = "' AND Title = '";
        public const string QRY_GetCariIdFromCariCode_End4 = "' AND Country = '";
        public const string QRY_GetCariIdFromCariCode_End5 = "' AND City = '";
        public const string QRY_GetCariIdFromCariCode_End6 = "' AND Town = '";
        public const string QRY_GetCariIdFromCariCode_End7 = "' AND AddressLine = '";
        public const string QRY_GetCariIdFromCariCode_End8 = "'";
        public const string MSSQL_GetCariIDFromCariCode_End = "'";

        // The depot by code, the stock card by id or code, the sales person by code.
        public const string QRY_InformCariID = "SELECT vdepotid FROM FirmDepots WHERE Companyid = ";
        public const string QRY_InformCariID_End = " AND kod = '";
        public const string CariDepContactName = "Companyid = ";
        public const string QRY_GetProductNameStockToolsStokTip = "SELECT miktarsayisi, satisfiyati FROM StockCards WHERE Companyid = ";
        public const string QRY_GetProductNameStockToolsStokTip_End = " AND id = '";
        public const string QRY_GetProductNameStockToolsStokTip_End2 = " AND kod = '";
        public const string QRY_GetSalesPersonIdFromCode = "SELECT id FROM SalesPersons WHERE Companyid = ";
        public const string QRY_GetSalesPersonIdFromCode_End = " AND code = '";

        // The lines of an offer that is saved again, and the where clause of its header.
        public const string QRY_InformOfferReferenceCom = "DELETE FROM OfferItems WHERE Companyid = ";
        public const string QRY_InformOfferReferenceCom_End = " AND Cperiodid = ";
        public const string QRY_InformOfferReferenceCom_End2 = " AND REF = ";

        // Messages.
        public const string ApiKeyIsWrongMessage = "Geçersiz api anahtarı: ";
        public const string ExecuteScalarFault = "Kayıt bilgisi alınamadı.";
        public const string LorvilioUsersIdNotFoundException = "Müşteri bulunamadı: ";
        public const string StockIdNotFoundExceptionError = "Nolu stok bulunamadı: ";
        public const string StockNotFoundPropExceptionError = "Malzeme bulunamadı: ";
        public const string LogDepotAdded = "Teklif deposu eklendi. Teklif no:";
        public const string LogDepotAdded_End = " Depo:";
        public const string LogOfferItemAdded = "Teklif satırı eklendi. Teklif no:";
        public const string LogOfferItemAdded_End = " Malzeme:";
        public const string LogOfferItemAdded_End2 = " Miktar:";
        public const string LogOfferAdded = "Teklif eklendi. Teklif no:";
        public const string LogOfferUpdated = "Teklif güncellendi. Teklif no:";
        public const string LogOfferError = "Teklif kaydedilirken hata oluştu. Teklif no:";
    }
}
