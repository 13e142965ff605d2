namespace CyraRia.WinSvc
{
    // The messages that WebDataHelper.GetMessage gives.
    public enum MessageEnum
    {
        NecessaryVersion
    }
}
