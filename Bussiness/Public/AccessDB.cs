/*
 * Wraps one per-instance SqlConnection, built from the BusinessDb connection string, and runs
 * stored procedures or raw SQL over it. Results come back as an int, a bool, a status string, a
 * reader, a DataSet, a DataView or a DataTable. Every procedure call goes through
 * BuildQueryCommand (or its twin BuildQueryCommand1), which binds the name and parameters to that
 * shared connection. Most methods open the connection, execute, and close it in finally, so calls
 * on one instance must not overlap. The transaction methods instead keep it open across calls
 * until EndTransaction or RollbackTransaction closes it. Failure reporting differs per method: 0,
 * false, an empty string, null, an error message, or a rethrown Exception carrying only the
 * message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SqlConnection = Stubs.SqlClient.SqlConnection;
using SqlCommand = Stubs.SqlClient.SqlCommand;
using SqlDataAdapter = Stubs.SqlClient.SqlDataAdapter;
using SqlDataReader = Stubs.SqlClient.SqlDataReader;
using SqlTransaction = Stubs.SqlClient.SqlTransaction;
using System.Configuration;
using System.Web.UI.WebControls;

namespace Bussiness.Public
{
    public class AccessDB
    {
        /// <summary>
        /// Connection string read once in the constructor; both ConnctString and ConnctStringQF
        /// return this value.
        /// </summary>
        private string m_strConn = "";
        private string m_strConnQF = "";

        /// <summary>
        /// The single connection every command built by this instance is attached to, so an
        /// instance can run only one operation at a time.
        /// </summary>
        private SqlConnection sqlcon = null;
        private static SqlConnection sqlconQF = null;

        public AccessDB()
        {
            // ConnectionStrings returns null for a name that is not configured, so ToString throws
            // here when BusinessDb is missing and no instance can be created.
            m_strConn = System.Configuration.ConfigurationManager.ConnectionStrings["BusinessDb"].ToString();
            // The connection is only created here, not opened; each method opens it when it runs.
            sqlcon = new SqlConnection(m_strConn);
        }

        public string ConnctString
        {
            get { return m_strConn; }
        }

        public string ConnctStringQF
        {
            get { return m_strConn; }
        }

        /// <summary>
        /// 执行P事件，当返回值为Int32时启用
        /// </summary>
        /// <param name="strProcName">P名</param>
        /// <param name="strPara">参数</param>
        /// <param name="intType">参数类型（0.varchar 1.ntext）</param>
        /// <param name="strError">错误信息</param>
        /// <returns></returns>
        public int ReturnInt(string strProcName, string strPara, int intType, ref string strError)
        {
            // The called procedure must declare exactly these two parameters: an input @chrPara
            // and an int output @intReturn, whose value becomes the result.
            SqlParameter[] sqlpam = new SqlParameter[2];
            sqlpam[0] = new SqlParameter();
            if (intType == 0)
            {
                // For varchar the declared size is the string's own length, so a 12-character
                // strPara gives VarChar(12). A null strPara throws here, before the try, so it
                // propagates instead of becoming a 0 return.
                sqlpam[0] = new SqlParameter("@chrPara", SqlDbType.VarChar, strPara.Length);
            }
            else
            {
                // NText is given no explicit size, so text of any length is passed through.
                sqlpam[0] = new SqlParameter("@chrPara", SqlDbType.NText);
            }
            sqlpam[0].Value = strPara;
            sqlpam[1] = new SqlParameter("@intReturn", SqlDbType.Int, 4);
            // Output direction means Value is only meaningful after ExecuteNonQuery has run, which
            // is why it is read inside the try after execution.
            sqlpam[1].Direction = ParameterDirection.Output;
            SqlCommand cmd = BuildQueryCommand(strProcName, sqlpam);
            try
            {
                sqlcon.Open();
                cmd.ExecuteNonQuery();
                // A DBNull output turns into an empty string, and Convert.ToInt32 then throws. The
                // catch turns that into a 0 return with strError set, so a 0 means failure only
                // when strError was written.
                return Convert.ToInt32(sqlpam[1].Value.ToString());
            }
            catch (Exception e)
            {
                // strError is written only on failure and never cleared on success, so callers
                // pass it in empty and test it afterwards.
                strError = e.Message.ToString();
                return 0;
            }
            finally
            {
                cmd.Dispose();
                // Closing in finally returns the shared connection to the closed state for the
                // next call, whether or not execution failed.
                sqlcon.Close();
            }
        }

        /// <summary>
        /// 执行P事件，无返回值
        /// </summary>
        /// <param name="strProcName">P名</param>
        /// <param name="sqlpam">参数</param>
        /// <returns></returns>
        public Boolean ExecuteProcedure(string strProcName, SqlParameter[] sqlpam)
        {
            SqlCommand cmd = BuildQueryCommand(strProcName, sqlpam);
            try
            {
                sqlcon.Open();
                cmd.ExecuteNonQuery();
                return true;
            }
            catch
            {
                // Every exception, including a failure to open, becomes false with no message
                // kept.
                return false;
            }
            finally
            {
                cmd.Dispose();
                sqlcon.Close();
            }
        }

        /// <summary>
        /// 执行工作流的P事件。
        /// </summary>
        /// <param name="strProcName"></param>
        /// <param name="sqlpam"></param>
        public void ExecuteFlowProcedure(string strProcName, SqlParameter[] sqlpam)
        {
            SqlCommand cmd = BuildQueryCommand(strProcName, sqlpam);
            try
            {
                sqlcon.Open();
                // A CommandTimeout of 0 removes the execution time limit, so a long-running
                // procedure is waited for until it finishes.
                cmd.CommandTimeout = 0;
                cmd.ExecuteNonQuery();              
            }
            catch (Exception e)
            {
                // Only the message is carried over; the caller gets a plain Exception without the
                // original type or stack trace.
                throw new Exception(e.Message);
            }
            finally
            {
                cmd.Dispose();
                sqlcon.Close();
            }
        }

        /// <summary>
        /// 执行P事件，有返回值
        /// </summary>
        /// <param name="strProcName">P名</param>
        /// <param name="sqlpam">参数</param>
        /// <returns></returns>
        public string ReturnProcedure(string strProcName, SqlParameter[] sqlpam)
        {

            SqlCommand cmd = BuildQueryCommand(strProcName, sqlpam);
            try
            {
                sqlcon.Open();
                cmd.ExecuteNonQuery();
                // The result is read from sqlpam[0], so the caller must put its output parameter
                // first in the array. An empty array or a null Value throws, and the catch returns
                // the empty string.
                return sqlpam[0].Value.ToString();
            }
            catch
            {
                return "";
            }
            finally
            {
                cmd.Dispose();
                sqlcon.Close();
            }
        }

        public string ReturnProcedureMsg(string strProcName, SqlParameter[] sqlpam)
        {
            SqlCommand cmd = BuildQueryCommand(strProcName, sqlpam);
            try
            {
                sqlcon.Open();
                cmd.ExecuteNonQuery();
                // "1" marks success; on failure the exception message is returned instead, so
                // callers compare the result with "1".
                return "1";
            }
            catch (Exception e)
            {
                return e.Message;
            }
            finally
            {
                cmd.Dispose();
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Binds the procedure name and every supplied parameter, in array order, to the shared
        /// connection without opening it. A null array yields a command with no parameters.
        /// </summary>
        private SqlCommand BuildQueryCommand(string strProcName, SqlParameter[] sqlpam)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = strProcName;
            cmd.Connection = sqlcon;
            if (sqlpam != null)
            {
                for (int intIndex = 0; intIndex < sqlpam.GetLength(0); intIndex++)
                {
                    cmd.Parameters.Add(sqlpam.GetValue(intIndex));
                }
            }
            return cmd;
        }

        /// <summary>
        /// Same steps as BuildQueryCommand; GetDataView1 is its only caller.
        /// </summary>
        private SqlCommand BuildQueryCommand1(string strProcName, SqlParameter[] sqlpam)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = strProcName;
            cmd.Connection = sqlcon;
            if (sqlpam != null)
            {
                for (int intIndex = 0; intIndex < sqlpam.GetLength(0); intIndex++)
                {
                    cmd.Parameters.Add(sqlpam.GetValue(intIndex));
                }
            }
            return cmd;
        }

        /// <summary>
        /// 取得Reader的P
        /// </summary>
        /// <param name="strProcName"></param>
        /// <param name="sqlpam"></param>
        /// <returns></returns>
        public SqlDataReader GetDataReader(string strProcName, SqlParameter[] sqlpam)
        {
            SqlDataReader reader = null;
            SqlCommand cmd=null;
            if (sqlpam != null)
            {
                cmd = BuildQueryCommand(strProcName, sqlpam);
            }
            else
            {
                cmd = BuildQueryCommand(strProcName, null);
            }
            try
            {
                // An earlier reader or transaction may have left the connection open, and an open
                // connection cannot be opened again, so it is closed first.
                if (sqlcon.State == ConnectionState.Open)
                {
                    sqlcon.Close();
                }
                sqlcon.Open();

                // On success the connection is left open for reading. With
                // CommandBehavior.CloseConnection, closing the returned reader closes it, so the
                // reader must be closed before calling methods such as ReturnInt that open without
                // checking.
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                if (reader != null)
                {
                    reader.Close();
                }
                sqlcon.Close();
            }

            // The catch does not rethrow, so a failed call returns null and callers must
            // null-check the reader.
            return reader;
        }

        /// <summary>
        /// 以Dataset的方式返回
        /// </summary>
        /// <param name="strProcName"></param>
        /// <param name="sqlpam"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string strProcName, SqlParameter[] sqlpam)
        {
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter();
            if (sqlpam != null)
            {
                da.SelectCommand = BuildQueryCommand(strProcName, sqlpam);
            }
            else
            {
                da.SelectCommand = BuildQueryCommand(strProcName, null);
            }

            try
            {
                if (sqlcon.State == ConnectionState.Open)
                {
                    sqlcon.Close();
                }
                sqlcon.Open();
                // Timeout 0 lets the fill run without a time limit.
                da.SelectCommand.CommandTimeout = 0;
                da.Fill(ds);
            }
            catch
            {
                // Any failure returns null instead of a DataSet, so callers must null-check.
                ds = null;
            }
            finally
            {
                // Close is wrapped in its own try so that a failure while closing cannot throw out
                // of the method.
                try
                {
                    sqlcon.Close();
                }
                catch
                {
                }
            }
            return ds;
        }

        /// <summary>
        /// 以View的方式返回
        /// </summary>
        /// <param name="strProcName"></param>
        /// <param name="sqlpam"></param>
        /// <returns></returns>
        public DataView GetDataView(string strProcName, SqlParameter[] sqlpam)
        {
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter();

            if (sqlpam != null)
            {
                da.SelectCommand = BuildQueryCommand(strProcName, sqlpam);
            }
            else
            {
                da.SelectCommand = BuildQueryCommand(strProcName, null);
            }

            try
            {
                if (sqlcon.State == ConnectionState.Open)
                {
                    sqlcon.Close();
                }
                sqlcon.Open();
                da.SelectCommand.CommandTimeout = 0;
                da.Fill(ds);
            }
            catch (Exception e)
            {
               // Unlike GetDataSet, a failure here is rethrown with only its message rather than
               // turned into null.
               throw new Exception(e.Message);
            }
            finally
            {
                try
                {
                    sqlcon.Close();
                }
                catch
                {
                }
            }
            // Only the first result set is exposed. A procedure that returns no result set yields
            // null rather than an empty view.
            if (ds.Tables.Count > 0)
            {
                return ds.Tables[0].DefaultView;
            }
           
            return null;
        }

        /// <summary>
        /// 执行P方法
        /// </summary>
        /// <param name="strProcName"></param>
        /// <param name="sqlpam"></param>
        /// <returns></returns>
        public DataView GetDataView1(string strProcName, SqlParameter[] sqlpam)
        {
            // Identical to GetDataView except that it builds its command through
            // BuildQueryCommand1.
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter();

            if (sqlpam != null)
            {
                da.SelectCommand = BuildQueryCommand1(strProcName, sqlpam);
            }
            else
            {
                da.SelectCommand = BuildQueryCommand1(strProcName, null);
            }

            try
            {
                if (sqlcon.State == ConnectionState.Open)
                {
                    sqlcon.Close();
                }
                sqlcon.Open();
                da.SelectCommand.CommandTimeout = 0;
                da.Fill(ds);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            finally
            {
                try
                {
                    sqlcon.Close();
                }
                catch
                {
                }
            }
            if (ds.Tables.Count > 0)
            {
                return ds.Tables[0].DefaultView;
            }

            return null;
        }

        /// <summary>
        /// 以DataTable的方式返回
        /// </summary>
        /// <param name="strProcName"></param>
        /// <param name="sqlpam"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string strProcName, SqlParameter[] sqlpam)
        {
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter();

            if (sqlpam != null)
            {
                da.SelectCommand = BuildQueryCommand(strProcName, sqlpam);
            }
            else
            {
                da.SelectCommand = BuildQueryCommand(strProcName, null);
            }

            try
            {
                if (sqlcon.State == ConnectionState.Open)
                {
                    sqlcon.Close();
                }
                sqlcon.Open();
                // Unlike GetDataSet and the DataView methods, no CommandTimeout is set here, so
                // the command's default limit applies.
                da.Fill(ds);
            }
            catch
            {
                ds = null;
            }
            finally
            {
                try
                {
                    sqlcon.Close();
                }
                catch
                {
                }
            }
            // A failed fill returns null. A successful fill with no result set instead makes
            // Tables[0] throw below, outside any try.
            if (ds == null)
            {
                return null;
            }
            return ds.Tables[0];
        }

        /// <summary>
        /// 开始连接 
        /// </summary>
        public void BeginTransaction(string strProcName, SqlParameter[] sqlpam)
        {
            // Runs one procedure in its own transaction: commit on success, rollback and rethrow
            // on failure, and the connection is closed in every case.
            SqlCommand cmd = BuildQueryCommand(strProcName, sqlpam);
            SqlTransaction tran = null;
            try
            {
                sqlcon.Open();
                tran = sqlcon.BeginTransaction();
                cmd.Transaction = tran;
                cmd.ExecuteNonQuery();
                tran.Commit();
            }
            catch (Exception exp)
            {
                // tran is null only when Open or BeginTransaction failed, in which case there is
                // nothing to roll back.
                if (tran != null) RollbackTransaction(tran);
                throw new Exception(exp.Message);
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// 开始连接 
        /// </summary>
        public SqlTransaction BeginTransaction()
        {
            // Opens the shared connection and leaves it open. Pass the returned transaction to
            // ExecTransaction or ExecProcWithTran, then end it with EndTransaction or
            // RollbackTransaction, both of which close the connection. Calling this while the
            // connection is open fails on Open.
            sqlcon.Open();
            return sqlcon.BeginTransaction();
        }

        public SqlTransaction ExecTransaction(string strProcName, SqlParameter[] sqlpam, SqlTransaction sqltra)
        {
            SqlCommand cmd = BuildQueryCommand(strProcName, sqlpam);
            cmd.Transaction = sqltra;
            try
            {
                // Opens only when closed, so successive calls inside one transaction reuse the
                // connection that BeginTransaction opened.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                cmd.ExecuteNonQuery();
                // Returns the same transaction it was given, so the caller can pass it straight to
                // the next step.
                return sqltra;
            }
            catch (Exception e)
            {
                // A failed step rolls back the whole transaction and closes the connection before
                // rethrowing, so the caller must not commit or reuse sqltra afterwards.
                this.RollbackTransaction(sqltra);
                throw new Exception(e.Message);
            }
            finally
            {
                // Only the command is disposed; the connection stays open for the transaction's
                // next step.
                cmd.Dispose();
            }
        }

        public void ExecProcWithTran(string strProcName, SqlParameter[] sqlpam, SqlTransaction sqltra)
        {
            // Same as ExecTransaction, but returns nothing.
            SqlCommand cmd = BuildQueryCommand(strProcName, sqlpam);
            cmd.Transaction = sqltra;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                cmd.ExecuteNonQuery();             
            }
            catch (Exception e)
            {
                this.RollbackTransaction(sqltra);
                throw new Exception(e.Message);
            }
            finally
            {
                cmd.Dispose();               
            }
        }

        /// <summary>
        /// 异常情况处理 
        /// </summary>
        public void RollbackTransaction(SqlTransaction sqltra)
        {
            // A null transaction skips the rollback but still closes an open connection, so this
            // also works as plain cleanup.
            if (sqltra != null)
            {
                sqltra.Rollback();
            }
            if (sqlcon != null && sqlcon.State == ConnectionState.Open)
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// 事务提交结束处理 
        /// </summary>
        public void EndTransaction(SqlTransaction sqltra)
        {
            // Commit is followed by Dispose, so the transaction object cannot be used after this
            // call.
            if (sqltra != null)
            {
                sqltra.Commit();
                sqltra.Dispose();
            }

            if (sqlcon != null && sqlcon.State == ConnectionState.Open)
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// 套SQL语句并返回结果
        /// </summary>
        /// <param name="strSql">需要接受的SQL语句</param>
        /// <returns>返回成功或报错信息。</returns>
        public string ExecuteSql(string strSql)
        {
            // Runs strSql as text on the shared connection, exactly as given and with no
            // parameters.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = strSql;
            cmd.Connection = sqlcon;

            try
            {
                sqlcon.Open();
                cmd.ExecuteNonQuery();
                // Follows the same convention as ReturnProcedureMsg: "1" on success, otherwise the
                // exception message.
                return "1";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                cmd.Dispose();
                sqlcon.Close();
            }

        }
    }
}
