using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.ServiceProcess;
using System.ServiceModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CyraRia.WinSvc
{
    internal partial class TransactionWriter
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void TransferOrderRow(DataRow row, int root, int rootId, string receiptType)
        {
            OrdersTrans order;

            if (TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(28768)).ToString()) == 0)
            {
                return;
            }
            if (TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2810)).ToString()) == 0)
            {
                return;
            }
            order = new OrdersTrans();
            order.CompanyId = WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2344)));
            order.CPeriodId = WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(114848)));
            order.ReceiptId = TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(28768)).ToString());
            order.ItemNo = TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2810)).ToString());
            order.Root = root;
            order.RootId = rootId;
            order.TransItemNo = TRZvYtI2uJaijp5b6bc(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2850)).ToString());
            order.RootReceiptNo = z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2322)).ToString();
            order.RootReceiptItemNo = WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2850)));
            order.Quantity = VealYAIUCP3t4ef9vUq(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(4596)).ToString());
            order.Quantity2 = VealYAIUCP3t4ef9vUq(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(4906)).ToString());
            order.Quantity3 = VealYAIUCP3t4ef9vUq(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(4934)).ToString());
            order.TransDate = QxusowIg1lwu3tFLxor(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2738)).ToString());
            xrCMHDy1KV(order, receiptType);
            if (LNINNnIdTRUDVN5Wxcb(receiptType, jyoFt1IOj2DwZYQe6ZZ(5362)))
            {
                K2llLSIon0SdZg6ciys(Go0MSPlf3k, zJoMVDIh70ksInyveLx(new string[] {
(string) jyoFt1IOj2DwZYQe6ZZ(86914), receiptType, (string) jyoFt1IOj2DwZYQe6ZZ(114868), WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2344))).ToString(), (string) jyoFt1IOj2DwZYQe6ZZ(114946), WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2366))).ToString(), (string) jyoFt1IOj2DwZYQe6ZZ(63384), z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(28768))?.ToString(), (string) jyoFt1IOj2DwZYQe6ZZ(26422), z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(4218))?.ToString()}), null);
                if (OLR0vEID97qZjiqCpoi(LysaXTItS82YJhIyoyY(Ui4kCXIVLsmBQfVHHHf(Go0MSPlf3k, zJoMVDIh70ksInyveLx(new string[] {
(string) jyoFt1IOj2DwZYQe6ZZ(114980), receiptType, (string) jyoFt1IOj2DwZYQe6ZZ(115022), WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2344))).ToString(), (string) jyoFt1IOj2DwZYQe6ZZ(114254), WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2366))).ToString(), (string) jyoFt1IOj2DwZYQe6ZZ(11452), z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(28768))?.ToString()})))) != 0)
                {
                    return;
                }
            }
            K2llLSIon0SdZg6ciys(Go0MSPlf3k, zJoMVDIh70ksInyveLx(new string[] {
(string) jyoFt1IOj2DwZYQe6ZZ(86914), receiptType, (string) jyoFt1IOj2DwZYQe6ZZ(115096), WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2344))).ToString(), (string) jyoFt1IOj2DwZYQe6ZZ(114946), WdTgTKI1rkHSAL9blgG(Go0MSPlf3k, z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(2366))).ToString(), (string) jyoFt1IOj2DwZYQe6ZZ(63384), z3x2SgIQ6uyIrk024c8(row, jyoFt1IOj2DwZYQe6ZZ(28768))?.ToString()}), null);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveActTrans(ActTrans trans)
        {
            ArrayList parameters;
            parameters = new ArrayList();
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2344), (object) trans.CompanyId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2366), (object) trans.CPeriodId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2558), (object) trans.ActId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2434), (object) trans.TransDate);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(30678), (object) trans.DueDate);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2850), (object) trans.ItemNo);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2412), (object) trans.TransType);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2572), trans.Description);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2388), (object) trans.EmployeeId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(7732), (object) trans.Root);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(27368), (object) trans.RootId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(27422), trans.RootReceiptNo);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(27384), (object) trans.RootReceiptItemNo);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(9098), (object) trans.Debit);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(9112), (object) trans.Credit);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(9166), (object) trans.CurrDebit);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(9188), (object) trans.CurrCredit);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2644), trans.CurrCode);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2684), (object) trans.CurrExc);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2664), (object) trans.CurrDate);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2738), (object) AwJqHDIAfhXSefnngEk(Go0MSPlf3k));
            k2acP6INZDnBxC40PgK(Go0MSPlf3k, jyoFt1IOj2DwZYQe6ZZ(115160), parameters);
            yRYLLmI8KN7T6pLvfEr(parameters);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2344), (object) trans.CompanyId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2558), (object) trans.ActId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(9098), (object) trans.Debit);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(9112), (object) trans.Credit);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveStockTrans(StockTrans trans)
        {
            ArrayList parameters;
            parameters = new ArrayList();
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2344), (object) trans.CompanyId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2366), (object) trans.CPeriodId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(4218), (object) trans.StockId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2558), (object) trans.ActId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2434), (object) trans.TransDate);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2850), (object) trans.ItemNo);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2412), (object) trans.TransType);
            if (QXnHcMIaMPgOWUqTASE(trans.Description) <= 50)
            {
                kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2572), trans.Description);
            }
            else
            {
                kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2572), daOI3AIl9lGrbB5jO3P(trans.Description, 0, 50));
            }
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2388), (object) trans.EmployeeId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(7732), (object) trans.Root);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(27368), (object) trans.RootId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(9488), (object) trans.GradeId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(26880), (object) trans.StockLotsId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(27422), trans.RootReceiptNo);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(27384), (object) trans.RootReceiptItemNo);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(8638), (object) trans.DepotId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(9044), (object) trans.QExit);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(9028), (object) trans.QEntry);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(9438), (object) trans.Price);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2702), (object) trans.Total);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(4566), (object) trans.Vat);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(57336), (object) trans.VatTotal);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(4544), (object) trans.CurrPrice);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2716), (object) trans.CurrTotal);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2644), trans.CurrCode);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2684), (object) trans.CurrExc);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2664), (object) trans.CurrDate);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2738), (object) y4kJClIpK1GtOI3jpp1(Go0MSPlf3k));
            k2acP6INZDnBxC40PgK(Go0MSPlf3k, jyoFt1IOj2DwZYQe6ZZ(63826), parameters);
            yRYLLmI8KN7T6pLvfEr(parameters);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(2344), (object) trans.CompanyId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(4218), (object) trans.StockId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(8638), (object) trans.DepotId);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(9028), (object) trans.QEntry);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(9044), (object) trans.QExit);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(9098), (object) trans.Debit);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(9112), (object) trans.Credit);
            kT4Ag6IGF3TeNbWsqCi(Go0MSPlf3k, parameters, jyoFt1IOj2DwZYQe6ZZ(115180), (object) (trans.QEntry - trans.QExit));
        }
    }
}
