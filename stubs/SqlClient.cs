// SQL Server stand-in for the tests: runs DbMethods' SQL on SQLite.
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlConnection(string connectionString) : SqliteConnection(connectionString);

    public class SqlCommand(string commandText, SqlConnection connection) : SqliteCommand(commandText, connection);
}
