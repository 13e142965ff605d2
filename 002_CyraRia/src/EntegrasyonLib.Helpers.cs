/*
 * Helper routines for EntegrasyonLib that write rows to the database through Dbase and serialize
 * integration models to XML files. The insert helpers share one pattern: build an ArrayList of
 * parameters with Dbase.AddParams, pass it through ColumnCheck for the target table, then call
 * InsertTable, using the value from GetTableMaxValue as the new id. The GetOrCreate helpers look a
 * row up by code first and insert only when the lookup returns 0. CreateParams and FindParam build
 * and search such parameter lists. The three Save*Xml methods write indented UTF-8 ".usp" files to
 * either the Eway folder or the output folder, and log any failure rather than rethrowing it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using CyraRia.WinSvc.Model;
using CyraRia.WinSvc.Models.BaseModel;
using ProductionEnd = Lorvilio.Contracts.Library.PG.ProductionEnd;
namespace CyraRia.WinSvc;

public partial class EntegrasyonLib
{
    /// <summary>
    /// Inserts the address as a new Addresses row for the customer and returns its id. AddressLinks
    /// rows with the same code for the company are deleted first. Afterwards the customer's own
    /// City, District and AddressLine are overwritten, so the most recently inserted address
    /// becomes the customer's location.
    /// </summary>
    private int InsertAddress(Address address, long customerId, int companyId)
    {
        // A companyId of 0 means the current company from Dbase.Companyid.
        if (companyId == 0)
        {
            companyId = Dbase.Companyid;
        }

        DeleteRecords("AddressLinks", "Code", address.Code, companyId);

        ArrayList arrayList = new ArrayList();
        // The id is looked up only within this company's rows and also builds RefCode and RefName;
        // for example, id 17 gives "A17" and "Address 17".
        int addressId = Dbase.GetTableMaxValue("Addresses", "AddressId", "CompanyId = " + companyId.ToString());

        Dbase.AddParams(arrayList, "CompanyId", companyId);
        Dbase.AddParams(arrayList, "IsActive", 1);
        Dbase.AddParams(arrayList, "CustomerId", customerId);
        Dbase.AddParams(arrayList, "RefCode", "A" + addressId.ToString());
        Dbase.AddParams(arrayList, "RefName", "Address " + addressId.ToString());
        Dbase.AddParams(arrayList, "AddressId", addressId);
        Dbase.AddParams(arrayList, "AddressType", (int)address.AddressType);
        Dbase.AddParams(arrayList, "City", address.City);
        Dbase.AddParams(arrayList, "District", address.District);
        Dbase.AddParams(arrayList, "AddressLine", address.Address1);
        Dbase.AddParams(arrayList, "TaxNumber", address.TaxNumber);
        Dbase.AddParams(arrayList, "PostalCode", address.PostalCode);
        Dbase.AddParams(arrayList, "Email", address.Email);
        Dbase.AddParams(arrayList, "Code", address.Code);
        Dbase.AddParams(arrayList, "Title", address.Title);
        Dbase.AddParams(arrayList, "Phone", address.Phone1);
        Dbase.AddParams(arrayList, "Fax", address.Fax);
        Dbase.AddParams(arrayList, "TaxOffice", address.TaxOffice);
        Dbase.AddParams(arrayList, "CreateDate", Dbase.GetDateTime());
        Dbase.AddParams(arrayList, "CreatedBy", -505);

        Dbase.ColumnCheck(arrayList, "Addresses");
        // IDENTITY_INSERT lets an explicit value be written into the identity column of Addresses,
        // which the AddressId parameter supplies.
        Dbase.RunCommand("SET IDENTITY_INSERT Addresses ON", null);
        Dbase.InsertTable("Addresses", arrayList);

        // This needs its own parameter list because the UPDATE names exactly these four
        // placeholders, with CustomerId as the row filter.
        ArrayList updateParams = new ArrayList();
        Dbase.AddParams(updateParams, "City", address.City);
        Dbase.AddParams(updateParams, "District", address.District);
        Dbase.AddParams(updateParams, "AddressLine", address.Address1);
        Dbase.AddParams(updateParams, "CustomerId", customerId);
        Dbase.RunCommand("UPDATE Customers SET City = @City, District = @District, AddressLine = @AddressLine WHERE CustomerId = @CustomerId", updateParams);

        return addressId;
    }

    /// <summary>
    /// Returns the DefinitionId of the row with this code, creating the row when the lookup yields
    /// 0. The lookup matches on Code alone, while a new row is stamped with the current company.
    /// </summary>
    private int GetOrCreateDefinition(string code, string name)
    {
        int definitionId = Dbase.GetTblId("Definitions", "Code", code, "DefinitionId");
        if (definitionId != 0)
        {
            return definitionId;
        }

        // The empty filter makes the id lookup span the whole table, unlike the per-company lookup
        // in InsertAddress.
        definitionId = Dbase.GetTableMaxValue("Definitions", "DefinitionId", "");

        ArrayList arrayList = new ArrayList();
        Dbase.AddParams(arrayList, "CompanyId", Dbase.Companyid);
        Dbase.AddParams(arrayList, "DefinitionId", definitionId);
        Dbase.AddParams(arrayList, "Code", code);
        Dbase.AddParams(arrayList, "Name", name);
        Dbase.AddParams(arrayList, "Type", 2);
        Dbase.AddParams(arrayList, "GroupId", 3901);
        Dbase.AddParams(arrayList, "CreatedBy", -505);
        // This timestamp comes from the local clock, whereas the other inserts use
        // Dbase.GetDateTime().
        Dbase.AddParams(arrayList, "CreateDate", DateTime.Now);

        Dbase.ColumnCheck(arrayList, "Definitions");
        Dbase.InsertTable("Definitions", arrayList);

        return definitionId;
    }

    /// <summary>
    /// Applies the same get-or-create pattern to Units, with the given string used as both Code and
    /// Name.
    /// </summary>
    private int GetOrCreateUnit(string _query)
    {
        int unitId = Dbase.GetTblId("Units", "Code", _query, "UnitId");
        if (unitId != 0)
        {
            return unitId;
        }

        unitId = Dbase.GetTableMaxValue("Units", "UnitId", "");

        ArrayList arrayList = new ArrayList();
        Dbase.AddParams(arrayList, "CompanyId", Dbase.Companyid);
        Dbase.AddParams(arrayList, "UnitId", unitId);
        Dbase.AddParams(arrayList, "Code", _query);
        Dbase.AddParams(arrayList, "Name", _query);
        Dbase.AddParams(arrayList, "CreatedBy", -505);
        Dbase.AddParams(arrayList, "CreateDate", Dbase.GetDateTime());

        Dbase.ColumnCheck(arrayList, "Units");
        Dbase.InsertTable("Units", arrayList);

        return unitId;
    }

    /// <summary>
    /// Adds one parameter per column of the row, named after that column, and skips any column
    /// listed in groupIgnore. A null or empty groupIgnore skips nothing. For example, columns A, B
    /// and C with groupIgnore ["B"] give parameters for A and C. Matching uses List.Contains, so it
    /// is case-sensitive.
    /// </summary>
    private ArrayList CreateParams(DataRow row, List<string> groupIgnore)
    {
        ArrayList arrayList = new ArrayList();
        for (int i = 0; i < row.Table.Columns.Count; i++)
        {
            if (groupIgnore != null && groupIgnore.Count > 0)
            {
                if (!groupIgnore.Contains(row.Table.Columns[i].ToString()))
                {
                    Dbase.AddParams(arrayList, row.Table.Columns[i].ToString(), row[i]);
                }
            }
            else
            {
                Dbase.AddParams(arrayList, row.Table.Columns[i].ToString(), row[i]);
            }
        }
        // This second pass replaces values that are null or render as an empty string with DBNull,
        // so empty text is stored as NULL. DBNull itself renders as empty and stays DBNull.
        for (int i = 0; i < arrayList.Count; i++)
        {
            SqlParameter parameter = arrayList[i] as SqlParameter;
            if (parameter.SqlValue == null || string.IsNullOrEmpty(parameter.Value.ToString()))
            {
                parameter.SqlValue = DBNull.Value;
            }
        }
        return arrayList;
    }

    private object FindParam(ArrayList parameters, string name)
    {
        foreach (SqlParameter parameter in parameters)
        {
            if (parameter.ParameterName == "@" + name)
            {
                return parameter;
            }
        }
        return null;
    }

    /// <summary>
    /// Without a lot number, the file is named only after ReceiptNo, so saving the same receipt
    /// again overwrites the earlier file. With a lot number, five GUID characters are appended to
    /// keep names distinct.
    /// </summary>
    private void SaveWorkOrderXml(WorkOrderModel workOrder, bool SendToEwayOnly)
    {
        XmlSerializer serializer = null;
        XmlTextWriter writer = null;
        string fileName = "";
        try
        {
            // Both folders are created on every call, whichever one is the target; CreateDirectory
            // does nothing when a folder already exists.
            Directory.CreateDirectory(FolderSettings.Current.OutputFolder);
            Directory.CreateDirectory(FolderSettings.Current.EwayFolder);
            serializer = new XmlSerializer(typeof(WorkOrderModel));
            if (workOrder.LotNo == null)
            {
                fileName = workOrder.ReceiptNo;
            }
            else
            {
                fileName = workOrder.ReceiptNo + "_" + workOrder.LotNo + "_" + Guid.NewGuid().ToString().Substring(0, 5);
            }
            // The flag picks exactly one destination folder; the file is never written to both.
            if (SendToEwayOnly)
            {
                writer = new XmlTextWriter(FolderSettings.Current.EwayFolder + "\\" + fileName + ".usp", Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
            }
            else
            {
                writer = new XmlTextWriter(FolderSettings.Current.OutputFolder + "\\" + fileName + ".usp", Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
            }
            serializer.Serialize(writer, workOrder);
            writer.Flush();
            writer.Close();
            serializer = null;
        }
        catch (Exception exc)
        {
            // Failures are logged with the file name and not rethrown. The name is empty if the
            // failure happened before it was built.
            Dbase.ExceptionLog(exc, false, fileName + " xml could not be created");
        }
    }

    /// <summary>
    /// Works like SaveWorkOrderXml for a TechControlDefinition. The file is named StockData.StockNo
    /// plus five GUID characters, or uses a "TechControl_" prefix when there is no stock number.
    /// </summary>
    private void SaveTechControlXml(TechControlDefinition techControl, bool SendToEwayOnly)
    {
        XmlTextWriter writer = null;
        string fileName = "";
        try
        {
            Directory.CreateDirectory(FolderSettings.Current.OutputFolder);
            Directory.CreateDirectory(FolderSettings.Current.EwayFolder);
            XmlSerializer serializer = new XmlSerializer(typeof(TechControlDefinition));
            fileName = techControl.StockData.StockNo == null
                ? "TechControl_" + Guid.NewGuid().ToString().Substring(0, 5)
                : techControl.StockData.StockNo + "_" + Guid.NewGuid().ToString().Substring(0, 5);
            if (SendToEwayOnly)
            {
                writer = new XmlTextWriter(FolderSettings.Current.EwayFolder + "\\" + fileName + ".usp", Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
            }
            else
            {
                writer = new XmlTextWriter(FolderSettings.Current.OutputFolder + "\\" + fileName + ".usp", Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
            }
            serializer.Serialize(writer, techControl);
            writer.Flush();
            writer.Close();
        }
        catch (Exception exc)
        {
            Dbase.ExceptionLog(exc, false, fileName + " xml could not be created");
        }
    }

    /// <summary>
    /// Works like SaveWorkOrderXml for a ProductionEnd. The file is named productionEnd.LotNo plus
    /// five GUID characters, or uses a "ProductionEnd_" prefix when the first produced stock has no
    /// LotNo. An empty ProducedStocks collection makes the indexing throw, and the catch block logs
    /// it.
    /// </summary>
    private void SaveProductionEndXml(ProductionEnd productionEnd, bool SendToEwayOnly)
    {
        XmlTextWriter writer = null;
        string fileName = "";
        try
        {
            Directory.CreateDirectory(FolderSettings.Current.OutputFolder);
            Directory.CreateDirectory(FolderSettings.Current.EwayFolder);
            XmlSerializer serializer = new XmlSerializer(typeof(ProductionEnd));
            fileName = productionEnd.ProducedStocks[0].LotNo == null
                ? "ProductionEnd_" + Guid.NewGuid().ToString().Substring(0, 5)
                : productionEnd.LotNo + "_" + Guid.NewGuid().ToString().Substring(0, 5);
            if (SendToEwayOnly)
            {
                writer = new XmlTextWriter(FolderSettings.Current.EwayFolder + "\\" + fileName + ".usp", Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
            }
            else
            {
                writer = new XmlTextWriter(FolderSettings.Current.OutputFolder + "\\" + fileName + ".usp", Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
            }
            serializer.Serialize(writer, productionEnd);
            writer.Flush();
            writer.Close();
        }
        catch (Exception exc)
        {
            Dbase.ExceptionLog(exc, false, fileName + " xml could not be created");
        }
    }
}
