/*
 * Records a receipt described by an ActReceiptModel. It checks the API key, resolves company and
 * period (falling back to Dbase defaults), picks one of two target tables by transaction type, and
 * resolves the current account and the cash or bank account either by id or by a lookup on their
 * codes. Inside a Dbase transaction it inserts a header row and one line row sharing a fiche
 * number, then commits. After that it passes table, type, fiche number, company and period to an
 * integration object that builds current, cash or bank movements. The fiche number is returned as
 * a string, and any exception is rolled back, logged and rethrown.
 */
using System;
using System.Collections;
using CyraRia.WinSvc;
using CyraRia.WinSvc.Model;
using CyraRia.WinSvc.Helper;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.ServiceModel.Activation;
using System.Data.SqlClient;
namespace CyraRia.WinSvc;

public partial class EntegrasyonLib
{
    [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public string AddReceipt(ActReceiptModel newactreceipt)
    {
        int companyid;
        int perodid;
        int fisno;
        string tableactrans;
        int sourceindex;
        int accountindex;
        ArrayList parameters;
        BellavexEntegrasyon trans;
        string result;

        try
        {
            // The request's ApiKey must equal Dbase.ProgramSeriNo; a mismatch ends the request
            // with a NotFound fault before anything is written.
            if (newactreceipt.ApiKey != Dbase.ProgramSeriNo)
            {
                Dbase.RollBackTransaction();
                ExceptionHelper.ThrowFaultException<CurrentApikey>("Apikey bulunamadı:" + newactreceipt.ApiKey, HttpStatusCode.NotFound);
                Dbase.WriteLog("Apikey bulunamadı:" + newactreceipt.ApiKey, null);
                return DecodeString(1740);
            }

            // A zero or negative CompanyId falls back to the default; for example, CompanyId 0
            // uses Dbase.Companyid. Cperiodid below is resolved the same way.
            if (newactreceipt.CompanyId > 0)
            {
                companyid = newactreceipt.CompanyId;
            }
            else
            {
                companyid = Dbase.Companyid;
            }

            if (newactreceipt.Cperiodid > 0)
            {
                perodid = newactreceipt.Cperiodid;
            }
            else
            {
                perodid = Dbase.Cperiodid;
            }

            tableactrans = DecodeString(1752);

            // Card collection, card payment and incoming bank transfer use the alternative table.
            // The comparisons against DecodeString(1776) further down rely on this choice.
            if ((newactreceipt.Transtype == ActReceiptModel.TransType.KKartiTahsilat)
                || (newactreceipt.Transtype == ActReceiptModel.TransType.KKartiOdeme)
                || (newactreceipt.Transtype == ActReceiptModel.TransType.GelenHavaleBank))
            {
                tableactrans = DecodeString(1776);
            }

            Dbase.BeginTransaction();

            sourceindex = newactreceipt.ActId;

            // An ActId of 0 means the current account is looked up by ActNo within the resolved
            // company. ActNo is passed through EscapeSqlValue because it is concatenated into the
            // query text.
            if (sourceindex == 0)
            {
                sourceindex = Dbase.FieldToInt(Dbase.GetScalarValue(string.Concat(new string[] { DecodeString(1802), companyid.ToString(), DecodeString(1886), EscapeSqlValue(newactreceipt.ActNo), DecodeString(1688) })));
            }

            // Still 0 here means neither the id nor the ActNo lookup produced a current account.
            if (sourceindex == 0)
            {
                Dbase.RollBackTransaction();
                ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>("Cari bulunamadı:" + newactreceipt.ActNo, HttpStatusCode.NotFound);
                return DecodeString(1740);
            }

            accountindex = 0;

            if (newactreceipt.BankId > 0)
            {
                accountindex = newactreceipt.BankId;
            }

            // CashId is checked after BankId, so CashId wins when both are set: BankId 5 and
            // CashId 7 give accountindex 7.
            if (newactreceipt.CashId > 0)
            {
                accountindex = newactreceipt.CashId;
            }

            if (accountindex == 0)
            {
                // With no id supplied, cash types look up CashNo and all other types look up
                // BankNo, each within the company.
                if ((newactreceipt.Transtype == ActReceiptModel.TransType.NakitOdeme)
                    || (newactreceipt.Transtype == ActReceiptModel.TransType.NakitTahsilat))
                {
                    accountindex = Dbase.FieldToInt(Dbase.GetScalarValue(string.Concat(new string[] { DecodeString(1994), companyid.ToString(), DecodeString(2082), EscapeSqlValue(newactreceipt.CashNo), DecodeString(1688) })));
                }
                else
                {
                    accountindex = Dbase.FieldToInt(Dbase.GetScalarValue(string.Concat(new string[] { DecodeString(2112), companyid.ToString(), DecodeString(2200), EscapeSqlValue(newactreceipt.BankNo), DecodeString(1688) })));
                }
            }

            if (accountindex == 0)
            {
                Dbase.RollBackTransaction();
                ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>(DecodeString(2230) + newactreceipt.CashNo + DecodeString(2314) + newactreceipt.BankNo, HttpStatusCode.NotFound);
                return DecodeString(1740);
            }

            // The fiche number from GetTableMaxValue is reused by both inserted rows, by every
            // movement call and as the returned result.
            fisno = Dbase.GetTableMaxValue(tableactrans, "ficheno");

            parameters = new ArrayList();
            Dbase.AddParams(parameters, DecodeString(2344), companyid);
            Dbase.AddParams(parameters, DecodeString(2366), perodid);
            Dbase.AddParams(parameters, DecodeString(2388), newactreceipt.branch);
            Dbase.AddParams(parameters, "transtype", (int)newactreceipt.Transtype);
            // TransDate is truncated to its date part, so a 14:30 time is dropped. The insert and
            // edit dates added further down keep their time.
            Dbase.AddParams(parameters, DecodeString(2434), Dbase.FieldToDateTime(newactreceipt.TransDate).Date);

            // Cash types store the account under source_cash; every other type, including the card
            // types, stores it under bank.
            if ((newactreceipt.Transtype == ActReceiptModel.TransType.NakitOdeme)
                || (newactreceipt.Transtype == ActReceiptModel.TransType.NakitTahsilat))
            {
                Dbase.AddParams(parameters, "source_cash", accountindex);
            }
            else
            {
                Dbase.AddParams(parameters, "bank", accountindex);
            }

            // Description is only written for the alternative table, and commission only for card
            // collection.
            if (tableactrans == DecodeString(1776))
            {
                if (newactreceipt.Transtype == ActReceiptModel.TransType.KKartiTahsilat)
                {
                    Dbase.AddParams(parameters, DecodeString(2488), newactreceipt.comission);
                }

                Dbase.AddParams(parameters, DecodeString(2510), newactreceipt.Description);
                Dbase.WriteLog(newactreceipt.Description, null);
            }

            Dbase.AddParams(parameters, "ficheno", fisno);
            Dbase.AddParams(parameters, DecodeString(2532), newactreceipt.reference);
            Dbase.AddParams(parameters, "current", sourceindex);
            Dbase.AddParams(parameters, DecodeString(2572), newactreceipt.detail);
            Dbase.AddParams(parameters, DecodeString(2598), newactreceipt.ReceiptNo);
            Dbase.AddParams(parameters, DecodeString(2620), newactreceipt.ReceiptNo);
            Dbase.AddParams(parameters, DecodeString(2644), newactreceipt.CurrCode);
            Dbase.AddParams(parameters, DecodeString(2664), Dbase.FieldToDateTime(newactreceipt.TransDate).Date);
            Dbase.AddParams(parameters, DecodeString(2684), newactreceipt.Total);
            Dbase.AddParams(parameters, DecodeString(2702), newactreceipt.CurrExc);
            Dbase.AddParams(parameters, DecodeString(2716), newactreceipt.specialcode);
            Dbase.AddParams(parameters, DecodeString(2738), Dbase.FieldToDateTime(newactreceipt.insertdate));
            Dbase.AddParams(parameters, "insertuserid", newactreceipt.insertuserid);
            Dbase.AddParams(parameters, DecodeString(2790), Dbase.FieldToDateTime(newactreceipt.editdate));
            Dbase.AddParams(parameters, "edituserid", newactreceipt.edituserid);
            // The boolean Status maps to 2 when true and 3 when false.
            Dbase.AddParams(parameters, DecodeString(2834), newactreceipt.Status ? 2 : 3);

            Dbase.InsertTable(tableactrans, parameters);

            // The same list is cleared and refilled for the line row, which goes into the table
            // named by tableactrans plus a suffix.
            parameters.Clear();
            Dbase.AddParams(parameters, DecodeString(2344), companyid);
            Dbase.AddParams(parameters, DecodeString(2366), perodid);
            Dbase.AddParams(parameters, DecodeString(2388), newactreceipt.branch);
            Dbase.AddParams(parameters, "ficheno", fisno);
            Dbase.AddParams(parameters, DecodeString(2850), 1);

            // For the alternative table, the line row points at the current account. Otherwise it
            // points at the cash or bank account chosen above.
            if (tableactrans == DecodeString(1776))
            {
                Dbase.AddParams(parameters, "current", sourceindex);
            }
            else if ((newactreceipt.Transtype == ActReceiptModel.TransType.NakitOdeme)
                || (newactreceipt.Transtype == ActReceiptModel.TransType.NakitTahsilat))
            {
                Dbase.AddParams(parameters, "source_cash", accountindex);
            }
            else
            {
                Dbase.AddParams(parameters, "bank", accountindex);
            }

            Dbase.AddParams(parameters, DecodeString(2572), newactreceipt.detail);
            Dbase.AddParams(parameters, DecodeString(2644), newactreceipt.CurrCode);
            Dbase.AddParams(parameters, DecodeString(2684), newactreceipt.Total);
            Dbase.AddParams(parameters, DecodeString(2664), Dbase.FieldToDateTime(newactreceipt.TransDate).Date);
            Dbase.AddParams(parameters, DecodeString(2702), newactreceipt.CurrExc);
            Dbase.AddParams(parameters, DecodeString(2716), newactreceipt.specialcode);
            Dbase.AddParams(parameters, DecodeString(2738), Dbase.FieldToDateTime(newactreceipt.insertdate));
            Dbase.AddParams(parameters, "insertuserid", newactreceipt.insertuserid);
            Dbase.AddParams(parameters, DecodeString(2790), Dbase.FieldToDateTime(newactreceipt.editdate));
            Dbase.AddParams(parameters, "edituserid", newactreceipt.edituserid);

            Dbase.InsertTable(tableactrans + DecodeString(2866), parameters);

            // The commit happens before movements are created, so those calls run after both rows
            // are stored and outside this transaction.
            Dbase.CommitTransaction();

            trans = new BellavexEntegrasyon();
            trans.SrvLib = Dbase;

            // An incoming bank transfer creates no current-account movement; every other type
            // does.
            if (newactreceipt.Transtype != ActReceiptModel.TransType.GelenHavaleBank)
            {
                trans.CariHareketOlustur(tableactrans, (int)newactreceipt.Transtype, fisno, companyid, perodid);
            }

            // Cash types produce a cash movement, and every other type, including card ones,
            // produces a bank movement.
            if ((newactreceipt.Transtype == ActReceiptModel.TransType.NakitOdeme)
                || (newactreceipt.Transtype == ActReceiptModel.TransType.NakitTahsilat))
            {
                trans.KasaHareketOlustur(tableactrans, (int)newactreceipt.Transtype, fisno, companyid, perodid);
            }
            else
            {
                trans.BankaHareketOlustur(tableactrans, (int)newactreceipt.Transtype, fisno, companyid, perodid);
            }

            Dbase.WriteLog(DecodeString(2878) + fisno.ToString(), null);

            result = fisno.ToString();
        }
        catch (Exception ex)
        {
            // Any failure, including the faults thrown above, is rolled back, logged with the
            // receipt number and rethrown to the caller.
            Dbase.RollBackTransaction();

            Dbase.ExceptionLog(ex, false, "AddReceipt. Dekont detayı: " + newactreceipt.ReceiptNo);

            Dbase.WriteLog(ex.ToString(), ex);

            throw ex;
        }

        return result;
    }

    /// <summary>
    /// Doubles each single quote so the value can sit inside a quoted literal in concatenated SQL;
    /// null is returned unchanged.
    /// </summary>
    private static string EscapeSqlValue(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }
}
