// Stand-in for SQL Server's client off Windows: a parameter of a SQLite command (see SqlConnection.cs).
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    /// <summary>
    /// A SQLite parameter made from SqlClient's arguments; unlike SqlClient, which keeps the
    /// SqlDbType it is given, this stub keeps only a SQLite type: Integer for Int and Text for
    /// every other type.
    /// </summary>
    public class SqlParameter : SqliteParameter
    {
        public SqlParameter(string parameterName, SqlDbType dbType, int size, string sourceColumn)
            : base(parameterName, ToSqliteType(dbType), size, sourceColumn)
        {
        }

        public SqlParameter(string parameterName, SqlDbType dbType, int size, ParameterDirection direction, bool isNullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
            : this(parameterName, dbType, size, sourceColumn)
        {
            Direction = direction;
            IsNullable = isNullable;
            Precision = precision;
            Scale = scale;
            SourceVersion = sourceVersion;
            Value = value;
        }

        public SqlParameter(string parameterName, SqlDbType dbType, int size, ParameterDirection direction, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, bool sourceColumnNullMapping, object value, string xmlSchemaCollectionDatabase, string xmlSchemaCollectionOwningSchema, string xmlSchemaCollectionName)
            : this(parameterName, dbType, size, direction, false, precision, scale, sourceColumn, sourceVersion, value)
        {
            SourceColumnNullMapping = sourceColumnNullMapping;
        }

        private static SqliteType ToSqliteType(SqlDbType dbType)
        {
            switch (dbType)
            {
                case SqlDbType.Int:
                    return SqliteType.Integer;
                default:
                    return SqliteType.Text;
            }
        }
    }
}
