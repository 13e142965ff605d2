namespace CyraRia.WinSvc
{
    /// <summary>
    /// The operations library as EntegrasyonLib.AddOrderRecId.cs declares it; nothing calls through it.
    /// </summary>
    public interface IEntegrasyonLib
    {
    }
}
