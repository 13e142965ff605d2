/*
 * Inserts or updates one contact row in pdk_contact from an incoming crmContacts payload. The
 * payload's ApiKey is checked against Dbase.ProgramSeriNo before any database work. The row is
 * then looked up by company and remote id: if it is found, that row is updated in place; if not,
 * the id from Dbase.GetTableMaxValue is used for an insert. The payload is copied field by field
 * into a one-row table shaped like pdk_contact, and only columns with a non-empty value become
 * write parameters. The lookup and the write share one transaction, which is committed on success
 * and rolled back if an exception escapes.
 */
using System;
using System.Linq;

using System.Security.Permissions;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CyraRia.WinSvc.Helper;
using CyraRia.WinSvc.Model;
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Web;

using System.Web;
using System.Collections;

namespace CyraRia.WinSvc
{
    public partial class EntegrasyonLib
    {
        /// <summary>
        /// Returns the id of the row that was written. On a key mismatch it returns -999 after the
        /// fault helper has been called.
        /// </summary>
        public int AddCrmContacts(crmContacts newContacts)
        {
            if (newContacts.ApiKey != Dbase.ProgramSeriNo)
            {
                Dbase.RollBackTransaction();
                // The rejected key is formatted into the logged message, and the fault is raised
                // with HTTP status NotFound.
                ExceptionHelper.ThrowFaultException<CurrentApikey>(string.Format(Logger.GetMessage(1694), newContacts.ApiKey), HttpStatusCode.NotFound);
                return -999;
            }

            try
            {
                bool newRecord = true;
                DataTable moduleTable = null;
                DataRow dr = null;
                ArrayList arrayColumn = new ArrayList();
                int index;
                int companyId = 0;
                int recordId = 0;

                // Any companyid of zero or less falls back to the session company. For example, 0
                // resolves to Dbase.Companyid, while 7 stays 7.
                if (newContacts.companyid > 0)
                {
                    companyId = newContacts.companyid;
                }
                else
                {
                    companyId = Dbase.Companyid;
                }

                Dbase.BeginTransaction();

                moduleTable = new DataTable();
                // The pair (companyid, remote_id) identifies a contact. If several rows match,
                // only the first row's id is used.
                moduleTable = Dbase.GetDataTable("select id from pdk_contact where companyid=" + companyId.ToString() + " and remote_id=" + newContacts.remoteId.ToString());
                if (Dbase.KayitVarmi(moduleTable))
                {
                    recordId = Dbase.FieldToInt(moduleTable.Rows[0]["id"]);
                    newRecord = false;
                }
                else
                {
                    // A new record takes the id returned for the table's id column. It is computed
                    // inside the open transaction.
                    recordId = Dbase.GetTableMaxValue("pdk_contact", "id");
                    newRecord = true;
                }

                // The "top 0" query returns no rows, only the schema. The new row therefore gets
                // exactly pdk_contact's columns and types, and an assignment to a missing column
                // throws into the catch below.
                moduleTable = Dbase.GetDataTable("select top 0 * from pdk_contact");
                dr = moduleTable.NewRow();

                dr["companyid"] = companyId;
                dr["id"] = recordId;
                dr["remote_id"] = newContacts.remoteId;
                dr["srcid"] = newContacts.src_id;
                dr["name"] = newContacts.name;
                dr["contactidentno"] = newContacts.contactidentno;
                dr["address"] = newContacts.address1;
                dr["customercode"] = newContacts.customercode;
                dr["taxDivision"] = newContacts.taxDivision;
                dr["taxNumber"] = newContacts.taxno;
                dr["tel"] = newContacts.phone1;
                dr["country"] = newContacts.country;
                dr["state"] = newContacts.state;
                dr["city"] = newContacts.city;
                dr["district"] = newContacts.district;

                dr["informationsource"] = newContacts.informationsource;
                dr["contacttypecode"] = newContacts.contacttypecode;
                dr["default_address"] = newContacts.default_address;
                dr["contactid"] = newContacts.contactid;
                dr["modifiedby_remote_id"] = newContacts.modifiedby_remote_id;
                // .Date drops the time of day, so an input of 14:30 on some day is stored as
                // midnight of that day. The birth date below is handled the same way.
                dr["modifiedon_date"] = Dbase.FieldToDateTime(newContacts.modifiedon_date).Date;
                dr["contractid_remoteid"] = newContacts.contractid_remoteid;
                dr["taxOffice"] = newContacts.taxoffice;

                dr["titlecode"] = newContacts.titlecode;

                dr["telephone2"] = newContacts.phone2;
                dr["emailaddress"] = newContacts.email;

                dr["mainwarehouse"] = newContacts.mainwarehouse;

                dr["potential"] = newContacts.potential;
                dr["postalcode"] = newContacts.postalcode;
                dr["organizationid_remoteid"] = newContacts.organizationid_remoteid;

                dr["discounttype"] = newContacts.discounttype;

                dr["bankName"] = newContacts.bankName;
                dr["bankBranchCode"] = newContacts.bankBranchCode;
                dr["iban"] = newContacts.iban;
                dr["accountOwner"] = newContacts.accountOwner;
                dr["authorizedPerson1"] = newContacts.authorizedPerson1;
                dr["status"] = newContacts.status;
                dr["opportunityname"] = newContacts.opportunityname;
                dr["opportunity_remoteid"] = newContacts.opportunity_remoteid;
                dr["seviye"] = newContacts.seviye;
                dr["fathername"] = newContacts.fathername;
                dr["country2_remoteid"] = newContacts.country2_remoteid;
                dr["dateofbirth"] = Dbase.FieldToDateTime(newContacts.birthdate).Date;
                dr["height"] = newContacts.height;
                dr["weight"] = newContacts.weight;
                dr["consent"] = newContacts.consent;

                dr["familystatus"] = newContacts.familystatus;

                dr["national_service"] = newContacts.national_service;

                dr["gender"] = newContacts.gender;
                dr["maritalstatus"] = newContacts.maritalstatus;

                dr["tcnumber"] = newContacts.tcnumber;
                dr["atype"] = newContacts.atype;
                dr["authorizedperson2"] = newContacts.authorizedPerson2;
                dr["proxy"] = newContacts.proxy;
                dr["residence_permit"] = newContacts.residence_permit;
                dr["ssk"] = newContacts.ssk;
                dr["employer_number"] = newContacts.employernumber;
                dr["agi"] = newContacts.agi;

                moduleTable.Rows.Add(dr);
                // The row only holds values for the parameter loop and is never written back
                // through the DataTable itself. Accepting changes just marks it as unchanged.
                moduleTable.AcceptChanges();

                // Each column's value is compared as text to "". DBNull converts to "", so unset
                // columns are skipped, and so are empty strings. An update therefore cannot blank
                // a column through this path, while a value such as 0 is still sent.
                for (index = 0; index < moduleTable.Columns.Count; index++)
                {
                    string columnName = moduleTable.Columns[index].ColumnName;
                    if (moduleTable.Rows[0][columnName].ToString() != "")
                    {
                        Dbase.AddParams(arrayColumn, columnName, dr[columnName]);
                    }
                }

                Dbase.ParamVarsayilanDegerAt(arrayColumn, "pdk_contact");

                if (newRecord)
                {
                    Dbase.InsertTable("pdk_contact", arrayColumn);
                }
                else
                {
                    // The update is limited to the same company and the id found by the earlier
                    // lookup.
                    Dbase.UpdateTable("pdk_contact", arrayColumn, "companyid=" + companyId.ToString() + " and id=" + recordId.ToString());
                }

                Dbase.CommitTransaction();
                return recordId;
            }
            catch (System.Exception ex)
            {
                // The log message carries the remote id so the failing contact can be identified.
                // The rollback undoes any partial insert or update before the exception is passed
                // on to the caller.
                Dbase.WriteLog(string.Format(Logger.GetMessage(33888), newContacts.remoteId.ToString()), ex);
                LogError(ex.Message);
                Dbase.RollBackTransaction();
                throw ex;
            }
        }


    }

}
