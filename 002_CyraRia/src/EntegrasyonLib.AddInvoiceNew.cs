/*
 * Writes an invoice from a full model into the stokfazlabilgi header table and the
 * stokkalemfazlabilgi item table within one transaction. It checks the key and validates the
 * models, resolves the company, period and account, and decides between insert and update from
 * receiptid and isNew. An update first deletes the earlier movement and item rows. Each item is
 * resolved to a stock or a unit-stock id and added as a row, with serial and lot movements
 * recorded through BellavexEntegrasyon. The header comes mostly from request values, with totals
 * recomputed when GeldiGiYer is 1. Header and items are then saved, and account, stock and expense
 * movements are created before the commit.
 */
using System;
using System.Collections;
using System.Data;
using System.Net;
using System.Runtime.CompilerServices;
using CyraRia.WinSvc;
using CyraRia.WinSvc.Helper;
using CyraRia.WinSvc.Model;
namespace CyraRia.WinSvc;

public partial class EntegrasyonLib
{
	/// <summary>
	/// Returns the header's stokfherino. isNew forces an insert even when receiptid is non-zero,
	/// and GeldiGiYer 1 makes the header totals come from the items.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public int AddInvoiceNew(InvoiceAll newInvoice, bool isNew = false, int GeldiGiYer = 0)
	{
		// The key is checked before validation and before this method starts its transaction.
		if (newInvoice.ApiKey != Dbase.ProgramSeriNo)
		{
			Dbase.RollBackTransaction();
			ExceptionHelper.ThrowFaultException<CurrentApikey>("apiKey : " + newInvoice.ApiKey, HttpStatusCode.NotFound);
			return -999;
		}
		// Validation runs on the header and on every item before the transaction begins; the item
		// list must be non-null at this point.
		Dbase.ValidateModel(newInvoice);
		for (int i = 0; i < newInvoice.InvoiceItemList.Count; i++)
		{
			Dbase.ValidateModel(newInvoice.InvoiceItemList[i]);
		}

		int result;
		try
		{
			int companyId = 0;
			int periodId = 0;
			// Zero or negative company and period ids fall back to the installation's values.
			if (newInvoice.companyid > 0)
			{
				companyId = newInvoice.companyid;
			}
			else
			{
				companyId = Dbase.Companyid;
			}
			if (newInvoice.cperiodid > 0)
			{
				periodId = newInvoice.cperiodid;
			}
			else
			{
				periodId = Dbase.Cperiodid;
			}
			Dbase.BeginTransaction();
			ArrayList parameters = new ArrayList();
			// A receiptid of zero means a new invoice, numbered from the max-value helper.
			// Otherwise the given number is used as is, for an update or, when isNew is set, for
			// an insert.
			int invoiceId = Convert.ToInt32(newInvoice.receiptid);
			int addressId = 0;
			int depotId = Dbase.vdepotid;
			bool isInsert = isNew;

			// The account is matched by company and id; both -1 and 0 are treated as no account.
			int accountId = Dbase.FieldToInt(Dbase.GetScalarValue("select carikartid from carikart where firmaid = " + companyId.ToString() + " and carikartid = " + newInvoice.actid.ToString() + " "));
			if (accountId == -1 || accountId == 0)
			{
				Dbase.RollBackTransaction();
				ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>("actId: " + newInvoice.actid.ToString(), HttpStatusCode.NotFound);
			}
			if (invoiceId == 0)
			{
				isInsert = true;
				invoiceId = Dbase.GetTableMaxValue("stokfazlabilgi", "stokfherino");
			}
			// The address is matched on id, name, address line, city, town and country. -1 aborts,
			// 0 creates a new address through AddAddress, and a positive id is reused.
			if (newInvoice.Address != null)
			{
				addressId = Dbase.FieldToInt(Dbase.GetScalarValue(
					"select carikartadresid from carikartadres where firmaid = " + companyId.ToString()
					+ " and carikartadresid = " + newInvoice.Address.Id.ToString()
					+ " and adresadi = '" + EscapeSql(newInvoice.Address.Name)
					+ "' and adres = '" + EscapeSql(newInvoice.Address.Address1)
					+ "' and il = '" + EscapeSql(newInvoice.Address.City)
					+ "' and ilce = '" + EscapeSql(newInvoice.Address.Town)
					+ "' and ulke = '" + EscapeSql(newInvoice.Address.Country)
					+ "'"));
				if (addressId == -1)
				{
					Dbase.RollBackTransaction();
					ExceptionHelper.ThrowFaultException<CurrentApikey>("Personel bulunamadı.", HttpStatusCode.NotFound);
					return -999;
				}
				if (addressId == 0)
				{
					addressId = AddAddress(newInvoice.Address, accountId, companyId);
				}
			}

			// An update deletes the stock, serial, lot, account and ledger movement rows for this
			// company, period, transaction type and invoice, plus the invoice's item rows. The
			// header is kept for the update below. transtype must have a value here, or .Value
			// throws.
			if (!isInsert)
			{
				Dbase.RunCommand("delete from stokhrk where firmaid = " + companyId.ToString() + " and doneminid = " + periodId.ToString() + " and islemtipi = " + newInvoice.transtype.Value.ToString() + " and kaynakid = " + invoiceId.ToString(), null);
				Dbase.RunCommand("delete from stokserihrk where firmaid = " + companyId.ToString() + " and doneminid = " + periodId.ToString() + " and islemtipi = " + newInvoice.transtype.Value.ToString() + " and kaynakid = " + invoiceId.ToString(), null);
				Dbase.RunCommand("delete from stoklothrk where firmaid = " + companyId.ToString() + " and doneminid = " + periodId.ToString() + " and islemtipi = " + newInvoice.transtype.Value.ToString() + " and kaynakid = " + invoiceId.ToString(), null);
				Dbase.RunCommand("delete from carihrk where firmaid = " + companyId.ToString() + " and doneminid = " + periodId.ToString() + " and islemtipi = " + newInvoice.transtype.Value.ToString() + " and kaynakid = " + invoiceId.ToString(), null);
				Dbase.RunCommand("delete from muhhrk where firmaid = " + companyId.ToString() + " and doneminid = " + periodId.ToString() + " and islemtipi = " + newInvoice.transtype.Value.ToString() + " and kaynakid = " + invoiceId.ToString(), null);
				Dbase.RunCommand("delete from stokkalemfazlabilgi where firmaid = " + companyId.ToString() + " and doneminid = " + periodId.ToString() + " and stokfherino = " + invoiceId.ToString(), null);
			}

			// The condition 1 = 0 returns no rows, only the columns, so these tables act as empty
			// templates for the new rows.
			DataTable headerTable = Dbase.GetDataTable("select * from stokfazlabilgi where 1 = 0");
			DataTable itemTable = Dbase.GetDataTable("select * from stokkalemfazlabilgi where 1 = 0");

			if (newInvoice.InvoiceItemList != null && newInvoice.InvoiceItemList.Count > 0)
			{
				// Line numbers start at 1 and increase per item; the same number goes into the
				// item row and into its serial and lot movements.
				int lineNo = 1;
				foreach (InvoiceAllItem invoiceAllItem in newInvoice.InvoiceItemList)
				{
					int stockId = 0;
					int unitStockId = 0;
					bool lotControl = false;
					parameters.Clear();
					// barcodesend "4616" looks up a stock by salessend among codes with koddurum 0
					// or 2, which gives stockId and the lot-control flag. Any other value looks up
					// stokkodbir by exprevid, which gives unitStockId. A miss in either case rolls
					// back and raises a stock-not-found fault.
					if (invoiceAllItem.barcodesend == "4616")
					{
						Dbase.AddParams(parameters, "firmaid", companyId);
						Dbase.AddParams(parameters, "salessend", invoiceAllItem.stockcode);
						DataTable dataTable3 = Dbase.GetDataTableParam("select stokid, serilotkontrol from stokkoda where koddurum in (0,2) and firmaid = @firmaid and salessend = @salessend ", parameters);
						if (Dbase.KayitVarmi(dataTable3))
						{
							stockId = Convert.ToInt32(dataTable3.Rows[0]["stokid"].ToString());
							lotControl = Dbase.FieldToBoolean(dataTable3.Rows[0]["serilotkontrol"]);
						}
						else
						{
							Dbase.RollBackTransaction();
							ExceptionHelper.ThrowFaultException<StockNotFoundException>("stockCode: " + invoiceAllItem.stockcode.ToString(), HttpStatusCode.NotFound);
						}
						Dbase.DisposeDataTable(dataTable3);
					}
					else
					{
						Dbase.AddParams(parameters, "firmaid", companyId);
						Dbase.AddParams(parameters, "stokkodbirid", invoiceAllItem.exprevid);
						DataTable dataTable4 = Dbase.GetDataTableParam("select stokunitid from stokkodbir where firmaid = @firmaid and stokkodbir.stokkodbirid = @stokkodbirid ", parameters);
						if (Dbase.KayitVarmi(dataTable4))
						{
							unitStockId = Convert.ToInt32(dataTable4.Rows[0]["stokunitid"].ToString());
						}
						else
						{
							Dbase.RollBackTransaction();
							ExceptionHelper.ThrowFaultException<StockNotFoundException>("stockCode: " + invoiceAllItem.stockcode.ToString(), HttpStatusCode.NotFound);
						}
						Dbase.DisposeDataTable(dataTable4);
					}

					DataRow dataRow = itemTable.NewRow();
					dataRow["stokfherino"] = invoiceId;
					dataRow["stokid"] = stockId;
					dataRow["stokunitid"] = unitStockId;
					dataRow["depoid"] = invoiceAllItem.depotid;
					dataRow["firmaid"] = companyId;
					dataRow["doneminid"] = periodId;
					dataRow["kalemno"] = lineNo;
					dataRow["birimfiyat"] = Dbase.FieldToFloat(invoiceAllItem.localprice);
					dataRow["listefiyat"] = Dbase.FieldToFloat(invoiceAllItem.listprice);
					dataRow["miktar"] = Dbase.FieldToFloat(invoiceAllItem.quantity);
					dataRow["iskonto1"] = Dbase.FieldToFloat(invoiceAllItem.discount1);
					dataRow["iskonto2"] = Dbase.FieldToFloat(invoiceAllItem.discount2);
					dataRow["kdvorani"] = Dbase.FieldToFloat(invoiceAllItem.vatrate);
					// The unit column records the branch taken: "4616" for stock lines and "ADET"
					// otherwise. The movement loop at the end reads it back to choose between a
					// stock and an expense movement.
					dataRow["birim"] = invoiceAllItem.barcodesend == "4616" ? "4616" : "ADET";
					dataRow["aciklama1"] = invoiceAllItem.explanation1;
					dataRow["aciklama2"] = invoiceAllItem.explanation2;
					dataRow["aciklama3"] = invoiceAllItem.explanation3;
					dataRow["aciklama4"] = invoiceAllItem.explanation4;
					dataRow["aciklama5"] = invoiceAllItem.explanation5;
					dataRow["aciklama6"] = invoiceAllItem.explanation6;
					dataRow["silindi"] = 0;
					dataRow["barkod"] = invoiceAllItem.barcode;
					dataRow["stokadi"] = invoiceAllItem.stockname;
					dataRow["birimadi"] = invoiceAllItem.unitname;
					dataRow["gradeid"] = invoiceAllItem.gradeid;
					dataRow["vadetarihi"] = Dbase.FieldToDateTime(invoiceAllItem.expirationdate);
					dataRow["lotno"] = invoiceAllItem.lotno;
					dataRow["personelid"] = invoiceAllItem.employeeid;
					dataRow["birimid"] = invoiceAllItem.unitid;
					dataRow["ozelkod"] = invoiceAllItem.specialcode;
					dataRow["dovizkuru"] = invoiceAllItem.currexc;
					dataRow["dovizkodu"] = invoiceAllItem.currcode;
					dataRow["birimkdv"] = invoiceAllItem.clientprice;
					// Every item takes the header's transaction date, date part only.
					dataRow["tarih"] = Dbase.FieldToDateTime(newInvoice.transdate).Date;
					dataRow["toplam"] = invoiceAllItem.total;
					dataRow["kdvtutari"] = invoiceAllItem.taxamount;
					dataRow["kdvtoplam"] = invoiceAllItem.vattotal;
					dataRow["kayittarihi"] = Dbase.FieldToDateTime(invoiceAllItem.insertdate);
					dataRow["insuser"] = invoiceAllItem.insertuserid;
					dataRow["editdt"] = Dbase.FieldToDateTime(invoiceAllItem.editdate);
					dataRow["edituser"] = invoiceAllItem.edituserid;
					itemTable.Rows.Add(dataRow);
					itemTable.AcceptChanges();

					// Each serial entry becomes one movement with entryexit 2, rooted at this
					// invoice, its line and its transaction type. The warranty runs from the
					// transaction date to two years later. Company, period and depot come from the
					// item's own fields, not from the resolved ids.
					if (invoiceAllItem.seriList != null)
					{
						foreach (SeriesList seriesList in invoiceAllItem.seriList)
						{
							StockSeriesTrans stokSeriHrk = new StockSeriesTrans();
							stokSeriHrk.CompanyId = invoiceAllItem.companyid;
							stokSeriHrk.CPeriodId = invoiceAllItem.cperiodid;
							stokSeriHrk.DepotId = invoiceAllItem.depotid;
							stokSeriHrk.entryexit = 2;
							stokSeriHrk.Root = newInvoice.transtype.Value;
							stokSeriHrk.RootId = invoiceId;
							stokSeriHrk.RootReceiptItemNo = lineNo;
							stokSeriHrk.RootReceiptNo = newInvoice.receiptno;
							stokSeriHrk.StockSeriesId = seriesList.STOCKSERIESID;
							stokSeriHrk.StockSeriesNo = seriesList.SERIESNO;
							stokSeriHrk.StockId = seriesList.STOCKID;
							stokSeriHrk.TransDate = Convert.ToDateTime(newInvoice.transdate).Date;
							stokSeriHrk.WarrantyStart = Convert.ToDateTime(newInvoice.transdate).Date;
							stokSeriHrk.WarrantyEnd = Convert.ToDateTime(newInvoice.transdate).AddYears(2).Date;
							stokSeriHrk.ActId = newInvoice.actid.Value;
							new BellavexEntegrasyon
							{
								SrvLib = Dbase
							}.AddStockSeriesTrans(stokSeriHrk);
						}
					}

					// Lot-controlled lines need a positive LotId. The lot must have durum 0, sit
					// in the item's depot, match the stock directly or through the barcode
					// function, and belong to the company unless the company id is -1.
					if (lotControl)
					{
						if (invoiceAllItem.LotId > 0)
						{
							ArrayList arrayList = new ArrayList();
							Dbase.AddParams(arrayList, "firmaid", companyId);
							Dbase.AddParams(arrayList, "stoklotid", invoiceAllItem.LotId);
							Dbase.AddParams(arrayList, "depoid", invoiceAllItem.depotid);
							Dbase.AddParams(arrayList, "stokid", stockId);
							DataTable dataTable5 = Dbase.GetDataTableParam(
								"select stoklot.stoklotid, stoklot.ymerkedilecekadet, stoklot.ymmerkedilmisadet, stoklot.stokid, stoklot.depoid, stoklot.durum from stoklot left join stok on stok.stokid = stoklot.stokid left join depo on depo.depoid = stoklot.depoid where 1=1 "
								+ "and stoklot.durum = 0 "
								+ "and (@firmaid = -1 or stok.bulunduguisyeriid = @firmaid) "
								+ "and depo.depoid = @depoid "
								+ "and stoklot.stoklotid = @stoklotid "
								+ "and (stok.stokid = @stokid or dbo.fn_stokkodbarcode_HesapPusulasiStokid(stok.stokid) = @stokid)", arrayList);
							try
							{
								// The quantity may not exceed ymerkedilecekadet: with 5 available,
								// a quantity of 5 is accepted and 6 raises a fault.
								if (Dbase.KayitVarmi(dataTable5) && !(Dbase.FieldToFloat(dataTable5.Rows[0]["ymerkedilecekadet"]) < invoiceAllItem.quantity))
								{
									StockLotTrans stockLotHrk = new StockLotTrans();
									stockLotHrk.CompanyId = invoiceAllItem.companyid;
									stockLotHrk.CPeriodId = invoiceAllItem.cperiodid;
									stockLotHrk.DepotId = invoiceAllItem.depotid;
									stockLotHrk.Quantity = invoiceAllItem.quantity;
									stockLotHrk.entryexit = 2;
									stockLotHrk.Root = newInvoice.transtype.Value;
									stockLotHrk.RootId = invoiceId;
									stockLotHrk.RootReceiptItemNo = lineNo;
									stockLotHrk.StockLotsId = invoiceAllItem.LotId;
									stockLotHrk.unitIdTrans = invoiceAllItem.stockcode;
									stockLotHrk.TransDate = Dbase.FieldToDateTime(newInvoice.transdate).Date;
									new BellavexEntegrasyon
									{
										SrvLib = Dbase
									}.AddStockLotTrans(stockLotHrk);
								}
								else
								{
									Dbase.RollBackTransaction();
									ExceptionHelper.ThrowFaultException<StockNotFoundException>("LotCode: " + invoiceAllItem.LotId.ToString(), HttpStatusCode.NotFound);
								}
							}
							finally
							{
								// The finally block disposes the lot table even when the fault
								// path throws.
								if (dataTable5 != null)
								{
									dataTable5.Dispose();
								}
							}
						}
						else
						{
							Dbase.RollBackTransaction();
							ExceptionHelper.ThrowFaultException<StockNotFoundException>("Lot Secilmemis!", HttpStatusCode.NotFound);
						}
					}
					lineNo++;
				}
			}

			Dbase.GetScalarValue("select cariunvan from carikart where firmaid = " + companyId.ToString() + " and carikartid = " + newInvoice.employeeid.ToString() + " ");
			parameters.Clear();
			// A currency code of "TL" forces the header rate to 1.
			if (newInvoice.currcode == "TL")
			{
				newInvoice.currexc = 1d;
			}
			// Only e-invoices of transaction type 101 fetch a number from the terminal series;
			// sales type 5 passes a fixed text. A non-empty result replaces both the e-invoice
			// number and the document number.
			if (newInvoice.iseinvoice && newInvoice.transtype == 101)
			{
				string text = "";
				if (newInvoice.salestype == 5)
				{
					text = "TEKERLEKLI MUSTERI KARTI:";
				}
				string text2 = Dbase.GetEBelgeOffLineNumberTerminalNo(newInvoice.transtype.Value, companyId, newInvoice.einvoiceprefix, text);
				if (!string.IsNullOrEmpty(text2))
				{
					newInvoice.einvoiceno = text2;
					newInvoice.documentno = text2;
				}
			}

			// Header values come straight from the request. The installation depot replaces depoid
			// when it is positive, and a resolved address fills both address-id columns.
			DataRow headerRow = headerTable.NewRow();
			headerRow["firmaid"] = companyId;
			headerRow["doneminid"] = periodId;
			headerRow["carikartid"] = accountId;
			headerRow["stokfherino"] = invoiceId;
			headerRow["belgeno"] = newInvoice.receiptno;
			headerRow["belgeseri"] = newInvoice.invoiceserie;
			headerRow["ettn"] = newInvoice.ettn;
			headerRow["senaryo"] = newInvoice.scenario;
			headerRow["satistipi"] = newInvoice.salestype;
			headerRow["cariadi"] = newInvoice.accountname;
			headerRow["carikodu"] = newInvoice.accountcode;
			headerRow["vergino"] = newInvoice.taxno;
			headerRow["vergidairesi"] = newInvoice.taxoffice;
			headerRow["odemetipi"] = newInvoice.paymenttype;
			headerRow["adres"] = newInvoice.billaddress;
			headerRow["aciklama1"] = newInvoice.description1;
			headerRow["il"] = newInvoice.city;
			headerRow["aciklama2"] = newInvoice.description2;
			headerRow["ilce"] = newInvoice.district;
			headerRow["ulke"] = newInvoice.country;
			headerRow["postakodu"] = newInvoice.postalcode;
			headerRow["telefon"] = newInvoice.phone;
			headerRow["eposta"] = newInvoice.email;
			headerRow["tckn"] = newInvoice.tckn;
			headerRow["aratoplam"] = newInvoice.subtotal;
			headerRow["ozelvergitoplam"] = newInvoice.taxprivatesum;
			headerRow["geneltoplam"] = newInvoice.overallsum;
			headerRow["depoid"] = newInvoice.depotid;
			headerRow["satislokasyonkod"] = newInvoice.saleslocationcode;
			headerRow["silindi"] = 0;
			headerRow["ticarikartid"] = 0;
			headerRow["tcarikartid"] = newInvoice.deliveryaddressid;
			headerRow["teslimadi"] = newInvoice.deliveryname;
			headerRow["teslimadres"] = newInvoice.deliveryaddress;
			headerRow["teslimsehir"] = newInvoice.deliverycity;
			headerRow["teslimtarihi"] = Dbase.FieldToDateTime(newInvoice.deliverydate);
			headerRow["kargono"] = newInvoice.cargono;
			headerRow["aciklama"] = newInvoice.description;
			headerRow["belgetarihi"] = Dbase.FieldToDateTime(newInvoice.transdate).Date;
			headerRow["vadetarihi"] = Dbase.FieldToDateTime(newInvoice.duedate).Date;
			headerRow["tarih"] = Dbase.FieldToDateTime(newInvoice.transdate).Date;
			headerRow["dovizkuru"] = newInvoice.currexc;
			headerRow["dovizkodu"] = newInvoice.currcode;
			headerRow["personelid"] = newInvoice.employeeid;
			headerRow["ozelkod"] = newInvoice.specialcode;
			headerRow["islemtipi"] = newInvoice.transtype;
			headerRow["vadegun"] = newInvoice.dueday;
			headerRow["durum"] = newInvoice.status;
			headerRow["toplam"] = newInvoice.total;
			headerRow["kdvtoplam"] = newInvoice.vatsum;
			headerRow["ozelkod"] = newInvoice.specialcode;
			headerRow["efaturano"] = newInvoice.einvoiceno;
			headerRow["efaturabelgeno"] = newInvoice.documentno;
			headerRow["sid"] = newInvoice.sid;
			headerRow["kayittipi"] = newInvoice.recordtype;
			headerRow["editdt"] = Dbase.FieldToDateTime(newInvoice.editdate);
			headerRow["edituser"] = newInvoice.edituserid;
			headerRow["kayittarihi"] = Dbase.FieldToDateTime(newInvoice.insertdate);
			headerRow["insuser"] = newInvoice.insertuserid;
			// With GeldiGiYer 1 the totals are recomputed without rounding. For example, items
			// (localprice 10, qty 2) and (localprice 5, qty 4) give toplam 40, and clientprice 1.8
			// and 0.9 give kdvtoplam 7.2.
			if (GeldiGiYer == 1)
			{
				double total = 0.0;
				double taxTotal = 0.0;
				foreach (InvoiceAllItem invoiceAllItem2 in newInvoice.InvoiceItemList)
				{
					total += invoiceAllItem2.localprice * invoiceAllItem2.quantity;
					taxTotal += invoiceAllItem2.clientprice * invoiceAllItem2.quantity;
				}
				headerRow["toplam"] = total;
				headerRow["kdvtoplam"] = taxTotal;
			}
			if (depotId > 0)
			{
				headerRow["depoid"] = depotId;
			}
			if (addressId > 0)
			{
				headerRow["ticarikartid"] = addressId;
				headerRow["tcarikartid"] = addressId;
			}
			headerTable.Rows.Add(headerRow);
			headerTable.AcceptChanges();
			// BaslikHesapla runs only for GeldiGiYer 1 or for edituserid -505350; otherwise the
			// totals stay as sent or as recomputed above.
			if (GeldiGiYer == 1 || newInvoice.edituserid == -505350)
			{
				BaslikHesapla(ref headerRow, ref itemTable);
			}

			ArrayList arrayList2 = new ArrayList();
			// Only columns with a non-empty string value become parameters, so DBNull columns are
			// skipped, before ParamVarsayilanDegerAt applies its defaults for the header table.
			for (int columnIndex = 0; columnIndex < headerTable.Columns.Count; columnIndex++)
			{
				string columnName = headerTable.Columns[columnIndex].ColumnName;
				if (headerTable.Rows[0][columnName].ToString() != "")
				{
					Dbase.AddParams(arrayList2, columnName, headerRow[columnName]);
				}
			}
			Dbase.ParamVarsayilanDegerAt(arrayList2, "stokfazlabilgi");
			// The update is keyed by company, period and stokfherino; a new invoice is inserted
			// instead.
			if (!isInsert)
			{
				Dbase.UpdateTable("stokfazlabilgi", arrayList2, "firmaid = " + companyId.ToString() + " and doneminid = " + periodId.ToString() + " and stokfherino = " + invoiceId.ToString());
			}
			else
			{
				Dbase.InsertTable("stokfazlabilgi", arrayList2);
			}

			// Item rows are inserted one at a time with the same non-empty filter.
			arrayList2 = new ArrayList();
			for (int rowIndex = 0; rowIndex < itemTable.Rows.Count; rowIndex++)
			{
				arrayList2.Clear();
				for (int j = 0; j < itemTable.Columns.Count; j++)
				{
					string columnName = itemTable.Columns[j].ColumnName;
					if (itemTable.Rows[rowIndex][columnName].ToString() != "")
					{
						Dbase.AddParams(arrayList2, columnName, itemTable.Rows[rowIndex][columnName]);
					}
				}
				Dbase.InsertTable("stokkalemfazlabilgi", arrayList2);
			}

			BellavexEntegrasyon objectForFunc = new BellavexEntegrasyon();
			objectForFunc.SrvLib = Dbase;
			// The account movement uses the header toplam, which is the request value, the
			// recomputed one, or whatever BaslikHesapla left.
			objectForFunc.CariHareketOlustur(headerRow, newInvoice.transtype.Value, Dbase.FieldToFloat(headerRow["toplam"]));
			for (int rowIndex = 0; rowIndex < itemTable.Rows.Count; rowIndex++)
			{
				// Lines marked "4616" create a stock movement by line number; the others create an
				// expense movement keyed by stokunitid.
				if (itemTable.Rows[rowIndex]["birim"].ToString() == "4616")
				{
					objectForFunc.StokHareketOlustur(newInvoice.transtype.Value, Dbase.FieldToInt(headerRow["stokfherino"]), Dbase.FieldToInt(itemTable.Rows[rowIndex]["kalemno"]), false, Dbase.FieldToInt(headerRow["firmaid"]), Dbase.FieldToInt(headerRow["doneminid"]));
				}
				else
				{
					objectForFunc.GiderHareketOlustur("stokfazlabilgi", newInvoice.transtype.Value, Dbase.FieldToInt(headerRow["stokfherino"]), Dbase.FieldToInt(itemTable.Rows[rowIndex]["stokunitid"]), Dbase.FieldToInt(headerRow["firmaid"]), Dbase.FieldToInt(headerRow["doneminid"]));
				}
			}
			Dbase.CommitTransaction();
			// The result is read from the header after the commit, so it is the number that was
			// saved.
			result = Dbase.FieldToInt(headerRow["stokfherino"]);
		}
		catch (Exception ex)
		{
			// Logs the receipt number with the exception, rolls back, writes the full exception
			// text to Log, and rethrows the same exception object.
			Dbase.WriteLog("YENI VERİ TASIMA SENARYOSU DE FATURA EKLEME - " + newInvoice.receiptno, ex);
			Dbase.RollBackTransaction();
			Log?.Error(Convert.ToString(ex));
			throw ex;
		}
		return result;
	}
}
