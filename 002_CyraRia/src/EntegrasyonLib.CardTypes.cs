using System.Collections.Generic;
using System.Web;
using System.ServiceModel.Activation;
using System.ServiceModel;
using System.ServiceModel.Web;
using Newtonsoft.Json;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Authentication;
using CyraRia.WinSvc.Model;
using System.Xml.Serialization;
using System.ServiceProcess;
using Newtonsoft.Json.Linq;
using System.Drawing.Imaging;
using System.Runtime.Serialization;
using System.Data.SqlClient;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.Security.Cryptography;
namespace CyraRia.WinSvc;



public partial class EntegrasyonLib
{
    /// <summary>
    /// The numbers are fixed explicitly, so renumbering or reordering members changes any stored or
    /// integer-cast value. With EnumMember, a data-contract serializer writes the member name, so
    /// renaming a member also breaks clients that use the old name.
    /// </summary>
    public enum CardType
    {
        [EnumMember]
        STOCK = 0,
        [EnumMember]
        ACT = 1,
        [EnumMember]
        EXPREV = 2,
        [EnumMember]
        ACC = 3
    }

    public partial class ServiceStateModel
    {
        /// <summary>
        /// The getter hands back the same list held in _elTerminaliList, not a copy, so callers that edit
        /// it change the state directly.
        /// </summary>
        public List<elterminali> Terminals
        {
            get { return _elTerminaliList; }
            // The setter stores the reference as given and does not check for null.
            set { _elTerminaliList = value; }
        }
    }
}
