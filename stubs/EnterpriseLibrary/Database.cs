// Stand-in for Enterprise Library Data (Microsoft.Practices.EnterpriseLibrary.Data), which no
// registry here serves: only the members the site calls, handing on to MySqlConnector against
// the MariaDB that stands in for SQL Server. Text commands go through SqlDialect first.
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using MySqlConnector;
using Stubs.SqlClient;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public static class DatabaseFactory
    {
        /// <summary>The database named in connectionStrings.</summary>
        public static Database CreateDatabase(string name)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[name];
            if (settings == null)
                throw new ConfigurationErrorsException("connection string '" + name + "' is not configured");
            // The connection string's providerName is ignored and every name yields this
            // MariaDB-backed Database, whereas Enterprise Library picks the database class from
            // that provider.
            return new Database(settings.ConnectionString);
        }
    }

    public class Database
    {
        readonly string connectionString;

        public Database(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public DbCommand GetStoredProcCommand(string storedProcedureName)
        {
            return new MySqlCommand { CommandType = CommandType.StoredProcedure, CommandText = storedProcedureName };
        }

        public DbCommand GetSqlStringCommand(string query)
        {
            return new MySqlCommand { CommandType = CommandType.Text, CommandText = SqlDialect.Rewrite(query) };
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            var p = new MySqlParameter(ParameterName(name), value ?? DBNull.Value);
            // DbType is left unset for a null value here, whereas Enterprise Library sets the
            // given DbType on every parameter.
            if (value != null && value != DBNull.Value) p.DbType = dbType;
            int number; // a string that is no number goes on as it is: the real client converts only when the command runs
            if (dbType == DbType.Int32 && value is string && int.TryParse((string)value, out number)) p.Value = number;
            command.Parameters.Add(p);
        }

        public void AddOutParameter(DbCommand command, string name, DbType dbType, int size)
        {
            var p = new MySqlParameter(ParameterName(name), dbType == DbType.String ? MySqlDbType.VarChar : MySqlDbType.Int32);
            p.DbType = dbType;
            p.Size = size;
            p.Direction = ParameterDirection.Output;
            command.Parameters.Add(p);
        }

        public object GetParameterValue(DbCommand command, string name)
        {
            return command.Parameters[ParameterName(name)].Value;
        }

        public DataSet ExecuteDataSet(DbCommand command)
        {
            using (var connection = Open(command))
            {
                var ds = new DataSet();
                using (var adapter = new MySqlDataAdapter((MySqlCommand)command))
                    adapter.Fill(ds);
                command.Connection = null;
                return ds;
            }
        }

        public int ExecuteNonQuery(DbCommand command)
        {
            using (var connection = Open(command))
            {
                int rows = command.ExecuteNonQuery();
                command.Connection = null;
                return rows;
            }
        }

        public object ExecuteScalar(DbCommand command)
        {
            using (var connection = Open(command))
            {
                object result = command.ExecuteScalar();
                command.Connection = null;
                return result;
            }
        }

        MySqlConnection Open(DbCommand command)
        {
            var connection = new MySqlConnection(connectionString);
            connection.Open();
            command.Connection = connection;
            return connection;
        }

        static string ParameterName(string name)
        {
            return name.StartsWith("@") ? name : "@" + name;
        }
    }
}
