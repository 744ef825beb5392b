// Stand-in for the SQL Server client classes (SqlConnection, SqlCommand, SqlDataAdapter,
// SqlDataReader, SqlTransaction): SQL Server cannot be had here, so these hand on to
// MySqlConnector against MariaDB. The framework's own SqlParameter is taken as it comes (output
// values are copied back to it); given SQL text is rewritten by SqlDialect before it runs.
using System;
using System.Collections.Generic;
using System.Data;
using MySqlConnector;
using FrameworkSqlParameter = System.Data.SqlClient.SqlParameter;

namespace Stubs.SqlClient
{
    public class SqlConnection : IDisposable
    {
        internal readonly MySqlConnection Inner;

        public SqlConnection(string connectionString) { Inner = new MySqlConnection(connectionString); }

        public ConnectionState State { get { return Inner.State; } }
        public void Open() { Inner.Open(); }
        public void Close() { Inner.Close(); }
        public void Dispose() { Inner.Dispose(); }
        public SqlTransaction BeginTransaction() { return new SqlTransaction(Inner.BeginTransaction()); }
    }

    public class SqlTransaction : IDisposable
    {
        internal readonly MySqlTransaction Inner;
        internal SqlTransaction(MySqlTransaction inner) { Inner = inner; }
        public void Commit() { Inner.Commit(); }
        public void Rollback() { Inner.Rollback(); }
        public void Dispose() { Inner.Dispose(); }
    }

    public class SqlParameterList : System.Collections.IEnumerable
    {
        readonly SqlCommand owner;
        internal SqlParameterList(SqlCommand owner) { this.owner = owner; }

        public void Add(object parameter)
        {
            var p = (FrameworkSqlParameter)parameter;
            // The value is copied when the parameter is added, so setting the SqlParameter's Value
            // afterwards does not reach the command. SqlClient instead uses the added parameter
            // itself. An input parameter's DbType and Size are also dropped here.
            var inner = new MySqlParameter(Name(p.ParameterName), p.Value ?? DBNull.Value);
            inner.Direction = p.Direction;
            if (p.Direction != ParameterDirection.Input)
            {
                inner.DbType = p.DbType;
                if (p.Size > 0) inner.Size = p.Size;
            }
            owner.Inner.Parameters.Add(inner);
            owner.Bound.Add(new KeyValuePair<FrameworkSqlParameter, MySqlParameter>(p, inner));
        }

        public MySqlParameter Add(string name, SqlDbType type)
        {
            // The SqlDbType, and in the next overload the size, is ignored and the value starts as
            // DBNull, whereas SqlClient creates the parameter with that type.
            return owner.Inner.Parameters.Add(new MySqlParameter(Name(name), DBNull.Value));
        }

        public MySqlParameter Add(string name, SqlDbType type, int size)
        {
            return Add(name, type);
        }

        public MySqlParameter this[string name] { get { return owner.Inner.Parameters[Name(name)]; } }

        public System.Collections.IEnumerator GetEnumerator() { return owner.Inner.Parameters.GetEnumerator(); }

        static string Name(string name) { return name.StartsWith("@") ? name : "@" + name; }
    }

    public class SqlCommand : IDisposable
    {
        internal readonly MySqlCommand Inner = new MySqlCommand();
        internal readonly List<KeyValuePair<FrameworkSqlParameter, MySqlParameter>> Bound = new List<KeyValuePair<FrameworkSqlParameter, MySqlParameter>>();
        SqlConnection connection;
        SqlTransaction transaction;

        public SqlCommand() { }
        public SqlCommand(string commandText, SqlConnection connection) { CommandText = commandText; Connection = connection; }

        public string CommandText { get { return Inner.CommandText; } set { Inner.CommandText = value; } }
        public CommandType CommandType { get { return Inner.CommandType; } set { Inner.CommandType = value; } }
        public int CommandTimeout { get { return Inner.CommandTimeout; } set { Inner.CommandTimeout = value; } }

        public SqlConnection Connection
        {
            get { return connection; }
            set { connection = value; Inner.Connection = value == null ? null : value.Inner; }
        }

        public SqlTransaction Transaction
        {
            get { return transaction; }
            set { transaction = value; Inner.Transaction = value == null ? null : value.Inner; }
        }

        public SqlParameterList Parameters { get { return new SqlParameterList(this); } }

        internal MySqlCommand Prepared()
        {
            if (Inner.CommandType == CommandType.Text)
                Inner.CommandText = SqlDialect.Rewrite(Inner.CommandText);
            return Inner;
        }

        internal void CopyOutputValues()
        {
            foreach (var pair in Bound)
                if (pair.Key.Direction != ParameterDirection.Input)
                    pair.Key.Value = pair.Value.Value;
        }

        public int ExecuteNonQuery()
        {
            int result = Prepared().ExecuteNonQuery();
            CopyOutputValues();
            return result;
        }

        public object ExecuteScalar()
        {
            object result = Prepared().ExecuteScalar();
            CopyOutputValues();
            return result;
        }

        /// <summary>
        /// Output values are never copied back after ExecuteReader, whereas SqlClient fills them
        /// once the reader is closed.
        /// </summary>
        public SqlDataReader ExecuteReader(CommandBehavior behavior = CommandBehavior.Default) { return new SqlDataReader(Prepared().ExecuteReader(behavior)); }
        public void Dispose() { Inner.Dispose(); }
    }

    public class SqlDataReader
    {
        readonly MySqlDataReader inner;
        internal SqlDataReader(MySqlDataReader inner) { this.inner = inner; }
        public bool Read() { return inner.Read(); }
        public object this[string name] { get { return inner[name]; } }
        public void Close() { inner.Close(); }
    }

    public class SqlDataAdapter
    {
        public SqlDataAdapter() { }
        public SqlDataAdapter(SqlCommand selectCommand) { SelectCommand = selectCommand; }

        public SqlCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet)
        {
            using (var adapter = new MySqlDataAdapter(SelectCommand.Prepared()))
            {
                int rows = adapter.Fill(dataSet);
                SelectCommand.CopyOutputValues();
                return rows;
            }
        }
    }
}
