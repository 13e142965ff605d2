using System.Data.SqlClient;

public partial class EntegrasyonLib
{
}
