/*
 * Serves stock and shipment requests behind an ApiKey check. Each public method first compares the
 * key with Dbase.ProgramSeriNo and raises a NotFound fault on a mismatch. GetStockWeb fetches one
 * item from the Bellavex SOAP service, signing the barcode through ComputeMd5Hash, and returns it
 * as JSON through the Sonuc member. getStockSeries and getSevkiyatPlans read the TEMP_ tables and
 * return their rows as JSON, or an empty string when nothing is found or the mode is unknown.
 * TempSaveSevk writes a shipment header and its TEMP_TBLSERVISSF1 rows, and TempDelSevk removes a
 * header with its TEMP_TBLSERVISSD and TEMP_TBLSERVISSF1 rows; each does its work inside one Dbase
 * transaction.
 */
namespace CyraRia.WinSvc
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using System.Net; // Http status kodları için
    using System.Security.Cryptography;
    using System.Linq.Expressions;
    using CyraRia.WinSvc.Model;
    using Newtonsoft.Json;
    using CyraRia.WinSvc;
    using System.Collections;
    using Helper;

    public partial class EntegrasyonLib
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string ComputeMd5Hash(object value)
        {
            byte[] data = new byte[0];
            StringBuilder builder = new StringBuilder();
            using (MD5 md = new MD5CryptoServiceProvider())
            {
                // A null value throws here. Any other object is hashed as the UTF-8 bytes of its
                // ToString text.
                md.ComputeHash(Encoding.UTF8.GetBytes(value.ToString()));
                // ComputeHash also keeps the digest in md.Hash, and the clone keeps a copy of it
                // after the provider is disposed at the end of the using block.
                data = (byte[])md.Hash.Clone();
            }

            // Each of the 16 digest bytes becomes two lowercase hex digits, so the result is
            // always 32 characters long. For example, a byte of 10 is written as 0a.
            for (int num = 0; num < data.Length; num++)
                builder.Append(data[num].ToString("x2"));
            return builder.ToString();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetStockWeb(string barcode, string ApiKey)
        {
            // Geçersiz ApiKey için erken çıkış. 404 statusü
            if (ApiKey != Dbase.ProgramSeriNo)
            {
                // Connectdb runs before the fault is raised. The key must match the program serial
                // number exactly, including case.
                this.Dbase.Connectdb();
                ExceptionHelper.ThrowFaultException<CurrentApikey>("ApiKey doğrulanamadı. Lütfen doğru ApiKey kullanıldığından emin olun. ApiKey: " + ApiKey, HttpStatusCode.NotFound);
                return "";
            }

            var service = new bellavexapi.BellavexApi();
            // Expect100Continue is a process-wide ServicePointManager setting, so it also affects
            // later HTTP requests made elsewhere in the service.
            ServicePointManager.Expect100Continue = false;
            string external = "<API_USER>";
            string data = "<API_PASSWORD>";
            // Assigning Credentials afterwards replaces the default credentials that
            // UseDefaultCredentials put in place, so the network credential below is the one that
            // is sent.
            service.UseDefaultCredentials = true;
            service.Credentials = new NetworkCredential(external, data);

            // The signature is the lowercase hex MD5 of the barcode followed by the secret.
            // activateAddon uses the same scheme with the serial number.
            string signature = barcode + "<SIGNATURE_SECRET>";
            signature = EntegrasyonLib.ComputeMd5Hash(signature);

            string name, unitName, buyRatio, sellRatio, groupCode, specCode, buyPrice, sellPrice;
            service.getStock(barcode, signature,
                out name,
                out unitName,
                out buyRatio,
                out sellRatio,
                out groupCode,
                out specCode,
                out buyPrice,
                out sellPrice);

            // Sonuc is a class member rather than a local, so its fields keep the last result
            // until the next call overwrites them. Concurrent calls on one instance write to the
            // same object.
            Sonuc.name = name;
            Sonuc.unitname = unitName;
            Sonuc.buy_ratio = buyRatio;
            Sonuc.sell_ratio = sellRatio;
            Sonuc.groupcode = groupCode;
            Sonuc.speccode = specCode;
            Sonuc.buy_price = buyPrice;
            Sonuc.sell_price = sellPrice;

            return JsonConvert.SerializeObject(Sonuc);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string getStockSeries(int CompanyId, int StockId, string SerialNo, string ApiKey)
        {
            string stockFilter = "";
            string serialFilter = "";
            string sql = "";
            DataTable table = null;
            string result = "";

            // Geçersiz ApiKey için erken çıkış. 404 statusü
            if (ApiKey != Dbase.ProgramSeriNo)
            {
                this.Dbase.Connectdb();
                ExceptionHelper.ThrowFaultException<CurrentApikey>("ApiKey doğrulanamadı. Lütfen doğru ApiKey kullanıldığından emin olun. ApiKey: " + ApiKey, HttpStatusCode.NotFound);
                return "";
            }

            // A StockId of zero or below leaves out the stock filter, so serials of every stock
            // are listed.
            if (StockId > 0)
            {
                stockFilter = string.Format("AND TEMP_STOK_SERIHAR.STOK_ID = {0} ", StockId);
            }
            if (!string.IsNullOrEmpty(SerialNo))
            {
                // The serial number is embedded as a quoted literal after EscapeSql and compared
                // with =, so it must match exactly.
                serialFilter = "AND TEMP_STOK_SERINO.SERINO = '" + EscapeSql(SerialNo) + "'";
            }
            
            // CompanyId is compared with TEMP_TBLSERVISSD.PROD_ID, and only serials whose DURUM is
            // 'STOK' are returned. Unused filters are inserted as empty strings.
            sql = string.Format("SELECT TEMP_TBLSERVISSD.EXC_RECNUM, TEMP_STOK_SERINO.SERINO FROM TEMP_STOK_SERINO INNER JOIN TEMP_STOK_SERIHAR ON TEMP_STOK_SERINO.SERINO_ID = TEMP_STOK_SERIHAR.SERINO_ID INNER JOIN TEMP_TBLSERVISSD ON TEMP_TBLSERVISSD.PROD_ID = TEMP_STOK_SERIHAR.PROD_ID WHERE TEMP_STOK_SERINO.DURUM = 'STOK' AND TEMP_TBLSERVISSD.PROD_ID = {0} {1} {2}", CompanyId, stockFilter, serialFilter);
            
            table = Dbase.GetDataTable(sql);
            
            try
            {
                // A table with no records yields an empty string, not an empty JSON array.
                if (this.Dbase.KayitVarmi(table))
                {
                    result = JsonConvert.SerializeObject(table);
                }
                else
                {
                    result = "";
                }	
            }
            finally
            {
                if (table != null)  {
                    table.Dispose();                    
                }
            }                   
            
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool TempDelSevk(string ReceiptNo, string ApiKey)
        {
            int excId;
            
            // Geçersiz ApiKey için erken çıkış. 404 statusü
            if (ApiKey != Dbase.ProgramSeriNo)
            {
                ExceptionHelper.ThrowFaultException<CurrentApikey>("ApiKey doğrulanamadı. Lütfen doğru ApiKey kullanıldığından emin olun. ApiKey: " + ApiKey, HttpStatusCode.NotFound);
                return false;
            }

            try
            {
                // The header delete and the two child deletes run in one transaction and are
                // committed only if all three succeed.
                this.Dbase.BeginTransaction();
                
                // ADD3 holds the company id and PROMOTION_CODE the receipt number, and both are
                // compared as quoted text.
                string selectSql = string.Format("SELECT EXCID FROM TEMP_TBLSERVIS WHERE ADD3='{0}' AND PROMOTION_CODE='{1}'", this.Dbase.Companyid, EscapeSql(ReceiptNo));
                
                // EXCID has to be read before the header is deleted, because the child rows are
                // removed by this id afterwards and the header would no longer be found.
                excId = this.Dbase.FieldToInt(this.Dbase.GetScalarValue(selectSql));
                
                string deleteSql = string.Format("DELETE FROM TEMP_TBLSERVIS WHERE ADD3='{0}' AND PROMOTION_CODE='{1}'", this.Dbase.Companyid, EscapeSql(ReceiptNo));
                this.Dbase.RunCommand(deleteSql, null);
                
                // Placeholder {1} picks excId, so the lines here, and the SF1 rows in the next
                // statement, are deleted by EXCID alone.
                string deleteLinesSql = string.Format("DELETE FROM TEMP_TBLSERVISSD WHERE EXCID={1}", this.Dbase.Companyid, excId);
                this.Dbase.RunCommand(deleteLinesSql, null);
                
                string deletePaymentsSql = string.Format("DELETE FROM TEMP_TBLSERVISSF1 WHERE EXCID={1}", this.Dbase.Companyid, excId);
                this.Dbase.RunCommand(deletePaymentsSql, null);

                this.Dbase.CommitTransaction();
            }
            catch (Exception ex)
            {
                // On failure no commit runs. Connectdb is called and the exception is then passed
                // on to the caller.
                this.Dbase.Connectdb();
                throw ex;
            }

            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool TempSaveSevk(string ReceiptNo, string TData, string TSumData, CyraRia.WinSvc.Model.TempSaveSevk newTempSaveSevk, string ApiKey)
        {
            // Geçersiz ApiKey için erken çıkış. 404 statusü
            if (ApiKey != Dbase.ProgramSeriNo)
            {
                ExceptionHelper.ThrowFaultException<CurrentApikey>("ApiKey doğrulanamadı. Lütfen doğru ApiKey kullanıldığından emin olun. ApiKey: " + ApiKey, HttpStatusCode.NotFound);
                return false;
            }

            try
            {
                // The TOP 1 query is read only for its column schema, so the new row has every
                // column of TEMP_TBLSERVIS. This read runs before BeginTransaction.
                DataTable table = this.Dbase.GetDataTable("SELECT TOP 1 * FROM TEMP_TBLSERVIS");
                this.Dbase.BeginTransaction();

                // Only PROMOTION_CODE, EXCMODE and EXCSUMDATA are set. Every other column keeps
                // the new row's default, which is DBNull unless the column defines a default
                // value.
                DataRow row = table.NewRow();
                row["PROMOTION_CODE"] = ReceiptNo;
                row["EXCMODE"] = TData;
                row["EXCSUMDATA"] = TSumData;

                ArrayList parameters = new ArrayList();
                int columnIndex = 0;
                
                // Each column adds one parameter, named after the column and in column order, and
                // this list becomes the insert for InsertTable.
                while (columnIndex < table.Columns.Count)
                {
                    this.Dbase.AddParams(parameters, table.Columns[columnIndex].ColumnName, row[table.Columns[columnIndex].ColumnName]);
                    columnIndex++;
                }
                
                // Any earlier row with this receipt number is deleted first, so saving the same
                // ReceiptNo twice replaces the row instead of duplicating it. This delete is not
                // limited to one company.
                string deleteSql = string.Format("DELETE FROM TEMP_TBLSERVIS WHERE PROMOTION_CODE='{0}'", EscapeSql(ReceiptNo));
                this.Dbase.RunCommand(deleteSql, null);

                this.Dbase.InsertTable("TEMP_TBLSERVIS", parameters);
                
                int receiptIndex = 0;
                // Each RECEIPT entry becomes one TEMP_TBLSERVISSF1 row, and Type and dCredit from
                // the parent are repeated on every row. An empty list inserts no rows, while a
                // null list throws and ends in the catch.
                while (receiptIndex < newTempSaveSevk.RECEIPT.Count)
                {
                    this.Dbase.RunCommand(string.Format("INSERT INTO TEMP_TBLSERVISSF1 (EXC_QUANTITY,EXC_UNITCODE,EXC_PRICE,EXC_TYPE,DCREDIT,ADD1) VALUES('{0}','{1}','{2}','{3}','{4}','{5}')", 
                        EscapeSql(newTempSaveSevk.RECEIPT[receiptIndex].Quantity), EscapeSql(newTempSaveSevk.RECEIPT[receiptIndex].UnitCode), EscapeSql(newTempSaveSevk.RECEIPT[receiptIndex].Price), EscapeSql(newTempSaveSevk.Type), EscapeSql(newTempSaveSevk.dCredit), EscapeSql(newTempSaveSevk.RECEIPT[receiptIndex].Add1)), null);
                    receiptIndex++;
                }

                // The stored procedure runs after all rows are written and inside the same
                // transaction, so its work is committed together with them.
                this.Dbase.RunCommand(string.Format("EXEC TEMP_SEVK_KAYDET '{0}','{1}'", EscapeSql(newTempSaveSevk.Type), EscapeSql(newTempSaveSevk.dCredit)), null);

                this.Dbase.CommitTransaction();
                return true;
            }
            catch (Exception ex)
            {
                // No commit runs here. Connectdb is called before the exception is rethrown.
                this.Dbase.Connectdb();
                throw ex;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string getSevkiyatPlans(
            string StartDate, 
            string EndDate, 
            int CompanyId, 
            string ActIds, 
            string ApiKey,
            string mode,
            string employeeId,
            string ReceiptNo = "")
        {
            try
            {
                // The key check sits inside the try, so its fault also leaves through the catch
                // below.
                if (ApiKey != Dbase.ProgramSeriNo)
                {
                    this.Dbase.Connectdb();
                    ExceptionHelper.ThrowFaultException<CurrentApikey>("ApiKey doğrulanamadı. Lütfen doğru ApiKey kullanıldığından emin olun. ApiKey: " + ApiKey, HttpStatusCode.NotFound);
                    return "";
                }

                // A null ReceiptNo throws here, and an empty one skips the lookup.
                if (ReceiptNo.Length > 0)
                {
                    string MAIN_ID = "";
                    using (DataTable promotionCodesTable = this.Dbase.GetDataTable(
                        string.Format("SELECT PROMOTION_CODE FROM TEMP_TBLSERVIS WHERE ADD3={0} AND PROMOTION_CODE LIKE '{1}'", CompanyId, EscapeSql(ReceiptNo))))
                    {
                        // When no header has this receipt number, the number is treated as an ADD2
                        // value and resolved to the PROMOTION_CODE of the first matching row whose
                        // MODE is 'BAL'. Because LIKE is used, % and _ in ReceiptNo act as
                        // wildcards.
                        if (!this.Dbase.KayitVarmi(promotionCodesTable))
                        {
                            using (DataTable mainTable = this.Dbase.GetDataTable(
                                string.Format("SELECT PROMOTION_CODE FROM TEMP_TBLSERVIS WHERE ADD3= {0} AND ADD2 LIKE '{1}' AND MODE LIKE 'BAL'", CompanyId, EscapeSql(ReceiptNo))))
                            {
                                if (this.Dbase.KayitVarmi(mainTable))
                                {
                                    MAIN_ID = mainTable.Rows[0]["PROMOTION_CODE"].ToString();
                                }

                                // If neither query matches, ReceiptNo stays as given.
                                if (MAIN_ID.Length > 0)
                                {
                                    ReceiptNo = MAIN_ID;
                                }
                            }
                        }
                    }
                }

                // Mode S returns lines joined from TEMP_TBLSERVISSD, filtered by the receipt
                // number when one is set and otherwise by the date range. The mode comparison is
                // case-sensitive, and a null mode throws.
                if (mode.Equals("S"))
                {
                    string sql = "";
                    if (ReceiptNo.Length > 0)
                    {
                        sql = "SELECT EXCDATE , EXCTIME ,PROMOTION_QUANTITY, OPERATION, B.PROD_ID, A.ADD3,MODE FROM TEMP_TBLSERVIS A JOIN TEMP_TBLSERVISSD B ON A.EXCID=B.EXCID WHERE A.ADD3 = @companyId AND A.PROMOTION_CODE LIKE @receiptNo ";
                    }
                    else
                    {
                        sql = "SELECT EXCDATE , EXCTIME ,PROMOTION_QUANTITY, OPERATION, B.PROD_ID,  A.ADD3,MODE FROM TEMP_TBLSERVIS A JOIN TEMP_TBLSERVISSD B ON A.EXCID=B.EXCID WHERE A.ADD3 = @companyId AND EXCDATE BETWEEN @startDate AND @endDate ";
                    }

                    // All four parameters are added whichever query was chosen, so the dates are
                    // converted even when the receipt query does not use them.
                    ArrayList parameters = new ArrayList();
                    this.Dbase.AddParameterValue("@companyId", CompanyId, parameters);
                    this.Dbase.AddParameterValue("@startDate", this.Dbase.FieldToDateTime(StartDate), parameters);
                    // Appending 23:59:59 makes a date-only EndDate cover its whole last day in the
                    // BETWEEN.
                    this.Dbase.AddParameterValue("@endDate", this.Dbase.FieldToDateTime(EndDate + " 23:59:59"), parameters);
                    this.Dbase.AddParameterValue("@receiptNo", ReceiptNo, parameters);
                    return JsonConvert.SerializeObject(this.Dbase.GetDataTableParam(sql, parameters));
                }

                // Mode B returns a DataSet with three tables: the headers, the rows that refer to
                // them through ADD2, and the requesting employee.
                if (mode.Equals("B"))
                {
                    string actFilter = "";
                    if (!string.IsNullOrEmpty(ActIds))
                    {
                        // ActIds is a comma-separated list of ids to exclude. For example, " 5,7"
                        // becomes NOT IN ('5','7') after trimming and escaping, and it is compared
                        // as text against ACTID cast to NVARCHAR.
                        actFilter = "AND CAST(ACTID AS NVARCHAR) NOT IN ('" + string.Join("','", Array.ConvertAll(ActIds.Split(','), id => EscapeSql(id.Trim()))) + "')";
                    }
                    string sql = "SELECT PROMOTION_CODE AS ReceiptNo, ADD2 AS ReceiptNo2 , ADD3 AS CompanyId, EXCDATE AS ReceiptDate , EXCTIME AS ReceiptDate2, PROD_NAME AS ActName,PROMOTION_QUANTITY AS ReceiptQuantity,PROD_ID AS ActId  FROM TEMP_TBLSERVIS A WHERE ADD3=@companyId AND EXCDATE BETWEEN @startDate AND @endDate " + actFilter + " ORDER BY EXCDATE";
                    if (ReceiptNo.Length > 0)
                    {
                        // With a receipt number, the header query matches on PROMOTION_CODE
                        // instead of the date range, and the date parameters are passed but not
                        // used.
                        sql = string.Concat(new string[] { "SELECT PROMOTION_CODE AS ReceiptNo, ADD2 AS ReceiptNo2 , ADD3 AS CompanyId, EXCDATE AS ReceiptDate , EXCTIME AS ReceiptDate2, PROD_NAME AS ActName,PROMOTION_QUANTITY AS ReceiptQuantity,PROD_ID AS ActId  FROM TEMP_TBLSERVIS A WHERE ADD3=@companyId AND PROMOTION_CODE LIKE '", EscapeSql(ReceiptNo), "' ", actFilter, " ORDER BY EXCDATE" });
                    }

                    ArrayList parameters = new ArrayList();
                    this.Dbase.AddParameterValue("@companyId", CompanyId, parameters);
                    this.Dbase.AddParameterValue("@startDate", this.Dbase.FieldToDateTime(StartDate), parameters);
                    this.Dbase.AddParameterValue("@endDate", this.Dbase.FieldToDateTime(EndDate + " 23:59:59"), parameters);
                    DataTable mainTable = this.Dbase.GetDataTableForCTParam(sql, CommandType.Text, parameters);
                    mainTable.TableName = "MainTable";

                    if (ReceiptNo.Length > 0)
                    {
                        // The detail query matches ADD2 against the receipt number. UserType is
                        // '1' when ADD2 equals the name of the employee's user record in the same
                        // company, and '2' otherwise.
                        sql = string.Concat(new string[] { "SELECT PROMOTION_CODE AS ReceiptNo, EXCDATE AS ReceiptDate , EXCTIME AS ReceiptDate2, PROD_NAME AS ActName,PROMOTION_QUANTITY AS ActQuantity, CASE WHEN ADD2 IN(select NAME from NEWPORTAL.dbo.USERS where ID=@employeeId AND COMPANYID=@userCompanyId) THEN '1' ELSE '2' END AS UserType FROM TEMP_TBLSERVIS A WHERE A.ADD3=@companyId AND ADD2 LIKE '", EscapeSql(ReceiptNo), "' ", actFilter, " ORDER BY EXCDATE" });
                    }
                    else
                    {
                        sql = "SELECT PROMOTION_CODE AS ReceiptNo, EXCDATE AS ReceiptDate , EXCTIME AS ReceiptDate2, PROD_NAME AS ActName,PROMOTION_QUANTITY AS ActQuantity, CASE WHEN ADD2 IN(select NAME from NEWPORTAL.dbo.USERS where ID=@employeeId AND COMPANYID=@userCompanyId) THEN '1' ELSE '2' END AS UserType FROM TEMP_TBLSERVIS A WHERE A.ADD3=@companyId AND EXCDATE BETWEEN @startDate AND @endDate " + actFilter + " ORDER BY EXCDATE";
                    }

                    // The list is cleared and refilled because this query also needs
                    // @userCompanyId and @employeeId. CompanyId serves as both company values.
                    parameters.Clear();
                    this.Dbase.AddParameterValue("@companyId", CompanyId, parameters);
                    this.Dbase.AddParameterValue("@userCompanyId", CompanyId, parameters);
                    this.Dbase.AddParameterValue("@employeeId", employeeId, parameters);
                    this.Dbase.AddParameterValue("@startDate", this.Dbase.FieldToDateTime(StartDate), parameters);
                    this.Dbase.AddParameterValue("@endDate", this.Dbase.FieldToDateTime(EndDate + " 23:59:59"), parameters);
                    DataTable detailTable = this.Dbase.GetDataTableForCTParam(sql, CommandType.Text, parameters);
                    detailTable.TableName = "DetailTable";

                    parameters.Clear();
                    this.Dbase.AddParameterValue("@companyId", CompanyId, parameters);
                    this.Dbase.AddParameterValue("@userCompanyId", CompanyId, parameters);
                    this.Dbase.AddParameterValue("@employeeId", employeeId, parameters);
                    // UserTable holds the employee's id and name, or no rows if no user has that
                    // id in this company.
                    DataTable userTable = this.Dbase.GetDataTableParam("SELECT ID AS EmployeeId, NAME AS EmployeeName FROM NEWPORTAL.dbo.USERS WHERE ID=@employeeId AND COMPANYID=@userCompanyId", parameters);
                    userTable.TableName = "UserTable";
                    
                    // Copies are added because DataSet.Tables.Add throws for a table that already
                    // belongs to another DataSet. The table names become the JSON property names,
                    // as in {"MainTable":[...],"DetailTable":[...],"UserTable":[...]}.
                    DataSet cc = new DataSet();
                    cc.Tables.Add(mainTable.Copy());
                    cc.Tables.Add(detailTable.Copy());
                    cc.Tables.Add(userTable.Copy());
                    return JsonConvert.SerializeObject(cc);
                }

                // Any mode other than S or B returns an empty string.
                return "";
            }
            catch (Exception ex)
            {
                // Every failure leaves through this rethrow, including the ApiKey fault and a null
                // ReceiptNo or mode.
                throw ex;
            }
        }
    }
}
