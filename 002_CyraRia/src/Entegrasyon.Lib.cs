/*
 * Writes integration records into the database through the shared Dbase helper: a TRANSACTS log
 * row for a card operation, an income/expense card, label print log rows and an STFICHE shipping
 * record. The two public methods first compare the caller's ApiKey with Dbase.ProgramSeriNo, close
 * the connection and raise a fault exception on mismatch. New keys come from
 * Dbase.GetTableMaxValue lookups or a MAX query plus one, not from database-generated identities.
 * User values built into SQL text pass through SqlEscape, while most values travel as parameters
 * in ArrayList lists.
 */
using System;
using System.Collections;
using System.Data;
using System.Net;
using System.Runtime.CompilerServices;
using CyraRia.WinSvc;
using CyraRia.WinSvc.Helper;
namespace CyraRia.WinSvc;

public partial class EntegrasyonLib
{
    /// <summary>
    /// Builds an OrdersTrans row and hands it to the caller's iADT instance, then runs follow-up
    /// commands and, when the receipt lookup returns no row, reads the ORDFICHE receipt number for
    /// one more command. AccountCardId fills the CPERIODID column throughout.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
	private void WriteLogCardOperation(iADT sql, int CompanyId, int AccountCardId, int ReceiptId, int ItemNo, int Root, int RootId, int RootReceiptItemNo, double Quantity)
	{
		ArrayList sCommandParameters = new ArrayList();
		Dbase.AddParams(sCommandParameters, "@COMPANYID", CompanyId);
		Dbase.AddParams(sCommandParameters, "@CPERIODID", AccountCardId);
		Dbase.AddParams(sCommandParameters, "@RECEIPTID", ReceiptId);
		Dbase.AddParams(sCommandParameters, "TRANSITEMNO", ItemNo);
		DataTable dt = Dbase.GetDataTableParam("SELECT MAX(TRANSITEMNO) TRANSITEMNO FROM TRANSACTS WHERE COMPANYID = @COMPANYID AND CPERIODID = @CPERIODID AND RECEIPTID = @RECEIPTID", sCommandParameters);
		// TRANSITEMNO is numbered per company, period and receipt: if the current MAX is 4 the new
		// row gets 5, and if KayitVarmi finds no row, numbering starts at 1.
		int transItemNo = 1;
		if (Dbase.KayitVarmi(dt))
			transItemNo = Dbase.FieldToInt(dt.Rows[0]["TRANSITEMNO"]) + 1;
		OrdersTrans ordersTrans = new OrdersTrans();
		ordersTrans.CompanyId = CompanyId;
		ordersTrans.CPeriodId = AccountCardId;
		ordersTrans.ReceiptId = ReceiptId;
		ordersTrans.ItemNo = ItemNo;
		ordersTrans.Root = Root;
		ordersTrans.RootId = RootId;
		ordersTrans.TransItemNo = transItemNo;
		ordersTrans.RootReceiptNo = "";
		ordersTrans.RootReceiptItemNo = RootReceiptItemNo;
		ordersTrans.Quantity = Quantity;
		ordersTrans.Quantity2 = 0;
		ordersTrans.Quantity3 = 0;
		ordersTrans.TransDate = Dbase.GetDateTime();
		// The row is handed to sql together with its target table name, TRANSACTS.
		sql.Add(ordersTrans, "TRANSACTS");

		// The same list is reused, so it is cleared before each new set of parameters to keep
		// earlier values out of the next command.
		sCommandParameters.Clear();
		Dbase.AddParams(sCommandParameters, "@QUANTITY", Quantity);
		Dbase.AddParams(sCommandParameters, "@COMPANYID", CompanyId);
		Dbase.AddParams(sCommandParameters, "@CPERIODID", AccountCardId);
		Dbase.AddParams(sCommandParameters, "TRANSITEMNO", ItemNo);
		Dbase.AddParams(sCommandParameters, "@RECEIPTID", ReceiptId);
		Dbase.RunCommand("", sCommandParameters);
		Dbase.RunCommand("", sCommandParameters);

		sCommandParameters.Clear();
		Dbase.AddParams(sCommandParameters, "@COMPANYID", CompanyId);
		Dbase.AddParams(sCommandParameters, "@CPERIODID", AccountCardId);
		Dbase.AddParams(sCommandParameters, "@RECEIPTID", ReceiptId);
		DataTable receipt = Dbase.GetDataTableParam("", sCommandParameters);
		try
		{
			// This branch runs only when the receipt lookup returned no row.
			if (!Dbase.KayitVarmi(receipt))
			{
				sCommandParameters.Clear();
				Dbase.AddParams(sCommandParameters, "@COMPANYID", CompanyId);
				Dbase.AddParams(sCommandParameters, "@CPERIODID", AccountCardId);
				Dbase.AddParams(sCommandParameters, "@RECEIPTID", ReceiptId);
				Dbase.RunCommand("", sCommandParameters);
				// Rows[0] expects the ORDFICHE row to exist. If it is missing, the exception
				// leaves the method after the finally block has run.
				string receiptNo = Dbase.GetDataTableParam("SELECT ORDFICHE_DESCRIPTION2 AS RECEIPTNO FROM ORDFICHE WHERE COMPANYID  = @COMPANYID AND CPERIODID = @CPERIODID AND ORDFICHEINTID = @RECEIPTID", sCommandParameters).Rows[0]["RECEIPTNO"].ToString();
				Dbase.RunCommand("" + SqlEscape(receiptNo) + "'", null);
			}
		}
		finally
		{
			// The finally block disposes the receipt table whether or not the branch above throws.
			if (receipt != null)
				receipt.Dispose();
		}
	}

    /// <summary>
    /// Returns the EXPREVCARD_ID of the stored or existing entry as a string, or "-1" when an
    /// exception is caught. The return after the fault call runs only if that helper returns
    /// normally.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
	public string AddExprevCard(CyraRia.WinSvc.Model.ExprevModel newexprev)
	{
			if (newexprev.ApiKey != Dbase.ProgramSeriNo)
            {
				Dbase.CloseConnection();
				ExceptionHelper.ThrowFaultException<CurrentApikey>("Girdiğiniz Key Hatalı." + newexprev.ApiKey, HttpStatusCode.NotFound);
				return "-1";
			}

			string value;
			try
			{
				int GCompanyId = 0;
				// A CompanyId of zero or less is stored as company 0.
				if (newexprev.CompanyId > 0)
					GCompanyId = newexprev.CompanyId;

				// Duplicate guard: an entry whose document number already exists for this company
				// is not inserted again, and its stored EXPREVCARD_ID is returned, so a client can
				// resend the same entry and get the same answer.
				string existingId = Convert.ToString(Dbase.GetScalarValue(string.Concat(new string[] { "SELECT TOP 1 EXPREVCARD_ID FROM EXPREVCARD WHERE COMPANYID = ", GCompanyId.ToString(), " AND FICHENO = '", SqlEscape(newexprev.ExprevNo), "'" })));
				if (!string.IsNullOrEmpty(existingId))
				{
					value = existingId;
				}
				else
				{
					// The value from GetTableMaxValue becomes the new row's EXPREVCARD_ID and is
					// also the method's return value.
					int newId = Dbase.GetTableMaxValue("EXPREVCARD", "EXPREVCARD_ID");
					ArrayList iColCmdParams = new ArrayList();
					Dbase.AddParams(iColCmdParams, "@COMPANYID", GCompanyId);
					Dbase.AddParams(iColCmdParams, "EXPREVCARD_ID", newId);
					Dbase.AddParams(iColCmdParams, "@FICHENO", newexprev.ExprevNo);
					Dbase.AddParams(iColCmdParams, "@DATE_", newexprev.tarihi);
					Dbase.AddParams(iColCmdParams, "TRCURR", (int)newexprev.psw012_21);
					Dbase.AddParams(iColCmdParams, "TOTAL", newexprev.txttot);
					Dbase.AddParams(iColCmdParams, "NETTOTAL", newexprev.NetTotal);
					Dbase.AddParams(iColCmdParams, "", Dbase.UserId);
					Dbase.AddParams(iColCmdParams, "", -555);
					// Gelir maps to TRANSTYPE 2, and every other ExprevType maps to 3.
					Dbase.AddParams(iColCmdParams, "@TRANSTYPE", newexprev.Exprevtype == CyraRia.WinSvc.Model.ExprevModel.ExprevType.Gelir ? 2 : 3);
					Dbase.InsertTable("EXPREVCARD", iColCmdParams);
					value = newId.ToString();
				}
			}
			catch (Exception er)
			{
				// Errors are logged with the document number and mailed. The caller then gets
				// "-1", the same value as a key mismatch.
				Dbase.ExceptionLog(er, false, "A:AddExprevCard " + newexprev.ExprevNo);
				Dbase.sendErrorMail(er.Message);
				value = "-1";
			}
			return value;
	}

    /// <summary>
    /// Inserts one BARCODEPRINTLOG row per list entry, each marked ISPRINTED false. All rows share
    /// one BARCODEPRINTLOGID, so that id groups the batch and is returned. Unlike AddExprevCard,
    /// this method passes errors on instead of returning "-1".
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
	public string AddLabelPrintHistory(CyraRia.WinSvc.Model.LabelPrintModel newLabelPrintHistory)
	{
			if (newLabelPrintHistory.ApiKey != Dbase.ProgramSeriNo)
			{
				Dbase.CloseConnection();
				ExceptionHelper.ThrowFaultException<CurrentApikey>("Girdiğiniz Key Hatalı." + newLabelPrintHistory.ApiKey, HttpStatusCode.NotFound);
				return "-1";
			}

				ArrayList sCommandParameters;
		try
		{
			int CompanyId = 0;
			if (newLabelPrintHistory.companyid > 0)
			{
				CompanyId = newLabelPrintHistory.companyid;
			}

			// The id is fetched once, before the loop. An empty list therefore inserts nothing but
			// still returns an id.
			int newBARCODEPRINTLOGID = Dbase.GetTableMaxValue("BARCODEPRINTLOG", "BARCODEPRINTLOGID");
			foreach (CyraRia.WinSvc.Model.LabelPrintHistory LabelPrint in newLabelPrintHistory.LabelPrintHistoryList)
			{
				Dbase.GetTableMaxValue("BARCODEPRINTLOG", "");
				sCommandParameters = new ArrayList();
				Dbase.AddParams(sCommandParameters, "COMPANYID", CompanyId);
				Dbase.AddParams(sCommandParameters, "BARCODEPRINTLOGID", newBARCODEPRINTLOGID);
				Dbase.AddParams(sCommandParameters, "SHOPCARDREF", LabelPrint.ShopCardRef);
				Dbase.AddParams(sCommandParameters, "ISPRINTED", false);
				Dbase.AddParams(sCommandParameters, "AMOUNT_", LabelPrint.Amount);
				Dbase.InsertTable("BARCODEPRINTLOG", sCommandParameters);
			}

			return newBARCODEPRINTLOGID.ToString();
		}
		catch (Exception er)
		{
			// The error is logged and mailed, then thrown on to the caller.
			Dbase.ExceptionLog(er, false, "A:xpCOX5YWo8AyaofpLwd");
			Dbase.sendErrorMail(er.Message);
			throw er;
		}
	}

    /// <summary>
    /// Returns FicheNo on every path. An STFICHE row for the firm code, reference and fiche number
    /// is inserted only when the lookup finds none.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
	private string GetShippingType(string FirmCode, string Reference, string FicheNo, int CompanyId)
	{
		ArrayList sCommandParameters;
		string retVal = FicheNo;

		try
		{
			// A null or empty FicheNo returns at once, with no lookup or insert.
			if (string.IsNullOrEmpty(FicheNo))
				return retVal;

			// A CompanyId of 0 falls back to the helper's current Dbase.Companyid.
			if (CompanyId == 0)
				CompanyId = Dbase.Companyid;

			// A non-empty result means a matching record already exists, so the method returns
			// without inserting.
			if (!string.IsNullOrEmpty(Convert.ToString(Dbase.GetScalarValue(string.Concat(new string[] { "", CompanyId.ToString(), " WHERE TRCODE = '", SqlEscape(FirmCode), "' AND ARP_CODE = '", SqlEscape(Reference), "", SqlEscape(FicheNo), "'" })))))
				return retVal;

			sCommandParameters = new ArrayList();
			Dbase.AddParams(sCommandParameters, "COMPANYID", CompanyId);
			Dbase.AddParams(sCommandParameters, "CODE", FirmCode);
			Dbase.AddParams(sCommandParameters, "", Reference);
			// LOGICALREF comes from GetTableMaxValue on STFICHE, filtered by company, TRCODE and
			// ARP_CODE.
			Dbase.AddParams(sCommandParameters, "LOGICALREF", Dbase.GetTableMaxValue("STFICHE", "LOGICALREF", string.Concat(new string[] { "", CompanyId.ToString(), " WHERE TRCODE = '", SqlEscape(FirmCode), "' AND ARP_CODE = '", SqlEscape(Reference), "" })));
			Dbase.AddParams(sCommandParameters, "FICHENO", FicheNo);
			Dbase.AddParams(sCommandParameters, "", FicheNo);
			Dbase.AddParams(sCommandParameters, "", Dbase.UserId);
			Dbase.InsertTable("STFICHE", sCommandParameters);
			return retVal;
        } catch (Exception ex) {
            // Failures are logged and mailed but not thrown, so the caller still receives FicheNo.
            Dbase.ExceptionLog(ex, false, string.Concat(new string[] { "", FirmCode, "", Reference, "", FicheNo }));
            Dbase.sendErrorMail(ex.Message);
            return FicheNo;
        }
    }
}
