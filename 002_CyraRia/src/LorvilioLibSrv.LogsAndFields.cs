/*
 * Writes timestamped log lines to files and runs SQL queries against the shared connection
 * dbGlobal, returning DataTables or scalars. It also turns raw field values into bool, number,
 * decimal and DateTime with fixed fallbacks, and converts dates to and from day and second counts.
 * The query helpers report failures through WriteLog, and GetDataTableForCT also mails them
 * through sendErrorMail. WriteLog1 shares the ZamanSonAldi flag and the WriteIniFile writer across
 * calls, and it closes and reopens dbGlobal when a message mentions a connection or conversion
 * problem.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.CompilerServices;

using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Web;

using System.Xml.Serialization;
using Newtonsoft.Json;
namespace CyraRia.WinSvc;

public partial class LorvilioLibSrv
{
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteLog1(string msj, Exception ex)
		{
			try
			{
				// While ZamanSonAldi is set, the call returns at once and the message is dropped
				// rather than queued. The flag is set just before the write and cleared after the
				// file is closed, or in the catch.
				bool flag = ZamanSonAldi;
				if (flag)
				{
					return;
				}
				msj = string.Concat(msj, " Istek IP : ", WcfClientIp);
				DirectoryInfo directoryInfo = new DirectoryInfo(ProgramPath + "\\Logs");
				bool flag4 = !directoryInfo.Exists;
				if (flag4)
				{
					directoryInfo.Create();
				}
				// Picks the most recently created file in Logs. When the folder is empty, log.log
				// is used, and the branch below creates it.
				FileInfo fileInfo = directoryInfo.GetFiles().OrderByDescending((FileInfo f) => f.CreationTime).FirstOrDefault();
				bool flag5 = fileInfo == null;
				if (flag5)
				{
					fileInfo = new FileInfo(ProgramPath + "\\Logs\\log.log");
				}
				bool flag6 = !fileInfo.Exists;
				if (flag6)
				{
					this.WriteIniFile = fileInfo.CreateText();
				}
				else
				{
					// Past the size limit writing moves to a file whose name is built from the
					// current date, for example 05032024_error.log, appending if it already exists.
					bool flag7 = fileInfo.Length > KorumaliFaktoruHesapla(25);
					if (flag7)
					{
						// A dated file made here becomes the newest by creation time, so later
						// calls select it through the line above until it too passes the limit.
						string str = DateTime.Now.ToString("ddMMyyyy").Replace(" , ", "").Replace(":", "");
						fileInfo = new FileInfo(string.Concat(new string[] { this.ProgramPath, "\\Logs\\", str, "_error.log" }));
						this.WriteIniFile = fileInfo.AppendText();
					}
					else
					{
						this.WriteIniFile = fileInfo.AppendText();
					}
				}
				// The flag is raised before the timestamp lookup and the write, so nothing else
				// can enter while the writer is open.
				ZamanSonAldi = true;
				bool flag8 = dbGlobal != null && dbGlobal.State == ConnectionState.Open;
				// Uses the time from GetDateTime only when dbGlobal is open. Otherwise it uses the
				// local clock, so log times can come from either source.
				DateTime dateTime = flag8 ? GetDateTime() : DateTime.Now;
				// Each entry is one line of the form "dd.MM.yyyy HH:mm:ss , message Istek IP :
				// client-ip".
				this.WriteIniFile.WriteLine(dateTime.ToString("dd.MM.yyyy HH:mm:ss") + " , " + msj);
				this.WriteIniFile.Flush();
				this.WriteIniFile.Close();
				ZamanSonAldi = false;
				// Both checks run on every message, so a message containing both words closes and
				// reconnects twice. The reconnect happens only after the log file is closed.
				bool flag9 = msj.Contains("Connection");
				if (flag9)
				{
					dbGlobal.Close();
					Connectdb();
				}
				bool flag10 = msj.Contains("Conversion");
				if (flag10)
				{
					dbGlobal.Close();
					Connectdb();
				}
			}
			catch
			{
				// Clears the flag on failure so later calls are not blocked for good.
				this.WriteIniFile.Close();
				bool flag11 = ZamanSonAldi;
				if (flag11)
				{
					ZamanSonAldi = false;
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteLogSayac(string msj)
		{
			try
			{
				// The relative path resolves against the process working directory, not
				// ProgramPath. Every error in this method is swallowed.
				FileInfo fileInfo = new FileInfo("./sayac.txt");
				bool flag1 = fileInfo.Exists;
				if (flag1)
				{
					this.WriteIniSay = fileInfo.AppendText();
				}
				else
				{
					this.WriteIniSay = fileInfo.CreateText();
				}
				// DateTime.Now.ToString() uses the current culture's default format, unlike
				// WriteLog1's fixed format.
				this.WriteIniSay.WriteLine(DateTime.Now.ToString() + " , " + msj);
				this.WriteIniSay.Flush();
				this.WriteIniSay.Close();
			}
			catch
			{
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public DataTable GetDataTableForCT(string sqlCommand, CommandType commandType)
		{
			DataSet dataSet;
			SqlCommand sqlCommand1;
			dataSet = new DataSet();
			// The command is built outside the try, so a failure in CreateCommand is not caught
			// here and reaches the caller.
			sqlCommand1 = this.CreateCommand(sqlCommand, commandType, null);
			try
			{
				SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
				sqlDataAdapter.SelectCommand = sqlCommand1;
				int num = sqlDataAdapter.Fill(dataSet);
				// Only the first result set is returned, even when the command yields several. The
				// finally block disposes the command on every path.
				return dataSet.Tables[0];
			}
			catch (SqlException sqlException1)
			{
				SqlException sqlException = sqlException1;
				this.WriteLog(string.Concat("Lorvilio.sql GetDataTableForCT Exception : ", sqlException.Message, ". Command Text : ", sqlCommand), sqlException);
				sendErrorMail(sqlException.Message);
				// Every caught failure is logged with the command text, mailed, and turned into a
				// null result.
				return null;
			}
			catch (StackOverflowException stackOverflowException1)
			{
				StackOverflowException stackOverflowException = stackOverflowException1;
				this.WriteLog(string.Concat("Lorvilio.sql GetDataTableForCT Exception : ", stackOverflowException.Message, ". Command Text : ", sqlCommand), stackOverflowException);
				sendErrorMail(stackOverflowException.Message);
				return null;
			}
			catch (Exception exception1)
			{
				Exception exception = exception1;
				this.WriteLog(string.Concat("Lorvilio.sql GetDataTableForCT Exception : ", exception.Message, ". Command Text : ", sqlCommand), exception);
				sendErrorMail(exception.Message);
				return null;
			}
			finally
			{
				sqlCommand1.Dispose();
			}
		}

		// Mails the error to the ErrorMailTo setting through the SMTP server of the program's config
		// (system.net/mailSettings). Without that setting nothing is sent; a failed send is logged.
		public void sendErrorMail(string Mesaj)
		{
			string to = GetApplicationSettings("ErrorMailTo", "");
			if (to == "")
				return;
			try
			{
				new System.Net.Mail.SmtpClient().Send(new System.Net.Mail.MailMessage { To = { to }, Subject = AppName, Body = Mesaj });
			}
			catch (Exception ex)
			{
				WriteLog("sendErrorMail: " + ex.Message, ex);
			}
		}

		/// <summary>
		/// Returns true only for a non-null table with at least one row.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public bool KayitVarmi(DataTable dt)
		{
			bool flag = dt == null;
			bool flag1;
			if (flag)
			{
				flag1 = false;
			}
			else
			{
				flag1 = dt.Rows.Count > 0;
			}
			return flag1;
		}


		/// <summary>
		/// Works like GetDataTableForCT but passes SqlParams to CreateCommand and sends no mail.
		/// Its log text carries the same GetDataTableForCT prefix.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public DataTable GetDataTableForCTParam(string sqlCommand, CommandType commandType, ArrayList SqlParams)
		{
			DataSet dataSet;
			SqlCommand sqlCommand1;
			dataSet = new DataSet();
			sqlCommand1 = this.CreateCommand(sqlCommand, commandType, SqlParams);
			try
			{
				SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
				sqlDataAdapter.SelectCommand = sqlCommand1;
				int num = sqlDataAdapter.Fill(dataSet);
				return dataSet.Tables[0];
			}
			catch (SqlException sqlException1)
			{
				SqlException sqlException = sqlException1;
				this.WriteLog(string.Concat("Lorvilio.sql GetDataTableForCT Exception : ", sqlException.Message, ". Command Text : ", sqlCommand), sqlException);
				return null;
			}
			catch (StackOverflowException stackOverflowException1)
			{
				StackOverflowException stackOverflowException = stackOverflowException1;
				this.WriteLog(string.Concat("Lorvilio.sql GetDataTableForCT Exception : ", stackOverflowException.Message, ". Command Text : ", sqlCommand), stackOverflowException);
				return null;
			}
			catch (Exception exception1)
			{
				Exception exception = exception1;
				this.WriteLog(string.Concat("Lorvilio.sql GetDataTableForCT Exception : ", exception.Message, ". Command Text : ", sqlCommand), exception);
				return null;
			}
			finally
			{
				sqlCommand1.Dispose();
			}

		}

		/// <summary>
		/// Gives seconds since midnight of the same day, with the fraction cut off by the cast; for
		/// example, 14:30:15.9 gives 14*3600 + 30*60 + 15 = 52215.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public int TimeToInt(DateTime TarihSaat)
		{
			DateTime dateTime = new DateTime(TarihSaat.Year, TarihSaat.Month, TarihSaat.Day);
			return (int)TarihSaat.Subtract(dateTime).TotalSeconds;
		}

		/// <summary>
		/// Counts whole days from 1900-01-01 and adds 2, dropping the time of day: 1900-01-01 gives
		/// 2 and 1900-01-03 gives 4.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public int DateTimeToInt(DateTime theDate)
		{
			return Convert.ToInt32(theDate.Date.Subtract(new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified)).TotalDays) + 2;
		}

		/// <summary>
		/// Reverses DateTimeToInt, so 2 gives 1900-01-01 at midnight.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public DateTime IntToDateTime(int intDate)
		{
			return new DateTime(1900, 1, 1).AddDays((double)(intDate - 2));
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public DataTable GetDataTableForTarih(string sqlCommand)
		{
			return this.GetDataTableForCT(sqlCommand, CommandType.Text);
		}

		/// <summary>
		/// Only the exact text "1" gives true; "True" or "2" give false, and a null argument throws
		/// inside the try and also gives false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public bool FieldToBoolean(object dt)
		{
			bool flag;
			try
			{
				bool flag1 = dt.ToString() == "";
				if (flag1)
				{
					flag = false;
				}
				else
				{
					flag = dt.ToString() == "1";
				}
			}
			catch
			{
				flag = false;
			}
			return flag;
		}

		/// <summary>
		/// DBNull.Value prints as "", so database nulls give 0. Parsing uses the current culture,
		/// and null or unparsable text also gives 0.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public double FieldToFloat(object dt)
		{
			double num;
			try
			{
				bool flag = dt.ToString() == "";
				if (flag)
				{
					num = 0;
				}
				else
				{
					num = Convert.ToDouble(dt.ToString());
				}
			}
			catch
			{
				num = 0;
			}
			return num;
		}

		/// <summary>
		/// Text with a fraction such as "12.5" fails Convert.ToInt32 and gives 0, as do null and
		/// empty values.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public int FieldToInt(object dt)
		{
			int num;
			try
			{
				bool flag = dt.ToString() == "";
				if (flag)
				{
					num = 0;
				}
				else
				{
					num = Convert.ToInt32(dt.ToString());
				}
			}
			catch
			{
				num = 0;
			}
			return num;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		private static PropertyInfo[] GetModelProperties(object model)
		{
			return model.GetType().GetProperties();
		}

		/// <summary>
		/// Only properties whose type name contains "DecimalEx" and whose current value is null are
		/// touched. Each type-name test that matches sets a zero of that type, and there is no try,
		/// so a failed SetValue reaches the caller.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public void NuıllSetModel(object Model)
		{
			PropertyInfo[] properties = GetModelProperties(Model);
			for (int num = 0; num < properties.Length; num++)
			{
				PropertyInfo pro = properties[num];
				bool flag = pro.PropertyType.Name.Contains("DecimalEx");
				if (!flag)
				{
					continue;
				}
				bool flag1 = pro.GetValue(Model, null) != null;
				if (flag1)
				{
					continue;
				}
				bool flag2 = pro.PropertyType.FullName.Contains("int32");
				if (flag2)
				{
					pro.SetValue(Model, 0, null);
				}
				bool flag3 = pro.PropertyType.FullName.Contains("System.Nullable`1[[System.Int16, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]");
				if (flag3)
				{
					pro.SetValue(Model, (short)0, null);
				}
				bool flag4 = pro.PropertyType.FullName.Contains("Decimal");
				if (flag4)
				{
					pro.SetValue(Model, decimal.Zero, null);
				}
				bool flag5 = pro.PropertyType.FullName.Contains("Double");
				if (flag5)
				{
					pro.SetValue(Model, 0d, null);
				}
			}
		}

		/// <summary>
		/// Same fallbacks as FieldToFloat: empty, null or unparsable input gives zero.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public decimal FieldToDecimal(object dt)
		{
			decimal num;
			try
			{
				bool flag = dt.ToString() == "";
				if (flag)
				{
					num = new decimal(0);
				}
				else
				{
					num = Convert.ToDecimal(dt.ToString());
				}
			}
			catch
			{
				num = new decimal(0);
			}
			return num;
		}

		/// <summary>
		/// A null argument and DBNull are handled apart: null goes to GetDate, while DBNull prints
		/// as "" and falls back to "01.01.1900", parsed with the current culture.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public DateTime FieldToDateTime(object dt)
		{
			DateTime dateTime;
			try
			{
				bool flag = dt == null;
				if (flag)
				{
					dateTime = this.GetDate();
				}
				else
				{
					bool flag1 = dt.ToString() == "";
					if (flag1)
					{
						dateTime = Convert.ToDateTime("01.01.1900");
					}
					else
					{
						dateTime = Convert.ToDateTime(dt.ToString());
					}
				}
			}
			catch
			{
				dateTime = Convert.ToDateTime("01.01.1900");
			}
			return dateTime;
		}

		/// <summary>
		/// Formats in the current culture and then swaps commas for dots, so 3.5 printed as "3,5"
		/// comes back as "3.5".
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public string FieldToStrFloat(object dt)
		{
			string empty;
			try
			{
				double dou = this.FieldToFloat(dt);
				empty = dou.ToString().Replace(",", ".");
			}
			catch
			{
				empty = "";
			}
			return empty;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public DataTable GetDataTable(string sqlCommand)
		{
			return this.GetDataTableForCT(sqlCommand, CommandType.Text);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public DataTable GetDataTableParam(string sqlCommand, ArrayList SqlParams)
		{
			return this.GetDataTableForCTParam(sqlCommand, CommandType.Text, SqlParams);
		}

		/// <summary>
		/// There is no try here, so an exception from CreateCommand or ExecuteScalar reaches the
		/// caller.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public object GetScalarValue(string sqlString)
		{
			object obj;
			SqlCommand sqlCommand = this.CreateCommand(sqlString, null);
			obj = sqlCommand.ExecuteScalar();
			sqlCommand.Dispose();
			// No row gives null and a NULL column gives DBNull; both end up as "", so callers
			// cannot tell them apart.
			bool flag = obj == null;
			if (flag)
			{
				obj = "";
			}
			bool flag1 = obj.ToString() == "";
			if (flag1)
			{
				obj = "";
			}
			return obj;
		}

		/// <summary>
		/// Returns true only when dbGlobal is open, and updates MirroraGec as a side effect. With a
		/// null dbGlobal, MirroraGec is left unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		private bool BaglantiAcikmi()
		{
			bool flag1 = this.dbGlobal != null && this.dbGlobal.State == ConnectionState.Open;
			if (flag1)
			{
				this.MirroraGec = false;
				return true;
			}
			bool flag2 = this.dbGlobal == null;
			if (flag2)
			{
				return false;
			}
			string databaseServer = this.dbGlobal.DataSource;
			bool flag3 = databaseServer == "";
			if (flag3)
			{
				this.MirroraGec = false;
				return false;
			}
			// With the connection closed, MirroraGec becomes true when DataSource does not contain
			// MirrorServer. For example, DataSource "srvA" with MirrorServer "srvB" sets it to
			// true.
			bool flag4 = !databaseServer.Contains(this.MirrorServer);
			if (flag4)
			{
				this.MirroraGec = true;
			}
			else
			{
				this.MirroraGec = false;
			}
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public void CloseConnection()
		{
			// Closes only an open connection. The check still updates MirroraGec even when nothing
			// is closed.
			bool flag1 = this.BaglantiAcikmi();
			if (flag1)
			{
				this.dbGlobal.Close();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public void AddParameterValue(string p)
		{
			// Always throws, whatever the argument.
			throw new Exception("Bu metod ile Parametre ekleyemezsiniz");
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public int GetTableMaxValue(string tblname, string fieldname)
		{
			// Passes "" as the third argument of the three-argument overload.
			return this.GetTableMaxValue(tblname, fieldname, "");
		}
}
