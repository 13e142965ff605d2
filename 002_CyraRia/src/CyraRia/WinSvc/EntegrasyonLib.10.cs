using System.Data.SqlClient;
using CyraRia.WinSvc.Helper;
using CyraRia.WinSvc.Properties;
using System.ComponentModel.Design;
using System.Security.Policy;

namespace CyraRia.WinSvc
{
    public partial class EntegrasyonLib
    {
    }
}
