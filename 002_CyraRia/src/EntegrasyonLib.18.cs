using System.Data.SqlClient;
namespace CyraRia.WinSvc;

public partial class EntegrasyonLib
{
}
