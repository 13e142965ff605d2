namespace CyraRia.WinSvc
{
    public partial class LorvilioLibSrv
    {
        /// <summary>
        /// AddOrdersNew's totals, run once its header and lines are written: each order's NETTOTAL
        /// becomes the sum of its lines' totals (TOTALDISCOUNTS).
        /// </summary>
        public void Set_ORP_Calculate()
        {
            RunCommand("UPDATE SIPARIS SET NETTOTAL = (SELECT ISNULL(SUM(TOTALDISCOUNTS), 0) FROM SIPARIS_LINE WHERE SIPARIS_LINE.RACKNO = SIPARIS.RACKNO)", null);
        }

        /// <summary>
        /// What AddOrdersNew returns for a finished order: its document number.
        /// </summary>
        public int FinishOrder(object rackNo)
        {
            return FieldToInt(rackNo);
        }
    }
}
