/*
 * Data classes for CRM records and API payloads, almost all made of public auto-properties with no
 * logic of their own. Most record classes pair an isNew_ flag with a mod_ string (prop_mod_ in
 * crmbankModel). The mod_ setter stores the text and, when it equals "new" ignoring case, zeroes
 * that record's id members; it never touches isNew_. crmbankModelunit and crmcompanyModel compute
 * mod_ instead and ignore assignments. Several small classes carry only a data object and a
 * success flag, and crmCrmActivity embeds a list of crmInterViewProductModel rows.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// Bank record. Its mode property is named prop_mod_, not mod_. Code or a serializer that
    /// matches members by the name mod_ finds no such member here, so only a value assigned to
    /// prop_mod_ triggers the id reset.
    /// </summary>
    public class crmbankModel  
    {
        /// <summary>
        /// Plain public field with a default of false. Nothing in this class sets it, and the mode
        /// setter leaves it alone, so it can disagree with the mode text: for example, isNew_ can
        /// be false while prop_mod_ is "new".
        /// </summary>
        public bool isNew_;
        /// <summary>
        /// Private here, so the setter below is the only way the stored mode changes.
        /// </summary>
        string _mod;
        public string prop_mod_
        {
            set
            {
                // The value is stored before the check, so it is kept even when the check throws:
                // null is saved, and then value.ToLower() throws NullReferenceException. The check
                // ignores letter case but requires an exact match, so "New" and "NEW" reset the
                // ids while " new" and "new1" do not.
                _mod = value;
                if(value.ToLower()=="new")
                {
                    // Both ids go to 0 only at the moment of assignment. If crmbankid or bankid is
                    // set afterwards, for example by a serializer that reads those members after
                    // prop_mod_, the new values overwrite the zeros.
                    crmbankid = 0;
                    bankid = 0;
                }
            }

            get
            {
                return _mod;
            }
        }
        public long crmbankid { get; set; }
        public int bankid { get; set; }
        public string bankcode { get; set; }
        public string bankname { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string telephone { get; set; }

        public string fax { get; set; }
        public string web { get; set; }

        public string EMail { get; set; }
        public int companyid { get; set; }
        /// <summary>
        /// cperiodid is text here while companyid is an int. InvoiceModel holds its period as the
        /// int Cperiodid, so values copied between the two need conversion.
        /// </summary>
        public string cperiodid { get; set; }
        public string notes { get; set; }

        public string atuke { get; set; }
        public string attel { get; set; }
        public string atmail { get; set; }
        public string atcep { get; set; }

    }

    /// <summary>
    /// Account identity data: ApiKey, company, user type, user id and user name. The class has no
    /// mode members and no logic, so every member is read and written as is.
    /// </summary>
    public class CrmAccountRecords  
    {
        public string ApiKey{ get; set; }
        public int companyid{ get; set; }
        public int UserTypeId{ get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
    }

    /// <summary>
    /// Agenda type record using the common mode pattern. Here isNew_ is bool?, so its default is
    /// null rather than false, and code that tests it must handle three states.
    /// </summary>
    public class crmagendatypesModel  
    {
        public bool? isNew_;
        /// <summary>
        /// Public in this class. Assigning _mod directly changes what mod_ returns but skips the id
        /// reset, which only the mod_ setter performs.
        /// </summary>
        public string _mod;
        public string mod_
        {
            get
            {
                return _mod;
            }

            set
            {
                _mod = value;
                // Same rule as crmbankModel: "new" in any letter case zeroes crmagendatypesid and
                // agendatypeid, null is stored and then throws, and later assignments to the ids
                // overwrite the zeros.
                if (value.ToLower() == "new")
                {
                    crmagendatypesid = 0;
                    agendatypeid = 0;
                }
            }
        }

        public long crmagendatypesid{ get; set; }
        public int agendatypeid{ get; set; }
        public string agendatypecode{ get; set; }
        public string agendatypename{ get; set; }
        public string notes{ get; set; }
        /// <summary>
        /// insertdate and editdate are plain strings. No format is enforced or parsed here, so any
        /// text is accepted.
        /// </summary>
        public string insertdate { get; set; }
        
        public string editdate { get; set; }
        public string speccode1 { get; set; }
        public string speccode2 { get; set; }
        public string  status { get; set; }
    }

    /// <summary>
    /// Settings row keyed by paramcode. The mode reset clears only crmappsettingsid, because the
    /// record has no second id.
    /// </summary>
    public class crmappsettingsModel  
    {
        public bool? isNew_;
        public string _mod;
        public string mod_
        {
            get
            {
                return _mod;
            }

            set
            {
                _mod = value;
                if (value.ToLower() == "new")
                {
                    crmappsettingsid = 0;
                }
            }
        }
        public long crmappsettingsid { get; set; }
        public string paramcode { get; set; }
        public string paramdefination { get; set; }
        /// <summary>
        /// paramvalue is always text, so numeric or boolean settings must be parsed by whoever
        /// reads them.
        /// </summary>
        public string paramvalue { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public string insertdate { get; set; }
        public string editdate { get; set; }
        public string speccode1 { get; set; }
        public string speccode2 { get; set; }
        public string status { get; set; }
    }

    /// <summary>
    /// The mode reset zeroes crmapptotrexid and also trexusersid, a link to another record. A
    /// record given mode "new" therefore loses that link unless trexusersid is assigned after mod_.
    /// </summary>
    public class crmapptotrexModel  
    {
        public bool isNew_;
        string _mod;
        public string mod_
        {
            set
            {
                _mod = value;
                if(value.ToLower()=="new")
                {
                    crmapptotrexid = 0;
                    trexusersid = 0;
                }
            }

            get
            {
                return _mod;
            }
        }
        public long crmapptotrexid { get; set; }
        
        public string description { get; set; }
        public int orderno { get; set; }
        /// <summary>
        /// inserttime and insertdate are separate strings; the class never combines or validates
        /// them.
        /// </summary>
        public string inserttime { get; set; }
        public string insertdate { get; set; }
        public int trexusersid { get; set; }
        public int companyid { get; set; }

        public int divisionid { get; set; }
    }

    /// <summary>
    /// Link row that joins a crmapptotrexid to a trexusersid through its own crmapptotrexusersid.
    /// It has no mode logic, so all ids stay as assigned.
    /// </summary>
    public class crmapptotrexusersModel  
    {
        public long crmapptotrexid { get; set; }
        public long crmapptotrexusersid { get; set; }
        public int trexusersid { get; set; }
    }

    /// <summary>
    /// Carries the same two link ids as crmapptotrexusersModel, without the trexusersid member.
    /// </summary>
    public class crmApptoLorvilioUserskModel  
    {
        public long crmapptotrexid { get; set; }
        public long crmapptotrexusersid { get; set; }
    }

   
    /// <summary>
    /// Assessment entry tied to an activity and an employee. The mode reset clears only
    /// crmassessmentid and leaves assessmenttypeid, crmactivityid and employeeid in place.
    /// </summary>
    public class crmassessmentModel  
    {
        public bool? isNew_;
        public string _mod;
        public string mod_
        {
            get
            {
                return _mod;
            }

            set
            {
                _mod = value;
                if (value.ToLower() == "new")
                {
                    crmassessmentid = 0;
                }
            }
        }

        public long crmassessmentid { get; set; }
        public int assessmenttypeid { get; set; }
        public string assessmenttypecode { get; set; }
        public long crmactivityid { get; set; }
        public long employeeid { get; set; }
        public string employeecode { get; set; }
        /// <summary>
        /// tick is bool?, so it can tell unset (null) apart from false. value and variable are
        /// decimals that default to 0.
        /// </summary>
        public bool? tick { get; set; }
        public decimal value { get; set; }
        public string valuelink { get; set; }
        public decimal variable { get; set; }
        public string text { get; set; }
        public long groupno { get; set; }
        public string groupcode { get; set; }
        public string insertdate { get; set; }
        public string editdate { get; set; }
        public int insertuserid { get; set; }
        public int edituserid { get; set; }
    }

    /// <summary>
    /// Variant of crmbankModel whose mode is derived from crmbankid rather than stored. Here isNew_
    /// is an auto-property instead of a public field, and companyid is nullable.
    /// </summary>
    public class crmbankModelunit  
    {

        public bool isNew_
        {
            get;
            set;
        }
        public string mod_
        {
            // Assigned values are discarded, so setting mod_ to "new" neither stores text nor
            // zeroes any id; the getter always recomputes the mode.
            set
            { }

            get
            {
                // Only crmbankid decides the result: 0 or any negative id, such as -1, yields
                // "New", and a positive id such as 42 yields "Edit".
                if (crmbankid <= 0 || crmbankid == null)
                {
                    return "New";
                }
                else
                {
                    return "Edit";
                }
            }
        }
        public long crmbankid{ get; set; }
        public int bankid { set; get; }
        public string bankcode { set; get; }
        public string bankname { set; get; }
        public string address1 { set; get; }
        public string address2 { set; get; }
        public string telephone { set; get; }


        public string fax { set; get; }
        public string web { set; get; }
        public string EMail { set; get; }
        /// <summary>
        /// companyid is int? here, unlike in crmbankModel, so a missing company shows as null
        /// rather than 0.
        /// </summary>
        public int? companyid { set; get; }
        public string cperiodid { set; get; }
        public string notes { set; get; }

        public string atuke { set; get; }
        public string attel { set; get; }
        public string atmail { set; get; }
        public string atcep { set; get; }
    }

   
    /// <summary>
    /// Records a change from one client card to another. prev_clicardid and prev_clicardcode hold
    /// one side, new_clicardid and new_clicardcode the other, and each new-prefixed member holds
    /// one replacement value. Mode "new" zeroes only crmclichangesid, so both card ids survive.
    /// </summary>
    public class crmclichangesModel  
    {
        public bool? isNew_;
        public string _mod;
        public string mod_
        {
            get
            {
                return _mod;
            }

            set
            {
                _mod = value;
                if (value.ToLower() == "new")
                {
                    crmclichangesid = 0;
                }
            }
        }

        public int companyid { get; set; }
        public long crmclichangesid { get; set; }
        public long employeeid { get; set; }
        public string employeecode { get; set; }
        public int custreqid { get; set; }
        public string custreqtypecode { get; set; }
        public long crmactivityid { get; set; }
        public long prev_clicardid { get; set; }
        public string prev_clicardcode { get; set; }
        public long new_clicardid { get; set; }
        public string new_clicardcode { get; set; }
        public string newregno { get; set; }
        public string newtaxno { get; set; }
        public string newtaxoffice { get; set; }
        public string newtitle { get; set; }
        public string newnames { get; set; }
        public string newcounty { get; set; }
        public string newcity { get; set; }
        public string newcounty2 { get; set; }
        public string newcountry { get; set; }
        public string newcountry2 { get; set; }
        public string newcounty3 { get; set; }
        public string newregion { get; set; }
        public string newadddescription { get; set; }
        public string newcompanionname { get; set; }
        public string newcompaniontitle { get; set; }
        public string newaddress1 { get; set; }
        public string newaddress2 { get; set; }
        public string newtelephone { get; set; }
        public string newfax { get; set; }
        public string newgsm { get; set; }
        public string newemail { get; set; }
        public string newweb { get; set; }
        public string newnotes { get; set; }
        public string newgroupcode { get; set; }
        public string newspeccode1 { get; set; }
        public string newspeccode2 { get; set; }
        public string insertdate { get; set; }
        public string editdate { get; set; }
        public int insertuserid { get; set; }
        public int edituserid { get; set; }
    }

    /// <summary>
    /// Company configuration row. config_json is stored as plain text; nothing here parses it.
    /// </summary>
    public class crmcompanyModel  
    {

        public bool isNew_ { get; set; }
        /// <summary>
        /// mod_ always returns an empty string and drops any assigned value, so this class never
        /// takes part in the "new" reset. Its ids change only when they are assigned directly.
        /// </summary>
        public string mod_ { get {
                return "";
                
            } set { } }
        public long crmcompanyid { get; set; }
        public int companyid { get; set; }
        public string companycode { get; set; }
        public string config_json { get; set; }

        /// <summary>
        /// maxvarcharvallength is a long stored next to maxvarcharval. Nothing here links the two
        /// or checks one against the other.
        /// </summary>
        public long maxvarcharvallength { get; set; }
        public string maxvarcharval { get; set; }

    }
    /// <summary>
    /// Notification row for display. Mode "new" clears crmnotificationid only.
    /// </summary>
    public class crmNoticationViewModel  
    {
        public bool? isNew_;
        public string _mod;
        public string mod_
        {
            get
            {
                return _mod;
            }

            set
            {
                _mod = value;
                if (value.ToLower() == "new")
                {
                    crmnotificationid = 0;
                }
            }
        }
        public long crmnotificationid{ get; set; }
        public int notificationtypeid{ get; set; }
        public string notificationtypecode{ get; set; }
        public string subject{ get; set; }
        public long crmcontactsid{ get; set; }
        public string crmcontactscode{ get; set; }
        public string customername { get; set; }
        /// <summary>
        /// Here invoiceno is an int and the totals are strings. crmNoticationModel holds invoiceno
        /// as a long and totturkvalue and totvalue as decimals, so copying between the two needs
        /// parsing, and an invoice number above 2147483647 does not fit this int.
        /// </summary>
        public int invoiceno{ get; set; }
        public string totturkvalue{ get; set; }
        public string totvalue{ get; set; }
        public string insertdate { get; set; }
        public string editdate { get; set; }
        public string speccode1 { get; set; }
        public string speccode2 { get; set; }
        public string status { get; set; }
    }
    /// <summary>
    /// Result wrapper. data holds the payload as object, so readers cast it to the type they
    /// expect, and success reports the outcome. crmCrmActivityViewModel and BaseViewModel have the
    /// same shape.
    /// </summary>
    public class crmContactsResultBase  
    {
        public object data { get; set; }
        public bool success { get; set; }
    }

    /// <summary>
    /// Contact view holding names, tax, address, communication, code and reserved fields, plus
    /// company code, company id and ApiKey. Mode "new" zeroes both crmcontactsid and clicardid.
    /// </summary>
    public class crmContactsViewModel  
    {
        public bool? isNew_;
        public string _mod;
        public string mod_
        {
            get
            {
                return _mod;
            }
            set
            {
                _mod = value;
                if (value.ToLower() == "new")
                {
                    crmcontactsid = 0;
                    clicardid = 0;
                }
            }
        }

        public long crmcontactsid { get; set; }
        public int clicardid { get; set; }
        public string clicardcode { get; set; }
        public string regno { get; set; }
        public string names { get; set; }
        public string otherprtyid { get; set; }
        public string contactstitle { get; set; }
        public string contactsname { get; set; }
        public string companyname { get; set; }
        public string ordervarhouse { get; set; }
        public string taxno { get; set; }
        public string taxoffice { get; set; }
        public string title { get; set; }
        public string position { get; set; }
        public string county { get; set; }
        public string city { get; set; }
        public string county2 { get; set; }
        public string country { get; set; }
        public string country2 { get; set; }
        public string county3 { get; set; }
        public string region { get; set; }
        public string adddescription { get; set; }
        public string companionname { get; set; }
        public string companiontitle { get; set; }
        public string companionradres { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string phone1 { get; set; }
        public string phone2 { get; set; }
        public string fax { get; set; }
        public string gsm { get; set; }
        public string email { get; set; }
        public string web { get; set; }
        public string notes { get; set; }
        public string groupcode { get; set; }
        public string speccode1 { get; set; }
        public string speccode2 { get; set; }
        public string insertdate { get; set; }
        public string editdate { get; set; }
        public int insertuserid { get; set; }
        public int edituserid { get; set; }
        /// <summary>
        /// Thirty free-text reserved slots, resfieldc1 to resfieldc30, and five boolean slots,
        /// resfieldb1 to resfieldb5. The class gives them no meaning.
        /// </summary>
        public string resfieldc1 { get; set; }
        public string resfieldc2 { get; set; }
        public string resfieldc3 { get; set; }
        public string resfieldc4 { get; set; }
        public string resfieldc5 { get; set; }
        public string resfieldc6 { get; set; }
        public string resfieldc7 { get; set; }
        public string resfieldc8 { get; set; }
        public string resfieldc9 { get; set; }
        public string resfieldc10 { get; set; }
        public string resfieldc11 { get; set; }
        public string resfieldc12 { get; set; }
        public string resfieldc13 { get; set; }
        public string resfieldc14 { get; set; }
        public string resfieldc15 { get; set; }
        public string resfieldc16 { get; set; }
        public string resfieldc17 { get; set; }
        public string resfieldc18 { get; set; }
        public string resfieldc19 { get; set; }
        public string resfieldc20 { get; set; }
        public string resfieldc21 { get; set; }
        public string resfieldc22 { get; set; }
        public string resfieldc23 { get; set; }
        public string resfieldc24 { get; set; }
        public string resfieldc25 { get; set; }
        public string resfieldc26 { get; set; }
        public string resfieldc27 { get; set; }
        public string resfieldc28 { get; set; }
        public string resfieldc29 { get; set; }
        public string resfieldc30 { get; set; }
        /// <summary>
        /// The boolean slots are non-nullable, so an unset flag reads as false.
        /// </summary>
        public bool resfieldb1 { get; set; }
        public bool resfieldb2 { get; set; }
        public bool resfieldb3 { get; set; }
        public bool resfieldb4 { get; set; }
        public bool resfieldb5 { get; set; }
        public string glbalert { get; set; }
        public int glbalertid { get; set; }
        public string CompanyCode { get; set; }
        public int CompanyId { get; set; }
        public string ApiKey { get; set; }
    }

    /// <summary>
    /// Holds the same contact fields as crmContactsViewModel except contactstitle, contactsname,
    /// companyname, ordervarhouse, taxno, taxoffice and ApiKey. Its mode reset clears a different
    /// set of ids from crmContactsModel.
    /// </summary>
    public class crmContact  
    {
        public bool? isNew_;
        public string _mod;
        public string mod_
        {
            get
            {
                return _mod;
            }

            set
            {
                _mod = value;
                // Only crmcontactsid is cleared: for example, mode "NEW" with clicardid 15 keeps
                // 15, whereas crmContactsModel would zero it.
                if (value.ToLower() == "new")
                {
                    crmcontactsid = 0;
                }
            }
        }

        public long crmcontactsid { get; set; }
        public int clicardid { get; set; }
        public string clicardcode { get; set; }
        public string regno { get; set; }
        public string names { get; set; }
        public string otherprtyid { get; set; }
        public string title { get; set; }
        public string position { get; set; }
        public string county { get; set; }
        public string city { get; set; }
        public string county2 { get; set; }
        public string country { get; set; }
        public string country2 { get; set; }
        public string county3 { get; set; }
        public string region { get; set; }
        public string adddescription { get; set; }
        public string companionname { get; set; }
        public string companiontitle { get; set; }
        public string companionradres { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string phone1 { get; set; }
        public string phone2 { get; set; }
        public string fax { get; set; }
        public string gsm { get; set; }
        public string email { get; set; }
        public string web { get; set; }
        public string notes { get; set; }
        public string groupcode { get; set; }
        public string speccode1 { get; set; }
        public string speccode2 { get; set; }
        public string insertdate { get; set; }
        public string editdate { get; set; }
        public int insertuserid { get; set; }
        public int edituserid { get; set; }
        public string resfieldc1 { get; set; }
        public string resfieldc2 { get; set; }
        public string resfieldc3 { get; set; }
        public string resfieldc4 { get; set; }
        public string resfieldc5 { get; set; }
        public string resfieldc6 { get; set; }
        public string resfieldc7 { get; set; }
        public string resfieldc8 { get; set; }
        public string resfieldc9 { get; set; }
        public string resfieldc10 { get; set; }
        public string resfieldc11 { get; set; }
        public string resfieldc12 { get; set; }
        public string resfieldc13 { get; set; }
        public string resfieldc14 { get; set; }
        public string resfieldc15 { get; set; }
        public string resfieldc16 { get; set; }
        public string resfieldc17 { get; set; }
        public string resfieldc18 { get; set; }
        public string resfieldc19 { get; set; }
        public string resfieldc20 { get; set; }
        public string resfieldc21 { get; set; }
        public string resfieldc22 { get; set; }
        public string resfieldc23 { get; set; }
        public string resfieldc24 { get; set; }
        public string resfieldc25 { get; set; }
        public string resfieldc26 { get; set; }
        public string resfieldc27 { get; set; }
        public string resfieldc28 { get; set; }
        public string resfieldc29 { get; set; }
        public string resfieldc30 { get; set; }
        public bool resfieldb1 { get; set; }
        public bool resfieldb2 { get; set; }
        public bool resfieldb3 { get; set; }
        public bool resfieldb4 { get; set; }
        public bool resfieldb5 { get; set; }
        public string glbalert { get; set; }
        public int glbalertid { get; set; }
        public string CompanyCode { get; set; }
        public int CompanyId { get; set; }
    }

    /// <summary>
    /// Contact record like crmContactsViewModel but without companyname. The mode reset zeroes both
    /// crmcontactsid and clicardid.
    /// </summary>
    public class crmContactsModel  
    {
        public bool? isNew_;
        public string _mod;
        public string mod_
        {
            get
            {
                return _mod;
            }
            set
            {
                _mod = value;
                if (value.ToLower() == "new")
                {
                    crmcontactsid = 0;
                    clicardid = 0;
                }
            }
        }
        public long crmcontactsid { get; set; }
        public int clicardid { get; set; }
        public string clicardcode { get; set; }
        public string regno { get; set; }
        public string names { get; set; }
        public string otherprtyid { get; set; }
        public string contactstitle { get; set; }
        public string contactsname { get; set; }
        public string ordervarhouse { get; set; }
        public string taxno { get; set; }
        public string taxoffice { get; set; }
        public string title { get; set; }
        public string position { get; set; }
        public string county { get; set; }
        public string city { get; set; }
        public string county2 { get; set; }
        public string country { get; set; }
        public string country2 { get; set; }
        public string county3 { get; set; }
        public string region { get; set; }
        public string adddescription { get; set; }
        public string companionname { get; set; }
        public string companiontitle { get; set; }
        public string companionradres { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string phone1 { get; set; }
        public string phone2 { get; set; }
        public string fax { get; set; }
        public string gsm { get; set; }
        public string email { get; set; }
        public string web { get; set; }
        public string notes { get; set; }
        public string groupcode { get; set; }
        public string speccode1 { get; set; }
        public string speccode2 { get; set; }
        public string insertdate { get; set; }
        public string editdate { get; set; }
        public int insertuserid { get; set; }
        public int edituserid { get; set; }
        public string resfieldc1 { get; set; }
        public string resfieldc2 { get; set; }
        public string resfieldc3 { get; set; }
        public string resfieldc4 { get; set; }
        public string resfieldc5 { get; set; }
        public string resfieldc6 { get; set; }
        public string resfieldc7 { get; set; }
        public string resfieldc8 { get; set; }
        public string resfieldc9 { get; set; }
        public string resfieldc10 { get; set; }
        public string resfieldc11 { get; set; }
        public string resfieldc12 { get; set; }
        public string resfieldc13 { get; set; }
        public string resfieldc14 { get; set; }
        public string resfieldc15 { get; set; }
        public string resfieldc16 { get; set; }
        public string resfieldc17 { get; set; }
        public string resfieldc18 { get; set; }
        public string resfieldc19 { get; set; }
        public string resfieldc20 { get; set; }
        public string resfieldc21 { get; set; }
        public string resfieldc22 { get; set; }
        public string resfieldc23 { get; set; }
        public string resfieldc24 { get; set; }
        public string resfieldc25 { get; set; }
        public string resfieldc26 { get; set; }
        public string resfieldc27 { get; set; }
        public string resfieldc28 { get; set; }
        public string resfieldc29 { get; set; }
        public string resfieldc30 { get; set; }
        public bool resfieldb1 { get; set; }
        public bool resfieldb2 { get; set; }
        public bool resfieldb3 { get; set; }
        public bool resfieldb4 { get; set; }
        public bool resfieldb5 { get; set; }
        public string glbalert { get; set; }
        public int glbalertid { get; set; }
        public string CompanyCode { get; set; }
        public int CompanyId { get; set; }
        public string ApiKey { get; set; }
    }

    /// <summary>
    /// Result wrapper with the same data-plus-success shape as crmContactsResultBase.
    /// </summary>
    public class crmCrmActivityViewModel  
    {
        public object data { get; set; }
        public bool success { get; set; }
    }

    /// <summary>
    /// Activity record that also holds the contact's name, address, code and reserved fields. It
    /// has no mode logic, so every id is kept as assigned.
    /// </summary>
    public class crmCrmActivity  
    {
        public long crmactivityid { get; set; }
        public long crmcontactsid { get; set; }
        public int clicardid { get; set; }
        public string contactsname { get; set; }
        /// <summary>
        /// definedValueList, and crmInterViewNoInfo below, have no initializer, so they stay null
        /// until a list is assigned.
        /// </summary>
        public System.Collections.Generic.List<DefinedValues> definedValueList { get; set; }
        public int acttypeid { get; set; }
        public string acttypecode { get; set; }
        public decimal value1 { get; set; }
        public string currcode { get; set; }
        public int custreqid { get; set; }
        public string custreqtypecode { get; set; }
        public long employeeid { get; set; }
        public string employeecode { get; set; }
        /// <summary>
        /// The activity dates use DateTime?, so an absent date is null, while insertdate and
        /// editdate remain strings.
        /// </summary>
        public System.Nullable<System.DateTime> actstartdate { get; set; }
        public System.Nullable<System.DateTime> actenddate { get; set; }
        public string acttime { get; set; }
        public System.Nullable<System.DateTime> actclosingdate { get; set; }
        public string regno { get; set; }
        public string names { get; set; }
        public string otherprtyid { get; set; }
        public string title { get; set; }
        public string position { get; set; }
        public string county { get; set; }
        public string city { get; set; }
        public string county2 { get; set; }
        public string county_0 { get; set; }
        public string county2_0 { get; set; }
        public string country { get; set; }
        public string country2 { get; set; }
        public string county3 { get; set; }
        public string region { get; set; }
        public string adddescription { get; set; }
        public string companionname { get; set; }
        public string companiontitle { get; set; }
        public string companionradres { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string phone1 { get; set; }
        public string phone2 { get; set; }
        public string fax { get; set; }
        public string gsm { get; set; }
        public string email { get; set; }
        public string web { get; set; }
        public string notes { get; set; }
        public string groupcode { get; set; }
        public string speccode1 { get; set; }
        public string speccode2 { get; set; }
        public string resfieldc1 { get; set; }
        public string resfieldc2 { get; set; }
        public string resfieldc3 { get; set; }
        public string resfieldc4 { get; set; }
        public string resfieldc5 { get; set; }
        /// <summary>
        /// actcontactid, insertuserid and edituserid are nullable here, whereas crmInterViewModel
        /// uses a plain long for actcontactid.
        /// </summary>
        public System.Nullable<long> actcontactid { get; set; }
        public string insertdate { get; set; }
        public string editdate { get; set; }
        public System.Nullable<int> insertuserid { get; set; }
        public System.Nullable<int> edituserid { get; set; }
        /// <summary>
        /// Holds product rows. Its exact List&lt;crmInterViewProductModel&gt; type is what
        /// EntegrasyonLib.GetInterViewProductCount accepts.
        /// </summary>
        public System.Collections.Generic.List<crmInterViewProductModel> crmInterViewNoInfo { get; set; }
    }

    /// <summary>
    /// Currency row with two decimal rates. Mode "new" zeroes crmcurrenciesid and currencyid. The
    /// period member is spelled cpereiodid, unlike cperiodid in other classes, so matching members
    /// by name does not link them.
    /// </summary>
    public class crmcurrenciesModel  
    {
        public bool isNew_;
        string _mod;
        public string mod_
        {
            set
            {
                _mod = value;
                if(value.ToLower()=="new")
                {
                    crmcurrenciesid = 0;
                    currencyid = 0;
                }
            }

            get
            {
                return _mod;
            }
        }
        public long crmcurrenciesid { get; set; }
        public string currencycode { get; set; }
        public int currencyid { get; set; }
        public string currname { get; set; }
        /// <summary>
        /// exchrate and exchrate2 are decimals that default to 0; the class neither relates nor
        /// checks them.
        /// </summary>
        public decimal exchrate { get; set; }
        public decimal exchrate2 { get; set; }
        
        public string cpereiodid { get; set; }
        public int companyid { get; set; }
    }

    /// <summary>
    /// Account card with a numeric reckey and a text reckey_camel. Mode "new" zeroes
    /// crmcurraccountcardid and reckey but not reckey_camel, so the text key survives the reset.
    /// </summary>
    public class crmCurrAccountCardModel  
    {
        public bool isNew_;
        string _mod;
        public string mod_
        {
            set
            {
                _mod = value;
                if(value.ToLower()=="new")
                {
                    crmcurraccountcardid = 0;
                    reckey = 0;
                }
            }

            get
            {
                return _mod;
            }
        }
        public long crmcurraccountcardid { get; set; }
        public int reckey { get; set; }
        public string reckey_camel { get; set; }
        public string regno { get; set; }
        public string names { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string telephone { get; set; }
        
        public string fax { get; set; }
        public string web { get; set; }
        public string EMail { get; set; }
        /// <summary>
        /// companyid is int?, so it is null when absent; in crmsupcurrAccountCard it is a plain
        /// int.
        /// </summary>
        public int? companyid { get; set; }
        public string cperiodid { get; set; }
        public string notes { get; set; }
    }

    /// <summary>
    /// Links a person to an account card, with a role text. Mode "new" zeroes both
    /// crmcurraccountcardId and crmcurraccountcardccpersonsId but keeps ccpersonsId and ccperole.
    /// </summary>
    public class crmCurrAccountCardCCPersonsModel  
    {
        public bool isNew_;
        string _mod;
        public string mod_
        {
            set
            {
                _mod = value;
                if(value.ToLower()=="new")
                {
                    crmcurraccountcardId = 0;
                    crmcurraccountcardccpersonsId = 0;
                }
            }

            get
            {
                return _mod;
            }
        }

        public long crmcurraccountcardId { get; set; }
        public long crmcurraccountcardccpersonsId { get; set; }
        public int ccpersonsId { get; set; }
        public string ccperole { get; set; }
    }

    /// <summary>
    /// Customer address row. Mode "new" zeroes crmcustomeradrid and custadrid and leaves
    /// custadrcode and the address fields untouched.
    /// </summary>
    public class crmCustomerAdrModel  
    {
        public bool isNew_;
        string _mod;
        public string mod_
        {
            set
            {
                _mod = value;
                if(value.ToLower()=="new")
                {
                    crmcustomeradrid = 0;
                    custadrid = 0;
                }
            }

            get
            {
                return _mod;
            }
        }

       
        public long crmcustomeradrid{ get; set; }
        public int custadrid{ get; set; }
        public string custadrcode{ get; set; }
        public string name{ get; set; }
        public string title{ get; set; }
        public string position{ get; set; }
        public string county{ get; set; }
        public string city{ get; set; }
        public string county_1{ get; set; }
        public string county_2 { get; set; }
        public string country{ get; set; }
        public string country_1{ get; set; }
        public string county_3{ get; set; }
        public string region{ get; set; }
        public string description{ get; set; }
        public string companionname{ get; set; }
        public string companiontitle{ get; set; }
        public string companionradres{ get; set; }
        public string address1{ get; set; }
        public string address2{ get; set; }
        public string phone1{ get; set; }
        public string phone2{ get; set; }
        public string fax{ get; set; }
        public string gsm{ get; set; }
        public string email{ get; set; }
        public string web{ get; set; }
    }

    
   
    /// <summary>
    /// Customer request type with a priority and a deadline stored as the separate strings
    /// finaltime and finaldate. Mode "new" zeroes only crmcustomertypesid.
    /// </summary>
    public class crmcustomertypesModel   
    {
        public bool? isNew_;
        public string _mod;
        public string mod_
        {
            get
            {
                return _mod;
            }

            set
            {
                _mod = value;
                if (value.ToLower() == "new")
                {
                    crmcustomertypesid = 0;
                }
            }
        }

        public long crmcustomertypesid { get; set; }
        public string custreqtypecode { get; set; }
        public string custreqdefinition { get; set; }
        public string finaltime { get; set; }
        public string finaldate { get; set; }
        /// <summary>
        /// priority is a plain int that defaults to 0; no range is enforced.
        /// </summary>
        public int priority { get; set; }
        public string insertdate { get; set; }
        public string editdate { get; set; }
        public int insertuserid { get; set; }
        public int edituserid { get; set; }
        public string classname { get; set; }
    }

    
    /// <summary>
    /// Warranty row that combines invoice, division, employee and client data. Mode "new" zeroes
    /// only crmcustomerwarentyid and keeps docno, invoicetransid and the optional crmactivityid.
    /// </summary>
    public class crmcustomerwarentyModel  
    {
        public bool? isNew_;
        public string _mod;
        public string mod_
        {
            get
            {
                return _mod;
            }

            set
            {
                _mod = value;
                if (value.ToLower() == "new")
                {
                    crmcustomerwarentyid = 0;
                }
            }
        }

        public long crmcustomerwarentyid { get; set; }
        public string lotascode { get; set; }
        public long employeeid { get; set; }
        public string employeecode { get; set; }
        public string taxno { get; set; }
        public string taxoffice { get; set; }
        public string county { get; set; }
        public string city { get; set; }
        public string empcode { get; set; }
        public string name { get; set; }
        public string proddivisioncode { get; set; }
        public string proddivisionname { get; set; }
        public string accdivisioncode { get; set; }
        public string accdivisionname { get; set; }
        public string invheadcode { get; set; }
        public string invheadname { get; set; }
        public long docno { get; set; }
        public string longtxreftrans { get; set; }
        public string refcode { get; set; }
        public long invoicetransid { get; set; }
        public string invoicedate { get; set; }
        public string invoicetimedefinate { get; set; }
        public int ficheno { get; set; }
        public long responsemonth { get; set; }
        public string custreqtypecode { get; set; }
        public string newnames { get; set; }
        public string newcounty { get; set; }
        public string newcity { get; set; }
        public string clicode { get; set; }
        public string title { get; set; }
        /// <summary>
        /// Start and end are each split into separate week-number, year, month and day ints; for
        /// example, firstmonth 3 and firstday 15 remain two unrelated numbers. Nothing combines
        /// them into a date or checks their ranges, so a month of 13 is stored as given.
        /// </summary>
        public int firstwkyno { get; set; }
        public int firstyear { get; set; }
        public int firstmonth { get; set; }
        public int firstday { get; set; }
        public int lastwkyno { get; set; }
        public int lastyear { get; set; }
        public int lastmonth { get; set; }
        public int lastday { get; set; }
        public string custreqlongtxt { get; set; }
        public string actlongtxt { get; set; }
        /// <summary>
        /// madedate and finaldate are DateTime?, null when absent, while invoicedate stays a
        /// string.
        /// </summary>
        public System.Nullable<System.DateTime> madedate { get; set; }
        public System.Nullable<System.DateTime> finaldate { get; set; }
        public string finishtime { get; set; }
        public System.Nullable<long> crmactivityid { get; set; }
        public int actfichetrtypeid { get; set; }
        public string insertdate { get; set; }
        public string editdate { get; set; }
        public int insertuserid { get; set; }
        public int edituserid { get; set; }
    }

    /// <summary>
    /// Employee row with code, name, description and status text. Mode "new" zeroes crmemployeesid.
    /// </summary>
    public class crmEmployeesModel  
    {
        public bool? isNew_;
        public string _mod;
        public string mod_
        {
            get
            {
                return _mod;
            }

            set
            {
                _mod = value;
                if (value.ToLower() == "new")
                {
                    crmemployeesid = 0;
                }
            }
        }
        public long crmemployeesid{ get; set; }
        public string employeecode{ get; set; }
        public string employeename{ get; set; }
        public string description { get; set; }
        public string insertdate { get; set; }
        public string editdate { get; set; }
        public string speccode1 { get; set; }
        public string speccode2 { get; set; }
        public string status { get; set; }
    }

    /// <summary>
    /// Employee detail row. Mode "new" zeroes crmemplspecialid. It carries two pairs of codes,
    /// speccode1/speccode2 and speccode1_0/speccode2_0, which the class keeps separate.
    /// </summary>
    public class crmemployeespeciaclModel  
    {
        public bool? isNew_;
        public string _mod;
        public string mod_
        {
            get
            {
                return _mod;
            }

            set
            {
                _mod = value;
                if (value.ToLower() == "new")
                {
                    crmemplspecialid = 0;
                }
            }
        }
        public long crmemplspecialid{ get; set; }
        public string empcode{ get; set; }
        public string name{ get; set; }
        public string mailaddress{ get; set; }
        public string mailpassword{ get; set; }
        public string speccode1{ get; set; }
        public string speccode2{ get; set; }
        /// <summary>
        /// ordtotallimit is text, so any numeric limit it holds must be parsed by the reader.
        /// </summary>
        public string ordtotallimit{ get; set; }
        public string insertdate { get; set; }
        public string editdate { get; set; }
        public string speccode1_0 { get; set; }
        public string speccode2_0 { get; set; }
        public string status { get; set; }
    }

    /// <summary>
    /// Employee contact and location row. Mode "new" zeroes crmempemployeesstateid only.
    /// </summary>
    public class crmemployeesstateModel  
    {
        public bool isNew_;
        string _mod;
        public string mod_
        {
            set
            {
                _mod = value;
                if(value.ToLower()=="new")
                {
                    crmempemployeesstateid = 0;
                }
            }

            get
            {
                return _mod;
            }
        }
        public long crmempemployeesstateid { get; set; }
        public string employeescode { get; set; }
        public string employeesname { get; set; }
        public string county { get; set; }
        public string city { get; set; }
        public string county2 { get; set; }
        public string address { get; set; }
        public string telephone { get; set; }
        public string gsm { get; set; }
        public string email { get; set; }
    }

    /// <summary>
    /// Event history entry. root, eventtype, status and evefichetrtype are ints, and the mode reset
    /// zeroes crmeventhistoryid only.
    /// </summary>
    public class crmEventHistoryViewModel  
    {
        public bool isNew_;
        string _mod;
        public string mod_
        {
            set
            {
                _mod = value;
                if(value.ToLower()=="new")
                {
                    crmeventhistoryid = 0;
                }
            }

            get
            {
                return _mod;
            }
        }

        public long crmeventhistoryid { get; set; }
        
        public int root { get; set; }
        public int eventtype { get; set; }
        public string name { get; set; }
        public string avatar { get; set; }
        public int status { get; set; }
        public int evefichetrtype { get; set; }
        public string evefichecode { get; set; }
        public string username { get; set; }
        /// <summary>
        /// tdate is text, so its format is whatever the code that set it wrote.
        /// </summary>
        public string tdate { get; set; }
        public string tempcode { get; set; }

        public int companyid { get; set; }
         

    }
    /// <summary>
    /// Interview record that combines the data and success pair of the result wrappers with the
    /// interview fields in one class, without mode logic. EntegrasyonLib's interview accessors read
    /// its members.
    /// </summary>
    public class crmInterViewModel  
    {
        public object data { get; set; }
        public bool success { get; set; }

        /// <summary>
        /// Declares no named values, so interviewtype can only hold numbers cast to it; an unset
        /// property holds 0.
        /// </summary>
        public enum interviewtypetype
        {
        }

        public string ApiKey { get; set; }
        public int companyid { get; set; }
        public long crminterviewid { get; set; }
        public interviewtypetype interviewtype { get; set; }
        public string interviewdate { get; set; }
        public string interviewtime { get; set; }
        public string interviewenddate { get; set; }
        public string interviewendtime { get; set; }
        public long employeeid { get; set; }
        public string subject { get; set; }
        public string description { get; set; }
        public string notes { get; set; }
        public string groupcode { get; set; }
        public string speccode1 { get; set; }
        public string speccode2 { get; set; }
        public string resfieldc1 { get; set; }
        public string resfieldc2 { get; set; }
        public string resfieldc3 { get; set; }
        public string resfieldc4 { get; set; }
        public string resfieldc5 { get; set; }
        public long actcontactid { get; set; }
        public long crmactivityid { get; set; }
        public string insertdate { get; set; }
        public string editdate { get; set; }
    }

    /// <summary>
    /// Interview view with type id and code, employee and notification links. Mode "new" zeroes
    /// only crminterviewid. The employee id member is spelled employeid, unlike employeeid in
    /// crmInterViewModel.
    /// </summary>
    public class crmInterViewViewModel  
    {
        public bool? isNew_;
        public string _mod;
        public string mod_
        {
            get
            {
                return _mod;
            }

            set
            {
                _mod = value;
                if (value.ToLower() == "new")
                {
                    crminterviewid = 0;
                }
            }
        }

        public long crminterviewid { get; set; }
        public int interviewtypeid { get; set; }
        public string interviewtypecode { get; set; }
        public string subject { get; set; }
        public string description { get; set; }
        public long employeid { get; set; }
        public string employeecode { get; set; }
        public long notificationid { get; set; }
        public string notificationcode { get; set; }
        public string notificationname { get; set; }
        public string notes { get; set; }
        public string groupcode { get; set; }
        public string speccode1 { get; set; }
        public string speccode2 { get; set; }
        public string resfieldc1 { get; set; }
        public string resfieldc2 { get; set; }
        public string resfieldc3 { get; set; }
        public string resfieldc4 { get; set; }
        public string resfieldc5 { get; set; }
        /// <summary>
        /// actcontactid is long?, so an absent contact is null.
        /// </summary>
        public System.Nullable<long> actcontactid { get; set; }
    }

   
    /// <summary>
    /// Interview product line with quantity, prices, rates and totals in company and firm currency.
    /// All the amounts are nullable, so absent amounts stay null rather than 0.
    /// </summary>
    public class crmInterViewProductModel  
    {
        public bool isNew_;
        string _mod;
        public string mod_
        {
            set
            {
                _mod = value;
                if(value.ToLower()=="new")
                {
                    // Mode "new" sets clichangedynamic and custreqid to 0, not null, and keeps
                    // crminterviewid and itemno. A line set to "new" therefore keeps its interview
                    // id, and clichangedynamic reads 0 even if it was null before.
                    clichangedynamic = 0;
                    custreqid = 0;
                }
            }

            get
            {
                return _mod;
            }
        }

        public long crminterviewid { get; set; }
        public int companyid { get; set; }
        public int itemno { get; set; }
        public int custreqid { get; set; }
        public string custreqtypecode { get; set; }
        public string description { get; set; }
        public string currcode { get; set; }
        public string invheadcode { get; set; }
        public string invheaddesc { get; set; }
        /// <summary>
        /// No amount is computed here: grossvalue and netvalue are stored as given, not derived
        /// from qty, unitprice, discrate or vatrate.
        /// </summary>
        public int? qty { get; set; }
        public int? proddivisionselect { get; set; }
        public int? accdivisionselect { get; set; }
        public int? whouseselect { get; set; }
        public decimal? unitprice { get; set; }
        public decimal? discrate { get; set; }
        public decimal? vatrate { get; set; }
        public decimal? aditionalcosts { get; set; }
        public decimal? grossvalue { get; set; }
        public decimal? netvalue { get; set; }
        public decimal? brutevarecompanycurrency { get; set; }
        public decimal? brutevarefirmcurrency { get; set; }
        public decimal? netvaluecompanycurrency { get; set; }
        public decimal? netvaluefirmcurrency { get; set; }
        public string speccode1 { get; set; }
        public string speccode2 { get; set; }
        public int? clichangeid { get; set; }
        public long? clichangedynamic { get; set; }
    }

    /// <summary>
    /// Reduced product view. Unlike crmInterViewProductModel, its mode reset zeroes crminterviewid
    /// and itemno.
    /// </summary>
    public class crmInterViewProductViewModel  
    {
        public bool? isNew_;
        public string _mod;
        public string mod_
        {
            get
            {
                return _mod;
            }

            set
            {
                _mod = value;
                if (value.ToLower() == "new")
                {
                    crminterviewid = 0;
                    itemno = 0;
                }
            }
        }

        public long crminterviewid { get; set; }
        public int companyid { get; set; }
        public int itemno { get; set; }
        public string description { get; set; }
        public string currcode { get; set; }
    }



    /// <summary>
    /// Code and name lookup row. Mode "new" zeroes crmmarkaid and markaid.
    /// </summary>
    public class crmMarkaModel  
    {
        public bool isNew_;
        string _mod;
        public string mod_
        {
            set
            {
                _mod = value;
                if(value.ToLower()=="new")
                {
                    crmmarkaid = 0;
                    markaid = 0;
                }
            }

            get
            {
                return _mod;
            }
        }
        public long crmmarkaid{ get; set; }
        public int markaid{ get; set; }
        public string markacode{ get; set; }
        public string markaname{ get; set; }
        public string insertdate { get; set; }
        public string editdate { get; set; }
        public string speccode1 { get; set; }
        public string speccode2 { get; set; }
        public string status { get; set; }
    }

    /// <summary>
    /// Single-member wrapper for a pass string; the class itself performs no hashing or checking.
    /// </summary>
    public class crmModelMd5Pass  
    {
        public string pass { get; set; }
    }
    /// <summary>
    /// Full notification record with invoice link, employee, cost group, currency set and decimal
    /// totals. Mode "new" zeroes crmnotificationid only.
    /// </summary>
    public class crmNoticationModel  
    {
        public bool? isNew_;
        public string _mod;
        public string mod_
        {
            get
            {
                return _mod;
            }

            set
            {
                _mod = value;
                if (value.ToLower() == "new")
                {
                    crmnotificationid = 0;
                }
            }
        }

        public int companyid { set; get; }
        public long crmnotificationid { get; set; }
        public int notificationtypeid { get; set; }
        public string notificationtypecode { get; set; }
        public int invheadid { get; set; }
        public string invheadcode { get; set; }
        public string subject { get; set; }
        public long crmcontactsid { get; set; }
        public string crmcontactscode { get; set; }
        public long employeeid { get; set; }
        public string employeecode { get; set; }
        public string notes { get; set; }
        /// <summary>
        /// The totals are independent decimals that default to 0. For example, totwithvat is stored
        /// as given, not computed from totvalue and totvattotal.
        /// </summary>
        public long invoiceno { get; set; }
        public decimal totaloriginal { get; set; }
        public decimal totturkvalue { get; set; }
        public decimal totvalue { get; set; }
        public decimal totdiscrate { get; set; }
        public decimal totdisctotal { get; set; }
        public decimal totvatrate { get; set; }
        public decimal totvattotal { get; set; }
        public decimal totwithvat { get; set; }
        public int costgroupcatid { get; set; }
        public string costgroupcatcode { get; set; }
        public int currsetid { get; set; }
        public string currsetcode { get; set; }
        public decimal totbrutevar { get; set; }
        public decimal totbrutevalue { get; set; }
        public decimal totnetvalue { get; set; }
        public string groupcode { get; set; }
        public string speccode1 { get; set; }
        public string speccode2 { get; set; }
        public string insertdate { get; set; }
        public string editdate { get; set; }
        public int insertuserid { get; set; }
        public int edituserid { get; set; }
    }

    /// <summary>
    /// Notification type lookup. Mode "new" zeroes crmnotificationtypesId and notificationtypeId.
    /// </summary>
    public class crmNotificationTypesModel  
    {
        public bool isNew_;
        string _mod;
        public string mod_
        {
            set
            {
                _mod = value;
                if(value.ToLower()=="new")
                {
                    crmnotificationtypesId = 0;
                    notificationtypeId = 0;
                }
            }

            get
            {
                return _mod;
            }
        }

        public long crmnotificationtypesId { get; set; }
        public int notificationtypeId { get; set; }
        public string notificationtypes_code { get; set; }
        public string notificationtypes_name { get; set; }
        public string notes { get; set; }
        public string insertdate { get; set; }
        public string editdate { get; set; }
        public string speccode1 { get; set; }
        public string speccode2 { get; set; }
        public string status { get; set; }
    }

    /// <summary>
    /// Invoice header with source, date and payment data. Mode "new" zeroes crmokcinvoiceid and
    /// invoiceheadid.
    /// </summary>
    public class crmOkcInvoiceModel  
    {
        public bool isNew_;
        string _mod;
        public string mod_
        {
            set
            {
                _mod = value;
                if(value.ToLower()=="new")
                {
                    crmokcinvoiceid = 0;
                    invoiceheadid = 0;
                }
            }

            get
            {
                return _mod;
            }
        }
        public long crmokcinvoiceid { get; set; }
        public int invoiceheadid { get; set; }
        public string invoicenumber { get; set; }
        public string invoicestatus { get; set; }
        public string crmactid { get; set; }
        public string clicardcode { get; set; }
        public string sourceby { get; set; }
        public string sourcewhere { get; set; }
        public string callercompid { get; set; }
        public string agrementid { get; set; }
        public string othersource { get; set; }
        public string invoicedate { get; set; }
        public string invoicetime { get; set; }
        public string duedate { get; set; }
        /// <summary>
        /// amount, opened and paidtotal are stored independently; opened is not computed from the
        /// other two.
        /// </summary>
        public decimal amount { get; set; }
        public decimal opened { get; set; }
        public decimal paidtotal { get; set; }
        public string sourceindex { get; set; }
        public string sourcetype { get; set; }
    }

    /// <summary>
    /// Invoice line with quantities, unit prices, discount and totals. Mode "new" zeroes
    /// crmokcinvoicefichelinesid and invoicelineid and keeps invoiceheadid and inveninvoiceid.
    /// </summary>
    public class crmOkcInvoiceFicheLinesModel  
    {
        public bool isNew_;
        string _mod;
        public string mod_
        {
            set
            {
                _mod = value;
                if(value.ToLower()=="new")
                {
                    crmokcinvoicefichelinesid = 0;
                    invoicelineid = 0;
                }
            }

            get
            {
                return _mod;
            }
        }
        public long crmokcinvoicefichelinesid { get; set; }
        public int invoicelineid { get; set; }
        public long inveninvoiceid { get; set; }
        public long invoiceheadid { get; set; }
        public int linetype { get; set; }
        public int linenumber { get; set; }
        public int lineno { get; set; }
        public string attachmenttype { get; set; }
        public string lineaction { get; set; }
        public int subject { get; set; }
        public string description { get; set; }
        public string invoicenum { get; set; }
        public decimal billunit { get; set; }
        public decimal storeunit { get; set; }
        public decimal quantity { get; set; }
        public decimal totalpaymentquantity { get; set; }
        public decimal paymentquantity { get; set; }
        public decimal unitprice { get; set; }
        public decimal discount { get; set; }
        public decimal totaldiscsample { get; set; }
        public decimal estunitprice { get; set; }
        public decimal grosstotal { get; set; }
        public decimal nettotal { get; set; }
    }

    /// <summary>
    /// Smaller line record with upper-case member names and no quantity or amount members. Mode
    /// "new" zeroes CRMOKCINVOICELINES_ID and INVOICELINEID and keeps INVOICEHEADID.
    /// </summary>
    public class crmOkcInvoiceLineModel  
    {
        public bool isNew_;
        string _mod;
        public string mod_
        {
            set
            {
                _mod = value;
                if(value.ToLower()=="new")
                {
                    CRMOKCINVOICELINES_ID = 0;
                    INVOICELINEID = 0;
                }
            }

            get
            {
                return _mod;
            }
        }

        public long CRMOKCINVOICELINES_ID { get; set; }
        public int INVOICELINEID { get; set; }
        public long INVOICEHEADID { get; set; }
        public int LINETYPE { get; set; }
        public int LINENUMBER { get; set; }
        public int LINENO { get; set; }
        public string ATTACHMENTTYPE { get; set; }
        public string LINEACTION { get; set; }
        public int SUBJECT { get; set; }
        public string DESCRIPTION { get; set; }
        public string INVOICENUM { get; set; }
    }

    /// <summary>
    /// Parcel lookup with location text. Mode "new" zeroes crmparcelid and parcelid.
    /// </summary>
    public class crmparcelModel  
    {
        public bool isNew_;
        string _mod;
        public string mod_
        {
            set
            {
                _mod = value;
                if(value.ToLower()=="new")
                {
                    crmparcelid = 0;
                    parcelid = 0;
                }
            }

            get
            {
                return _mod;
            }
        }
        public long crmparcelid { get; set; }
        public int parcelid { get; set; }
        public string parcelcode { get; set; }
        public string parcelname { get; set; }
        public string practicecode { get; set; }
        public string county { get; set; }
        public string city { get; set; }
        public string county2 { get; set; }
        public string notes { get; set; }
        public string insertdate { get; set; }
        public string editdate { get; set; }
        public string speccode1 { get; set; }
        public string speccode2 { get; set; }
        public string status { get; set; }
    }

    /// <summary>
    /// Links a person to a parcel. Mode "new" zeroes the link ids CRMPARCELID and CCPERSONSID but
    /// leaves PARCELID, so the numeric parcel id survives the reset.
    /// </summary>
    public class crmParcelCCPersonsModel  
    {
        public bool isNew_;
        string _mod;
        public string mod_
        {
            set
            {
                _mod = value;
                if(value.ToLower()=="new")
                {
                    CRMPARCELID = 0;
                    CCPERSONSID = 0;
                }
            }

            get
            {
                return _mod;
            }
        }

        public long CRMPARCELID { get; set; }
        public long CCPERSONSID { get; set; }
        public int PARCELID { get; set; }
        public string CCPERSONSCODE { get; set; }
        public string NAME { get; set; }
    }

    /// <summary>
    /// Parent lookup row. Mode "new" zeroes crmparentid and parentid.
    /// </summary>
    public class crmparentModel  
    {
        public bool? isNew_;
        public string _mod;
        public string mod_
        {
            get
            {
                return _mod;
            }

            set
            {
                _mod = value;
                if (value.ToLower() == "new")
                {
                    crmparentid = 0;
                    parentid = 0;
                }
            }
        }

        public long crmparentid { get; set; }
        public int parentid { get; set; }
        public string parentcode { get; set; }
        public string parentname { get; set; }
        public string insertdate { get; set; }
        public string editdate { get; set; }
        public string speccode1 { get; set; }
        public string speccode2 { get; set; }
        public string status { get; set; }
    }

    /// <summary>
    /// Product division lookup. Mode "new" zeroes crmproddivisionid and proddivisionid.
    /// </summary>
    public class crmproddivisionModel  
    {
        public bool? isNew_;
        public string _mod;
        public string mod_
        {
            get
            {
                return _mod;
            }

            set
            {
                _mod = value;
                if (value.ToLower() == "new")
                {
                    crmproddivisionid = 0;
                    proddivisionid = 0;
                }
            }
        }
        public long crmproddivisionid { get; set; }
        public int proddivisionid { get; set; }
        public string proddivisioncode { get; set; }
        public string proddivisionname { get; set; }
        public string insertdate { get; set; }
        public string editdate { get; set; }
        public string speccode1 { get; set; }
        public string speccode2 { get; set; }
        public string status { get; set; }
    }

    /// <summary>
    /// Holds only two ids. Mode "new" zeroes both crmprojectcardid and salesid, which leaves only
    /// the mode text and isNew_ with content.
    /// </summary>
    public class crmProjectCardModel  
    {
        public bool isNew_;
        string _mod;
        public string mod_
        {
            set
            {
                _mod = value;
                if(value.ToLower()=="new")
                {
                    crmprojectcardid = 0;
                    salesid = 0;
                }
            }

            get
            {
                return _mod;
            }
        }

        public long crmprojectcardid { get; set; }
        public int salesid { get; set; }
    }

    /// <summary>
    /// Safety item row. Mode "new" zeroes crmsafetyitemsid but not safetyitemsid, unlike lookups
    /// such as crmMarkaModel that clear both ids.
    /// </summary>
    public class crmSafetyItemsViewModel  
    {
        public bool? isNew_;
        public string _mod;
        public string mod_
        {
            get
            {
                return _mod;
            }

            set
            {
                _mod = value;
                if (value.ToLower() == "new")
                {
                    crmsafetyitemsid = 0;
                }
            }
        }
        public long crmsafetyitemsid{ get; set; }
        public int safetyitemsid{ get; set; }
        public string safetyitemscode{ get; set; }
        public string safetyitemsname{ get; set; }
        public string safetyitemsname_camel { get; set; }
        public string safetyitemstypecode{ get; set; }
        public string insertdate { get; set; }
        public string editdate { get; set; }
        public string speccode1 { get; set; }
        public string speccode2 { get; set; }
        public string status { get; set; }
    }

    /// <summary>
    /// Safety item type lookup. Mode "new" zeroes crmsafetyitemstypesid only.
    /// </summary>
    public class crmsafetyitemstypesViewModel  
    {
        public bool? isNew_;
        public string _mod;
        public string mod_
        {
            get
            {
                return _mod;
            }

            set
            {
                _mod = value;
                if (value.ToLower() == "new")
                {
                    crmsafetyitemstypesid = 0;
                }
            }
        }

        public long crmsafetyitemstypesid { get; set; }
        public string safetyitemstypecode { get; set; }
        public string safetyitemstypename { get; set; }
        public string insertdate { get; set; }
        public string editdate { get; set; }
        public string speccode1 { get; set; }
        public string speccode2 { get; set; }
        public string status { get; set; }
    }

    /// <summary>
    /// Sales address row with no mode or isNew_ members, so its ids hold only what callers assign.
    /// </summary>
    public class crmSalesAdrModel  
    {
        public long crmsalesadrid { get; set; }
        public int salesadrid { get; set; }
        public string saleadrcode { get; set; }
        public string practicecode { get; set; }
        public string county { get; set; }
        public string city { get; set; }
        public string county_1 { get; set; }
        public string county_2 { get; set; }
        public string county_3 { get; set; }
        public string notes { get; set; }
        public string insertdate { get; set; }
        public string editdate { get; set; }
        public string speccode1 { get; set; }
        public string speccode2 { get; set; }
        public string status { get; set; }
    }

    /// <summary>
    /// Links a sales address to an employee record by ids, plus the address code; it has no logic.
    /// </summary>
    public class crmSalesGroupLinkModel  
    {
        public long crmsalesadrId { get; set; }
        public long crmempempspecialsId { get; set; }
        public int salesadrId { get; set; }
        public string salesadrcode { get; set; }
    }

    /// <summary>
    /// Service item row. Mode "new" zeroes crmserviceitemid and keeps invheadid and invheadcode.
    /// </summary>
    public class crmserviceitems  
    {
        public bool? isNew_;
        public string _mod;
        public string mod_
        {
            get
            {
                return _mod;
            }

            set
            {
                _mod = value;
                if (value.ToLower() == "new")
                {
                    crmserviceitemid = 0;
                }
            }
        }
        public long crmserviceitemid { get; set; }
        public int invheadid { get; set; }
        public string invheadcode { get; set; }
        public string invheaddefination { get; set; }
        /// <summary>
        /// orderconroll and foq are decimals and interval is an int, all stored as given without
        /// range checks.
        /// </summary>
        public decimal orderconroll { get; set; }
        public string rel { get; set; }
        public string invunit { get; set; }
        public int interval { get; set; }
        public decimal foq { get; set; }
        public string insertdate { get; set; }
        public string editdate { get; set; }
        public string speccode1 { get; set; }
        public string speccode2 { get; set; }
        public string status { get; set; }
    }

    /// <summary>
    /// Process lookup. Mode "new" zeroes crmsoftprocessid and softprocessid.
    /// </summary>
    public class crmsoftprocessModel  
    {
        public bool? isNew_;
        public string _mod;
        public string mod_
        {
            get
            {
                return _mod;
            }

            set
            {
                _mod = value;
                if (value.ToLower() == "new")
                {
                    crmsoftprocessid = 0;
                    softprocessid = 0;
                }
            }
        }

        public long crmsoftprocessid { get; set; }
        public int softprocessid { get; set; }
        public string softprocesscode { get; set; }
        public string softprocessname { get; set; }
        public string notes { get; set; }
        public string insertdate { get; set; }
        public string editdate { get; set; }
        public string speccode1 { get; set; }
        public string speccode2 { get; set; }
        public string status { get; set; }
    }

    /// <summary>
    /// Holds the same field set as crmCurrAccountCardModel under its own id name, but with an int
    /// companyid, a bool? isNew_ and a public _mod. Mode "new" zeroes crmsupcurraccountcardid and
    /// reckey.
    /// </summary>
    public class crmsupcurrAccountCard  
    {
        public bool? isNew_;
        public string _mod;
        public string mod_
        {
            get
            {
                return _mod;
            }

            set
            {
                _mod = value;
                if (value.ToLower() == "new")
                {
                    crmsupcurraccountcardid = 0;
                    reckey = 0;
                }
            }
        }

        public long crmsupcurraccountcardid { get; set; }
        public int reckey { get; set; }
        public string reckey_camel { get; set; }
        public string regno { get; set; }
        public string names { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string telephone { get; set; }


        public string fax { get; set; }
        public string web { get; set; }
        public string EMail { get; set; }
        public int companyid { get; set; }
        public string cperiodid { get; set; }
        public string notes { get; set; }
    }

    /// <summary>
    /// Links a person to a crmsupcurrAccountCard by ids only, without role text or mode logic.
    /// </summary>
    public class crmSupCurrAccountCardCCPersons   
    {
        public long crmsupcurraccountcardId { get; set; }
        public long crmsupcurraccountcardccpersonsId { get; set; }
        public int ccpersonsId { get; set; }
    }

    /// <summary>
    /// Slide entry with file, title and a jsondata text column. Mode "new" zeroes crmslideimagesid
    /// and keeps slideid.
    /// </summary>
    public class crmslideimagesModel  
    {
        public bool? isNew_;
        public string _mod;
        public string mod_
        {
            get
            {
                return _mod;
            }

            set
            {
                _mod = value;
                if (value.ToLower() == "new")
                {
                    crmslideimagesid = 0;
                }
            }
        }
        public long crmslideimagesid{ get; set; }
        public int slideid{ get; set; }
        public string slidename{ get; set; }
        public string title{ get; set; }
        public string description{ get; set; }
        public string file{ get; set; }
        /// <summary>
        /// slideorder is a string, so ordering by it is textual: "10" sorts before "2" unless the
        /// reader converts it to a number.
        /// </summary>
        public string slideorder{ get; set; }
        public string jsondata{ get; set; }
        public string speccode1 { get; set; }
    }

    /// <summary>
    /// Transport type lookup whose loadetime and atime are text. Mode "new" zeroes
    /// crmtransportationtypeid and lotasid.
    /// </summary>
    public class crmtransportationtypeModel  
    {
        public bool? isNew_;
        public string _mod;
        public string mod_
        {
            get
            {
                return _mod;
            }

            set
            {
                _mod = value;
                if (value.ToLower() == "new")
                {
                    crmtransportationtypeid = 0;
                    lotasid = 0;
                }
            }
        }
        public long crmtransportationtypeid{ get; set; }
        public int lotasid{ get; set; }
        public string lotascode{ get; set; }
        public string staction{ get; set; }
        public string lotasname{ get; set; }
        public string loadetime{ get; set; }
        public string atime{ get; set; }
        public string insertdate { get; set; }
        public string editdate { get; set; }
        public string speccode1 { get; set; }
        public string speccode2 { get; set; }
        public string status { get; set; }
    }

    /// <summary>
    /// Pairs a crmtrexusersId with a trexusersId and has no logic.
    /// </summary>
    public class crmLorvilioUserIdModel  
    {
        public long crmtrexusersId { get; set; }
        public int trexusersId { get; set; }
    }

    /// <summary>
    /// Schedule row whose year, month, work and day parts are separate longs rather than a date.
    /// Mode "new" zeroes crmweeklyprogramid.
    /// </summary>
    public class crmweeklyprogramModel  
    {
        public bool? isNew_;
        public string _mod;
        public string mod_
        {
            get
            {
                return _mod;
            }

            set
            {
                _mod = value;
                if (value.ToLower() == "new")
                {
                    crmweeklyprogramid = 0;
                }
            }
        }
        public long crmweeklyprogramid{ get; set; }
        public long runyear{ get; set; }
        public long runmonth{ get; set; }
        public long runwork{ get; set; }
        public long runday{ get; set; }
        public string answerdate { get; set; }
        public string speccode1{ get; set; }
        public string speccode2 { get; set; }
        public string status { get; set; }
    }

    /// <summary>
    /// Zone row with latitude kept as text. Mode "new" zeroes crmzoneinfoid and zoneinfoid.
    /// </summary>
    public class crmzoneinfoModel  
    {
        public bool? isNew_;
        public string _mod;
        public string mod_
        {
            get
            {
                return _mod;
            }

            set
            {
                _mod = value;
                if (value.ToLower() == "new")
                {
                    crmzoneinfoid = 0;
                    zoneinfoid = 0;
                }
            }
        }

        public long crmzoneinfoid { get; set; }
        public int zoneinfoid { get; set; }
        public string latitude { get; set; }
        public string zoneinfocode { get; set; }
        public string zoneinfoname { get; set; }
        public string insertdate { get; set; }
        public string editdate { get; set; }
        public string speccode1 { get; set; }
        public string speccode2 { get; set; }
        public string status { get; set; }
    }

    /// <summary>
    /// Settings row with text codes and an int REFNO2. Mode "new" zeroes crsisetttingsid only, and
    /// as in the other bool? variants, isNew_ starts as null.
    /// </summary>
    public class CrsiSetttingsModel  
    {
        public bool? isNew_;
        public string _mod;
        public string mod_
        {
            get
            {
                return _mod;
            }

            set
            {
                _mod = value;
                if (value.ToLower() == "new")
                {
                    crsisetttingsid = 0;
                }
            }
        }
        public long crsisetttingsid{ get; set; }
        public string cfirma{ get; set; }
        public string mkod{ get; set; }
        public string skod{ get; set; }
        public int REFNO2{ get; set; }
        public string speccode1{ get; set; }
        public string speccode2{ get; set; }
        public string insertdate { get; set; }
        public string editdate { get; set; }
        public int insertuserid { get; set; }
        public int edituserid { get; set; }
    }
}
