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
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
	private void WriteLogCardOperation(iADT sql, int CompanyId, int AccountCardId, int ReceiptId, int ItemNo, int Root, int RootId, int RootReceiptItemNo, double Quantity)
	{
		ArrayList sCommandParameters = new ArrayList();
		Dbase.DBAdd(sCommandParameters, "@COMPANYID", CompanyId);
		Dbase.DBAdd(sCommandParameters, "@CPERIODID", AccountCardId);
		Dbase.DBAdd(sCommandParameters, "@RECEIPTID", ReceiptId);
		Dbase.DBAdd(sCommandParameters, "TRANSITEMNO", ItemNo);
		// The next transaction item number is one past the highest already stored for this
		// receipt; with no earlier rows MAX yields null, and the result falls back to 1 only if
		// HasRows reports no rows, e.g. an existing maximum of 4 gives 5.
		DataTable dt = Dbase.GetDataTable("SELECT MAX(TRANSITEMNO) TRANSITEMNO FROM TRANSACTS WHERE COMPANYID = @COMPANYID AND CPERIODID = @CPERIODID AND RECEIPTID = @RECEIPTID", sCommandParameters);
		int transItemNo = 1;
		if (Dbase.HasRows(dt))
			transItemNo = Dbase.ToInt(dt.Rows[0]["TRANSITEMNO"]) + 1;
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
		// The new row is queued on the passed-in sql object rather than executed here, so it is
		// committed together with the caller's other work.
		sql.Add(ordersTrans, "TRANSACTS");

		sCommandParameters.Clear();
		Dbase.DBAdd(sCommandParameters, "@QUANTITY", Quantity);
		Dbase.DBAdd(sCommandParameters, "@COMPANYID", CompanyId);
		Dbase.DBAdd(sCommandParameters, "@CPERIODID", AccountCardId);
		Dbase.DBAdd(sCommandParameters, "TRANSITEMNO", ItemNo);
		Dbase.DBAdd(sCommandParameters, "@RECEIPTID", ReceiptId);
		Dbase.Execute_Sql("", sCommandParameters);
		Dbase.Execute_Sql("", sCommandParameters);

		sCommandParameters.Clear();
		Dbase.DBAdd(sCommandParameters, "@COMPANYID", CompanyId);
		Dbase.DBAdd(sCommandParameters, "@CPERIODID", AccountCardId);
		Dbase.DBAdd(sCommandParameters, "@RECEIPTID", ReceiptId);
		DataTable receipt = Dbase.GetDataTable("", sCommandParameters);
		try
		{
			if (!Dbase.HasRows(receipt))
			{
				sCommandParameters.Clear();
				Dbase.DBAdd(sCommandParameters, "@COMPANYID", CompanyId);
				Dbase.DBAdd(sCommandParameters, "@CPERIODID", AccountCardId);
				Dbase.DBAdd(sCommandParameters, "@RECEIPTID", ReceiptId);
				Dbase.Execute_Sql("", sCommandParameters);
				string receiptNo = Dbase.GetDataTable("SELECT ORDFICHE_DESCRIPTION2 AS RECEIPTNO FROM ORDFICHE WHERE COMPANYID  = @COMPANYID AND CPERIODID = @CPERIODID AND ORDFICHEINTID = @RECEIPTID", sCommandParameters).Rows[0]["RECEIPTNO"].ToString();
				Dbase.Execute_Sql("" + EscapeSql(receiptNo) + "'", null);
			}
		}
		finally
		{
			// The receipt table is disposed even if the follow-up statements throw.
			if (receipt != null)
				receipt.Dispose();
		}
	}

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
	public string AddExprevCard(CyraRia.WinSvc.Model.ExprevModel newexprev)
	{
			// Every public entry point compares the caller's key with the program serial number
			// before any database work; on mismatch the connection is closed and a fault with HTTP
			// 404 is raised, so the "-1" return is only reached if that helper does not throw.
			if (newexprev.ApiKey != Dbase.ProgramSeriNo)
            {
				Dbase.CloseConnection();
				ExceptionHelper.ThrowFaultException<CurrentApikey>("Girdiğiniz Key Hatalı." + newexprev.ApiKey, HttpStatusCode.NotFound);
				return "-1";
			}

			string value;
			try
			{
				// A company id of zero or below is stored as 0 rather than rejected.
				int GCompanyId = 0;
				if (newexprev.CompanyId > 0)
					GCompanyId = newexprev.CompanyId;

				// Duplicate guard: an entry whose document number already exists for this company
				// is not inserted again, and the stored TRANSITEMNO is returned, so a client can
				// resend the same entry and get the same answer.
				string existingId = Convert.ToString(Dbase.Execute_Sql_Scalar(string.Concat(new string[] { "SELECT TOP 1 TRANSITEMNO FROM EXPREVCARD WHERE COMPANYID = ", GCompanyId.ToString(), " AND FICHENO = '", EscapeSql(newexprev.evrakno), "'" })));
				if (!string.IsNullOrEmpty(existingId))
				{
					value = existingId;
				}
				else
				{
					int newId = Dbase.GetNewId("EXPREVCARD", "EXPREVCARD_ID");
					ArrayList iColCmdParams = new ArrayList();
					Dbase.DBAdd(iColCmdParams, "@COMPANYID", GCompanyId);
					Dbase.DBAdd(iColCmdParams, "EXPREVCARD_ID", newId);
					Dbase.DBAdd(iColCmdParams, "@FICHENO", newexprev.evrakno);
					Dbase.DBAdd(iColCmdParams, "@DATE_", newexprev.tarihi);
					Dbase.DBAdd(iColCmdParams, "TRCURR", (int)newexprev.psw012_21);
					Dbase.DBAdd(iColCmdParams, "TOTAL", newexprev.txttot);
					Dbase.DBAdd(iColCmdParams, "NETTOTAL", newexprev.NetTotal);
					Dbase.DBAdd(iColCmdParams, "", Dbase.UserId);
					Dbase.DBAdd(iColCmdParams, "", -555);
					// Income entries are written as transaction type 2 and expense entries as type
					// 3.
					Dbase.DBAdd(iColCmdParams, "@TRANSTYPE", newexprev.IsIncome ? 2 : 3);
					Dbase.Insert("EXPREVCARD", iColCmdParams);
					value = newId.ToString();
				}
			}
			catch (Exception er)
			{
				// Failures are logged and mailed, and the caller gets "-1" instead of a fault,
				// unlike the key check above.
				Dbase.OutputWriter(er, false, "A:AddExprevCard " + newexprev.evrakno);
				SendErrorMail(er.Message);
				value = "-1";
			}
			return value;
	}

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
			if (newLabelPrintHistory.CompanyId > 0)
			{
				CompanyId = newLabelPrintHistory.CompanyId;
			}

			// One id is taken for the whole request, and every label row in the list shares it, so
			// the returned id names the batch, not a single print.
			int newBARCODEPRINTLOGID = Dbase.GetNewId("BARCODEPRINTLOG", "BARCODEPRINTLOGID");
			foreach (CyraRia.WinSvc.Model.LabelPrintHistory LabelPrint in newLabelPrintHistory.LabelPrintHistoryList)
			{
				Dbase.GetNewId("BARCODEPRINTLOG", "");
				sCommandParameters = new ArrayList();
				Dbase.DBAdd(sCommandParameters, "COMPANYID", CompanyId);
				Dbase.DBAdd(sCommandParameters, "BARCODEPRINTLOGID", newBARCODEPRINTLOGID);
				Dbase.DBAdd(sCommandParameters, "SHOPCARDREF", LabelPrint.ShopCardRef);
				// Rows start as not printed; an empty list inserts nothing but still consumes and
				// returns an id.
				Dbase.DBAdd(sCommandParameters, "ISPRINTED", false);
				Dbase.DBAdd(sCommandParameters, "AMOUNT_", LabelPrint.Amount);
				Dbase.Insert("BARCODEPRINTLOG", sCommandParameters);
			}

			return newBARCODEPRINTLOGID.ToString();
		}
		catch (Exception er)
		{
			Dbase.OutputWriter(er, false, "A:xpCOX5YWo8AyaofpLwd");
			SendErrorMail(er.Message);
			// Unlike the other entry points, errors here are logged and then rethrown to the
			// caller.
			throw er;
		}
	}

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
	private string GetShippingType(string FirmCode, string Reference, string FicheNo, int CompanyId)
	{
		ArrayList sCommandParameters;
		string retVal = FicheNo;

		try
		{
			// An empty slip number is returned unchanged without touching the database.
			if (string.IsNullOrEmpty(FicheNo))
				return retVal;

			// A company id of 0 means the service's configured company.
			if (CompanyId == 0)
				CompanyId = Dbase.Companyid;

			// If a matching slip already exists, nothing is inserted and the number is returned as
			// is, so repeated calls register a slip once.
			if (!string.IsNullOrEmpty(Convert.ToString(Dbase.Execute_Sql_Scalar(string.Concat(new string[] { "", CompanyId.ToString(), " WHERE TRCODE = '", EscapeSql(FirmCode), "' AND ARP_CODE = '", EscapeSql(Reference), "", EscapeSql(FicheNo), "'" })))))
				return retVal;

			sCommandParameters = new ArrayList();
			Dbase.DBAdd(sCommandParameters, "COMPANYID", Dbase.Companyid);
			Dbase.DBAdd(sCommandParameters, "CODE", FirmCode);
			Dbase.DBAdd(sCommandParameters, "", Reference);
			Dbase.DBAdd(sCommandParameters, "LOGICALREF", Dbase.GetNewId("STFICHE", "LOGICALREF", string.Concat(new string[] { "", CompanyId.ToString(), " WHERE TRCODE = '", EscapeSql(FirmCode), "' AND ARP_CODE = '", EscapeSql(Reference), "" })));
			Dbase.DBAdd(sCommandParameters, "FICHENO", FicheNo);
			Dbase.DBAdd(sCommandParameters, "", FicheNo);
			Dbase.DBAdd(sCommandParameters, "", Dbase.UserId);
			Dbase.Insert("STFICHE", sCommandParameters);
			return retVal;
        } catch (Exception ex) {
            Dbase.OutputWriter(ex, false, string.Concat(new string[] { "", FirmCode, "", Reference, "", FicheNo }));
            SendErrorMail(ex.Message);
            // Any failure still returns the slip number so the caller's flow continues; the error
            // is only logged and mailed.
            return FicheNo;
        }
    }
}
