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
            if (newactreceipt.APIKey != UjgumSexm.ProgramSeriNo)
            {
                RollbackTransaction(UjgumSexm);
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
                companyid = UjgumSexm.Companyid;
            }

            if (newactreceipt.periodid > 0)
            {
                perodid = newactreceipt.periodid;
            }
            else
            {
                perodid = UjgumSexm.Cperiodid;
            }

            tableactrans = DecodeString(1752);

            if ((newactreceipt.transtype == ActReceiptModel.TransType.KKartiTahsilat)
                || (newactreceipt.transtype == ActReceiptModel.TransType.KKartiOdeme)
                || (newactreceipt.transtype == ActReceiptModel.TransType.GelenHavaleBank))
            {
                tableactrans = DecodeString(1776);
            }

            BeginTransaction(UjgumSexm);

            sourceindex = newactreceipt.current;

            if (sourceindex == 0)
            {
                sourceindex = ToInt(UjgumSexm, GetFirstValue(SelectTable(UjgumSexm, string.Concat(new string[] { DecodeString(1802), companyid.ToString(), DecodeString(1886), EscapeSqlValue(newactreceipt.currentcode), DecodeString(1688) }))));
            }

            if (sourceindex == 0)
            {
                RollbackTransaction(UjgumSexm);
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
                    accountindex = ToInt(UjgumSexm, GetFirstValue(SelectTable(UjgumSexm, string.Concat(new string[] { DecodeString(1994), companyid.ToString(), DecodeString(2082), EscapeSqlValue(newactreceipt.cashcode), DecodeString(1688) }))));
                }
                else
                {
                    accountindex = ToInt(UjgumSexm, GetFirstValue(SelectTable(UjgumSexm, string.Concat(new string[] { DecodeString(2112), companyid.ToString(), DecodeString(2200), EscapeSqlValue(newactreceipt.bankcode), DecodeString(1688) }))));
                }
            }

            if (accountindex == 0)
            {
                RollbackTransaction(UjgumSexm);
                ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>(DecodeString(2230) + newactreceipt.cashcode + DecodeString(2314) + newactreceipt.bankcode, HttpStatusCode.NotFound);
                return DecodeString(1740);
            }

            fisno = GetNextFicheNo(UjgumSexm, tableactrans, "ficheno");

            parameters = new ArrayList();
            AddParameter(UjgumSexm, parameters, DecodeString(2344), companyid);
            AddParameter(UjgumSexm, parameters, DecodeString(2366), perodid);
            AddParameter(UjgumSexm, parameters, DecodeString(2388), newactreceipt.branch);
            AddParameter(UjgumSexm, parameters, "transtype", (int)newactreceipt.transtype);
            AddParameter(UjgumSexm, parameters, DecodeString(2434), ParseDate(UjgumSexm, newactreceipt.date).Date);

            if ((newactreceipt.transtype == ActReceiptModel.TransType.NakitOdeme)
                || (newactreceipt.transtype == ActReceiptModel.TransType.NakitTahsilat))
            {
                AddParameter(UjgumSexm, parameters, "source_cash", accountindex);
            }
            else
            {
                AddParameter(UjgumSexm, parameters, "bank", accountindex);
            }

            if (tableactrans == DecodeString(1776))
            {
                if (newactreceipt.transtype == ActReceiptModel.TransType.KKartiTahsilat)
                {
                    AddParameter(UjgumSexm, parameters, DecodeString(2488), newactreceipt.comission);
                }

                AddParameter(UjgumSexm, parameters, DecodeString(2510), newactreceipt.description);
                WriteLog(UjgumSexm, newactreceipt.description, null);
            }

            AddParameter(UjgumSexm, parameters, "ficheno", fisno);
            AddParameter(UjgumSexm, parameters, DecodeString(2532), newactreceipt.reference);
            AddParameter(UjgumSexm, parameters, "current", sourceindex);
            AddParameter(UjgumSexm, parameters, DecodeString(2572), newactreceipt.detail);
            AddParameter(UjgumSexm, parameters, DecodeString(2598), newactreceipt.docnumber);
            AddParameter(UjgumSexm, parameters, DecodeString(2620), newactreceipt.docnumber);
            AddParameter(UjgumSexm, parameters, DecodeString(2644), newactreceipt.currency.ToString());
            AddParameter(UjgumSexm, parameters, DecodeString(2664), ParseDate(UjgumSexm, newactreceipt.date).Date);
            AddParameter(UjgumSexm, parameters, DecodeString(2684), newactreceipt.amount);
            AddParameter(UjgumSexm, parameters, DecodeString(2702), newactreceipt.rate);
            AddParameter(UjgumSexm, parameters, DecodeString(2716), newactreceipt.specialcode);
            AddParameter(UjgumSexm, parameters, DecodeString(2738), ToDbDate(UjgumSexm, newactreceipt.insertdate));
            AddParameter(UjgumSexm, parameters, "insertuserid", newactreceipt.insertuserid);
            AddParameter(UjgumSexm, parameters, DecodeString(2790), ToDbDate(UjgumSexm, newactreceipt.editdate));
            AddParameter(UjgumSexm, parameters, "edituserid", newactreceipt.edituserid);
            AddParameter(UjgumSexm, parameters, DecodeString(2834), newactreceipt.approved ? 2 : 3);

            InsertRecord(UjgumSexm, tableactrans, parameters);

            parameters.Clear();
            AddParameter(UjgumSexm, parameters, DecodeString(2344), companyid);
            AddParameter(UjgumSexm, parameters, DecodeString(2366), perodid);
            AddParameter(UjgumSexm, parameters, DecodeString(2388), newactreceipt.branch);
            AddParameter(UjgumSexm, parameters, "ficheno", fisno);
            AddParameter(UjgumSexm, parameters, DecodeString(2850), 1);

            if (tableactrans == DecodeString(1776))
            {
                AddParameter(UjgumSexm, parameters, "current", sourceindex);
            }
            else if ((newactreceipt.transtype == ActReceiptModel.TransType.NakitOdeme)
                || (newactreceipt.transtype == ActReceiptModel.TransType.NakitTahsilat))
            {
                AddParameter(UjgumSexm, parameters, "source_cash", accountindex);
            }
            else
            {
                AddParameter(UjgumSexm, parameters, "bank", accountindex);
            }

            AddParameter(UjgumSexm, parameters, DecodeString(2572), newactreceipt.detail);
            AddParameter(UjgumSexm, parameters, DecodeString(2644), newactreceipt.currency.ToString());
            AddParameter(UjgumSexm, parameters, DecodeString(2684), newactreceipt.amount);
            AddParameter(UjgumSexm, parameters, DecodeString(2664), ParseDate(UjgumSexm, newactreceipt.date).Date);
            AddParameter(UjgumSexm, parameters, DecodeString(2702), newactreceipt.rate);
            AddParameter(UjgumSexm, parameters, DecodeString(2716), newactreceipt.specialcode);
            AddParameter(UjgumSexm, parameters, DecodeString(2738), ToDbDate(UjgumSexm, newactreceipt.insertdate));
            AddParameter(UjgumSexm, parameters, "insertuserid", newactreceipt.insertuserid);
            AddParameter(UjgumSexm, parameters, DecodeString(2790), ToDbDate(UjgumSexm, newactreceipt.editdate));
            AddParameter(UjgumSexm, parameters, "edituserid", newactreceipt.edituserid);

            InsertRecord(UjgumSexm, tableactrans + DecodeString(2866), parameters);

            CommitTransaction(UjgumSexm);

            trans = new ReceiptJobs.Poster();
            trans.Lib = UjgumSexm;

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

            WriteLog(UjgumSexm, DecodeString(2878) + fisno.ToString(), null);

            result = fisno.ToString();
        }
        catch (Exception ex)
        {
            RollbackTransaction(UjgumSexm);

            LogException(UjgumSexm, ex, false, "AddReceipt. Dekont detayı: " + newactreceipt.docnumber);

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
