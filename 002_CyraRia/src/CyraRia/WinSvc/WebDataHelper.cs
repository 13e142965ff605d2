namespace CyraRia.WinSvc
{
    // The texts of the service's answers to web requests.
    public static class WebDataHelper
    {
        public static string GetMessage(MessageEnum message)
        {
            switch (message)
            {
                case MessageEnum.NecessaryVersion:
                    return "Bu işlem için geçerli bir lisans seri numarası gerekli. Seri No: ";
                default:
                    return message.ToString();
            }
        }
    }
}
