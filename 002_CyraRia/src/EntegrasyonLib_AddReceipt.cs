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
        ReceiptJobs.Poster trans;
        string result;

        try
        {
            if (newactreceipt.APIKey != Dbase.ProgramSeriNo)
            {
                RollbackTransaction(Dbase);
                ExceptionHelper.ThrowFaultException<CurrentApikey>("Apikey bulunamadı:" + newactreceipt.APIKey, HttpStatusCode.NotFound);
                WriteErrorLog("Apikey bulunamadı:" + newactreceipt.APIKey);
                return DecodeString(1740);
            }

            if (newactreceipt.companyid > 0)
            {
                companyid = newactreceipt.companyid;
            }
            else
            {
                companyid = Dbase.Companyid;
            }

            if (newactreceipt.periodid > 0)
            {
                perodid = newactreceipt.periodid;
            }
            else
            {
                perodid = Dbase.Cperiodid;
            }

            tableactrans = DecodeString(1752);

            if ((newactreceipt.transtype == ActReceiptModel.TransType.KKartiTahsilat)
                || (newactreceipt.transtype == ActReceiptModel.TransType.KKartiOdeme)
                || (newactreceipt.transtype == ActReceiptModel.TransType.GelenHavaleBank))
            {
                tableactrans = DecodeString(1776);
            }

            BeginTransaction(Dbase);

            sourceindex = newactreceipt.current;

            if (sourceindex == 0)
            {
                sourceindex = ToInt(Dbase, GetFirstValue(SelectTable(Dbase, string.Concat(new string[] { DecodeString(1802), companyid.ToString(), DecodeString(1886), EscapeSqlValue(newactreceipt.currentcode), DecodeString(1688) }))));
            }

            if (sourceindex == 0)
            {
                RollbackTransaction(Dbase);
                ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>("Cari bulunamadı:" + newactreceipt.currentcode, HttpStatusCode.NotFound);
                return DecodeString(1740);
            }

            accountindex = 0;

            if (newactreceipt.bankid > 0)
            {
                accountindex = newactreceipt.bankid;
            }

            if (newactreceipt.cash > 0)
            {
                accountindex = newactreceipt.cash;
            }

            if (accountindex == 0)
            {
                if ((newactreceipt.transtype == ActReceiptModel.TransType.NakitOdeme)
                    || (newactreceipt.transtype == ActReceiptModel.TransType.NakitTahsilat))
                {
                    accountindex = ToInt(Dbase, GetFirstValue(SelectTable(Dbase, string.Concat(new string[] { DecodeString(1994), companyid.ToString(), DecodeString(2082), EscapeSqlValue(newactreceipt.cashcode), DecodeString(1688) }))));
                }
                else
                {
                    accountindex = ToInt(Dbase, GetFirstValue(SelectTable(Dbase, string.Concat(new string[] { DecodeString(2112), companyid.ToString(), DecodeString(2200), EscapeSqlValue(newactreceipt.bankcode), DecodeString(1688) }))));
                }
            }

            if (accountindex == 0)
            {
                RollbackTransaction(Dbase);
                ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>(DecodeString(2230) + newactreceipt.cashcode + DecodeString(2314) + newactreceipt.bankcode, HttpStatusCode.NotFound);
                return DecodeString(1740);
            }

            fisno = GetNextFicheNo(Dbase, tableactrans, "ficheno");

            parameters = new ArrayList();
            AddParameter(Dbase, parameters, DecodeString(2344), companyid);
            AddParameter(Dbase, parameters, DecodeString(2366), perodid);
            AddParameter(Dbase, parameters, DecodeString(2388), newactreceipt.branch);
            AddParameter(Dbase, parameters, "transtype", (int)newactreceipt.transtype);
            AddParameter(Dbase, parameters, DecodeString(2434), ParseDate(Dbase, newactreceipt.date).Date);

            if ((newactreceipt.transtype == ActReceiptModel.TransType.NakitOdeme)
                || (newactreceipt.transtype == ActReceiptModel.TransType.NakitTahsilat))
            {
                AddParameter(Dbase, parameters, "source_cash", accountindex);
            }
            else
            {
                AddParameter(Dbase, parameters, "bank", accountindex);
            }

            if (tableactrans == DecodeString(1776))
            {
                if (newactreceipt.transtype == ActReceiptModel.TransType.KKartiTahsilat)
                {
                    AddParameter(Dbase, parameters, DecodeString(2488), newactreceipt.comission);
                }

                AddParameter(Dbase, parameters, DecodeString(2510), newactreceipt.description);
                WriteLog(Dbase, newactreceipt.description, null);
            }

            AddParameter(Dbase, parameters, "ficheno", fisno);
            AddParameter(Dbase, parameters, DecodeString(2532), newactreceipt.reference);
            AddParameter(Dbase, parameters, "current", sourceindex);
            AddParameter(Dbase, parameters, DecodeString(2572), newactreceipt.detail);
            AddParameter(Dbase, parameters, DecodeString(2598), newactreceipt.docnumber);
            AddParameter(Dbase, parameters, DecodeString(2620), newactreceipt.docnumber);
            AddParameter(Dbase, parameters, DecodeString(2644), newactreceipt.currency.ToString());
            AddParameter(Dbase, parameters, DecodeString(2664), ParseDate(Dbase, newactreceipt.date).Date);
            AddParameter(Dbase, parameters, DecodeString(2684), newactreceipt.amount);
            AddParameter(Dbase, parameters, DecodeString(2702), newactreceipt.rate);
            AddParameter(Dbase, parameters, DecodeString(2716), newactreceipt.specialcode);
            AddParameter(Dbase, parameters, DecodeString(2738), ToDbDate(Dbase, newactreceipt.insertdate));
            AddParameter(Dbase, parameters, "insertuserid", newactreceipt.insertuserid);
            AddParameter(Dbase, parameters, DecodeString(2790), ToDbDate(Dbase, newactreceipt.editdate));
            AddParameter(Dbase, parameters, "edituserid", newactreceipt.edituserid);
            AddParameter(Dbase, parameters, DecodeString(2834), newactreceipt.approved ? 2 : 3);

            InsertRecord(Dbase, tableactrans, parameters);

            parameters.Clear();
            AddParameter(Dbase, parameters, DecodeString(2344), companyid);
            AddParameter(Dbase, parameters, DecodeString(2366), perodid);
            AddParameter(Dbase, parameters, DecodeString(2388), newactreceipt.branch);
            AddParameter(Dbase, parameters, "ficheno", fisno);
            AddParameter(Dbase, parameters, DecodeString(2850), 1);

            if (tableactrans == DecodeString(1776))
            {
                AddParameter(Dbase, parameters, "current", sourceindex);
            }
            else if ((newactreceipt.transtype == ActReceiptModel.TransType.NakitOdeme)
                || (newactreceipt.transtype == ActReceiptModel.TransType.NakitTahsilat))
            {
                AddParameter(Dbase, parameters, "source_cash", accountindex);
            }
            else
            {
                AddParameter(Dbase, parameters, "bank", accountindex);
            }

            AddParameter(Dbase, parameters, DecodeString(2572), newactreceipt.detail);
            AddParameter(Dbase, parameters, DecodeString(2644), newactreceipt.currency.ToString());
            AddParameter(Dbase, parameters, DecodeString(2684), newactreceipt.amount);
            AddParameter(Dbase, parameters, DecodeString(2664), ParseDate(Dbase, newactreceipt.date).Date);
            AddParameter(Dbase, parameters, DecodeString(2702), newactreceipt.rate);
            AddParameter(Dbase, parameters, DecodeString(2716), newactreceipt.specialcode);
            AddParameter(Dbase, parameters, DecodeString(2738), ToDbDate(Dbase, newactreceipt.insertdate));
            AddParameter(Dbase, parameters, "insertuserid", newactreceipt.insertuserid);
            AddParameter(Dbase, parameters, DecodeString(2790), ToDbDate(Dbase, newactreceipt.editdate));
            AddParameter(Dbase, parameters, "edituserid", newactreceipt.edituserid);

            InsertRecord(Dbase, tableactrans + DecodeString(2866), parameters);

            CommitTransaction(Dbase);

            trans = new ReceiptJobs.Poster();
            trans.Lib = Dbase;

            if (newactreceipt.transtype != ActReceiptModel.TransType.GelenHavaleBank)
            {
                trans.PostCurrentAccount(tableactrans, (int)newactreceipt.transtype, fisno, companyid, perodid);
            }

            if ((newactreceipt.transtype == ActReceiptModel.TransType.NakitOdeme)
                || (newactreceipt.transtype == ActReceiptModel.TransType.NakitTahsilat))
            {
                trans.PostCash(tableactrans, (int)newactreceipt.transtype, fisno, companyid, perodid);
            }
            else
            {
                trans.PostBank(tableactrans, (int)newactreceipt.transtype, fisno, companyid, perodid);
            }

            WriteLog(Dbase, DecodeString(2878) + fisno.ToString(), null);

            result = fisno.ToString();
        }
        catch (Exception ex)
        {
            RollbackTransaction(Dbase);

            LogException(Dbase, ex, false, "AddReceipt. Dekont detayı: " + newactreceipt.docnumber);

            WriteErrorLog(ex.ToString());

            throw ex;
        }

        return result;
    }

    private static string EscapeSqlValue(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }
}
