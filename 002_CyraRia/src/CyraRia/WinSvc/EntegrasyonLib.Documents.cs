using System;
using System.Collections;
using System.Data;
using CyraRia.WinSvc.Model;

namespace CyraRia.WinSvc
{
    /// <summary>
    /// Members that the document operations (invoices, deliveries, receipts, shipments) call on
    /// EntegrasyonLib itself.
    /// </summary>
    public partial class EntegrasyonLib
    {
        /// <summary>
        /// AddInvoiceNew and AddDeliveryNew in the contract's form. A document the service receives
        /// is saved as new when it carries no id, with its totals as sent; AddSevk, which builds its
        /// documents itself, calls the longer forms.
        /// </summary>
        public int AddInvoiceNew(InvoiceAll newInvoice)
        {
            return AddInvoiceNew(newInvoice, false, 0);
        }

        public int AddDeliveryNew(DeliveryAll newDelivery)
        {
            return AddDeliveryNew(newDelivery, false, 0);
        }

        /// <summary>
        /// The hidden-string look-ups of AddInvoice (ResourceString) and AddReceipt (DecodeString).
        /// Their decoder is missing, so they give the marker "hidden:" + id.
        /// </summary>
        private static string ResourceString(int id)
        {
            return HiddenStrings.Get(id);
        }

        private static string DecodeString(int id)
        {
            return HiddenStrings.Get(id);
        }

        // Quotes a value (text or number) for the SQL of AddDeliveryNew, AddInvoiceNew, AddStockReceiptNew
        // and the shipment-plan operations; EntegrasyonLib.StockWebAndShipments.cs's string-only copy gave way to it.
        private static string EscapeSql(object value)
        {
            return (Convert.ToString(value) ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Works out a document header's totals from its lines: every amount column (a floating
        /// or decimal column whose name holds TOTAL, TOPLAM or AMOUNT) that the header and its
        /// lines share is set to the sum of that column over the lines.
        /// </summary>
        private void BaslikHesapla(ref DataRow header, ref DataTable lines)
        {
            foreach (DataColumn column in header.Table.Columns)
            {
                string name = column.ColumnName.ToUpperInvariant();
                if (!(name.Contains("TOTAL") || name.Contains("TOPLAM") || name.Contains("AMOUNT")) || !lines.Columns.Contains(column.ColumnName))
                    continue;
                if (column.DataType != typeof(double) && column.DataType != typeof(decimal) && column.DataType != typeof(float))
                    continue;
                decimal sum = 0;
                foreach (DataRow line in lines.Rows)
                    sum += Dbase.FieldToDecimal(line[column.ColumnName]);
                header[column] = Convert.ChangeType(sum, column.DataType);
            }
        }

        /// <summary>
        /// Adds an address to an account and gives its id: the address row (carponlar) that the
        /// document operations look an address up in by company, account, name, town, city,
        /// country and postal code.
        /// </summary>
        private int AddAddress(Address address, int actId, int companyId)
        {
            int addressId = Dbase.GetTableMaxValue("carponlar", "carponid");
            ArrayList fields = new ArrayList();
            Dbase.AddParams(fields, "carponid", addressId);
            Dbase.AddParams(fields, "firmnr", companyId);
            Dbase.AddParams(fields, "caritipi", actId);
            Dbase.AddParams(fields, "kod", address.Name);
            Dbase.AddParams(fields, "kod2", address.Town);
            Dbase.AddParams(fields, "kod3", address.City);
            Dbase.AddParams(fields, "kod4", address.Country);
            Dbase.AddParams(fields, "kod5", address.PostalCode);
            Dbase.InsertTable("carponlar", fields);
            return addressId;
        }

        /// <summary>
        /// The id of a unit of measure from its code (AddDelivery's lines name their unit).
        /// </summary>
        private int getUnitId(string unit, int companyId)
        {
            ArrayList SqlParams = new ArrayList();
            Dbase.AddParameterValue("@Companyid", companyId, SqlParams);
            Dbase.AddParameterValue("@Code", unit ?? "", SqlParams);
            DataTable units = Dbase.GetDataTableParam("select Id from Units where Companyid=@Companyid and Code=@Code", SqlParams);
            try
            {
                return Dbase.KayitVarmi(units) ? Dbase.FieldToInt(units.Rows[0]["Id"]) : 0;
            }
            finally
            {
                Dbase.DisposeDataTable(units);
            }
        }

        /// <summary>
        /// Links line itemNo of a shipment document (root, rootId) to the receipt it ships from,
        /// with the quantity taken from that receipt: an order movement (ORDERSTRANS) through the
        /// posting engine.
        /// </summary>
        private void InstLineInsAnmt(BellavexEntegrasyon engine, int companyId, int periodId, int receiptId, int depotId, int root, int rootId, int itemNo, double quantity)
        {
            OrdersTrans trans = new OrdersTrans();
            trans.CompanyId = companyId;
            trans.CPeriodId = periodId;
            trans.ReceiptId = receiptId;
            trans.Root = root;
            trans.RootId = rootId;
            trans.TransItemNo = itemNo;
            trans.RootReceiptItemNo = itemNo;
            trans.Quantity = quantity;
            trans.TransDate = Dbase.GetDate();
            engine.AddOrdersTrans(trans, "ORDERS");
        }
    }
}
