// Stand-in for SQL Server's client off Windows, where no SQL Server can be had: the SQLite file
// that AttachDbFilename names is opened through Microsoft.Data.Sqlite instead.
using System;
using System.Data.Common;
using System.IO;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlConnection : SqliteConnection
    {
        private string _connectionString;

        public SqlConnection()
        {
        }

        public SqlConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public bool FireInfoMessageEventOnUserErrors { get; set; }

        /// <summary>
        /// Kept as given; SQLite opens the AttachDbFilename file, which must exist, with
        /// |DataDirectory| read from the AppDomain's "DataDirectory" data, else the program's folder.
        /// </summary>
        public override string ConnectionString
        {
            get => _connectionString;
            set
            {
                _connectionString = value;
                if (string.IsNullOrEmpty(value))
                {
                    base.ConnectionString = value;
                    return;
                }
                var builder = new DbConnectionStringBuilder { ConnectionString = value };
                string dataDirectory = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
                string fileName = ((string)builder["AttachDbFilename"]).Replace('\\', Path.DirectorySeparatorChar);
                if (fileName.StartsWith("|DataDirectory|", StringComparison.OrdinalIgnoreCase))
                    fileName = Path.Combine(dataDirectory, fileName.Substring("|DataDirectory|".Length).TrimStart(Path.DirectorySeparatorChar));
                base.ConnectionString = new SqliteConnectionStringBuilder { DataSource = fileName, Mode = SqliteOpenMode.ReadWrite }.ToString();
            }
        }
    }
}
