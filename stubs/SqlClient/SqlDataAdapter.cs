// Stand-in for SQL Server's client off Windows: fills a DataSet through the SQLite commands that
// it is given (see SqlConnection.cs).
using System.Data.Common;

namespace System.Data.SqlClient
{
    public class SqlDataAdapter : DbDataAdapter
    {
    }
}
