namespace CyraRia.WinSvc
{
    /// <summary>
    /// The order calculation that AddOrdersNew (src/EntegrasyonLib.AddOrdersNew.cs) hands its library to
    /// before the library's Set_ORP_Calculate and FinishOrder run.
    /// </summary>
    public class OrderCalculation
    {
        public LorvilioLibSrv LibSrv { get; set; }
    }
}
