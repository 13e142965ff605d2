/*
 * Describes one stock card picture sent through a data contract, holding the image content, its
 * sequence number and a group code that defaults to "Resim".
 */
using System.ComponentModel;
using System.Runtime.Serialization;



namespace CyraRia.WinSvc.Contracts
{
    [DataContract]
    public class StockCardPicture
    {
        public StockCardPicture()
        {
            GroupCode = "Resim";
        }


        /// <summary>
        /// Data contract deserialization does not run the constructor, so the default is set here
        /// before members are read; a GroupCode present in the payload then overwrites it.
        /// </summary>
        [OnDeserializing]
        void OnDeserializing(StreamingContext context)
        {
            GroupCode = "Resim";
        }

        private string _StockPicture;

        [Description("Ürün resmi - base64 veya URL formatında.")]
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        public string StockPicture
        {
            get { return _StockPicture; }
            set { _StockPicture = value; }
        }

        private int _ItemNo;

        [Description("Resim sıra numarası.")]
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        public int ItemNo
        {
            get { return _ItemNo; }
            set { _ItemNo = value; }
        }

        private string _GroupCode;

        /// <summary>
        /// Optional member, so a message without it keeps the "Resim" default.
        /// </summary>
        [Description("Resim grup kodu (varsayılan: 'Resim').")]
        [DataMember(IsRequired = false)]
        public string GroupCode
        {
            get { return _GroupCode; }
            set { _GroupCode = value; }
        }


    }
}
