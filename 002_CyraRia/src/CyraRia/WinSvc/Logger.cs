// A missing hidden-string look-up: the messages come by the hidden strings' numbers (1694 is the
// API key message that the decoder also gives). Nothing is decoded here; each call returns only the
// marker that HiddenStrings.Get gives.
namespace CyraRia.WinSvc
{
    public static class Logger
    {
        public static string GetMessage(int id)
        {
            return HiddenStrings.Get(id);
        }
    }
}
