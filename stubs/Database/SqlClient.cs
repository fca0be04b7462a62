// Stand-in for the SQL Server client classes (System.Data.SqlClient) the server calls: SQL Server Express cannot
// run here, so the work is handed on to PostgreSQL through Npgsql. The server "." (this machine) and the
// credentials of integrated security come from PGHOST, PGPORT, PGUSER and PGPASSWORD; "master" is PostgreSQL's
// maintenance database "postgres". Only what SQL Server has and PostgreSQL lacks for the statements the code
// sends is supplied: sys.databases and the file clauses of CREATE DATABASE.
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Npgsql;

namespace System.Data.SqlClient
{
    public sealed class SqlConnectionStringBuilder : DbConnectionStringBuilder
    {
        public SqlConnectionStringBuilder()
        {
        }

        public SqlConnectionStringBuilder(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string DataSource
        {
            get { return Get("Data Source") ?? Get("Server") ?? ""; }
            set { this["Data Source"] = value; }
        }

        public string InitialCatalog
        {
            get { return Get("Initial Catalog") ?? Get("Database") ?? ""; }
            set { this["Initial Catalog"] = value; }
        }

        public bool IntegratedSecurity
        {
            get { return string.Equals(Get("Integrated Security"), "True", StringComparison.OrdinalIgnoreCase); }
            set { this["Integrated Security"] = value.ToString(); }
        }

        public bool MultipleActiveResultSets
        {
            get { return string.Equals(Get("MultipleActiveResultSets"), "True", StringComparison.OrdinalIgnoreCase); }
            set { this["MultipleActiveResultSets"] = value.ToString(); }
        }

        public string UserID
        {
            get { return Get("User ID") ?? ""; }
            set { this["User ID"] = value; }
        }

        public string Password
        {
            get { return Get("Password") ?? ""; }
            set { this["Password"] = value; }
        }

        private string Get(string key)
        {
            object value;
            return TryGetValue(key, out value) ? value.ToString() : null;
        }

        /// <summary>The same server, database and credentials as a PostgreSQL connection string.</summary>
        internal string ToPostgreSQL()
        {
            string host = DataSource.Split('\\')[0];
            if (host == "." || host == "")
                host = Environment.GetEnvironmentVariable("PGHOST") ?? "localhost";
            string database = InitialCatalog;
            if (string.Equals(database, "master", StringComparison.OrdinalIgnoreCase))
                database = "postgres";
            var pg = new NpgsqlConnectionStringBuilder();
            pg.Host = host;
            pg.Port = int.Parse(Environment.GetEnvironmentVariable("PGPORT") ?? "5432");
            pg.Database = database;
            pg.Username = IntegratedSecurity ? Environment.GetEnvironmentVariable("PGUSER") ?? "postgres" : UserID;
            pg.Password = IntegratedSecurity ? Environment.GetEnvironmentVariable("PGPASSWORD") : Password;
            // databases are dropped while the program runs: no pooled connections may stay on them
            pg.Pooling = false;
            return pg.ConnectionString;
        }
    }

    public sealed class SqlConnection : IDisposable
    {
        internal readonly NpgsqlConnection Connection;

        public SqlConnection(string connectionString)
        {
            Connection = new NpgsqlConnection(new SqlConnectionStringBuilder(connectionString).ToPostgreSQL());
        }

        public ConnectionState State
        {
            get { return Connection.State; }
        }

        public void Open()
        {
            Connection.Open();
        }

        public void Close()
        {
            Connection.Close();
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }

    public sealed class SqlParameterCollection
    {
        private readonly NpgsqlParameterCollection parameters;

        internal SqlParameterCollection(NpgsqlParameterCollection parameters)
        {
            this.parameters = parameters;
        }

        public void AddWithValue(string parameterName, object value)
        {
            parameters.AddWithValue(parameterName, value);
        }
    }

    public sealed class SqlCommand : IDisposable
    {
        private readonly NpgsqlCommand command;

        public SqlCommand(string cmdText, SqlConnection connection)
        {
            command = new NpgsqlCommand(Translate(cmdText), connection.Connection);
            Parameters = new SqlParameterCollection(command.Parameters);
        }

        public SqlParameterCollection Parameters { get; private set; }

        public object ExecuteScalar()
        {
            return command.ExecuteScalar();
        }

        public int ExecuteNonQuery()
        {
            return command.ExecuteNonQuery();
        }

        public void Dispose()
        {
            command.Dispose();
        }

        /// <summary>What SQL Server has and PostgreSQL lacks, in the statements the code sends.</summary>
        private static string Translate(string sql)
        {
            // the catalog view of the databases
            sql = Regex.Replace(sql, @"\bsys\.databases\b", "(SELECT oid::int AS database_id, datname::text AS name FROM pg_database) AS databases", RegexOptions.IgnoreCase);
            // the data and log file clauses of CREATE DATABASE; the name keeps its case
            return Regex.Replace(sql, @"^\s*CREATE\s+DATABASE\s+(\w+)\s+ON\s+PRIMARY\b.*$", "CREATE DATABASE \"$1\"", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }
    }
}
