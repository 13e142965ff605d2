using Newtonsoft.Json;
using System.Security.Cryptography;
using System.Web.Security;
using CyraRia.WinSvc;
using CyraRia.WinSvc.Model;
namespace CyraRia.WinSvc;

public partial class EntegrasyonLib
{
    #region //LORVILIO Notebook Add
    /// <summary>
    /// Each call builds a new LorvilioNoteBookData, so no state is kept between calls. The bool is
    /// passed back unchanged from AddLorvilioNoteBookData.
    /// </summary>
    public class AddLorvilioNotebook
    {
        #region //LorvilioNotebookSyncdata
        public bool LorvilioNoteBookSyncData(NotesModel _Notes)
        {
            LorvilioNoteBookData _LorvilioNoteBookData = new LorvilioNoteBookData();
            return _LorvilioNoteBookData.AddLorvilioNoteBookData(_Notes);
        }
        #endregion
    }
    #endregion

    #region //LorvilioNotebookAdd
    public class AddContactLorvilioNoteBook
    {
        #region //LorvilioNotebookSyncdata
        /// <summary>
        /// This calls the same AddLorvilioNoteBookData as the notes path. The crmActContacts
        /// argument picks the overload, so notes and contacts are routed by parameter type alone.
        /// </summary>
        public bool AddContactLorvilioNotebookData(crmActContacts _Contact)
        {
            LorvilioNoteBookData _LorvilioNoteBookData = new LorvilioNoteBookData();
            return _LorvilioNoteBookData.AddLorvilioNoteBookData(_Contact);
        }
        #endregion
    }
    #endregion



    #region //sevkır activity
    public class SyncActivityEntegrasyon
    {
        #region //sevkir data tabledaki datayı alır delivery modeli dolurur

        public bool ActivityData(crmActivity _Activity)
        {
            EntegrasyonData _EntegrasyonData = new EntegrasyonData();
            return  _EntegrasyonData.AddSyncActivity(_Activity);
        }

        #endregion
    }
    #endregion


    #region Data Contract Faturadan GİB Sevk Ye Ekleme Servisi
    public class SendLorvilioWaybill
    {
        #region

        /// <summary>
        /// True only when InsertInbDelivery reports the delivery as stored. Otherwise false, with
        /// no further detail.
        /// </summary>
        public bool LorvilioAddSyncData(DeliveryModel _InbDelivery)
        {
            EntegrasyonData _EntegrasyonData = new EntegrasyonData();

            if (_EntegrasyonData.InsertInbDelivery(_InbDelivery))
                return true;
            else
                return  false;
        }

        #endregion
    }
    #endregion


    #region hesapmodel
    public class SyncDataAccEntegrasyon
    {
    }
    #endregion

}
