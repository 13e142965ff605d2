/*
 * Static helpers let callers that hold model objects typed as object read contact, interview,
 * agenda and invoice fields, set three invoice tax fields, and forward event alerts to a
 * LorvilioLibSrv. Each helper casts its argument to one concrete model type and reads or writes a
 * single member, with no conversion or check beyond that cast. The class also exposes an instance
 * through a lazily created singleton built around a new LorvilioLibSrv, and declares a shared
 * static log4net logger. An argument of the wrong type throws InvalidCastException, and a null
 * argument throws NullReferenceException when the member is accessed.
 */
using log4net;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using CyraRia.WinSvc.Model;

namespace CyraRia.WinSvc
{
    public partial class EntegrasyonLib
    {
        /// <summary>
        /// Backing store for Instance. Because it is public, code that assigns it changes what
        /// Instance returns. Assigning null makes the next read of Instance build a new object with
        /// a new LorvilioLibSrv.
        /// </summary>
        public static EntegrasyonLib _Instance;
        /// <summary>
        /// Static logger shared by every part of this partial class. The declaration has no
        /// initializer, so it holds null until some code assigns it, and logging through it before
        /// then throws NullReferenceException.
        /// </summary>
        public static ILog Log;
        #region Static Singleton Instance
        /// <summary>
        /// Singleton Pattern
        /// </summary>
        public static EntegrasyonLib Instance
        {
            // The first read builds the instance, passes a newly created LorvilioLibSrv to the
            // constructor and caches the result. Later reads return that cached object, so callers
            // get the same object rather than a new one.
            get
            {
                if (_Instance == null)
                {
                    _Instance = new EntegrasyonLib(new LorvilioLibSrv());
                }
                return _Instance;
            }
        }
        #endregion

        #region Contacts
        /// <summary>
        /// Every contact accessor has this shape: cast the argument to crmContacts, then return one
        /// member. The cast is to that exact type, so passing a crmContact or a crmContactsModel
        /// from the model file throws InvalidCastException. Members returned as object must be cast
        /// again to their real type before use.
        /// </summary>
        internal static object GetContactResfieldC23(object contact)
        {
            return ((crmContacts)contact).resfieldc23;
        }

        internal static object GetContactResfieldC24(object contact)
        {
            return ((crmContacts)contact).resfieldc24;
        }

        internal static object GetContactResfieldC25(object contact)
        {
            return ((crmContacts)contact).resfieldc25;
        }

        internal static object GetContactResfieldC26(object contact)
        {
            return ((crmContacts)contact).resfieldc26;
        }

        internal static object GetContactResfieldC27(object contact)
        {
            return ((crmContacts)contact).resfieldc27;
        }

        internal static object GetContactResfieldC28(object contact)
        {
            return ((crmContacts)contact).resfieldc28;
        }

        internal static object GetContactResfieldC29(object contact)
        {
            return ((crmContacts)contact).resfieldc29;
        }

        internal static object GetContactResfieldC30(object contact)
        {
            return ((crmContacts)contact).resfieldc30;
        }

        /// <summary>
        /// The B accessors return bool rather than object. The resfieldb members must therefore be
        /// bool or implicitly convertible to it, and the caller gets a typed flag it can test
        /// directly without a second cast.
        /// </summary>
        internal static bool GetContactResfieldB1(object contact)
        {
            return ((crmContacts)contact).resfieldb1;
        }

        internal static bool GetContactResfieldB2(object contact)
        {
            return ((crmContacts)contact).resfieldb2;
        }

        internal static bool GetContactResfieldB3(object contact)
        {
            return ((crmContacts)contact).resfieldb3;
        }

        internal static bool GetContactResfieldB4(object contact)
        {
            return ((crmContacts)contact).resfieldb4;
        }

        internal static bool GetContactResfieldB5(object contact)
        {
            return ((crmContacts)contact).resfieldb5;
        }

        /// <summary>
        /// The address, phone, web, note, code and tax accessors that follow repeat the same
        /// pattern: one cast and one read per call, one member each.
        /// </summary>
        internal static object GetContactAddress1(object contact)
        {
            return ((crmContacts)contact).address1;
        }

        internal static object GetContactAddress2(object contact)
        {
            return ((crmContacts)contact).address2;
        }

        internal static object GetContactAddress3(object contact)
        {
            return ((crmContacts)contact).address3;
        }

        internal static object GetContactPostalCode(object contact)
        {
            return ((crmContacts)contact).postalcode;
        }

        internal static object GetContactCity(object contact)
        {
            return ((crmContacts)contact).city;
        }

        internal static object GetContactTown(object contact)
        {
            return ((crmContacts)contact).town;
        }

        internal static object GetContactCountry(object contact)
        {
            return ((crmContacts)contact).country;
        }

        internal static object GetContactCountry2(object contact)
        {
            return ((crmContacts)contact).country2;
        }

        internal static object GetContactRegion(object contact)
        {
            return ((crmContacts)contact).region;
        }

        internal static object GetContactPhone1(object contact)
        {
            return ((crmContacts)contact).phone1;
        }

        internal static object GetContactPhone2(object contact)
        {
            return ((crmContacts)contact).phone2;
        }

        internal static object GetContactFax(object contact)
        {
            return ((crmContacts)contact).fax;
        }

        internal static object GetContactGsm(object contact)
        {
            return ((crmContacts)contact).gsm;
        }

        internal static object GetContactEmail(object contact)
        {
            return ((crmContacts)contact).email;
        }

        internal static object GetContactWeb(object contact)
        {
            return ((crmContacts)contact).web;
        }

        internal static object GetContactNotes(object contact)
        {
            return ((crmContacts)contact).notes;
        }

        internal static object GetContactGroupCode(object contact)
        {
            return ((crmContacts)contact).groupcode;
        }

        internal static object GetContactSpecCode1(object contact)
        {
            return ((crmContacts)contact).speccode1;
        }

        internal static object GetContactSpecCode2(object contact)
        {
            return ((crmContacts)contact).speccode2;
        }

        internal static object GetContactTaxNo(object contact)
        {
            return ((crmContacts)contact).taxno;
        }

        internal static object GetContactTaxOffice(object contact)
        {
            return ((crmContacts)contact).taxoffice;
        }

        /// <summary>
        /// User ids and glbalertid come back as int rather than object, so the caller gets a
        /// non-null number it can compare or store without unboxing. If the member's type changes
        /// to one not convertible to int, these methods stop compiling.
        /// </summary>
        internal static int GetContactInsertUserId(object contact)
        {
            return ((crmContacts)contact).insertuserid;
        }

        internal static object GetContactInsertDate(object contact)
        {
            return ((crmContacts)contact).insertdate;
        }

        internal static int GetContactEditUserId(object contact)
        {
            return ((crmContacts)contact).edituserid;
        }

        internal static object GetContactEditDate(object contact)
        {
            return ((crmContacts)contact).editdate;
        }

        internal static int GetContactGlbAlertId(object contact)
        {
            return ((crmContacts)contact).glbalertid;
        }
        #endregion

        #region InterView
        /// <summary>
        /// Interview accessors cast to crmInterViewModel. Its text members, such as ApiKey and the
        /// date and time strings, come back as object holding a string, while ids keep their
        /// numeric types (companyid as int, crminterviewid as long).
        /// </summary>
        internal static object GetInterViewApiKey(object interview)
        {
            return ((crmInterViewModel)interview).ApiKey;
        }

        internal static int GetInterViewCompanyId(object interview)
        {
            return ((crmInterViewModel)interview).companyid;
        }

        internal static long GetInterViewId(object interview)
        {
            return ((crmInterViewModel)interview).crminterviewid;
        }

        /// <summary>
        /// interviewtypetype declares no named values, so whatever comes back is only a number cast
        /// to the enum. A model whose interviewtype was never set returns the default 0, and
        /// ToString on such a value gives digits, for example "3".
        /// </summary>
        internal static crmInterViewModel.interviewtypetype GetInterViewType(object interview)
        {
            return ((crmInterViewModel)interview).interviewtype;
        }

        internal static object GetInterViewDate(object interview)
        {
            return ((crmInterViewModel)interview).interviewdate;
        }

        internal static object GetInterViewTime(object interview)
        {
            return ((crmInterViewModel)interview).interviewtime;
        }

        internal static object GetInterViewEndDate(object interview)
        {
            return ((crmInterViewModel)interview).interviewenddate;
        }

        internal static object GetInterViewEndTime(object interview)
        {
            return ((crmInterViewModel)interview).interviewendtime;
        }

        /// <summary>
        /// employeeid is a long in crmInterViewModel, so the value is returned unchanged, with no
        /// narrowing.
        /// </summary>
        internal static long GetInterViewEmployeeId(object interview)
        {
            return ((crmInterViewModel)interview).employeeid;
        }

        internal static object GetInterViewSubject(object interview)
        {
            return ((crmInterViewModel)interview).subject;
        }

        internal static object GetInterViewDescription(object interview)
        {
            return ((crmInterViewModel)interview).description;
        }

        internal static object GetInterViewNotes(object interview)
        {
            return ((crmInterViewModel)interview).notes;
        }

        internal static object GetInterViewGroupCode(object interview)
        {
            return ((crmInterViewModel)interview).groupcode;
        }

        internal static object GetInterViewSpecCode1(object interview)
        {
            return ((crmInterViewModel)interview).speccode1;
        }

        internal static object GetInterViewSpecCode2(object interview)
        {
            return ((crmInterViewModel)interview).speccode2;
        }

        internal static object GetInterViewResfieldC1(object interview)
        {
            return ((crmInterViewModel)interview).resfieldc1;
        }

        internal static object GetInterViewResfieldC2(object interview)
        {
            return ((crmInterViewModel)interview).resfieldc2;
        }

        internal static object GetInterViewResfieldC3(object interview)
        {
            return ((crmInterViewModel)interview).resfieldc3;
        }

        internal static object GetInterViewResfieldC4(object interview)
        {
            return ((crmInterViewModel)interview).resfieldc4;
        }

        internal static object GetInterViewResfieldC5(object interview)
        {
            return ((crmInterViewModel)interview).resfieldc5;
        }

        /// <summary>
        /// actcontactid and crmactivityid are plain longs in crmInterViewModel, so an unassigned
        /// link reads as 0. crmInterViewViewModel keeps actcontactid as long? and can carry null
        /// instead.
        /// </summary>
        internal static long GetInterViewActContactId(object interview)
        {
            return ((crmInterViewModel)interview).actcontactid;
        }

        internal static long GetInterViewActivityId(object interview)
        {
            return ((crmInterViewModel)interview).crmactivityid;
        }

        /// <summary>
        /// insertdate and editdate are strings in the model and are returned as object, with no
        /// date parsing.
        /// </summary>
        internal static object GetInterViewInsertDate(object interview)
        {
            return ((crmInterViewModel)interview).insertdate;
        }

        internal static object GetInterViewEditDate(object interview)
        {
            return ((crmInterViewModel)interview).editdate;
        }

        /// <summary>
        /// Unlike its neighbours, this method takes the product list, not a product. The argument
        /// must be exactly a List&lt;crmInterViewProductModel&gt;, such as
        /// crmCrmActivity.crmInterViewNoInfo. An array or a list of another element type throws
        /// InvalidCastException, null throws NullReferenceException, and an empty list gives 0.
        /// </summary>
        internal static int GetInterViewProductCount(object products)
        {
            return ((List<crmInterViewProductModel>)products).Count;
        }

        /// <summary>
        /// Product accessors cast a single crmInterViewProductModel. companyid and itemno are ints
        /// there, while description and currcode are strings returned as object.
        /// </summary>
        internal static int GetInterViewProductCompanyId(object product)
        {
            return ((crmInterViewProductModel)product).companyid;
        }

        internal static int GetInterViewProductItemNo(object product)
        {
            return ((crmInterViewProductModel)product).itemno;
        }

        internal static object GetInterViewProductDescription(object product)
        {
            return ((crmInterViewProductModel)product).description;
        }

        internal static object GetInterViewProductCurrCode(object product)
        {
            return ((crmInterViewProductModel)product).currcode;
        }
        #endregion

        #region Event Alert
        /// <summary>
        /// Thin pass-through that casts the service argument to LorvilioLibSrv, so callers can keep
        /// the client as object; any other type throws InvalidCastException.
        /// </summary>
        internal static void CallCreateEventAlert(object service, int Root, int EventType, int ReceiptId, int Companyid_)
        {
            ((LorvilioLibSrv)service).CreateEventAlert(Root, EventType, ReceiptId, Companyid_);
        }
        #endregion

        #region Agenda
        /// <summary>
        /// Agenda accessors cast to crmAgendaModel and return one member each. Ids and flags keep
        /// their value types (int, long, bool); the remaining members come back as object.
        /// </summary>
        internal static object GetAgendaApiKey(object agenda)
        {
            return ((crmAgendaModel)agenda).ApiKey;
        }

        internal static int GetAgendaCompanyId(object agenda)
        {
            return ((crmAgendaModel)agenda).companyid;
        }

        internal static int GetAgendaCperiodId(object agenda)
        {
            return ((crmAgendaModel)agenda).cperiodid;
        }

        internal static long GetAgendaId(object agenda)
        {
            return ((crmAgendaModel)agenda).crmagendaid;
        }

        /// <summary>
        /// Status and type come back as the enum types nested in crmAgendaModel, so callers compare
        /// them against those enums rather than against text.
        /// </summary>
        internal static crmAgendaModel.astatustype GetAgendaStatus(object agenda)
        {
            return ((crmAgendaModel)agenda).astatus;
        }

        internal static crmAgendaModel.agendetypetype GetAgendaType(object agenda)
        {
            return ((crmAgendaModel)agenda).agendatype;
        }

        internal static object GetAgendaSubject(object agenda)
        {
            return ((crmAgendaModel)agenda).subject;
        }

        internal static object GetAgendaDate(object agenda)
        {
            return ((crmAgendaModel)agenda).agendadate;
        }

        internal static object GetAgendaTime(object agenda)
        {
            return ((crmAgendaModel)agenda).agendatime;
        }

        internal static object GetAgendaDuration(object agenda)
        {
            return ((crmAgendaModel)agenda).duration;
        }

        internal static int GetAgendaContactsId(object agenda)
        {
            return ((crmAgendaModel)agenda).crmcontactsid;
        }

        internal static int GetAgendaEmployeeId(object agenda)
        {
            return ((crmAgendaModel)agenda).employeeid;
        }

        /// <summary>
        /// athomeoffice comes back as a typed bool, as reminder does further down.
        /// </summary>
        internal static bool GetAgendaAtHomeOffice(object agenda)
        {
            return ((crmAgendaModel)agenda).athomeoffice;
        }

        internal static object GetAgendaRoom(object agenda)
        {
            return ((crmAgendaModel)agenda).room;
        }

        internal static object GetAgendaAddress1(object agenda)
        {
            return ((crmAgendaModel)agenda).address1;
        }

        internal static object GetAgendaAddress2(object agenda)
        {
            return ((crmAgendaModel)agenda).address2;
        }

        internal static object GetAgendaTelephone(object agenda)
        {
            return ((crmAgendaModel)agenda).telephone;
        }

        internal static object GetAgendaNotes(object agenda)
        {
            return ((crmAgendaModel)agenda).notes;
        }

        /// <summary>
        /// noteid is returned as a long, wider than the int ids around it.
        /// </summary>
        internal static long GetAgendaNoteId(object agenda)
        {
            return ((crmAgendaModel)agenda).noteid;
        }

        internal static int GetAgendaRemDuration(object agenda)
        {
            return ((crmAgendaModel)agenda).remduration;
        }

        internal static object GetAgendaReminderDate(object agenda)
        {
            return ((crmAgendaModel)agenda).reminderdate;
        }

        internal static bool GetAgendaReminder(object agenda)
        {
            return ((crmAgendaModel)agenda).reminder;
        }

        internal static object GetAgendaInsertDate(object agenda)
        {
            return ((crmAgendaModel)agenda).insertdate;
        }

        internal static object GetAgendaEditDate(object agenda)
        {
            return ((crmAgendaModel)agenda).editdate;
        }

        internal static int GetAgendaGlbAlertId(object agenda)
        {
            return ((crmAgendaModel)agenda).glbalertid;
        }
        #endregion

        #region Invoice
        /// <summary>
        /// Invoice accessors cast to InvoiceModel from BaseViewModel.cs. Its string members come
        /// back as object; CompanyId and Cperiodid come back as int.
        /// </summary>
        internal static object GetInvoiceApiKey(object invoice)
        {
            return ((InvoiceModel)invoice).ApiKey;
        }

        internal static int GetInvoiceCompanyId(object invoice)
        {
            return ((InvoiceModel)invoice).CompanyId;
        }

        internal static int GetInvoiceCperiodId(object invoice)
        {
            return ((InvoiceModel)invoice).Cperiodid;
        }

        internal static object GetInvoiceActNo(object invoice)
        {
            return ((InvoiceModel)invoice).ActNo;
        }

        internal static object GetInvoiceTaxNo(object invoice)
        {
            return ((InvoiceModel)invoice).TaxNo;
        }

        /// <summary>
        /// The (string) cast converts nothing. A null value passes through and clears TaxNo, a
        /// string is stored as given, and any other type, such as a boxed int 123, throws
        /// InvalidCastException. The invoice argument follows the same cast rule as the getters.
        /// </summary>
        internal static void SetInvoiceTaxNo(object invoice, object value)
        {
            ((InvoiceModel)invoice).TaxNo = (string)value;
        }

        /// <summary>
        /// Stores the value in TaxOffice under the same rule as SetInvoiceTaxNo: only a string or
        /// null is accepted.
        /// </summary>
        internal static void SetInvoiceTaxOffice(object invoice, object value)
        {
            ((InvoiceModel)invoice).TaxOffice = (string)value;
        }

        /// <summary>
        /// Stores the value in TaxCity; again only a string or null is accepted.
        /// </summary>
        internal static void SetInvoiceTaxCity(object invoice, object value)
        {
            ((InvoiceModel)invoice).TaxCity = (string)value;
        }

        /// <summary>
        /// ReceiptNo, and Address below, are strings returned as object.
        /// </summary>
        internal static object GetInvoiceReceiptNo(object invoice)
        {
            return ((InvoiceModel)invoice).ReceiptNo;
        }

        internal static object GetInvoiceAddress(object invoice)
        {
            return ((InvoiceModel)invoice).Address;
        }
        #endregion
    }
}
