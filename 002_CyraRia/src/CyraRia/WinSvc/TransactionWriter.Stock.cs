namespace CyraRia.WinSvc
{
    using System.Runtime.CompilerServices;
    using System.Collections;
    using System.Data;
    using CyraRia.WinSvc;

    internal partial class TransactionWriter
    {
        /// <summary>
        /// Books the stock lines of every source document of type a, for company j and period o, as
        /// stock movements; a, e and f go into the source query, and f is stamped on each movement
        /// as its source item number. The direction flag i is taken as given only for transfers and
        /// production; every other type reads it from the type's settings row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HXoMjVIn3b(int a, int e, int f, bool i, long j, long o)
        {
            // Sales and purchase orders never produce stock movements, so they leave before any
            // query runs.
            if (a == ((RootList) WP4Mb0U4pb).SatisSiparis_103)
                return;
            if (a == ((RootList) WP4Mb0U4pb).SatinalmaSip_203)
                return;
            if (a != ((RootList) WP4Mb0U4pb).StokTransfer_304 && a != ((RootList) WP4Mb0U4pb).ImalatFisi_306)
            {
                DataTable settingsTable = (DataTable) Ui4kCXIVLsmBQfVHHHf(Go0MSPlf3k, xG0js7I4bLF2HIBvZYW(jyoFt1IOj2DwZYQe6ZZ(112946), a.ToString()));
                // Throws if the settings query returns no rows, since row 0 is read without a
                // count check.
                i = cYB9jQIuPqIrRhMPCD4(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(CktvXPIWUMYGewL4ESQ(LysaXTItS82YJhIyoyY(settingsTable), 0), jyoFt1IOj2DwZYQe6ZZ(113038)));
            }
            qykMkyrkIr = Ui4kCXIVLsmBQfVHHHf(Go0MSPlf3k, xG0js7I4bLF2HIBvZYW(jyoFt1IOj2DwZYQe6ZZ(113056), a.ToString()));
            string columnValue = z3x2SgIQ6uyIrk024c8(CktvXPIWUMYGewL4ESQ(LysaXTItS82YJhIyoyY(qykMkyrkIr), 0), jyoFt1IOj2DwZYQe6ZZ(113154)).ToString();
            string columnValueExtended = (string) xG0js7I4bLF2HIBvZYW(columnValue, jyoFt1IOj2DwZYQe6ZZ(2866));
            string filter;
            if (a == ((RootList) WP4Mb0U4pb).StokTransfer_304)
                filter = (string) jyoFt1IOj2DwZYQe6ZZ(113180);
            else if (a == ((RootList) WP4Mb0U4pb).ImalatFisi_306)
                filter = (string) jyoFt1IOj2DwZYQe6ZZ(113246);
            else
                filter = (string) jyoFt1IOj2DwZYQe6ZZ(113354);
            // The whole source query is built by string concatenation of the column value, type,
            // ids and filter chosen above.
            qykMkyrkIr = Ui4kCXIVLsmBQfVHHHf(Go0MSPlf3k, zJoMVDIh70ksInyveLx(new string[] { (string) jyoFt1IOj2DwZYQe6ZZ(113458), filter, (string) jyoFt1IOj2DwZYQe6ZZ(94436), columnValue, (string) jyoFt1IOj2DwZYQe6ZZ(111830), columnValueExtended, (string) jyoFt1IOj2DwZYQe6ZZ(113864), j.ToString(), (string) jyoFt1IOj2DwZYQe6ZZ(14750), o.ToString(), (string) jyoFt1IOj2DwZYQe6ZZ(112084), a.ToString(), (string) jyoFt1IOj2DwZYQe6ZZ(112164), e.ToString(), (string) jyoFt1IOj2DwZYQe6ZZ(114102), f.ToString() }));
            StockTrans trans = new StockTrans();
            // If the movement type cannot be resolved for this document type nothing is booked at
            // all.
            if (!IopMgswHFy(a, (string) jyoFt1IOj2DwZYQe6ZZ(4616), ref trans.TransType, ref trans.Debit, ref trans.Credit, -1d))
                return;
            // The source rows are kept in their own table, because qykMkyrkIr is overwritten
            // inside the loop by the item-number query.
            DataTable sourceTable = (DataTable) qykMkyrkIr;
            for (int rowIndex = 0; rowIndex < OLR0vEID97qZjiqCpoi(LysaXTItS82YJhIyoyY(sourceTable)); rowIndex++)
            {
                // A matching value ends the whole method, not just this row; rows after it are
                // never booked.
                if (LNINNnIdTRUDVN5Wxcb(z3x2SgIQ6uyIrk024c8(CktvXPIWUMYGewL4ESQ(LysaXTItS82YJhIyoyY(sourceTable), rowIndex), jyoFt1IOj2DwZYQe6ZZ(2834)).ToString(), jyoFt1IOj2DwZYQe6ZZ(90108)))
                    return;
                // This row is taken from the source rows.
                DataRow row = (DataRow) CktvXPIWUMYGewL4ESQ(LysaXTItS82YJhIyoyY(sourceTable), rowIndex);
                trans.CompanyId = (int) j;
                trans.CPeriodId = (int) o;
                trans.StockId = TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(4218)).ToString());
                // ActId is set only when the column exists; otherwise it keeps the value from the
                // previous row because trans is reused.
                if (Adeh1nIfWcus9LvyIwr(Xtc1duIeyPEG5SxMHWx(sourceTable), jyoFt1IOj2DwZYQe6ZZ(2558)) > -1)
                    trans.ActId = TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2558)).ToString());
                trans.GradeId = TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(9488)).ToString());
                trans.TransDate = HjcPw4IZyfOxfrxyg72(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2434)).ToString());
                DataTable lotTable = (DataTable) Ui4kCXIVLsmBQfVHHHf(Go0MSPlf3k, zJoMVDIh70ksInyveLx(new string[] { (string) jyoFt1IOj2DwZYQe6ZZ(114138), j.ToString(), (string) jyoFt1IOj2DwZYQe6ZZ(114254), ((LorvilioLibSrv) Go0MSPlf3k).Cperiodid.ToString(), (string) jyoFt1IOj2DwZYQe6ZZ(114290), a.ToString(), (string) jyoFt1IOj2DwZYQe6ZZ(114314), e.ToString(), (string) jyoFt1IOj2DwZYQe6ZZ(114342), z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2850)).ToString() }));
                if (VNQhckIvS0ymcZy0nbG(Go0MSPlf3k, lotTable))
                    trans.StockLotsId = WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, cY3qBZIHo7MIAS38LqF(CktvXPIWUMYGewL4ESQ(LysaXTItS82YJhIyoyY(lotTable), 0), 0));
                ArrayList parameters = new ArrayList();
                kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2344), (object) j);
                kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2366), (object) o);
                kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(4218), (object) trans.StockId);
                kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2434), (object) trans.TransDate);
                qykMkyrkIr = mu4w9DIKbTQGSKBpgJD(Go0MSPlf3k, jyoFt1IOj2DwZYQe6ZZ(114390), parameters);
                // The next item number is the stored value plus one, e.g. 41 gives 42; row 0 of
                // the result must exist.
                trans.ItemNo = TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(CktvXPIWUMYGewL4ESQ(LysaXTItS82YJhIyoyY(qykMkyrkIr), 0), jyoFt1IOj2DwZYQe6ZZ(2850)).ToString()) + 1;
                trans.Debit = 0;
                trans.Credit = 0;
                trans.QEntry = 0;
                trans.QExit = 0;
                trans.Description = z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2572)).ToString();
                trans.EmployeeId = TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2388)).ToString());
                trans.Root = a;
                trans.RootId = TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2322)).ToString());
                trans.RootReceiptNo = z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2598)).ToString();
                trans.RootReceiptItemNo = f;
                trans.GradeId = WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(9488)));
                // Non-short-circuit & is used, so both sides are evaluated; for a transfer, i
                // picks which depot column and movement type apply.
                if (a == ((RootList) WP4Mb0U4pb).StokTransfer_304 & i)
                {
                    trans.DepotId = TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(27718)).ToString());
                    trans.TransType = 3549;
                }
                else if (a == ((RootList) WP4Mb0U4pb).StokTransfer_304 & !i)
                {
                    trans.DepotId = TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(27808)).ToString());
                    trans.TransType = 3550;
                }
                else
                {
                    trans.DepotId = TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(8638)).ToString());
                }
                // Production overrides the movement type set by IopMgswHFy; other non-transfer
                // types keep it.
                if (a == ((RootList) WP4Mb0U4pb).ImalatFisi_306)
                    trans.TransType = 3521;
                if (a == ((RootList) WP4Mb0U4pb).StokTransfer_304 || a == ((RootList) WP4Mb0U4pb).StokCikis_303 || a == ((RootList) WP4Mb0U4pb).StokGiris_302)
                    trans.Price = VealYAIUCP3t4ef9vUq(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(9438)).ToString());
                else
                    trans.Price = VealYAIUCP3t4ef9vUq(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(57316)).ToString());
                trans.Total = trans.Price * VealYAIUCP3t4ef9vUq(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(4596)).ToString());
                // A rate above 1 is taken as a foreign-currency line, so the currency price column
                // is used; otherwise the plain price is used.
                if (XbDhq7IIeXdU2g2qe0y(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2684))) > 1d)
                    trans.CurrPrice = XbDhq7IIeXdU2g2qe0y(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(4544)));
                else
                    trans.CurrPrice = XbDhq7IIeXdU2g2qe0y(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(9438)));
                trans.CurrCode = z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2644)).ToString();
                trans.CurrExc = XbDhq7IIeXdU2g2qe0y(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2684)));
                trans.CurrDate = HjcPw4IZyfOxfrxyg72(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2664)));
                trans.Vat = 0;
                trans.VatTotal = 0;
                if (Adeh1nIfWcus9LvyIwr(Xtc1duIeyPEG5SxMHWx(UTTVsxI3MLqDVDK72e6(row)), jyoFt1IOj2DwZYQe6ZZ(4566)) > -1)
                    trans.Vat = XbDhq7IIeXdU2g2qe0y(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(4566)));
                if (Adeh1nIfWcus9LvyIwr(Xtc1duIeyPEG5SxMHWx(UTTVsxI3MLqDVDK72e6(row)), jyoFt1IOj2DwZYQe6ZZ(57336)) > -1)
                    trans.VatTotal = XbDhq7IIeXdU2g2qe0y(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(57336)));
                // Amounts and the lot are reset here so values from the previous row cannot leak
                // into this one.
                trans.StockLotsId = 0;
                trans.QEntry = 0;
                trans.Debit = 0;
                trans.QExit = 0;
                trans.Credit = 0;
                if (i)
                {
                    trans.QEntry = VealYAIUCP3t4ef9vUq(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(4596)).ToString());
                    trans.Debit = trans.QEntry * trans.Price;
                    // Unit currency price = amount / rate / quantity, e.g. 10 units at 5.00 with
                    // rate 2 gives 50 / 2 / 10 = 2.5. A zero rate or quantity divides by zero and
                    // yields Infinity or NaN instead of throwing.
                    trans.CurrPrice = (trans.Debit + trans.Credit) / trans.CurrExc / trans.QEntry;
                }
                else
                {
                    trans.QExit = VealYAIUCP3t4ef9vUq(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(4596)).ToString());
                    trans.Credit = trans.QExit * trans.Price;
                    trans.CurrPrice = (trans.Debit + trans.Credit) / trans.CurrExc / trans.QExit;
                }
                trans.CurrTotal = (trans.Debit + trans.Credit) / trans.CurrExc;
                // Looks up the lot breakdown for this source line; each lot row becomes its own
                // movement.
                DataTable detailTable = (DataTable) Ui4kCXIVLsmBQfVHHHf(Go0MSPlf3k, zJoMVDIh70ksInyveLx(new string[] { (string) jyoFt1IOj2DwZYQe6ZZ(114692), (string) xvAhvpIRCM2ufeLPlHa(Go0MSPlf3k), (string) jyoFt1IOj2DwZYQe6ZZ(30030), a.ToString(), (string) jyoFt1IOj2DwZYQe6ZZ(30058), e.ToString(), (string) jyoFt1IOj2DwZYQe6ZZ(114806), z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(4218)).ToString(), (string) jyoFt1IOj2DwZYQe6ZZ(114342), z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2850)).ToString() }));
                for (int detailIndex = 0; detailIndex < OLR0vEID97qZjiqCpoi(LysaXTItS82YJhIyoyY(detailTable)); detailIndex++)
                {
                    DataRow detailRow = (DataRow) CktvXPIWUMYGewL4ESQ(LysaXTItS82YJhIyoyY(detailTable), detailIndex);
                    trans.StockLotsId = TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(detailRow, jyoFt1IOj2DwZYQe6ZZ(26880)).ToString());
                    // Only the quantity and amount are replaced per lot; CurrPrice keeps the value
                    // computed from the whole line.
                    if (i)
                    {
                        trans.QEntry = VealYAIUCP3t4ef9vUq(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(detailRow, jyoFt1IOj2DwZYQe6ZZ(4596)).ToString());
                        trans.Debit = trans.QEntry * trans.Price;
                    }
                    else
                    {
                        trans.QExit = VealYAIUCP3t4ef9vUq(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(detailRow, jyoFt1IOj2DwZYQe6ZZ(4596)).ToString());
                        trans.Credit = trans.QExit * trans.Price;
                    }
                    trans.CurrTotal = (trans.Debit + trans.Credit) / trans.CurrExc;
                    // ItemNo is incremented after each save so lots of one line get consecutive
                    // numbers.
                    BVKMId7kGg(trans);
                    trans.ItemNo += 1;
                }
                // With no lot rows the line is saved once with StockLotsId 0 and the full line
                // quantity.
                if (OLR0vEID97qZjiqCpoi(LysaXTItS82YJhIyoyY(detailTable)) == 0)
                    BVKMId7kGg(trans);
            }
        }
    }
}
