// Stand-in for SQL Server Management Objects (SMO). The package is served, but its runtime is some
// forty assemblies over Microsoft.Data.SqlClient, and Mono loads the type of every static field when
// a class is first used, so 005's DbHelper (which keeps an SMO Server in a static field) could not
// even load without them. It covers the members DbHelper calls: connect, pick a database, run a
// script; the work is done through System.Data.SqlClient on the same server and database.
using System.Data.SqlClient;

namespace Microsoft.SqlServer.Management.Common
{
    public class ServerConnection
    {
        internal readonly string ConnectionString;

        public ServerConnection(string serverInstance, string userName, string password)
        {
            ConnectionString = new SqlConnectionStringBuilder { DataSource = serverInstance, UserID = userName, Password = password }.ConnectionString;
        }
    }
}

namespace Microsoft.SqlServer.Management.Smo
{
    using Microsoft.SqlServer.Management.Common;

    public class Server
    {
        private readonly ServerConnection _connection;

        public Server(ServerConnection serverConnection)
        {
            _connection = serverConnection;
        }

        public DatabaseCollection Databases { get { return new DatabaseCollection(_connection); } }
    }

    public class DatabaseCollection
    {
        private readonly ServerConnection _connection;

        internal DatabaseCollection(ServerConnection connection)
        {
            _connection = connection;
        }

        public Database this[string name]
        {
            get { return new Database(new SqlConnectionStringBuilder(_connection.ConnectionString) { InitialCatalog = name }.ConnectionString); }
        }
    }

    public class Database
    {
        private readonly string _connectionString;

        internal Database(string connectionString)
        {
            _connectionString = connectionString;
        }

        public void ExecuteNonQuery(string sqlCommand)
        {
            using (SqlConnection conn = new SqlConnection(_connectionString))
            using (SqlCommand cmd = new SqlCommand(sqlCommand, conn))
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
