using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using CyraRia.WinSvc.Model;

namespace CyraRia.WinSvc
{
    // The EntegrasyonLib members that the card, note and CRM operations call and that the class
    // lacks.
    public partial class EntegrasyonLib
    {
        // The customer rows that AddStockCard (and EntegrasyonLib.Stok's stock look-up) read last.
        private DataTable cardTable;

        // Keeps the last error message of an operation.
        private void SetLastError(string message)
        {
            errStr = message;
        }

        // Writes one address of an account card (EntegrasyonTable_ActAdress) and returns its id.
        private int addAddress(Address address, long actId, int companyId)
        {
            int id = Dbase.GetTableMaxValue("EntegrasyonTable_ActAdress", "id");
            ArrayList list = new ArrayList();
            Dbase.AddParams(list, "id", id);
            Dbase.AddParams(list, "Companyid", companyId);
            Dbase.AddParams(list, "ActId", actId);
            Dbase.AddParams(list, "AddressType", (int)address.AddressType);
            Dbase.AddParams(list, "Address1", address.Address1);
            Dbase.AddParams(list, "Address2", address.Address2);
            Dbase.AddParams(list, "Address3", address.Address3);
            Dbase.AddParams(list, "PostalCode", address.PostalCode);
            Dbase.AddParams(list, "City", address.City);
            Dbase.AddParams(list, "Town", address.Town);
            Dbase.AddParams(list, "Country", address.Country);
            Dbase.AddParams(list, "Phone1", address.Phone1);
            Dbase.AddParams(list, "Gsm", address.Gsm);
            Dbase.AddParams(list, "Email", address.Email);
            Dbase.AddParams(list, "Web", address.Web);
            Dbase.InsertTable("EntegrasyonTable_ActAdress", list);
            return id;
        }

        // The id of a company's definition (group, special, producer code, unit, price list) in a
        // definition table: the row whose kind is the field name and whose code is the value; 0
        // for an empty value or one not defined.
        private int GetDefinitionId(string tableName, string fieldName, string value, int companyId)
        {
            if (string.IsNullOrEmpty(value))
                return 0;
            ArrayList list = new ArrayList();
            Dbase.AddParameterValue("@CompanyId", companyId.ToString(), list);
            Dbase.AddParameterValue("@FieldName", fieldName, list);
            Dbase.AddParameterValue("@Value", value, list);
            DataTable dt = Dbase.GetDataTableParam("SELECT id FROM " + tableName + " WHERE BISPLASIYERCARIKODU = @CompanyId AND TANIM_ALANI = @FieldName AND TANIM_KODU = @Value", list);
            try
            {
                return Dbase.KayitVarmi(dt) ? Dbase.FieldToInt(dt.Rows[0]["id"]) : 0;
            }
            finally
            {
                Dbase.DisposeDataTable(dt);
            }
        }

        private int GetUnitId(string unitName, int companyId)
        {
            return GetDefinitionId("LORVILIO_TANIMLAR", "@BIRIM_ID", unitName, companyId);
        }

        private int GetPriceListId(string priceListName, int companyId)
        {
            return GetDefinitionId("LORVILIO_TANIMLAR", "@FIYAT_LISTESI_ID", priceListName, companyId);
        }
    }
}
