using System;
using System.Collections;
using System.Data;
using System.Net;
using System.Runtime.CompilerServices;
using CyraRia.WinSvc.Helper;
using CyraRia.WinSvc.Model;
using Newtonsoft.Json;

namespace CyraRia.WinSvc
{
    public partial class EntegrasyonLib
    {
        /// <summary>
        /// Sipariş İptal: the order with this number (FICHENO, the key AddOrder finds orders by) in
        /// the company and period is set to Canceled, header and lines. Zero or less for the
        /// company or the period means the service's own, as in AddOrder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean OrderCancel(string value, int SirketId, int DonemId)
        {
            int companyId = SirketId > 0 ? SirketId : Dbase.Companyid;
            int periodId = DonemId > 0 ? DonemId : Dbase.Cperiodid;
            ArrayList parameters = new ArrayList();
            Dbase.AddParameterValue("@COMPANYREF", companyId, SqlDbType.Int, 4, parameters);
            Dbase.AddParameterValue("@CPERIODREF", periodId, SqlDbType.Int, 4, parameters);
            Dbase.AddParameterValue("@FICHENO", value ?? "", SqlDbType.NVarChar, 50, parameters);
            DataTable order = Dbase.GetDataTableParam("SELECT ORFICHEREF FROM ORFICHE WHERE COMPANYREF = @COMPANYREF AND CPERIODREF = @CPERIODREF AND FICHENO = @FICHENO", parameters);
            if (!Dbase.KayitVarmi(order))
            {
                ExceptionHelper.ThrowFaultException<OrderNotFoundException>("Order not found: " + value, HttpStatusCode.NotFound);
            }
            int orderRef = Dbase.FieldToInt(order.Rows[0]["ORFICHEREF"]);
            Dbase.DisposeDataTable(order);

            string where = " WHERE COMPANYREF = @COMPANYREF AND CPERIODREF = @CPERIODREF AND ORFICHEREF = @ORFICHEREF";
            parameters.Clear();
            Dbase.AddParameterValue("@COMPANYREF", companyId, SqlDbType.Int, 4, parameters);
            Dbase.AddParameterValue("@CPERIODREF", periodId, SqlDbType.Int, 4, parameters);
            Dbase.AddParameterValue("@ORFICHEREF", orderRef, SqlDbType.Int, 4, parameters);
            Dbase.AddParameterValue("@ORDERSTATUS", (int)OrderStatus.Canceled, SqlDbType.Int, 4, parameters);
            Dbase.BeginTransaction();
            try
            {
                Dbase.RunCommand("UPDATE ORFICHE SET ORDERSTATUS = @ORDERSTATUS" + where, parameters);
                Dbase.RunCommand("UPDATE ORFLINE SET ORDERSTATUS = @ORDERSTATUS" + where, parameters);
                Dbase.CommitTransaction();
                Dbase.WriteLog("Order cancelled: " + value, null);
                return true;
            }
            catch (Exception ex)
            {
                Dbase.WriteLog("Order could not be cancelled: " + value, ex);
                SetLastError(ex.Message);
                Dbase.RollBackTransaction();
                throw;
            }
        }

        /// <summary>
        /// UpdateApprove: sets the approval field that the request names (UPDATEFIELD) of the record
        /// RECEIPTID in the table it names (TABLENAME) to ISAPPROVE, and gives back the count of
        /// records changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string UpdateApprove(GenericDetailModel Data)
        {
            GenRoot approval = Data.GenericData;
            ArrayList parameters = new ArrayList();
            Dbase.AddParameterValue("@ISAPPROVE", approval.ISAPPROVE ?? "", parameters);
            Dbase.AddParameterValue("@RECEIPTID", approval.RECEIPTID ?? "", parameters);
            try
            {
                string result = Dbase.RunCommand("UPDATE " + SqlName(approval.TABLENAME) + " SET " + SqlName(approval.UPDATEFIELD) + " = @ISAPPROVE WHERE RECEIPTID = @RECEIPTID", parameters);
                Dbase.WriteLog("Approval updated: " + approval.TABLENAME + " " + approval.RECEIPTID + " " + approval.UPDATEFIELD + " = " + approval.ISAPPROVE, null);
                return result;
            }
            catch (Exception ex)
            {
                Dbase.WriteLog("Approval could not be updated: " + approval.TABLENAME + " " + approval.RECEIPTID, ex);
                SetLastError(ex.Message);
                throw;
            }
        }

        // A table or column name from a request, bracketed so that it stays one name in the SQL.
        private static string SqlName(string name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        /// <summary>
        /// AddOrdersNew's warehouse card for a delivery address it does not know yet: the card is
        /// coded with the address title, so the next order with that address finds it.
        /// </summary>
        private int ORP_Whouse_Entegre(Address address, int accountRef, int firmNo)
        {
            int whouseRef = Dbase.GetTableMaxValue("ORP_WHOUSE", "LOGICALREF");
            ArrayList parameters = new ArrayList();
            Dbase.AddParams(parameters, "LOGICALREF", whouseRef);
            Dbase.AddParams(parameters, "FIRMNO", firmNo);
            Dbase.AddParams(parameters, "CLIENTREF", accountRef);
            Dbase.AddParams(parameters, "CODE", address.Title);
            Dbase.AddParams(parameters, "ADDRESS1", address.Address1);
            Dbase.AddParams(parameters, "ADDRESS2", address.Address2);
            Dbase.AddParams(parameters, "CITY", address.City);
            Dbase.AddParams(parameters, "TOWN", address.Town);
            Dbase.InsertTable("ORP_WHOUSE", parameters);
            return whouseRef;
        }

        /// <summary>
        /// Whether AddSalesOfferNew's text holds the mark that asks for the offer to be logged.
        /// </summary>
        private static bool ReplaceAfterGenerate(string text, string mark)
        {
            return !string.IsNullOrEmpty(text) && text.Contains(mark);
        }

        /// <summary>
        /// Logs an offer as it was received, with the step it was logged at.
        /// </summary>
        private void WriteLog(OfferModel offer, int step)
        {
            Dbase.WriteLog("Offer " + step + ": " + JsonConvert.SerializeObject(offer), null);
        }
    }
}
