/*
 * Carries one Act record: company, codes, names, tax data, phones, email, address lines, flags and
 * audit fields, plus an optional list of Address entries. DataAnnotations marks CompanyId, ActNo
 * and ActName as required. Most fields are typed as object, so each takes whatever value binds to
 * it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace CyraRia.WinSvc.Model
{
    public class ActModel
    {
        /// <summary>
        /// Not marked Required, so validation alone does not demand an ApiKey.
        /// </summary>
        public string ApiKey { get; set; }
        [Required]
        public int CompanyId { get; set; }
        public long ActId { get; set; }
        [Required]
        public object ActNo { get; set; }
        public ActType ActType { get; set; }
        public object TransCode { get; set; }
        [Required]
        public object ActName { get; set; }
        public object ActName2 { get; set; }
        public object TaxOffice { get; set; }
        public object TaxNo { get; set; }
        public object GroupCode { get; set; }
        public object SpecCode1 { get; set; }
        public object SpecCode2 { get; set; }
        public object SpecCode3 { get; set; }
        public object SpecCode4 { get; set; }
        public object Phone1 { get; set; }
        public object Phone2 { get; set; }
        public object Gsm { get; set; }
        public object Email { get; set; }
        public int EmployeeId { get; set; }
        public object CurrCode { get; set; }
        public object Address1 { get; set; }
        public object Address2 { get; set; }
        public object Address3 { get; set; }
        public object City { get; set; }
        public object Town { get; set; }
        public object Country { get; set; }
        public object Location1 { get; set; }
        public object Description { get; set; }
        public bool EFatura { get; set; }
        public object Fax { get; set; }
        public object ContactName { get; set; }
        public int Paymentday { get; set; }
        public bool Status { get; set; }
        public object TCKN { get; set; }
        public object EditDate { get; set; }
        /// <summary>
        /// InsertDate is a string while EditDate is an object, so the two may bind from different
        /// value shapes.
        /// </summary>
        public string InsertDate { get; set; }
        public object EditUserId { get; set; }
        public object InsertUsetId { get; set; }
        /// <summary>
        /// Not required: null and an empty list both pass validation.
        /// </summary>
        public List<Address> Addresses { get; set; }
    }
}
