/*
 * Adds or updates one CRM activity-contact row for a project. The API key is checked first. A
 * stored procedure then looks for an existing activity id: if one is found the row is updated,
 * otherwise the id comes from GetTableMaxValue and the row is inserted. The row is built on a
 * schema-only DataTable, and its non-empty columns become parameters before defaults are applied.
 * The write runs in a transaction that is rolled back, and the exception rethrown, on failure.
 */
using System;
using System.Data;
using System.Collections;
using System.Net;
namespace CyraRia.WinSvc;


public partial class EntegrasyonLib
	{

		public int AddCrmActContacts(CyraRia.WinSvc.Model.crmActContacts newActContacts)
		{
				int retVal=0;

				DataTable sonPrjNo ;
				DataRow actRow ;

				 ArrayList myAL ;
				int i;

				// On a key mismatch the rollback runs before this method begins its own
				// transaction; -999 is returned only if the throw helper comes back.
				if ((newActContacts.ApiKey != Dbase.ProgramSeriNo))
				{
					Dbase.RollBackTransaction ();

					CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentApikey>(string.Format("Girilen calisma ({0}) bir arastima degildir!", newActContacts.ApiKey), System.Net.HttpStatusCode.NotFound);
					return -999;
				}

			try
			{
			bool allowed=true;
			int Proj_ID=0;

				// A companyid of zero or below falls back to Dbase.Companyid, so 0 uses the
				// default while 12 stays 12.
				if (newActContacts.companyid <= 0)
				{
					Proj_ID = Dbase.Companyid;
				}
				else
				{
					Proj_ID = newActContacts.companyid;
				}

				Dbase.BeginTransaction();

			// Project id, work_id and follow_by_UserID are joined into the command text as
			// comma-separated arguments.
			sonPrjNo = Dbase.GetDataTable("EXEC TIG_GetSonShbActPrjNo" + ' ' + Proj_ID + ',' + newActContacts.work_id + ',' + newActContacts.follow_by_UserID);

					// A found row sets allowed to false, which selects the update path below.
					if (Dbase.KayitVarmi(sonPrjNo))
					{
						retVal = Dbase.FieldToInt(sonPrjNo.Rows[0]["AKT_ID"]);
						allowed = false;
					}
					else
					{
						retVal = Dbase.GetTableMaxValue("LorvilioCrmActContacts", "AKT_ID");
						allowed = true;
					}

				// TOP 0 returns only the column schema, so the new row's columns match the table.
				sonPrjNo = Dbase.GetDataTable("SELECT TOP 0 * FROM LorvilioCrmActContacts");
					actRow = sonPrjNo.NewRow ();

				actRow["PROJECT_ID"] = Proj_ID;
				actRow["work_id"] = newActContacts.work_id;
				actRow["AKT_ID"] = retVal;
				actRow["is_active"] = 1;
				actRow["subject"] = newActContacts.subject;
				actRow["contact_description"] = newActContacts.contact_description;
				actRow["contact_type"] = newActContacts.contact_type;
				actRow["contact_name"] = newActContacts.contact_name;
				actRow["contact_status"] = newActContacts.contact_status;
				actRow["follow_by"] = newActContacts.follow_by;
				actRow["cust_contact_id"] = newActContacts.cust_contact_id;
				actRow["actualization_add"] = newActContacts.addDate;
				actRow["send_babs"] = newActContacts.send_babs;
				actRow["send_extre"] = newActContacts.send_extre;
				actRow["fiyat_dvz"] = newActContacts.fiyat_dvz;
				actRow["doviz_kuru"] = newActContacts.doviz_kuru;
				actRow["fiyat_miktari"] = newActContacts.fiyat_miktari;
				actRow["actualization_write"] = newActContacts.writeDate;
				actRow["email_cc"] = newActContacts.email_cc;
				actRow["send_type"] = newActContacts.send_type;
				actRow["start_date"] = Dbase.FieldToDateTime(newActContacts.add_date);
				actRow["timeless_start_date"] = newActContacts.timeless_start_date;
				actRow["due_date"] = Dbase.FieldToDateTime(newActContacts.due_date);
				actRow["timeless_due_date"] = newActContacts.timeless_due_date;

				sonPrjNo.Rows.Add(actRow);
				sonPrjNo.AcceptChanges();

				myAL = new ArrayList();

				for (i = 0; i < sonPrjNo.Columns.Count; i++)
				{
					// Columns whose value prints as empty, such as DBNull or unset ones, are left
					// out of the parameter list.
					if (sonPrjNo.Rows[0][sonPrjNo.Columns[i].ColumnName].ToString() != "")
					{
						Dbase.AddParams(myAL, sonPrjNo.Columns[i].ColumnName, actRow[sonPrjNo.Columns[i].ColumnName]);
					}
				}

				Dbase.ParamVarsayilanDegerAt(myAL, "LorvilioCrmActContacts");

				if(allowed == true)
				{
					Dbase.InsertTable("LorvilioCrmActContacts", myAL);
				}
				else
				{
					// The update matches on project, AKT_ID and follow_by equal to
					// follow_by_UserID, the same values used for the lookup.
					Dbase.UpdateTable("LorvilioCrmActContacts", myAL, " PROJECT_ID=" + Proj_ID.ToString() + " AND AKT_ID=" + retVal.ToString() + " AND follow_by=" + newActContacts.follow_by_UserID.ToString());
				}

				Dbase.CommitTransaction();

				return retVal;
			}

			catch (Exception ex)
			{
				// retVal is still 0 here if the failure came before the id lookup.
				Dbase.WriteLog(string.Format("AddCrmActContacts hata, AKT_ID: {0}", retVal.ToString()), null);
				LogError(ex.Message);
				Dbase.RollBackTransaction ();
					throw ex;
			}
		}


	}
