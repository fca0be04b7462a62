// Stand-in for SQL Server Management Objects (Microsoft.SqlServer.Management.Common / .Smo) the server calls to run
// its script files: the script is run over the given connection (see SqlClient.cs, PostgreSQL underneath).
using System.Data;
using System.Data.SqlClient;

namespace Microsoft.SqlServer.Management.Common
{
    public class ServerConnection
    {
        private readonly SqlConnection connection;

        public ServerConnection(SqlConnection sqlConnection)
        {
            connection = sqlConnection;
        }

        public int ExecuteNonQuery(string sqlCommand)
        {
            if (connection.State != ConnectionState.Open)
                connection.Open();
            using (SqlCommand command = new SqlCommand(sqlCommand, connection))
            {
                return command.ExecuteNonQuery();
            }
        }
    }
}

namespace Microsoft.SqlServer.Management.Smo
{
    using Microsoft.SqlServer.Management.Common;

    public class Server
    {
        public Server(ServerConnection serverConnection)
        {
            ConnectionContext = serverConnection;
        }

        public ServerConnection ConnectionContext { get; private set; }
    }
}
