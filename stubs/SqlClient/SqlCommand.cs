// Stand-in for SQL Server's client off Windows: a command run by SQLite (see SqlConnection.cs).
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlCommand : SqliteCommand
    {
    }
}
