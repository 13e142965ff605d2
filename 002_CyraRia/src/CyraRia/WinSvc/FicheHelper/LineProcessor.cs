using System.Collections;

namespace CyraRia.WinSvc.FicheHelper
{
    // Posts one line of a fiche: the fiche's transaction row for that line takes the line's
    // cancelled state.
    public class LineProcessor
    {
        public LorvilioLibSrv LibSrv { get; set; }

        /// <summary>
        /// cancelled is stored as 1 or 0. Only the row matching firm, period, TRCODE, FICHEREF and
        /// line number changes. When none matches, the UPDATE changes nothing and raises no error.
        /// </summary>
        public void Process(int trCode, int ficheRef, int lineNo, bool cancelled, int firmNr, int period)
        {
            ArrayList list = new ArrayList();
            LibSrv.AddParameterValue("@Cancelled", cancelled ? 1 : 0, list);
            LibSrv.AddParameterValue("@FirmNr", firmNr, list);
            LibSrv.AddParameterValue("@Period", period, list);
            LibSrv.AddParameterValue("@TrCode", trCode, list);
            LibSrv.AddParameterValue("@FicheRef", ficheRef, list);
            LibSrv.AddParameterValue("@LineNo", lineNo, list);
            LibSrv.RunCommand("UPDATE ARDIYEKAPAT_TRANS SET CANCELLED = @Cancelled WHERE FIRMNR = @FirmNr AND PERIOD = @Period AND TRCODE = @TrCode AND FICHEREF = @FicheRef AND FICHELINENO = @LineNo", list);
        }
    }
}
