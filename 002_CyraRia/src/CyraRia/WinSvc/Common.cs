using System.Collections;

namespace CyraRia.WinSvc
{
    // Building the parameter lists of the card writes.
    public static class Common
    {
        public static void clearIDbItems(ArrayList items)
        {
            items.Clear();
        }

        public static void setItem(LorvilioLibSrv lib, ArrayList items, string name, object value)
        {
            lib.AddParams(items, name, value);
        }
    }
}
