/*
 * Holds the connection, company and session state shared by the other parts of this partial class,
 * and adds helpers that use it. ReadSystemIni fills the server, database, login, company and
 * period fields from a line-ordered file under ProgramPath, so ProgramPath must be set before it
 * runs. ReadIniClassic pulls one keyed value from a sectioned ini file. CreateEventAlert and
 * GetLotInfo query the database through GetDataTable, GetDataTableParam and InsertTable. The
 * remaining methods stand alone: memory collection, PNG encoding and resizing of images,
 * app-settings defaults, and a per-character shift of passwords.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
namespace CyraRia.WinSvc;

/*Program GENEL DEGISKENLERI*/
public partial class LorvilioLibSrv
{
	public SqlConnection dbGlobal;
	private RootList oRootList;
	/// <summary>
	/// Reader that ReadSystemIni and ReadIniClassic reassign on each call; both close it before
	/// returning, so it is not held open between calls.
	/// </summary>
	private System.IO.StreamReader r;
	public System.IO.StreamWriter WriteIniFile;
	public System.IO.StreamWriter WriteIniSay;
	public string ServerName; //SQL Sunucu AD
	public string DatabaseName; //Sql Veritabani Adi
	public string Sqluser;
	public string Sqlpass;
	public string ConHata;
	public string AppName;
	public bool inOtherForm;
	public string MirrorServer; //Sql Mirror Sunucu AD
	public double ServerSnFarki; //Bu degisken SQL ZAMANI ILE GUN ZAMAN FARKINI TUTAR
	public bool MirroraGec;
	private System.Data.DataTable dtDtable;
	/// <summary>
	/// Set by ReadSystemIni from the file's fifth line; GetLotInfo scopes both of its lookups to
	/// this company.
	/// </summary>
	public int Companyid;
	public int Cperiodid;
	public int vdepotid;
	private DateTime ZamanSon;
	private bool ZamanSonAldi;
	public string Deviceid;
	public string WsUrl;
	public string PworkstationNo;
	public DateTime ServerZaman;
	public bool ServerZamanAldi;
	public System.Data.DataTable dsPStC;
	public string ProgramPath;
	public string WcfClientIp = "";
	public string ProgramSeriNo;
	public string ProgramCikisTarihi;

	public string strcon = "";

	private bool boolConnectionOpen;
	private SqlTransaction SqlTransactionControl;


	//HAFIZA TEMIZLE
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public void HafizaTemizle()
	{
		try
		{
			// Optimized mode lets the runtime skip a generation when collecting it is not judged
			// worthwhile, so a call does not guarantee any memory is freed.
			GC.Collect(0, GCCollectionMode.Optimized);
			GC.Collect(1, GCCollectionMode.Optimized);
			GC.Collect(2, GCCollectionMode.Optimized);
			GC.WaitForPendingFinalizers();
			GC.SuppressFinalize(this);
		}
		catch (Exception e)
		{
			// Callers see only this fixed message; the caught exception is not attached to it.
			throw new Exception("Hafiza Temizlenemedi");

		}

	}

	/// <summary>
	/// Image to byte array conversion
	/// </summary>
	/// <param name="imageIn"></param>
	/// <returns></returns>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public byte[] imageToByteArray(System.Drawing.Image imageIn)
	{
		// Always encodes as PNG, whatever the source format; ToArray returns only the bytes
		// actually written.
		var ms = new System.IO.MemoryStream();
		imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
		return (byte[])ms.ToArray();
	}

	/// <summary>
	/// Resim boyutlandırma.
	/// </summary>
	/// <param name="image">Hedef resim</param>
	/// <param name="width">Boyutlandırılacak en </param>
	/// <param name="height">Boyutlandırılacak boy</param>
	/// <returns>Yeni resim.</returns>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public Bitmap ResizeImage(Image image, int width, int height)
	{
		// Stretches to exactly width by height with no aspect correction: a 400x200 image sent to
		// 100x100 is squashed to half its width and a quarter of its height.
		var destRect = new System.Drawing.Rectangle(0, 0, width, height);
		var destImage = new Bitmap(width, height);

		destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

		using (var graphics = Graphics.FromImage(destImage))
		{
			// SourceCopy overwrites target pixels, alpha included, instead of blending with the
			// blank bitmap.
			graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
			graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
			graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
			graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

			using (var wrapMode = new System.Drawing.Imaging.ImageAttributes())
			{
				// Mirrored tiling gives the bicubic filter real neighbour pixels at the borders,
				// which avoids faint ghost lines along the edges.
				wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
				graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
			}
		}

		// The caller owns the returned bitmap and must dispose it.
		return destImage;
	}

	/*
	 * Olay olusumunda istenilen isletmelere mesaj olusturur
	*/
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public void CreateEventAlert(int Root, int EventType, int ReceiptId, int Companyid_)
	{
		// One timestamp is read up front, so every alert row from this event carries identical
		// dates.
		var Zaman = this.GetDateTime();
		var dtA = this.GetDataTable($"Select fc.Companyid,fc.Companyname from RootsCompanies RC JOIN FirmsCompany fc ON fc.Companyid = rc.RootCompanyid where rc.Companyid={Companyid_} AND RC.RootId={Root} AND RC.RootsCompaniesActive={EventType} AND Rc.RootsCompanyPassive=0");
		try
		{
			for (int i = 0; i < dtA.Rows.Count; i++)
			{
				// For each linked root company, fetches its active institutions; two root
				// companies with three institutions each give six AlertMaster inserts.
				var dtFi = this.GetDataTable($"Select Fc.FirmInstitutionId,FC.FirmInstitutionName from RootsFirmsInstitutions RFI JOIN Firmsinstitution FC ON FC.FirmInstitutionId = RFI.RootInstitutionID where Rfi.Companyid={Companyid_} AND RFI.RootsCompaniesInstitutionsActive=1 AND RFI.RootCompanyID={dtA.Rows[i]["Companyid"]}");

				try
				{
					if (this.KayitVarmi(dtFi))
					{
						for (int j = 0; j < dtFi.Rows.Count; j++)
						{
							var lstParam = new System.Collections.ArrayList();

							for (int k = 0; k < dtFi.Columns.Count; k++)
							{
								// Every selected institution column is passed under its own name,
								// next to the fixed alert fields added below.
								AddParams(lstParam, dtFi.Columns[k].ColumnName, dtFi.Rows[j][dtFi.Columns[k].ColumnName]);
							}

							AddParams(lstParam, "AlertDate", Zaman);
							AddParams(lstParam, "AlertSendDate", Zaman);
							AddParams(lstParam, "AlertReadDate", Zaman);
							AddParams(lstParam, "AlertTypeId", 0);
							AddParams(lstParam, "AlertInsDate", Zaman);
							AddParams(lstParam, "AlertUpdDate", Zaman);
							AddParams(lstParam, "AlertStatus", 0); //Durumu  Olusturuldu 
							// The id is requested again for each row, after the previous row has
							// been inserted.
							AddParams(lstParam, "AlertId", GetTableMaxValue("AlertMaster", "AlertId", ""));
							AddParams(lstParam, "RootId", Root);
							AddParams(lstParam, "Receiptid", ReceiptId);
							this.InsertTable("AlertMaster", lstParam);
						}
					}
				}
				finally
				{
					if (dtFi != null) dtFi.Dispose();
				}
			}
		}
		finally
		{
			if (dtA != null) dtA.Dispose();
		}
	}

	/*Program Setting degerlerini IniFile Configden alarak appseting a yaz*/
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static string GetApplicationSettings(string configKey, string VarsayilanDeger)
	{
		string strValue;

		strValue = System.Configuration.ConfigurationManager.AppSettings[configKey];

		// A key that exists with an empty value comes back as an empty string, not null, so it is
		// returned as is and never overwritten.
		if (strValue is null)
		{
			if (VarsayilanDeger == "")
			{
				return "";
			}
			else
			{
				// The default is written into the executable's config file so that the key exists
				// on later runs.
				var config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
				config.AppSettings.Settings.Add(configKey, VarsayilanDeger);
				config.Save(System.Configuration.ConfigurationSaveMode.Modified);

				// ConfigurationManager caches sections; without this refresh the reread below
				// would still return null.
				System.Configuration.ConfigurationManager.RefreshSection("appSettings");

				strValue = System.Configuration.ConfigurationManager.AppSettings[configKey];
			}
		}

		return strValue;
	}

	/*Sifreyi karakterleri kaydirarak donusturur*/
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public string GetSifree(string PassWord, string Islem)
	{
		string strSifre;
		var n = new int();
		if (PassWord == "")
		{
			return "";
		}

		strSifre = "";
		for (n = 0; n <= PassWord.Length - 1; n++)
		{
			// Only the exact text "XOr" selects +128. The unchecked cast wraps modulo 65536, so
			// 'A' (65) becomes 193 and shifting by -128 restores 65.
			if (Islem == "XOr")
			{
				strSifre = strSifre + unchecked(((char)(PassWord[n] + 128))).ToString();
			}
			else
			{
				strSifre = strSifre + unchecked(((char)(PassWord[n] - 128))).ToString();
			}
		}

		return strSifre;
	}

	/*Sifreyi karakterleri kaydirarak donusturur STATIK*/
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static string GetSifre(string PassWord, string Islem)
	{
		string strSifre;
		var n = new int();
		if (PassWord == "")
		{
			return "";
		}

		strSifre = "";
		for (n = 0; n <= PassWord.Length - 1; n++)
		{
			// The direction convention is opposite to GetSifree: here an empty Islem selects +128,
			// so GetSifree(p, "XOr") and GetSifre(p, "") give the same result.
			if (Islem == "")
			{
				strSifre = strSifre + unchecked(((char)(PassWord[n] + 128))).ToString();
			}
			else
			{
				strSifre = strSifre + unchecked(((char)(PassWord[n] - 128))).ToString();
			}
		}

		return strSifre;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public string GetHexValue(string S, int Baslangic, int AlanBoyu, int HexNumber)
	{
		string TempStr;
		string S2;
		int IndexCounter;
		TempStr = S.Substring(Baslangic - 1, AlanBoyu);
		S2 = "";
		IndexCounter = 0;
		for (IndexCounter = 0; IndexCounter <= AlanBoyu - 1; IndexCounter++)
		{
			S2 = S2 + unchecked(((char)(Encoding.UTF8.GetBytes(TempStr)[IndexCounter] - HexNumber))).ToString();
		}

		return S2;
	}


	/// <summary>
	/// Expects six lines in fixed order: server, database, user, password, company id, period id.
	/// It returns true whenever it finishes, and failures arrive as exceptions.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public bool ReadSystemIni(string FileName)
	{
		try
		{
			// No separator is inserted, so ProgramPath must already end with one.
			this.r = new System.IO.StreamReader(ProgramPath + FileName);
			this.ServerName = this.r.ReadLine();
			this.DatabaseName = this.r.ReadLine();
			this.Sqluser = this.r.ReadLine();
			this.Sqlpass = this.r.ReadLine();
			this.Companyid = StrToInt(this.r.ReadLine());
			this.Cperiodid = StrToInt(this.r.ReadLine());
		}
		finally
		{
			this.r.Close();
		}

		return true;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public string ReadIniClassic(string Caption, string desc, string DefaultValue)
	{
		this.r = new System.IO.StreamReader(ProgramPath + "ctxfsys.ini", Encoding.UTF8);

		try
		{
			string S;
			S = "";
			var Basladi = default(bool);
			while (!this.r.EndOfStream)
			{
				S = this.r.ReadLine();
				// Matches "[Caption]" anywhere in the line, not only as the whole line; any other
				// line starting with '[' ends the section.
				if (S.IndexOf("[" + Caption + "]") > -1)
				{
					Basladi = true;
				}
				else if (S.TrimStart().StartsWith("["))
				{
					Basladi = false;
				}

				// The length check keeps the Substring in range. Matching is case-sensitive and
				// allows no spaces before '='. The first matching line wins.
				if (Basladi && desc.Length < S.Length)
				{
					if (S.Substring(0, desc.Length + 1) == desc + "=")
					{
						this.r.Close();
						// Replace removes every occurrence of "desc=", not only the prefix:
						// "Port=Port=1" yields "1".
						return S.Replace(desc + "=", "");
					}
				}
			}
		}
		catch
		{
		}

		this.r.Close();
		return DefaultValue;
	}


	/// <summary>
	/// Works in two steps: it looks up the lot number to get StockCardLotId, then reads that lot's
	/// balance row. The ref arguments are written only when a row is found, so callers keep their
	/// own values otherwise. An unknown lot sets LotId to 0, and a known lot with no balance row
	/// changes only LotId.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public void GetLotInfo(string LotNo, ref int stockid, ref double QEntry, ref double Price, ref double currprice, ref string currcode, ref double currexc, ref int LotId)
	{
		var lstParam = new System.Collections.ArrayList();
		System.Data.DataTable dtlot;
		AddParams(lstParam, "CompanyId", this.Companyid);
		AddParams(lstParam, "LotNo", LotNo);
		dtlot = this.GetDataTableParam("Pr_StockTLotControl", lstParam);
		try
		{
			if (this.KayitVarmi(dtlot))
			{
				// Only the first row is used if the procedure returns several.
				LotId = this.FieldToInt(dtlot.Rows[0]["StockCardLotId"]);

				// The list is cleared so the second call does not receive the first call's LotNo
				// parameter.
				lstParam.Clear();

				AddParams(lstParam, "CompanyId", this.Companyid);
				AddParams(lstParam, "StockCardLotId", LotId);
				var dt = this.GetDataTableParam("Pr_StockTLotBalanceControl", lstParam);

				try
				{
					if (this.KayitVarmi(dt))
					{
						stockid = this.FieldToInt(dt.Rows[0]["StockCardId"]);
						QEntry = this.FieldToInt(dt.Rows[0]["StockCardLotQuantity"]);
						Price = this.FieldToFloat(dt.Rows[0]["StockCardOldPrice"]);
						currcode = dt.Rows[0]["StockCardCurrencyCode"].ToString();
						currprice = this.FieldToFloat(dt.Rows[0]["StockCardSalePrice"]);
						currexc = this.FieldToFloat(dt.Rows[0]["ProcurementPriceId"]);
					}
				}
				finally
				{
					if (dt != null) dt.Dispose();
				}
			}
			else
			{
				LotId = 0;
			}
		}
		finally
		{
			if (dtlot != null) dtlot.Dispose();
		}
	}
}
