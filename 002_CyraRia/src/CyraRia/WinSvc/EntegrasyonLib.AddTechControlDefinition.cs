/*
 * Brings a part's stock control definition in the database into line with an incoming
 * TechControlDefinition. AddTechControlDefinition finds the process definition by material code,
 * then the stock row by order number, then that stock's template positions. If any of these is
 * missing, it logs a message, marks the transfer failed and returns false. If no control header
 * exists for the part, it creates one and writes positions built from the template, filling DATE
 * and NUMBER rows from the definition and repeating LABEL001/LABEL002 rows once per detail entry.
 * If a header exists, it compares the stored positions with the template and detail values and
 * rebuilds them only when something differs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using CyraRia.WinSvc.Model;

namespace CyraRia.WinSvc
{
	public partial class EntegrasyonLib
	{
		/// <summary>
		/// The JIT does not inline this method, so it keeps its own frame in stack traces.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool AddTechControlDefinition(TechControlDefinition Definition)
		{
			// Every step below runs inside this try, so any exception from a lookup, cast or write
			// ends in the catch block, which returns false.
			try
			{
				// The result is kept in the dtteknikKontrolTanim field rather than a local, so it
				// stays on the instance after the call.
				this.dtteknikKontrolTanim = (DataTable)DbProcCaller.DbProcSelect(this.Dbase, "pr_ProsesTanimSel Where ProsesUygunlukTanimId='" + EntegrasyonLib.EscapeSql(Definition.Header.MalzemeKodu) + "'");
				if (!Functions.IsTableEmpty(this.Dbase, this.dtteknikKontrolTanim))
				{
					int label1Index = -1;
					int label2Index = -1;
					int stockContDefId;
					bool isChanged = false;
					// The first column of the first matching row is cast to int and written back
					// onto the header, so a non-int value throws into the catch.
					Definition.Header.ProsesUygunlukTanimId = (int)this.dtteknikKontrolTanim.Rows[0][0];
					// columnList is refilled by TableColl before each TableDBControl write and
					// holds no state between writes.
					ArrayList columnList = new ArrayList();
					// templateRecords (from the template) and existingRecords (from stored
					// positions) are compared pairwise by index to decide whether a rebuild is
					// needed.
					List<TechControlDefRecord> templateRecords = new List<TechControlDefRecord>();
					List<TechControlDefRecord> existingRecords = new List<TechControlDefRecord>();
					// The order number is used as ParcaId here, and only the first stock row with
					// FarkliSurum=0 is used afterwards.
					DataTable stockTable = (DataTable)DbProcCaller.DbProcSelect(this.Dbase, "pr_StokSel Where CompanyId=" + this.Dbase.Companyid.ToString() + " and ParcaId='" + EntegrasyonLib.EscapeSql(Definition.Header.SiparisNo) + "' and FarkliSurum=0");
					if (!Functions.IsTableEmpty(this.Dbase, stockTable))
					{
						// The stock row's StokKontrolTanimId selects the template positions that
						// every generated position is copied from.
						DataTable templateItems = (DataTable)DbProcCaller.DbProcSelect(this.Dbase, "pr_StokKontrolTanimPoziSelect Where CompanyId=" + this.Dbase.Companyid.ToString() + " and StokKontrolTanimId=" + stockTable.Rows[0]["StokKontrolTanimId"].ToString() + "");
						if (!Functions.IsTableEmpty(this.Dbase, templateItems))
						{
							DataTable stockContDefItems;
							int itemIndex;
							// templatePos numbers only non-LABEL rows, starting at 1, so label
							// rows never take a number in the template records.
							int templatePos = 1;
							for (int rowIndex = 0; rowIndex < templateItems.Rows.Count; rowIndex++)
							{
								// DATE and NUMBER rows are kept and only LABEL rows are skipped,
								// which matches the filter applied to existingRecords.
								if (!templateItems.Rows[rowIndex]["SistemTanimKodu"].ToString().StartsWith("LABEL"))
								{
									TechControlDefRecord techControlDefRecord = new TechControlDefRecord();
									techControlDefRecord.UpdatePos(templatePos);
									techControlDefRecord.UpdateCode(templateItems.Rows[rowIndex]["SurecTanimi"].ToString());
									techControlDefRecord.UpdateSystemTag(templateItems.Rows[rowIndex]["SistemTanimKodu"].ToString());
									techControlDefRecord.DescType = (ContProcType)templateItems.Rows[rowIndex]["SurecTanimTipi"];
									techControlDefRecord.DocType = (int)templateItems.Rows[rowIndex]["BelgeTipi"];
									TechControlDefRecord item = techControlDefRecord;
									templateRecords.Add(item);
									templatePos++;
								}
							}
							// The header is looked up by the part's numeric ParcaId, not by the
							// order number used for the stock lookup.
							DataTable stockContDefTable = (DataTable)DbProcCaller.DbProcSelect(this.Dbase, "pr_StokKontrolTanimSel Where CompanyId=" + this.Dbase.Companyid.ToString() + " and ParcaId=" + Definition.Header.ParcaId.ToString() + "");
							double numberValue;
							// No header row means a first import for this part, so a header and
							// all positions are created from scratch.
							if (stockContDefTable.Rows.Count == 0)
							{
								DataRow headerRow = stockContDefTable.NewRow();
								// GetNewId supplies the id that ties the header and all of its
								// positions together.
								stockContDefId = this.GetNewId(this.Dbase, "pr_StokKontrolTanimSel", "StokKontrolTanimId", "");
								// Functions.GetNewDataRow fills the new header from the stock row;
								// ParcaId, id and audit columns are then overwritten.
								Functions.GetNewDataRow(this.Dbase, stockTable, stockContDefTable, stockTable.Rows[0], headerRow);
								headerRow["ParcaId"] = Definition.Header.ParcaId;
								headerRow["StokKontrolTanimId"] = stockContDefId;
								headerRow["EkleyenKullaniciId"] = -486;
								headerRow["KayitTarihi"] = this.GetServerDate(this.Dbase);
								stockContDefTable.Rows.Add(headerRow);
								headerRow.AcceptChanges();
								columnList.Clear();
								// TableColl builds the column list for row 0 of the header table,
								// and TableDBControl writes it for pr_StokKontrolTanimSel.
								columnList = (ArrayList)this.TableColl(this.Dbase, stockContDefTable, "pr_StokKontrolTanimSel", 0);
								this.TableDBControl(this.Dbase, "pr_StokKontrolTanimSel", columnList);
								// Positions are selected for the new id, and the returned table
								// supplies the schema for the rows added below.
								stockContDefItems = (DataTable)DbProcCaller.DbProcSelect(this.Dbase, "pr_StokKontrolTanimPoziSelect Where CompanyId=" + this.Dbase.Companyid.ToString() + " and StokKontrolTanimId=" + stockContDefId.ToString());
								// For example, template rows A, LABEL001, B, DATE001 and two
								// detail entries give A=1, B=2, DATE001=3, then two label rows at
								// 4 and 5.
								int position = 1;
								for (int rowIndex = 0; rowIndex < templateItems.Rows.Count; rowIndex++)
								{
									// Label rows are only remembered here (the last one wins if it
									// repeats) and are expanded after all other positions.
									if (templateItems.Rows[rowIndex]["SistemTanimKodu"].ToString() == "LABEL001")
									{
										label1Index = rowIndex;
									}
									else if (templateItems.Rows[rowIndex]["SistemTanimKodu"].ToString() == "LABEL002")
									{
										label2Index = rowIndex;
									}
									else
									{
										DataRow dataRow = stockContDefItems.NewRow();
										Functions.GetNewDataRow(this.Dbase, templateItems, stockContDefItems, templateItems.Rows[rowIndex], dataRow);
										dataRow["StokKontrolTanimId"] = stockContDefId;
										dataRow["StokKontrolTanimPos"] = position;
										dataRow["EkleyenKullaniciId"] = -486;
										dataRow["KayitTarihi"] = this.GetServerDate(this.Dbase);
										// Each date row gets its date appended to the template
										// text and stored alone in BelgeNo, which the change check
										// later compares against.
										if (templateItems.Rows[rowIndex]["SistemTanimKodu"].ToString() == "DATE001")
										{
											dataRow["SurecTanimi"] = dataRow["SurecTanimi"].ToString() + " " + Definition.KurulumTarihi;
											dataRow["BelgeNo"] = Definition.KurulumTarihi;
										}
										else if (templateItems.Rows[rowIndex]["SistemTanimKodu"].ToString() == "DATE002")
										{
											dataRow["SurecTanimi"] = dataRow["SurecTanimi"].ToString() + " " + Definition.LREI_Tarih;
											dataRow["BelgeNo"] = Definition.LREI_Tarih;
										}
										else if (templateItems.Rows[rowIndex]["SistemTanimKodu"].ToString() == "DATE003")
										{
											dataRow["SurecTanimi"] = dataRow["SurecTanimi"].ToString() + " " + Definition.CIP_Tarih;
											dataRow["BelgeNo"] = Definition.CIP_Tarih;
										}
										else if (templateItems.Rows[rowIndex]["SistemTanimKodu"].ToString() == "NUMBER001")
										{
											// The kWh value goes into the description as text and
											// into BelgeNo as the number itself.
											numberValue = Definition.Header.STECA_kWh;
											dataRow["SurecTanimi"] = dataRow["SurecTanimi"].ToString() + " " + numberValue.ToString();
											dataRow["BelgeNo"] = Definition.Header.STECA_kWh;
										}
										stockContDefItems.Rows.Add(dataRow);
										stockContDefItems.AcceptChanges();
										position++;
									}
								}
								// Each label row is copied once per detail entry, with that
								// entry's name and limits. If both labels exist, every detail
								// appears twice, LABEL002 after LABEL001.
								if (label1Index > -1)
								{
									foreach (TechControlDefinitionDetail current in Definition.TechContDefDetailList)
									{
										DataRow dataRow = stockContDefItems.NewRow();
										Functions.GetNewDataRow(this.Dbase, templateItems, stockContDefItems, templateItems.Rows[label1Index], dataRow);
										dataRow["StokKontrolTanimId"] = stockContDefId;
										dataRow["StokKontrolTanimPos"] = position;
										dataRow["SurecTanimi"] = current.LREI_BestandenMake;
										dataRow["SistemTanimKodu"] = "LABEL001";
										dataRow["AltLimit"] = current.AltLimit;
										dataRow["UstLimit"] = current.UstLimit;
										dataRow["HedefDeger"] = current.HedefDeger;
										dataRow["EkleyenKullaniciId"] = -486;
										dataRow["KayitTarihi"] = this.GetServerDate(this.Dbase);
										stockContDefItems.Rows.Add(dataRow);
										stockContDefItems.AcceptChanges();
										position++;
									}
								}
								if (label2Index > -1)
								{
									foreach (TechControlDefinitionDetail current2 in Definition.TechContDefDetailList)
									{
										DataRow dataRow = stockContDefItems.NewRow();
										Functions.GetNewDataRow(this.Dbase, templateItems, stockContDefItems, templateItems.Rows[label2Index], dataRow);
										dataRow["StokKontrolTanimId"] = stockContDefId;
										dataRow["StokKontrolTanimPos"] = position;
										dataRow["SurecTanimi"] = current2.LREI_BestandenMake;
										dataRow["SistemTanimKodu"] = "LABEL002";
										dataRow["AltLimit"] = current2.AltLimit;
										dataRow["UstLimit"] = current2.UstLimit;
										dataRow["HedefDeger"] = current2.HedefDeger;
										dataRow["EkleyenKullaniciId"] = -486;
										dataRow["KayitTarihi"] = this.GetServerDate(this.Dbase);
										stockContDefItems.Rows.Add(dataRow);
										stockContDefItems.AcceptChanges();
										position++;
									}
								}
								// Each position row is written on its own, with a column list
								// built for that row index.
								for (int rowIndex = 0; rowIndex < stockContDefItems.Rows.Count; rowIndex++)
								{
									columnList.Clear();
									columnList = (ArrayList)this.TableColl(this.Dbase, stockContDefItems, "pr_StokKontrolTanimPoziSelect", rowIndex);
									this.TableDBControl(this.Dbase, "pr_StokKontrolTanimPoziSelect", columnList);
								}
							}
							else
							{
								// The stored header id is parsed with StrToInt and used for the
								// deletes and the position lookup below.
								stockContDefId = this.StrToInt(this.Dbase, stockContDefTable.Rows[0]["StokKontrolTanimId"].ToString());
								// The header row matching this part and id is deleted before its
								// positions are read.
								this.DbProcStr(this.Dbase, "Delete from StokKontrolTanim where CompanyId=" + this.Dbase.Companyid.ToString() + " and ParcaId=" + Definition.Header.ParcaId.ToString() + " and StokKontrolTanimId=" + stockContDefId.ToString(), null);
								stockContDefItems = (DataTable)DbProcCaller.DbProcSelect(this.Dbase, "pr_StokKontrolTanimPoziSelect Where CompanyId=" + this.Dbase.Companyid.ToString() + " and StokKontrolTanimId=" + stockContDefId.ToString());
								// If there are no positions, any header with this id is deleted
								// and the method calls itself. The re-query should then find no
								// header and take the create branch.
								if (Functions.IsTableEmpty(this.Dbase, stockContDefItems))
								{
									this.DbProcStr(this.Dbase, "Delete from StokKontrolTanim where CompanyId=" + this.Dbase.Companyid.ToString() + " and StokKontrolTanimId=" + stockContDefId.ToString(), null);
									return this.AddTechControlDefinition(Definition);
								}
								for (int rowIndex = 0; rowIndex < stockContDefItems.Rows.Count; rowIndex++)
								{
									// Only non-LABEL rows whose ParcaId column reads "-486" become
									// existing records for the structural comparison.
									if (!stockContDefItems.Rows[rowIndex]["SistemTanimKodu"].ToString().StartsWith("LABEL") && stockContDefItems.Rows[rowIndex]["ParcaId"].ToString() == "-486")
									{
										string code = stockContDefItems.Rows[rowIndex]["SurecTanimi"].ToString();
										// Each test reads SistemTanimKodu, not code, so a row is
										// remapped at most once. For example, a DATE003 row gets
										// code "DATE001", and NUMBER001 gets "LABEL003".
										if (stockContDefItems.Rows[rowIndex]["SistemTanimKodu"].ToString() == "DATE003")
										{
											code = "DATE001";
										}
										if (stockContDefItems.Rows[rowIndex]["SistemTanimKodu"].ToString() == "DATE001")
										{
											code = "DATE002";
										}
										if (stockContDefItems.Rows[rowIndex]["SistemTanimKodu"].ToString() == "DATE002")
										{
											code = "DATE003";
										}
										if (stockContDefItems.Rows[rowIndex]["SistemTanimKodu"].ToString() == "NUMBER001")
										{
											code = "LABEL003";
										}
										TechControlDefRecord techControlDefRecord = new TechControlDefRecord();
										techControlDefRecord.UpdatePos((int)stockContDefItems.Rows[rowIndex]["StokKontrolTanimPos"]);
										techControlDefRecord.UpdateCode(code);
										techControlDefRecord.UpdateSystemTag(stockContDefItems.Rows[rowIndex]["SistemTanimKodu"].ToString());
										techControlDefRecord.DescType = (ContProcType)stockContDefItems.Rows[rowIndex]["SurecTanimTipi"];
										techControlDefRecord.DocType = (int)stockContDefItems.Rows[rowIndex]["BelgeTipi"];
										TechControlDefRecord item = techControlDefRecord;
										existingRecords.Add(item);
									}
								}
								isChanged = false;
								// A different count of non-label positions alone forces a rebuild.
								if (templateRecords.Count != existingRecords.Count)
								{
									isChanged = true;
								}
								else
								{
									// Records are matched by list index, so this relies on both
									// lists being in position order. The break leaves only this
									// loop, and the value checks below still run.
									for (int rowIndex = 0; rowIndex < templateRecords.Count; rowIndex++)
									{
										if (templateRecords[rowIndex].UpdtTypeInt != existingRecords[rowIndex].UpdtTypeInt || templateRecords[rowIndex].UpdateTag != existingRecords[rowIndex].UpdateTag || templateRecords[rowIndex].DescTypeInt != existingRecords[rowIndex].DescTypeInt || templateRecords[rowIndex].SubActionTag != existingRecords[rowIndex].SubActionTag)
										{
											isChanged = true;
											break;
										}
									}
									// itemIndex is captured by the Find lambdas, which run
									// immediately, so each lambda sees the row currently being
									// checked.
									for (itemIndex = 0; itemIndex < stockContDefItems.Rows.Count; itemIndex++)
									{
										if (stockContDefItems.Rows[itemIndex]["SistemTanimKodu"].ToString() == "LABEL001")
										{
											// The detail entry is found by matching its name to
											// the stored SurecTanimi, and the first match is used.
											numberValue = Definition.TechContDefDetailList.Find((TechControlDefinitionDetail x) => x.LREI_BestandenMake == stockContDefItems.Rows[itemIndex]["SurecTanimi"].ToString()).AltLimit;
											// Values are compared as text, so any formatting
											// difference between the double and the stored column
											// counts as a change.
											if (numberValue.ToString() != stockContDefItems.Rows[itemIndex]["AltLimit"].ToString())
											{
												isChanged = true;
												break;
											}
											numberValue = Definition.TechContDefDetailList.Find((TechControlDefinitionDetail x) => x.LREI_BestandenMake == stockContDefItems.Rows[itemIndex]["SurecTanimi"].ToString()).HedefDeger;
											if (numberValue.ToString() != stockContDefItems.Rows[itemIndex]["HedefDeger"].ToString())
											{
												isChanged = true;
												break;
											}
											numberValue = Definition.TechContDefDetailList.Find((TechControlDefinitionDetail x) => x.LREI_BestandenMake == stockContDefItems.Rows[itemIndex]["SurecTanimi"].ToString()).UstLimit;
											if (numberValue.ToString() != stockContDefItems.Rows[itemIndex]["UstLimit"].ToString())
											{
												isChanged = true;
												break;
											}
										}
										else if (stockContDefItems.Rows[itemIndex]["SistemTanimKodu"].ToString() == "LABEL002")
										{
											numberValue = Definition.TechContDefDetailList.Find((TechControlDefinitionDetail x) => x.LREI_BestandenMake == stockContDefItems.Rows[itemIndex]["SurecTanimi"].ToString()).AltLimit;
											if (numberValue.ToString() != stockContDefItems.Rows[itemIndex]["AltLimit"].ToString())
											{
												isChanged = true;
												break;
											}
											numberValue = Definition.TechContDefDetailList.Find((TechControlDefinitionDetail x) => x.LREI_BestandenMake == stockContDefItems.Rows[itemIndex]["SurecTanimi"].ToString()).HedefDeger;
											if (numberValue.ToString() != stockContDefItems.Rows[itemIndex]["HedefDeger"].ToString())
											{
												isChanged = true;
												break;
											}
											numberValue = Definition.TechContDefDetailList.Find((TechControlDefinitionDetail x) => x.LREI_BestandenMake == stockContDefItems.Rows[itemIndex]["SurecTanimi"].ToString()).UstLimit;
											if (numberValue.ToString() != stockContDefItems.Rows[itemIndex]["UstLimit"].ToString())
											{
												isChanged = true;
												break;
											}
										}
										else if (stockContDefItems.Rows[itemIndex]["SistemTanimKodu"].ToString() == "DATE003")
										{
											// Stored dates are checked against BelgeNo, where the
											// create and rebuild paths put the raw date value.
											if (Definition.CIP_Tarih != stockContDefItems.Rows[itemIndex]["BelgeNo"].ToString())
											{
												isChanged = true;
												break;
											}
										}
										else if (stockContDefItems.Rows[itemIndex]["SistemTanimKodu"].ToString() == "DATE001")
										{
											if (Definition.KurulumTarihi != stockContDefItems.Rows[itemIndex]["BelgeNo"].ToString())
											{
												isChanged = true;
												break;
											}
										}
										else if (stockContDefItems.Rows[itemIndex]["SistemTanimKodu"].ToString() == "DATE002")
										{
											if (Definition.LREI_Tarih != stockContDefItems.Rows[itemIndex]["BelgeNo"].ToString())
											{
												isChanged = true;
												break;
											}
										}
										else if (stockContDefItems.Rows[itemIndex]["SistemTanimKodu"].ToString() == "NUMBER001")
										{
											// The incoming kWh value is compared as text with
											// BelgeNo, where the create and rebuild paths stored
											// it.
											numberValue = Definition.Header.STECA_kWh;
											if (numberValue.ToString() != stockContDefItems.Rows[itemIndex]["BelgeNo"].ToString())
											{
												isChanged = true;
												break;
											}
										}
									}
								}
								// Only a detected difference rebuilds the positions. Otherwise the
								// method logs success and returns true without writing positions.
								if (isChanged)
								{
									// All positions for the header id are deleted; this delete has
									// no company filter.
									this.DbProcStr(this.Dbase, "Delete from StokKontrolTanimPozisyon where StokKontrolTanimId=" + stockContDefId.ToString(), null);
									// Rows[0] exists here because an empty position table already
									// returned at the recursive call. Its creation date is kept,
									// and the creator column is read for the rebuilt rows.
									int createdUserId = (int)stockContDefItems.Rows[0]["EkleyenKullaniciId"];
									DateTime createdDate = (DateTime)stockContDefItems.Rows[0]["KayitTarihi"];
									// The in-memory table is emptied so it holds only the rebuilt
									// rows when they are written below.
									stockContDefItems.Clear();
									// Numbering restarts at 1 with the same layout as on creation:
									// template rows first, then label rows per detail.
									int position = 1;
									for (int rowIndex = 0; rowIndex < templateItems.Rows.Count; rowIndex++)
									{
										if (templateItems.Rows[rowIndex]["SistemTanimKodu"].ToString() == "LABEL001")
										{
											label1Index = rowIndex;
										}
										else if (templateItems.Rows[rowIndex]["SistemTanimKodu"].ToString() == "LABEL002")
										{
											label2Index = rowIndex;
										}
										else
										{
											DataRow dataRow = stockContDefItems.NewRow();
											Functions.GetNewDataRow(this.Dbase, templateItems, stockContDefItems, templateItems.Rows[rowIndex], dataRow);
											dataRow["StokKontrolTanimId"] = stockContDefId;
											dataRow["StokKontrolTanimPos"] = position;
											// Rebuilt rows record -486 and the server date as the
											// modifier and change date.
											dataRow["DegisiklikYapanKullaniciId"] = -486;
											dataRow["DegisiklikTarihi"] = this.GetServerDate(this.Dbase);
											dataRow["EkleyenKullaniciId"] = -createdUserId;
											dataRow["KayitTarihi"] = createdDate;
											if (templateItems.Rows[rowIndex]["SistemTanimKodu"].ToString() == "DATE001")
											{
												dataRow["SurecTanimi"] = dataRow["SurecTanimi"].ToString() + " " + Definition.KurulumTarihi;
												dataRow["BelgeNo"] = Definition.KurulumTarihi;
											}
											else if (templateItems.Rows[rowIndex]["SistemTanimKodu"].ToString() == "DATE002")
											{
												dataRow["SurecTanimi"] = dataRow["SurecTanimi"].ToString() + " " + Definition.LREI_Tarih;
												dataRow["BelgeNo"] = Definition.LREI_Tarih;
											}
											else if (templateItems.Rows[rowIndex]["SistemTanimKodu"].ToString() == "DATE003")
											{
												dataRow["SurecTanimi"] = dataRow["SurecTanimi"].ToString() + " " + Definition.CIP_Tarih;
												dataRow["BelgeNo"] = Definition.CIP_Tarih;
											}
											else if (templateItems.Rows[rowIndex]["SistemTanimKodu"].ToString() == "NUMBER001")
											{
												numberValue = Definition.Header.STECA_kWh;
												dataRow["SurecTanimi"] = dataRow["SurecTanimi"].ToString() + " " + numberValue.ToString();
												dataRow["BelgeNo"] = Definition.Header.STECA_kWh;
											}
											stockContDefItems.Rows.Add(dataRow);
											stockContDefItems.AcceptChanges();
											position++;
										}
									}
									// Label expansion matches the creation path, plus modifier
									// columns.
									if (label1Index > -1)
									{
										foreach (TechControlDefinitionDetail current3 in Definition.TechContDefDetailList)
										{
											DataRow dataRow = stockContDefItems.NewRow();
											Functions.GetNewDataRow(this.Dbase, templateItems, stockContDefItems, templateItems.Rows[label1Index], dataRow);
											dataRow["StokKontrolTanimId"] = stockContDefId;
											dataRow["StokKontrolTanimPos"] = position;
											dataRow["SurecTanimi"] = current3.LREI_BestandenMake;
											dataRow["SistemTanimKodu"] = "LABEL001";
											dataRow["AltLimit"] = current3.AltLimit;
											dataRow["UstLimit"] = current3.UstLimit;
											dataRow["HedefDeger"] = current3.HedefDeger;
											dataRow["EkleyenKullaniciId"] = -createdUserId;
											dataRow["KayitTarihi"] = createdDate;
											dataRow["DegisiklikYapanKullaniciId"] = -486;
											dataRow["DegisiklikTarihi"] = this.GetServerDate(this.Dbase);
											stockContDefItems.Rows.Add(dataRow);
											stockContDefItems.AcceptChanges();
											position++;
										}
									}
									if (label2Index > -1)
									{
										foreach (TechControlDefinitionDetail current4 in Definition.TechContDefDetailList)
										{
											DataRow dataRow = stockContDefItems.NewRow();
											Functions.GetNewDataRow(this.Dbase, templateItems, stockContDefItems, templateItems.Rows[label2Index], dataRow);
											dataRow["StokKontrolTanimId"] = stockContDefId;
											dataRow["StokKontrolTanimPos"] = position;
											dataRow["SurecTanimi"] = current4.LREI_BestandenMake;
											dataRow["SistemTanimKodu"] = "LABEL002";
											dataRow["AltLimit"] = current4.AltLimit;
											dataRow["UstLimit"] = current4.UstLimit;
											dataRow["HedefDeger"] = current4.HedefDeger;
											dataRow["EkleyenKullaniciId"] = -createdUserId;
											dataRow["KayitTarihi"] = createdDate;
											dataRow["DegisiklikYapanKullaniciId"] = -486;
											dataRow["DegisiklikTarihi"] = this.GetServerDate(this.Dbase);
											stockContDefItems.Rows.Add(dataRow);
											stockContDefItems.AcceptChanges();
											position++;
										}
									}
									// Each rebuilt row is written one at a time through TableColl
									// and TableDBControl.
									for (int rowIndex = 0; rowIndex < stockContDefItems.Rows.Count; rowIndex++)
									{
										columnList.Clear();
										columnList = (ArrayList)this.TableColl(this.Dbase, stockContDefItems, "pr_StokKontrolTanimPoziSelect", rowIndex);
										this.TableDBControl(this.Dbase, "pr_StokKontrolTanimPoziSelect", columnList);
									}
								}
							}
							// Reached after a create, a rebuild, or an unchanged comparison; all
							// three mark the transfer successful.
							this.WriteLog(this.Dbase, "TekKod:" + Definition.Header.MalzemeKodu + ", İş Emri:" + Definition.Header.SiparisNo, null);
							this.SetTransferResult(Definition, true);
							return true;
						}
						// A stock row whose template has no positions ends the import as failed.
						this.WriteLog(this.Dbase, Definition.Header.MalzemeKodu + ", İş Emri:" + Definition.Header.SiparisNo + ", Kontrol Tanimi Yok.", null);
						this.SetTransferResult(Definition, false);
						return false;
					}
					// No stock row for the order number ends the import as failed.
					this.WriteLog(this.Dbase, Definition.Header.MalzemeKodu + ", İş Emri:" + Definition.Header.SiparisNo + ", Stok Kaydi Yok.", null);
					this.SetTransferResult(Definition, false);
					return false;
				}
				// No process definition for the material code ends the import as failed, before
				// any other query runs.
				this.WriteLog(this.Dbase, Definition.Header.MalzemeKodu + "Prosesi Tanimlanmamis.", null);
				this.SetTransferResult(Definition, false);
				return false;
			}
			catch (Exception ex)
			{
				// Failures are logged, passed to ProcessException with false and an empty string,
				// and reported as a failed transfer instead of rethrown.
				this.LogError((string)this.GetExceptionError(ex));
				this.ProcessException(this.Dbase, ex, false, "");
				this.SetTransferResult(Definition, false);
				return false;
			}
		}

		/// <summary>
		/// Doubles every single quote so the value can sit inside a quoted SQL literal; for
		/// example, O'Neil becomes O''Neil. Null is returned unchanged and adds nothing when
		/// concatenated.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
