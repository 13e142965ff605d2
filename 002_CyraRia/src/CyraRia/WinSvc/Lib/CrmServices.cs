
/*
 * Gives the program one shared CrmServices object: Instance creates it on first read and returns
 * that same object afterwards, and the class holds no other state or members.
 */
namespace CyraRia.WinSvc.Lib
{
    public class CrmServices
    {
        public static CrmServices _Instance;
        #region Static Singleton Instance
        /// <summary>
        /// Singleton Pattern
        /// </summary>
        public static CrmServices Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new CrmServices();
                }
                return _Instance;
            }
        }
        #endregion


    }
}
