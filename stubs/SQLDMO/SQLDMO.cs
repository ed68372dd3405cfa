// Stand-in for SQL-DMO (SQL Server 2000's COM management objects), which cannot be had off
// Windows. It covers the members 005's DbHelper calls: connect, pick a database, run a script.
// The work is done through System.Data.SqlClient on the same server and database.
using System.Data.SqlClient;

namespace SQLDMO
{
    public enum SQLDMO_EXEC_TYPE
    {
        SQLDMOExec_Default = 0
    }

    public interface SQLServer2
    {
        Databases Databases { get; }
        void Connect(object serverName, object login, object password);
        void Close();
    }

    public class SQLServer2Class : SQLServer2
    {
        internal string ConnectionString;

        public Databases Databases { get { return new Databases(this); } }

        public void Connect(object serverName, object login, object password)
        {
            ConnectionString = new SqlConnectionStringBuilder { DataSource = (string)serverName, UserID = (string)login, Password = (string)password }.ConnectionString;
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
            }
        }

        public void Close()
        {
            ConnectionString = null;
        }
    }

    public class Databases
    {
        private readonly SQLServer2Class _server;

        internal Databases(SQLServer2Class server)
        {
            _server = server;
        }

        public object Item(object index, object owner)
        {
            return new DatabaseClass { ConnectionString = new SqlConnectionStringBuilder(_server.ConnectionString) { InitialCatalog = (string)index }.ConnectionString };
        }
    }

    public interface Database
    {
        void ExecuteImmediate(string command, SQLDMO_EXEC_TYPE exType, object length);
    }

    public class DatabaseClass : Database
    {
        internal string ConnectionString;

        public void ExecuteImmediate(string command, SQLDMO_EXEC_TYPE exType, object length)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            using (SqlCommand cmd = new SqlCommand(command, conn))
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
