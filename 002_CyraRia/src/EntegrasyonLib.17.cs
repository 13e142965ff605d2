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
namespace CyraRia.WinSvc;

public partial class EntegrasyonLib
{
    private int InsertAddress(Address address, long customerId, int companyId)
    {
        // A company id of zero means none was given, so the address falls back to the default
        // company.
        if (companyId == 0)
        {
            companyId = UjgumSexm.Companyid;
        }

        // Address links that share this address code in the company are removed first, so
        // re-importing the same code does not leave earlier links next to the new address.
        DeleteRecords("AddressLinks", "Code", address.Code, companyId);

        ArrayList arrayList = new ArrayList();
        // The next id is counted only among this company's addresses, so ids repeat across
        // companies.
        int addressId = UjgumSexm.GetNextId("Addresses", "AddressId", "CompanyId = " + companyId.ToString());

        UjgumSexm.AddParams(arrayList, "CompanyId", companyId);
        UjgumSexm.AddParams(arrayList, "IsActive", 1);
        UjgumSexm.AddParams(arrayList, "CustomerId", customerId);
        // The reference code and name come from the new id. For example, id 17 gives "A17" and
        // "Address 17".
        UjgumSexm.AddParams(arrayList, "RefCode", "A" + addressId.ToString());
        UjgumSexm.AddParams(arrayList, "RefName", "Address " + addressId.ToString());
        UjgumSexm.AddParams(arrayList, "AddressId", addressId);
        UjgumSexm.AddParams(arrayList, "AddressType", (int)address.AddressType);
        UjgumSexm.AddParams(arrayList, "City", address.City);
        UjgumSexm.AddParams(arrayList, "District", address.District);
        UjgumSexm.AddParams(arrayList, "AddressLine", address.AddressLine);
        UjgumSexm.AddParams(arrayList, "TaxNumber", address.TaxNumber);
        UjgumSexm.AddParams(arrayList, "PostalCode", address.PostalCode);
        UjgumSexm.AddParams(arrayList, "Email", address.Email);
        UjgumSexm.AddParams(arrayList, "Code", address.Code);
        UjgumSexm.AddParams(arrayList, "Title", address.Title);
        UjgumSexm.AddParams(arrayList, "Phone", address.Phone);
        UjgumSexm.AddParams(arrayList, "Fax", address.Fax);
        UjgumSexm.AddParams(arrayList, "TaxOffice", address.TaxOffice);
        UjgumSexm.AddParams(arrayList, "CreateDate", UjgumSexm.ServerDate);
        UjgumSexm.AddParams(arrayList, "CreatedBy", -505);

        UjgumSexm.ValidateParams(arrayList, "Addresses");
        // Identity insert is switched on so the explicitly computed AddressId can be written into
        // the identity column.
        UjgumSexm.ExecuteNonQuery("SET IDENTITY_INSERT Addresses ON", null);
        UjgumSexm.Insert("Addresses", arrayList);

        // The customer row gets the same city, district and line, so the customer always shows the
        // address imported last.
        ArrayList updateParams = new ArrayList();
        UjgumSexm.AddParams(updateParams, "City", address.City);
        UjgumSexm.AddParams(updateParams, "District", address.District);
        UjgumSexm.AddParams(updateParams, "AddressLine", address.AddressLine);
        UjgumSexm.AddParams(updateParams, "CustomerId", customerId);
        UjgumSexm.ExecuteNonQuery("UPDATE Customers SET City = @City, District = @District, AddressLine = @AddressLine WHERE CustomerId = @CustomerId", updateParams);

        return addressId;
    }

    /// <summary>
    /// Returns the id of the definition with this code, or inserts one. A result of 0 from the
    /// lookup is taken as "not found".
    /// </summary>
    private int GetOrCreateDefinition(string code, string name)
    {
        int definitionId = UjgumSexm.GetIdByValue("Definitions", "Code", code, "DefinitionId");
        if (definitionId != 0)
        {
            return definitionId;
        }

        // Definition ids are numbered across the whole table, with no company filter, unlike
        // addresses.
        definitionId = UjgumSexm.GetNextId("Definitions", "DefinitionId", "");

        ArrayList arrayList = new ArrayList();
        UjgumSexm.AddParams(arrayList, "CompanyId", UjgumSexm.Companyid);
        UjgumSexm.AddParams(arrayList, "DefinitionId", definitionId);
        UjgumSexm.AddParams(arrayList, "Code", code);
        UjgumSexm.AddParams(arrayList, "Name", name);
        UjgumSexm.AddParams(arrayList, "Type", 2);
        UjgumSexm.AddParams(arrayList, "GroupId", 3901);
        UjgumSexm.AddParams(arrayList, "CreatedBy", -505);
        UjgumSexm.AddParams(arrayList, "CreateDate", DateTime.Now);

        UjgumSexm.ValidateParams(arrayList, "Definitions");
        UjgumSexm.Insert("Definitions", arrayList);

        return definitionId;
    }

    /// <summary>
    /// Same find-or-create pattern for units. The given text is used both as the code and as the
    /// name.
    /// </summary>
    private int GetOrCreateUnit(string _query)
    {
        int unitId = UjgumSexm.GetIdByValue("Units", "Code", _query, "UnitId");
        if (unitId != 0)
        {
            return unitId;
        }

        unitId = UjgumSexm.GetNextId("Units", "UnitId", "");

        ArrayList arrayList = new ArrayList();
        UjgumSexm.AddParams(arrayList, "CompanyId", UjgumSexm.Companyid);
        UjgumSexm.AddParams(arrayList, "UnitId", unitId);
        UjgumSexm.AddParams(arrayList, "Code", _query);
        UjgumSexm.AddParams(arrayList, "Name", _query);
        UjgumSexm.AddParams(arrayList, "CreatedBy", -505);
        UjgumSexm.AddParams(arrayList, "CreateDate", UjgumSexm.ServerDate);

        UjgumSexm.ValidateParams(arrayList, "Units");
        UjgumSexm.Insert("Units", arrayList);

        return unitId;
    }

    /// <summary>
    /// Builds one parameter per column of the row, skipping the column names in groupIgnore. A null
    /// or empty list skips nothing.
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
                    UjgumSexm.AddParams(arrayList, row.Table.Columns[i].ToString(), row[i]);
                }
            }
            else
            {
                UjgumSexm.AddParams(arrayList, row.Table.Columns[i].ToString(), row[i]);
            }
        }
        // Null values and values whose text is empty become DBNull, so empty strings are stored as
        // NULL rather than "".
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

    /// <summary>
    /// Parameter names carry an "@" prefix, so callers pass the bare column name. Returns the first
    /// match, or null if none matches.
    /// </summary>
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
    /// Serializes the work order to an indented UTF-8 ".usp" file. Both folders are created on
    /// every call, even though only one is written.
    /// </summary>
    private void SaveWorkOrderXml(WorkOrderModel workOrder, bool SendToEwayOnly)
    {
        XmlSerializer serializer = null;
        XmlTextWriter writer = null;
        string fileName = "";
        try
        {
            Directory.CreateDirectory(FolderSettings.Current.OutputFolder);
            Directory.CreateDirectory(FolderSettings.Current.EwayFolder);
            serializer = new XmlSerializer(typeof(WorkOrderModel));
            // Without a lot number the file is named only by the work order number, so a later
            // export of the same order overwrites it.
            if (workOrder.LotNo == null)
            {
                fileName = workOrder.WorkOrderNo;
            }
            else
            {
                // With a lot, the first five characters of a new GUID are added so repeated
                // exports of the same order and lot get separate files, for example
                // "WO1_L2_3f9a1.usp".
                fileName = workOrder.WorkOrderNo + "_" + workOrder.LotNo + "_" + Guid.NewGuid().ToString().Substring(0, 5);
            }
            // When this is true the file goes only to the e-way folder, otherwise only to the
            // output folder.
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
            UjgumSexm.WriteErrorLog(exc, false, fileName + " xml could not be created");
        }
    }

    private void SaveTechControlXml(TechControlDefinition techControl, bool SendToEwayOnly)
    {
        XmlTextWriter writer = null;
        string fileName = "";
        try
        {
            Directory.CreateDirectory(FolderSettings.Current.OutputFolder);
            Directory.CreateDirectory(FolderSettings.Current.EwayFolder);
            XmlSerializer serializer = new XmlSerializer(typeof(TechControlDefinition));
            // A product with no code falls back to a "TechControl_" prefix. The GUID suffix keeps
            // the names of repeated exports apart.
            fileName = techControl.Product.Code == null
                ? "TechControl_" + Guid.NewGuid().ToString().Substring(0, 5)
                : techControl.Product.Code + "_" + Guid.NewGuid().ToString().Substring(0, 5);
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
            UjgumSexm.WriteErrorLog(exc, false, fileName + " xml could not be created");
        }
    }

    private void SaveProductionEndXml(ProductionEnd productionEnd, bool SendToEwayOnly)
    {
        XmlTextWriter writer = null;
        string fileName = "";
        try
        {
            Directory.CreateDirectory(FolderSettings.Current.OutputFolder);
            Directory.CreateDirectory(FolderSettings.Current.EwayFolder);
            XmlSerializer serializer = new XmlSerializer(typeof(ProductionEnd));
            // Reads the first produced stock. An empty list throws here, and the catch below logs
            // it.
            fileName = productionEnd.ProducedStocks[0].SerialNumber == null
                ? "ProductionEnd_" + Guid.NewGuid().ToString().Substring(0, 5)
                : productionEnd.SerialNumber + "_" + Guid.NewGuid().ToString().Substring(0, 5);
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
            UjgumSexm.WriteErrorLog(exc, false, fileName + " xml could not be created");
        }
    }
}
