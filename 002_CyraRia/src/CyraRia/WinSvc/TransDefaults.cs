/*
 * Sets starting field values by reflection for the ten records declared at the bottom. Each of
 * their private InitializeFields methods forwards to the one shared helper, so the rule is kept in
 * a single place.
 */
using System.Reflection;

namespace CyraRia.WinSvc
{
    /// <summary>
    /// InitializeFields(this), which the constructors of CS and the *Trans classes call first: text
    /// fields start empty rather than null and CS.Cstype at 1, as in their twins in 001's GlbLibSrv;
    /// numbers stay 0 and dates DateTime.MinValue.
    /// </summary>
    internal static class TransDefaults
    {
        internal static void InitializeFields(object record)
        {
            // GetFields with no binding flags returns only public fields, so properties and
            // non-public string fields stay null, and a string field that already holds a value is
            // overwritten with the empty string.
            foreach (FieldInfo field in record.GetType().GetFields())
                if (field.FieldType == typeof(string))
                    field.SetValue(record, "");
            // This runs after the loop and only for CS; the other nine classes get no such extra
            // default.
            if (record is CS)
                ((CS)record).Cstype = 1;
        }
    }

    public partial class ActTrans { private static void InitializeFields(object record) { TransDefaults.InitializeFields(record); } }
    public partial class BankTrans { private static void InitializeFields(object record) { TransDefaults.InitializeFields(record); } }
    public partial class CS { private static void InitializeFields(object record) { TransDefaults.InitializeFields(record); } }
    public partial class CSTrans { private static void InitializeFields(object record) { TransDefaults.InitializeFields(record); } }
    public partial class CashTrans { private static void InitializeFields(object record) { TransDefaults.InitializeFields(record); } }
    public partial class ExprevTrans { private static void InitializeFields(object record) { TransDefaults.InitializeFields(record); } }
    public partial class OrdersTrans { private static void InitializeFields(object record) { TransDefaults.InitializeFields(record); } }
    public partial class StockLotTrans { private static void InitializeFields(object record) { TransDefaults.InitializeFields(record); } }
    public partial class StockSeriesTrans { private static void InitializeFields(object record) { TransDefaults.InitializeFields(record); } }
    public partial class StockTrans { private static void InitializeFields(object record) { TransDefaults.InitializeFields(record); } }
}
