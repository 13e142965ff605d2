
/*
 * Provides one shared LorvilioServices object: the first read of Instance constructs it, and later
 * reads return that object while the public _Instance field stays non-null.
 */
namespace CyraRia.WinSvc.Lib
{
    public class LorvilioServices
    {
        public static LorvilioServices _Instance;
        #region Static Singleton Instance
        /// <summary>
        /// Singleton Pattern
        /// </summary>
        public static LorvilioServices Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new LorvilioServices();
                }
                return _Instance;
            }
        }
        #endregion



    }
}
