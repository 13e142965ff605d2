namespace CyraRia.WinSvc
{
    /// <summary>
    /// The operations library as EntegrasyonLib.12.cs declares it; nothing calls through it.
    /// </summary>
    public interface IEntegrasyonLib
    {
    }
}
