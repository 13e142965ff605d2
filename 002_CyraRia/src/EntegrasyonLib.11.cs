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
	[MethodImpl(MethodImplOptions.NoInlining)]
	public int AddInvoiceNew(InvoiceAll newInvoice, bool isNew = false, int GeldiGiYer = 0)
	{
		if (newInvoice.apikey != Dbase.ProgramSeriNo)
		{
			Dbase.CheckOpenedFirmDB();
			ExceptionHelper.ThrowFaultException<CurrentApikey>("apiKey : " + newInvoice.apikey, HttpStatusCode.NotFound);
			return -999;
		}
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
			Dbase.OpenFirmDB();
			ArrayList parameters = new ArrayList();
			int invoiceId = Convert.ToInt32(newInvoice.id);
			int addressId = 0;
			int depotId = Dbase.vdepotid;
			bool isInsert = isNew;

			int accountId = Dbase.GetScalarId(Dbase.ExecuteScalar("select carikartid from carikart where firmaid = " + companyId.ToString() + " and carikartid = " + newInvoice.actid.ToString() + " "));
			if (accountId == -1 || accountId == 0)
			{
				Dbase.CheckOpenedFirmDB();
				ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>("actId: " + newInvoice.actid.ToString(), HttpStatusCode.NotFound);
			}
			if (invoiceId == 0)
			{
				isInsert = true;
				invoiceId = Dbase.GetNewId("stokfazlabilgi", "stokfherino");
			}
			if (newInvoice.address != null)
			{
				addressId = Dbase.GetScalarId(Dbase.ExecuteScalar(
					"select carikartadresid from carikartadres where firmaid = " + companyId.ToString()
					+ " and carikartadresid = " + ((int)newInvoice.address.id).ToString()
					+ " and adresadi = '" + EscapeSql(newInvoice.address.name)
					+ "' and adres = '" + EscapeSql(newInvoice.address.addressline)
					+ "' and il = '" + EscapeSql(newInvoice.address.city)
					+ "' and ilce = '" + EscapeSql(newInvoice.address.district)
					+ "' and ulke = '" + EscapeSql(newInvoice.address.country)
					+ "'"));
				if (addressId == -1)
				{
					Dbase.CheckOpenedFirmDB();
					ExceptionHelper.ThrowFaultException<CurrentApikey>("Personel bulunamadı.", HttpStatusCode.NotFound);
					return -999;
				}
				if (addressId == 0)
				{
					addressId = AddAddress(newInvoice.address, accountId, companyId);
				}
			}

			if (!isInsert)
			{
				Dbase.ExecuteNoQuery("delete from stokhrk where firmaid = " + companyId.ToString() + " and doneminid = " + periodId.ToString() + " and islemtipi = " + newInvoice.transtype.Value.ToString() + " and kaynakid = " + invoiceId.ToString(), null);
				Dbase.ExecuteNoQuery("delete from stokserihrk where firmaid = " + companyId.ToString() + " and doneminid = " + periodId.ToString() + " and islemtipi = " + newInvoice.transtype.Value.ToString() + " and kaynakid = " + invoiceId.ToString(), null);
				Dbase.ExecuteNoQuery("delete from stoklothrk where firmaid = " + companyId.ToString() + " and doneminid = " + periodId.ToString() + " and islemtipi = " + newInvoice.transtype.Value.ToString() + " and kaynakid = " + invoiceId.ToString(), null);
				Dbase.ExecuteNoQuery("delete from carihrk where firmaid = " + companyId.ToString() + " and doneminid = " + periodId.ToString() + " and islemtipi = " + newInvoice.transtype.Value.ToString() + " and kaynakid = " + invoiceId.ToString(), null);
				Dbase.ExecuteNoQuery("delete from muhhrk where firmaid = " + companyId.ToString() + " and doneminid = " + periodId.ToString() + " and islemtipi = " + newInvoice.transtype.Value.ToString() + " and kaynakid = " + invoiceId.ToString(), null);
				Dbase.ExecuteNoQuery("delete from stokkalemfazlabilgi where firmaid = " + companyId.ToString() + " and doneminid = " + periodId.ToString() + " and stokfherino = " + invoiceId.ToString(), null);
			}

			DataTable headerTable = (DataTable)Dbase.Select("select * from stokfazlabilgi where 1 = 0");
			DataTable itemTable = (DataTable)Dbase.Select("select * from stokkalemfazlabilgi where 1 = 0");

			if (newInvoice.InvoiceItemList != null && newInvoice.InvoiceItemList.Count > 0)
			{
				int stockId = 0;
				int unitStockId = 0;
				int lineNo = 1;
				bool lotControl = false;
				foreach (InvoiceAllItem invoiceAllItem in newInvoice.InvoiceItemList)
				{
					parameters.Clear();
					if (invoiceAllItem.barcodesend == "4616")
					{
						Dbase.GrpParamEkle(parameters, "firmaid", companyId);
						Dbase.GrpParamEkle(parameters, "salessend", invoiceAllItem.stockcode);
						DataTable dataTable3 = (DataTable)Dbase.Select("select stokid, serilotkontrol from stokkoda where koddurum in (0,2) and firmaid = @firmaid and salessend = @salessend ", parameters);
						if (Dbase.HasRow(dataTable3))
						{
							stockId = Convert.ToInt32(dataTable3.Rows[0]["stokid"].ToString());
							lotControl = Dbase.ToBool(dataTable3.Rows[0]["serilotkontrol"]);
						}
						else
						{
							Dbase.CheckOpenedFirmDB();
							ExceptionHelper.ThrowFaultException<StockNotFoundException>("stockCode: " + invoiceAllItem.stockcode.ToString(), HttpStatusCode.NotFound);
						}
						Dbase.DisposeDataTable(dataTable3);
					}
					else
					{
						Dbase.GrpParamEkle(parameters, "firmaid", companyId);
						Dbase.GrpParamEkle(parameters, "stokkodbirid", invoiceAllItem.exprevid);
						DataTable dataTable4 = (DataTable)Dbase.Select("select stokunitid from stokkodbir where firmaid = @firmaid and stokkodbir.stokkodbirid = @stokkodbirid ", parameters);
						if (Dbase.HasRow(dataTable4))
						{
							unitStockId = Convert.ToInt32(dataTable4.Rows[0]["stokunitid"].ToString());
						}
						else
						{
							Dbase.CheckOpenedFirmDB();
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
					dataRow["birimfiyat"] = Dbase.Val(invoiceAllItem.localprice);
					dataRow["listefiyat"] = Dbase.Val(invoiceAllItem.listprice);
					dataRow["miktar"] = Dbase.Val(invoiceAllItem.quantity);
					dataRow["iskonto1"] = Dbase.Val(invoiceAllItem.discount1);
					dataRow["iskonto2"] = Dbase.Val(invoiceAllItem.discount2);
					dataRow["kdvorani"] = Dbase.Val(invoiceAllItem.vatrate);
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
					dataRow["vadetarihi"] = Dbase.GetDateFn(invoiceAllItem.expirationdate);
					dataRow["lotno"] = invoiceAllItem.lotno;
					dataRow["personelid"] = invoiceAllItem.employeeid;
					dataRow["birimid"] = invoiceAllItem.unitid;
					dataRow["ozelkod"] = invoiceAllItem.specialcode;
					dataRow["dovizkuru"] = invoiceAllItem.currencyrate;
					dataRow["dovizkodu"] = invoiceAllItem.currency.ToString();
					dataRow["birimkdv"] = invoiceAllItem.clientprice;
					dataRow["tarih"] = Dbase.GetDateFn(newInvoice.date).Date;
					dataRow["toplam"] = invoiceAllItem.total;
					dataRow["kdvtutari"] = invoiceAllItem.taxamount;
					dataRow["kdvtoplam"] = invoiceAllItem.taxtotal;
					dataRow["kayittarihi"] = Dbase.GetDateFn(invoiceAllItem.insertdate);
					dataRow["insuser"] = invoiceAllItem.insertuserid;
					dataRow["editdt"] = Dbase.GetDateFn(invoiceAllItem.editdate);
					dataRow["edituser"] = invoiceAllItem.edituserid;
					itemTable.Rows.Add(dataRow);
					itemTable.AcceptChanges();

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
							stokSeriHrk.StockSeriesId = seriesList.stokSeriHrkId;
							stokSeriHrk.StockSeriesNo = seriesList.seriNo;
							stokSeriHrk.StockId = seriesList.stokId;
							stokSeriHrk.TransDate = Convert.ToDateTime(newInvoice.date).Date;
							stokSeriHrk.WarrantyStart = Convert.ToDateTime(newInvoice.date).Date;
							stokSeriHrk.WarrantyEnd = Convert.ToDateTime(newInvoice.date).AddYears(2).Date;
							stokSeriHrk.ActId = newInvoice.actid.Value;
							new LibWrapper
							{
								Srv = Dbase
							}.YeniSeriKayit(stokSeriHrk);
						}
					}

					if (lotControl)
					{
						if (invoiceAllItem.stselectlotsid > 0)
						{
							ArrayList arrayList = new ArrayList();
							Dbase.GrpParamEkle(arrayList, "firmaid", companyId);
							Dbase.GrpParamEkle(arrayList, "stoklotid", invoiceAllItem.stselectlotsid);
							Dbase.GrpParamEkle(arrayList, "depoid", invoiceAllItem.depotid);
							Dbase.GrpParamEkle(arrayList, "stokid", stockId);
							DataTable dataTable5 = (DataTable)Dbase.Select(
								"select stoklot.stoklotid, stoklot.ymerkedilecekadet, stoklot.ymmerkedilmisadet, stoklot.stokid, stoklot.depoid, stoklot.durum from stoklot left join stok on stok.stokid = stoklot.stokid left join depo on depo.depoid = stoklot.depoid where 1=1 "
								+ "and stoklot.durum = 0 "
								+ "and (@firmaid = -1 or stok.bulunduguisyeriid = @firmaid) "
								+ "and depo.depoid = @depoid "
								+ "and stoklot.stoklotid = @stoklotid "
								+ "and (stok.stokid = @stokid or dbo.fn_stokkodbarcode_HesapPusulasiStokid(stok.stokid) = @stokid)", arrayList);
							try
							{
								if (Dbase.HasRow(dataTable5) && !(Dbase.Val(dataTable5.Rows[0]["ymerkedilecekadet"]) < invoiceAllItem.quantity))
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
									stockLotHrk.StockLotsId = invoiceAllItem.stselectlotsid;
									stockLotHrk.unitIdTrans = invoiceAllItem.stockcode;
									stockLotHrk.TransDate = Dbase.GetDate(newInvoice.date).Date;
									new LibWrapper
									{
										Srv = Dbase
									}.YeniLotKayit(stockLotHrk);
								}
								else
								{
									Dbase.CheckOpenedFirmDB();
									ExceptionHelper.ThrowFaultException<StockNotFoundException>("LotCode: " + invoiceAllItem.stselectlotsid.ToString(), HttpStatusCode.NotFound);
								}
							}
							finally
							{
								if (dataTable5 != null)
								{
									dataTable5.Dispose();
								}
							}
						}
						else
						{
							Dbase.CheckOpenedFirmDB();
							ExceptionHelper.ThrowFaultException<StockNotFoundException>("Lot Secilmemis!", HttpStatusCode.NotFound);
						}
					}
					lineNo++;
				}
			}

			Dbase.ExecuteScalar("select cariunvan from carikart where firmaid = " + companyId.ToString() + " and carikartid = " + newInvoice.employeeid.ToString() + " ");
			parameters.Clear();
			if (newInvoice.currency == "TL")
			{
				newInvoice.currencyrate = 1d;
			}
			if (newInvoice.iseinvoice && newInvoice.transtype == 101)
			{
				string text = "";
				if (newInvoice.salestype == 5)
				{
					text = "TEKERLEKLI MUSTERI KARTI:";
				}
				string text2 = Dbase.GetEInvoiceNo(newInvoice.transtype.Value, newInvoice.companyid, newInvoice.einvoiceprefix, text);
				if (!string.IsNullOrEmpty(text2))
				{
					newInvoice.einvoiceno = text2;
					newInvoice.documentno = text2;
				}
			}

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
			headerRow["vergino"] = newInvoice.taxnumber;
			headerRow["vergidairesi"] = newInvoice.taxoffice;
			headerRow["odemetipi"] = newInvoice.paymenttype;
			headerRow["adres"] = newInvoice.billaddress;
			headerRow["aciklama1"] = newInvoice.explanation1;
			headerRow["il"] = newInvoice.city;
			headerRow["aciklama2"] = newInvoice.explanation2;
			headerRow["ilce"] = newInvoice.district;
			headerRow["ulke"] = newInvoice.country;
			headerRow["postakodu"] = newInvoice.postalcode;
			headerRow["telefon"] = newInvoice.phone;
			headerRow["eposta"] = newInvoice.email;
			headerRow["tckn"] = newInvoice.tckn;
			headerRow["aratoplam"] = newInvoice.subtotal;
			headerRow["ozelvergitoplam"] = newInvoice.taxprivatesum;
			headerRow["ozelvergitoplam"] = newInvoice.overallsum;
			headerRow["depoid"] = newInvoice.depotid;
			headerRow["satislokasyonkod"] = newInvoice.saleslocationcode;
			headerRow["silindi"] = 0;
			headerRow["ticarikartid"] = 0;
			headerRow["tcarikartid"] = newInvoice.deliveryaddressid;
			headerRow["teslimadi"] = newInvoice.deliveryname;
			headerRow["teslimadres"] = newInvoice.deliveryaddress;
			headerRow["teslimsehir"] = newInvoice.deliverycity;
			headerRow["teslimtarihi"] = Dbase.GetDateFn(newInvoice.deliverydate);
			headerRow["kargono"] = newInvoice.cargono;
			headerRow["aciklama"] = newInvoice.explanation;
			headerRow["belgetarihi"] = Dbase.GetDateFn(newInvoice.date).Date;
			headerRow["vadetarihi"] = Dbase.GetDateFn(newInvoice.expirationdate).Date;
			headerRow["tarih"] = Dbase.GetDateFn(newInvoice.transdate).Date;
			headerRow["dovizkuru"] = newInvoice.currencyrate;
			headerRow["dovizkodu"] = newInvoice.currency;
			headerRow["personelid"] = newInvoice.employeeid;
			headerRow["ozelkod"] = newInvoice.specialcode;
			headerRow["islemtipi"] = newInvoice.transtype;
			headerRow["vadegun"] = newInvoice.dueday;
			headerRow["durum"] = newInvoice.status;
			headerRow["toplam"] = newInvoice.total;
			headerRow["kdvtoplam"] = newInvoice.taxtotal;
			headerRow["ozelkod"] = newInvoice.specialcode;
			headerRow["efaturano"] = newInvoice.einvoiceno;
			headerRow["efaturabelgeno"] = newInvoice.documentno;
			headerRow["sid"] = newInvoice.sid;
			headerRow["kayittipi"] = newInvoice.recordtype;
			headerRow["editdt"] = Dbase.GetDateFn(newInvoice.editdate);
			headerRow["edituser"] = newInvoice.edituserid;
			headerRow["kayittarihi"] = Dbase.GetDateFn(newInvoice.insertdate);
			headerRow["insuser"] = newInvoice.insertuserid;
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
			if (GeldiGiYer == 1 || newInvoice.edituserid == -505350)
			{
				BaslikHesapla(ref headerRow, ref itemTable);
			}

			ArrayList arrayList2 = new ArrayList();
			for (int columnIndex = 0; columnIndex < headerTable.Columns.Count; columnIndex++)
			{
				string columnName = headerTable.Columns[columnIndex].ColumnName;
				if (headerTable.Rows[0][columnName].ToString() != "")
				{
					Dbase.GrpParamEkle(arrayList2, columnName, headerRow[columnName]);
				}
			}
			Dbase.CheckParamColumns(arrayList2, "stokfazlabilgi");
			if (!isInsert)
			{
				Dbase.UpdateRecord("stokfazlabilgi", arrayList2, "firmaid = " + companyId.ToString() + " and doneminid = " + periodId.ToString() + " and stokfherino = " + invoiceId.ToString());
			}
			else
			{
				Dbase.SaveRecord("stokfazlabilgi", arrayList2);
			}

			arrayList2 = new ArrayList();
			for (int rowIndex = 0; rowIndex < itemTable.Rows.Count; rowIndex++)
			{
				arrayList2.Clear();
				for (int j = 0; j < itemTable.Columns.Count; j++)
				{
					string columnName = itemTable.Columns[j].ColumnName;
					if (itemTable.Rows[rowIndex][columnName].ToString() != "")
					{
						Dbase.GrpParamEkle(arrayList2, columnName, itemTable.Rows[rowIndex][columnName]);
					}
				}
				Dbase.SaveRecord("stokkalemfazlabilgi", arrayList2);
			}

			LibWrapper objectForFunc = new LibWrapper();
			objectForFunc.Srv = Dbase;
			objectForFunc.SaveOperation(headerRow, newInvoice.transtype.Value, Dbase.Val(headerRow["toplam"]));
			for (int rowIndex = 0; rowIndex < itemTable.Rows.Count; rowIndex++)
			{
				if (itemTable.Rows[rowIndex]["birim"].ToString() == "4616")
				{
					objectForFunc.SaveStockLog(newInvoice.transtype.Value, Dbase.ToInt(headerRow["stokfherino"]), Dbase.ToInt(itemTable.Rows[rowIndex]["kalemno"]), false, Dbase.ToInt(headerRow["firmaid"]), Dbase.ToInt(headerRow["doneminid"]));
				}
				else
				{
					objectForFunc.SaveStockLog("stokfazlabilgi", newInvoice.transtype.Value, Dbase.ToInt(headerRow["stokfherino"]), Dbase.ToInt(itemTable.Rows[rowIndex]["stokunitid"]), Dbase.ToInt(headerRow["firmaid"]), Dbase.ToInt(headerRow["doneminid"]));
				}
			}
			Dbase.TimeOutControl();
			result = Dbase.ToInt(headerRow["stokfherino"]);
		}
		catch (Exception ex)
		{
			Dbase.CreateErrorLogRecord("YENI VERİ TASIMA SENARYOSU DE FATURA EKLEME - " + newInvoice.receiptno, ex);
			Dbase.CheckOpenedFirmDB();
			PadResultMessage(Convert.ToString(ex));
			throw ex;
		}
		return result;
	}
}
