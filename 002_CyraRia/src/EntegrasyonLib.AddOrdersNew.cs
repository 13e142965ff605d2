/*
 * Creates a sales order from an OrdersAll request. It checks the API key against the program
 * serial number, picks the company and period, checks the current account, and takes the next
 * order number from SIPARIS. Each item is checked against the stock or unit-factor table and
 * staged as a SIPARIS_LINE row, and the header is staged as one SIPARIS row with optional
 * warehouse and depot overrides. The header is written first, then each line, and Dbase finishes
 * the order. The shared Dbase connection is closed before each error is reported, and two helpers
 * escape text and format numbers for the concatenated SQL.
 */
using System;
using System.Linq;
using System.Data;
using System.ServiceModel;  
using CyraRia.WinSvc.Helper;
using CyraRia.WinSvc;
using System.Net;
using System.Collections;
using System.Globalization;
using System.Runtime.CompilerServices;
namespace CyraRia.WinSvc;

public partial class EntegrasyonLib
{
    /// <summary>
    /// The JIT never inlines this method, so it shows as its own frame in stack traces and in
    /// logged exceptions.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public int AddOrdersNew(OrdersAll newOrders)
    {
        // This check runs before the try block and before Connectdb. A mismatch closes the
        // connection, hands a NotFound fault to ExceptionHelper, and keeps -999 as the fallback
        // return value.
        if (newOrders.ApiKey != Dbase.ProgramSeriNo)
        {
            Dbase.CloseConnection();
            ExceptionHelper.ThrowFaultException<CurrentApikey>("Not Found" + newOrders.ApiKey, HttpStatusCode.NotFound);
            return -999;
        }

        int firmaNo, donemNo, sipNo, setSQL;
        ArrayList parameters;
        int setSQLWHP, vDepotId;
        bool __else;
        DataTable dtFis, dtFisTrans;
        DataRow dataRow;
        ArrayList fields;
        int result;
        try
        {
            firmaNo = 0;
            donemNo = 0;

            // Zero or negative ids fall back to the service defaults. For example, companyid 0
            // with cperiodid 3 uses Dbase.Companyid and period 3.
            if (newOrders.companyid > 0)
                firmaNo = newOrders.companyid;
            else
                firmaNo = Dbase.Companyid;

            if (newOrders.cperiodid > 0)
                donemNo = newOrders.cperiodid;
            else
                donemNo = Dbase.Cperiodid;

            // Every query below runs on this connection, so it must be opened before the account
            // lookup.
            Dbase.Connectdb(); //Dönem Seçim
            parameters = new ArrayList();
            sipNo = 0;
            setSQLWHP = 0;
            vDepotId = Dbase.vdepotid;
            __else = false;

            // The account code goes into the SQL as an unquoted number formatted by SqlNumber. A
            // result of -1 or 0 counts as not found, and a value found here is stored later as the
            // header DEPARTMENT.
            setSQL = Dbase.FieldToInt(Dbase.GetScalarValue("select LOGICALREF from ORP_CLCARD  with (nolock) WHERE LOGICALREF=" + firmaNo + " AND CODE=" + SqlNumber(newOrders.actid) + ""));
            if (setSQL == -1 || setSQL == 0)
            {
                Dbase.CloseConnection();
                ExceptionHelper.ThrowFaultException<CurrentAccountNotFoundException>("Not Found" + newOrders.actid, HttpStatusCode.NotFound);
            }

            Dbase.FieldToInt(Dbase.GetScalarValue("SELECT FIRM_NO FROM L_CAPIFIRM WHERE CAPIUSER_NR =" + firmaNo + " AND FIRM_NO=" + setSQL));

            // sipNo was set to 0 just above, so this branch runs. It marks the order as new
            // (__else = true) and takes the number from GetTableMaxValue on SIPARIS.RACKNO.
            if (sipNo == 0)
            {
                __else = true;
                sipNo = Dbase.GetTableMaxValue("SIPARIS", "RACKNO");
            }

            // The warehouse lookup runs only when an address is supplied. Its scalar result
            // decides the path: -1 reports NotFound, 0 creates the entry through
            // ORP_Whouse_Entegre, and a positive value is kept in setSQLWHP for the header address
            // fields.
            if (newOrders.Address != null)
            {
                setSQLWHP = Dbase.FieldToInt(Dbase.GetScalarValue("update ORP_WHOUSE set CODE=CODE where CODE IN ('TREXWHP','" + firmaNo
                    + "','" + EscapeSqlText(Convert.ToString(newOrders.addressid))
                    + "','" + EscapeSqlText(newOrders.Address.Title)
                    + "','" + EscapeSqlText(newOrders.Address.Address1)
                    + "','" + EscapeSqlText(newOrders.Address.Address2)
                    + "','" + EscapeSqlText(newOrders.Address.City)
                    + "','" + EscapeSqlText(newOrders.Address.Town)
                    + "')"));
                if (setSQLWHP == -1)
                {
                    Dbase.CloseConnection();
                    ExceptionHelper.ThrowFaultException<CurrentApikey>("NOT FOUND", HttpStatusCode.NotFound);
                    return -999;
                }
                else if ((setSQLWHP == 0))
                {
                    setSQLWHP = ORP_Whouse_Entegre(newOrders.Address, setSQL, firmaNo);
                }
            }

            if (!__else)
                Dbase.RunCommand("UPDATE SYS_COMPTABLE_NO SET LAST_NO=LAST_NO+2 WHERE KEYCODE='TRANSACTION' AND FIRM_NO=" + firmaNo + " AND PERIOD_NR=" + donemNo + " AND LOGICALREF=" + sipNo, null);

            // WHERE 1=0 returns no rows but keeps the full column schema, so NewRow yields rows
            // typed like the real SIPARIS and SIPARIS_LINE tables.
            dtFis = Dbase.GetDataTable("SELECT * FROM SIPARIS WHERE 1=0");
            dtFisTrans = Dbase.GetDataTable("SELECT * FROM SIPARIS_LINE WHERE 1=0");

            // A null or empty item list skips line staging, and the header is still written with
            // no lines.
            if (newOrders.OrdersItemList != null && newOrders.OrdersItemList.Count() > 0)
            {
                // unid2 numbers the lines in input order. Three items get TRANSACTIONSROW_ID
                // values 1, 2 and 3.
                int unid2 = 1;
                foreach (OrdersAllItem newOrdersItemList in newOrders.OrdersItemList)
                {
                    int shoporderid = 0;
                    int shoporderid2 = 0;
                    Nullable<decimal> VAT;
                    parameters.Clear();
                    // Items measured in "Ad" are checked in ORP_STOCK by stockid, and their
                    // LOGICALREF becomes the line reference. Any other unit is checked in
                    // ORP_EXRATES by exprevid, and its COLLI_UNIT_FACTOR is stored instead. The
                    // reference left unfilled stays 0.
                    if (newOrdersItemList.measureunit == "Ad")
                    {
                        DataTable dtStock = Dbase.GetDataTable("SELECT LOGICALREF,NURMATERIAL FROM ORP_STOCK WITH (NOLOCK) WHERE LOGICALREF=" + firmaNo + " AND CODE=" + SqlNumber(newOrdersItemList.stockid) + "");
                        if (!Dbase.KayitVarmi(dtStock))
                        {
                            Dbase.CloseConnection();
                            ExceptionHelper.ThrowFaultException<StockNotFoundException>("Not Found" + newOrdersItemList.stockid, HttpStatusCode.NotFound);
                        }
                        else
                        {
                            // The reference is parsed from its string form, so a non-numeric value
                            // throws FormatException into the catch block.
                            shoporderid = Convert.ToInt32(dtStock.Rows[0]["LOGICALREF"].ToString());
                            // vat must have a value here. Reading .Value on a null vat throws
                            // InvalidOperationException, which the catch block logs and rethrows.
                            VAT = newOrdersItemList.vat;
                            Convert.ToDouble(VAT.Value);
                        }
                        Dbase.DisposeDataTable(dtStock);
                    }
                    else
                    {
                        DataTable dtExrate = Dbase.GetDataTable("select COLLI_UNIT_FACTOR  from  ORP_EXRATES WITH (NOLOCK) WHERE LOGICALREF=" + firmaNo + " AND CODE=" + SqlNumber(newOrdersItemList.exprevid) + "");
                        if (!Dbase.KayitVarmi(dtExrate))
                        {
                            Dbase.CloseConnection();
                            // The not-found message carries stockid even though the lookup used
                            // exprevid.
                            ExceptionHelper.ThrowFaultException<StockNotFoundException>("Not Found" + newOrdersItemList.stockid, HttpStatusCode.NotFound);
                        }
                        else
                        {
                            shoporderid2 = Convert.ToInt32(dtExrate.Rows[0]["COLLI_UNIT_FACTOR"].ToString());
                            VAT = newOrdersItemList.vat;
                            Convert.ToDouble(VAT.Value);
                        }
                        Dbase.DisposeDataTable(dtExrate);
                    }

                    DataRow dataRowLine = dtFisTrans.NewRow();
                    dataRowLine["RACKNO"] = sipNo;
                    dataRowLine["LOGICALREF"] = shoporderid;
                    dataRowLine["COLLI_UNIT_FACTOR"] = shoporderid2;
                    dataRowLine["STATE"] = newOrdersItemList.status;
                    dataRowLine["NURMATERIAL"] = newOrdersItemList.depotid;
                    dataRowLine["SENDDEPARTMENTNO"] = firmaNo;
                    dataRowLine["RECEIVEDEPARTMENTNO"] = donemNo;
                    dataRowLine["TRANSACTIONSROW_ID"] = unid2;
                    dataRowLine["MASTYPEOFFIRMB"] = newOrdersItemList.price;
                    dataRowLine["EDUHT"] = newOrdersItemList.quantity;
                    dataRowLine["SHIPINFONO"] = newOrdersItemList.quantity2;
                    dataRowLine["DIST_DISC_PRC"] = newOrdersItemList.quantity3;
                    dataRowLine["SUPDEMSTATUS"] = newOrdersItemList.unitid;
                    dataRowLine["UNDELIVEREDIHT"] = true;
                    // Any unit other than "Ad" is stored as the text "0".
                    dataRowLine["OUTCONTRIBSTATUS"] = newOrdersItemList.measureunit == "Ad" ? "Ad" : "0";
                    dataRowLine["PROJPERIODICINVOICE"] = newOrdersItemList.discount1;
                    dataRowLine["SAVTRANSPARTNO"] = newOrdersItemList.discount2;
                    dataRowLine["ERAKNO"] = newOrdersItemList.discount3;
                    dataRowLine["MATNO"] = newOrdersItemList.discount4;
                    dataRowLine["SATIR_REF"] = newOrdersItemList.discount5;
                    dataRowLine["NMPRICE"] = newOrdersItemList.discount6;
                    dataRowLine["NETTOTAL"] = 0;
                    dataRowLine["ORDER_INCLUDED"] = newOrdersItemList.vat;
                    dataRowLine["CRVAT"] = newOrdersItemList.vatinout;
                    dataRowLine["FACTORYNR"] = newOrdersItemList.itemtype;
                    dataRowLine["TOTAL"] = newOrdersItemList.currexc;
                    // currcode is converted with ToString, so a null currcode throws
                    // NullReferenceException at this point.
                    dataRowLine["REPORTNET"] = newOrdersItemList.currcode.ToString();
                    dataRowLine["MASTYPEOFFIRMB"] = newOrdersItemList.currprice;
                    dataRowLine["DATE_"] = Dbase.FieldToDateTime(newOrders.transdate).Date;
                    dataRowLine["TOTALDISCOUNTS"] = newOrdersItemList.total;
                    dataRowLine["BILLEDTOTAL"] = newOrdersItemList.currtotal;
                    dataRowLine["USERNO"] = Dbase.FieldToDateTime(newOrdersItemList.insertdate);
                    dataRowLine["INVOICENO"] = newOrdersItemList.insertuserid;
                    dataRowLine["CONFIRMATIONDATE"] = Dbase.FieldToDateTime(newOrdersItemList.editdate);
                    dataRowLine["LOGOID"] = newOrdersItemList.edituserid;
                    // AcceptChanges marks the staged row unchanged but keeps it in the table. The
                    // insert loop below reads the rows back from dtFisTrans.
                    dtFisTrans.Rows.Add(dataRowLine);
                    dtFisTrans.AcceptChanges();
                    unid2++;
                }
            }

            Dbase.GetScalarValue("update ORP_EMPLYCRD set COMMENT2 = COMMENT2 where LOGICALREF = " + firmaNo + " AND CODE = " + SqlNumber(newOrders.employeeid) + "");
            parameters.Clear();

            // Only an empty currency code forces the exchange rate to 1.0. A null code does not
            // match "" and keeps the supplied currexc.
            if (newOrders.currcode == "")
            {
                newOrders.currexc = 1.0;
            }
            dataRow = dtFis.NewRow();
            dataRow["SENDDEPARTMENTNO"] = firmaNo;
            dataRow["RECEIVEDEPARTMENTNO"] = donemNo;
            dataRow["DEPARTMENT"] = setSQL;
            dataRow["RACKNO"] = sipNo;
            dataRow["GLOBTRANSSTATUS"] = newOrders.receiptno;
            dataRow["CANCELLED"] = newOrders.receiptid;
            dataRow["FREE2"] = newOrders.documentno;
            dataRow["TEXT1"] = newOrders.eirspartiid;
            dataRow["PURCHASEORDERNO"] = newOrders.pointofusageid;
            dataRow["PAYMENTTYPE"] = newOrders.paymenttype;
            dataRow["PROJPERIODICINVOICE"] = newOrders.discounttotal1;
            dataRow["PROJPERIODICINVOICE"] = newOrders.discount1;
            dataRow["PROJPERIODICINVOICE"] = newOrders.discounttotal2;
            dataRow["SAVTRANSPARTNO"] = newOrders.discount2;
            dataRow["SAVTRANSPARTNO"] = newOrders.productsum;
            dataRow["SAVTRANSPARTNO"] = newOrders.discountsum;
            dataRow["SAVTRANSPARTNO"] = newOrders.productsumoutvat;
            dataRow["SAVTRANSPARTNO"] = newOrders.discountsumoutvat;
            dataRow["SAVTRANSPARTNO"] = newOrders.currdiscounttotal1;
            dataRow["SAVTRANSPARTNO"] = newOrders.breaktotaloutvat;
            dataRow["SAVTRANSPARTNO"] = newOrders.vatsum;
            dataRow["SAVTRANSPARTNO"] = newOrders.taxprivatesum;
            dataRow["SAVTRANSPARTNO"] = newOrders.takeuptaxsum;
            dataRow["NURMATERIAL"] = newOrders.depotid;
            dataRow["NETTOTAL"] = 0;
            dataRow["CLIORDFICHENO"] = newOrders.addressid;
            dataRow["DRIVERCODE"] = newOrders.deliveryaddressid;
            dataRow["AUXILIARYCODE"] = newOrders.paymentmeanscode;
            dataRow["AUTHORCODE"] = newOrders.addressid;
            dataRow["SPECODE"] = newOrders.deliveryaddressid;
            dataRow["SPECODE"] = Dbase.FieldToDateTime(newOrders.currdate);
            dataRow["SPECODE"] = newOrders.EmployeeSpecCode;
            dataRow["RATETYPE"] = newOrders.receipttype;
            dataRow["DATE_"] = Dbase.FieldToDateTime(newOrders.transdate).Date;
            dataRow["DATE_"] = Dbase.FieldToDateTime(newOrders.deliverydate).Date;
            dataRow["DATE_"] = Dbase.FieldToDateTime(newOrders.duedate).Date;
            dataRow["TOTAL"] = newOrders.currexc;
            dataRow["REPORTNET"] = newOrders.currcode;
            dataRow["SALESMANREF"] = newOrders.employeeid;
            dataRow["FACTORYNR"] = newOrders.receipttype;
            dataRow["FTIME"] = newOrders.transtype;
            dataRow["AFFECTRISKSTATUS"] = newOrders.dueday;
            dataRow["STATE"] = newOrders.status;
            dataRow["TOTALDISCOUNTS"] = newOrders.total;
            dataRow["BILLEDTOTAL"] = newOrders.currtotal;
            dataRow["FACTORYNR"] = newOrders.receipttype;
            dataRow["BILLEDTOTAL"] = newOrders.paymenttype;
            dataRow["BILLEDTOTAL"] = newOrders.CollectionType;
            dataRow["TOTLDIRABAT"] = newOrders.sid;
            dataRow["OTHERDISCTOTAL"] = newOrders.breaktotal;
            dataRow["CONFIRMATIONDATE"] = Dbase.FieldToDateTime(newOrders.editdate);
            dataRow["LOGOID"] = newOrders.edituserid;
            dataRow["USERNO"] = Dbase.FieldToDateTime(newOrders.insertdate);
            dataRow["INVOICENO"] = newOrders.insertuserid;
            // A positive service-wide depot replaces the depot sent in the request.
            if (vDepotId > 0)
            {
                dataRow["NURMATERIAL"] = vDepotId;
            }
            // A resolved warehouse reference replaces both the request addressid and
            // deliveryaddressid in the header.
            if (setSQLWHP > 0)
            {
                dataRow["CLIORDFICHENO"] = setSQLWHP;
                dataRow["DRIVERCODE"] = setSQLWHP;
            }

            dtFis.Rows.Add(dataRow);
            dtFis.AcceptChanges();
            fields = new ArrayList();
            // Only columns whose value prints as non-empty become parameters. DBNull prints as "",
            // so unset columns are left out of the generated statement.
            for (int i = 0; i < dtFis.Columns.Count; i++)
            {
                if (dtFis.Rows[0][dtFis.Columns[i].ColumnName].ToString() != "")
                {
                    Dbase.AddParams(fields, dtFis.Columns[i].ColumnName, dataRow[dtFis.Columns[i].ColumnName]);
                }
            }

            Dbase.ParamVarsayilanDegerAt(fields, "SIPARIS");
            // Because __else is true for a new number, the header is inserted. The update branch
            // matches on firm, period and order number.
            if (__else == false)
            {
                Dbase.UpdateTable("SIPARIS", fields, " AND FIRM_NO=" + firmaNo + " AND PERIOD_NR=" + donemNo + " AND LOGICALREF=" + sipNo);
            }
            else
            {
                Dbase.InsertTable("SIPARIS", fields);
            }
            fields = new ArrayList();
            // Each staged line becomes its own INSERT after the header. fields is cleared for
            // every row so that parameters from the previous line are not carried over.
            for (int i = 0; i < dtFisTrans.Rows.Count; i++)
            {
                fields.Clear();
                for (int k = 0; k < dtFisTrans.Columns.Count; k++)
                {
                    if (dtFisTrans.Rows[i][dtFisTrans.Columns[k].ColumnName].ToString() != "")
                    {
                        Dbase.AddParams(fields, dtFisTrans.Columns[k].ColumnName, dtFisTrans.Rows[i][dtFisTrans.Columns[k].ColumnName]);
                    }
                }
                Dbase.InsertTable("SIPARIS_LINE", fields);
            }
            new OrderCalculation().LibSrv = Dbase;
            // Totals are calculated after every line is written, and FinishOrder receives the
            // header's order number. Its result becomes the method's return value.
            Dbase.Set_ORP_Calculate();
            result = Dbase.FinishOrder(dataRow["RACKNO"]);
        }
        catch (Exception ex)
        {
            // Failures are recorded as the last error and logged with the receipt number. The
            // connection is then closed and the exception rethrown, so the caller still sees it.
            SetLastError(ex.ToString());
            Dbase.WriteLog("Not Found" + newOrders.receiptno, ex);
            Dbase.CloseConnection();
            throw ex;
        }

        return result;
    }

    /// <summary>
    /// Doubling single quotes keeps a value inside its quoted SQL literal, so it's becomes it''s. A
    /// null passes through unchanged.
    /// </summary>
    private static string EscapeSqlText(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// The value is parsed and printed with the invariant culture so that it goes into SQL as a
    /// plain literal: "12.50" stays "12.50" and "1e3" becomes "1000". Non-numeric or null input
    /// throws FormatException, because Convert.ToString of null yields an empty string.
    /// </summary>
    private static string SqlNumber(object value)
    {
        return decimal.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
    }
}
