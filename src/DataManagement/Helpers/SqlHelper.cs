/*
 * Wraps OleDb calls in static helpers: a parameter factory, execute methods and SQL text builders.
 * Each execute method passes its command to PrepareCommand, which opens the connection if needed,
 * sets the text, type and transaction, and attaches the parameters. The method then runs a single
 * command call, clears the parameters and disposes the command. Connections are opened here but
 * never closed, so the caller owns closing them. The text builders wrap a query in an outer SELECT
 * to add WHERE, ORDER BY or COUNT.
 */
using System.Data.OleDb;
using System.Text;
using System.Data;
using System;

namespace SG2008.DataManagement.Helpers
{

    #region "SqlHelper class"
    /// <summary>
    /// The SqlHelper class is intended to encapsulate high performance, 
    /// scalable best practices for common uses of OleDb.
    /// </summary>
    public class SqlHelper
    {

        #region "Private constructor to prevent construction"
        /// <summary>
        /// Private so the class is used only through its static members.
        /// </summary>
        private SqlHelper()
        {
        }
        #endregion



        #region "ParameterFactory"

        public static OleDbParameter MakeInParameter(string parameterName, OleDbType parameterDbType, int parameterSize, object parameterValue)
        {
            return SqlHelper.MakeParameter(parameterName, parameterDbType, parameterSize, ParameterDirection.Input, parameterValue);
        }

        /// <summary>
        /// A size of 0 makes MakeParameter use the constructor without a size.
        /// </summary>
        public static OleDbParameter MakeInParameter(string parameterName, OleDbType parameterDbType, object parameterValue)
        {
            return SqlHelper.MakeParameter(parameterName, parameterDbType, 0, ParameterDirection.Input, parameterValue);
        }

        public static OleDbParameter MakeOutParameter(string parameterName, OleDbType parameterDbType, int parameterSize, object parameterValue)
        {
            return SqlHelper.MakeParameter(parameterName, parameterDbType, parameterSize, ParameterDirection.Output, parameterValue);
        }

        public static OleDbParameter MakeOutParameter(string parameterName, OleDbType parameterDbType, object parameterValue)
        {
            return SqlHelper.MakeParameter(parameterName, parameterDbType, 0, ParameterDirection.Output, parameterValue);
        }

        /// <summary>
        /// Value rules: an Output parameter with a null value gets no Value, and otherwise a null
        /// value or one whose ToString is empty becomes DBNull. For example, "" becomes DBNull,
        /// while 0 stays 0 because "0" is not empty.
        /// </summary>
        public static OleDbParameter MakeParameter(string parameterName, OleDbType parameterDbType, int parameterSize, ParameterDirection parameterDirection, object parameterValue)
        {

            OleDbParameter outputParameter;

            if (parameterSize > 0)
            {
                outputParameter = new OleDbParameter(parameterName, parameterDbType, parameterSize);
            }
            else
            {
                outputParameter = new OleDbParameter(parameterName, parameterDbType);
            }

            outputParameter.Direction = parameterDirection;
            if (!(parameterDirection == ParameterDirection.Output && parameterValue == null))
            {
                if (parameterValue == null || parameterValue.ToString() == string.Empty)
                {
                    outputParameter.Value = DBNull.Value;
                }
                else
                {
                    outputParameter.Value = parameterValue;
                }
            }
            return outputParameter;
        }
        #endregion
        #region "ExecuteNonQuery"


        public static int ExecuteNonQuery(OleDbConnection connection, CommandType commandType, string commandText)
        {
            return ExecuteNonQuery(connection, commandType, commandText, null);
        }

        /// <summary>
        /// A null params argument binds as a null array, which PrepareCommand skips.
        /// </summary>
        public static int ExecuteNonQuery(OleDbConnection connection, CommandType commandType, string commandText, params OleDbParameter[] commandParameters)
        {

            OleDbCommand command = new OleDbCommand();
            PrepareCommand(command, connection, null, commandType, commandText, commandParameters);
            int retval = 1;
            retval = command.ExecuteNonQuery();
            // Clearing before Dispose detaches the parameters, since an OleDbParameter can belong
            // to only one collection at a time; callers can then reuse the same objects on another
            // command.
            command.Parameters.Clear();
            command.Dispose();
            command = null;
            return retval;
        }

        public static int ExecuteNonQuery(OleDbTransaction transaction, CommandType commandType, string commandText)
        {
            return ExecuteNonQuery(transaction, commandType, commandText, null);
        }

        /// <summary>
        /// The command runs on the transaction's connection and is enlisted in that transaction.
        /// </summary>
        public static int ExecuteNonQuery(OleDbTransaction transaction, CommandType commandType, string commandText, params OleDbParameter[] commandParameters)
        {

            OleDbCommand command = new OleDbCommand();
            PrepareCommand(command, transaction.Connection, transaction, commandType, commandText, commandParameters);
            int retval = command.ExecuteNonQuery();
            command.Parameters.Clear();
            command.Dispose();
            command = null;
            return retval;
        }

        #endregion

        #region "ExecuteDataset"

        public static DataSet ExecuteDataSet(OleDbConnection connection, CommandType commandType, string commandText)
        {
            return ExecuteDataSet(connection, commandType, commandText, null);
        }

        /// <summary>
        /// Fill loads every result set the command returns into the DataSet; the connection,
        /// already opened by PrepareCommand, stays open afterwards.
        /// </summary>
        public static DataSet ExecuteDataSet(OleDbConnection connection, CommandType commandType, string commandText, params OleDbParameter[] commandParameters)
        {

            OleDbCommand command = new OleDbCommand();

            PrepareCommand(command, connection, null, commandType, commandText, commandParameters);
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter(command);
            DataSet dataSet = new DataSet();
            dataAdapter.Fill(dataSet);
            dataAdapter.Dispose();
            dataAdapter = null;

            command.Parameters.Clear();
            command.Dispose();
            command = null;

            return dataSet;
        }

        public static DataTable ExecuteDataTable(OleDbConnection connection, CommandType commandType, string commandText)
        {
            return ExecuteDataTable(connection, commandType, commandText, null);
        }

        public static DataTable ExecuteDataTable(OleDbConnection connection, CommandType commandType, string commandText, params OleDbParameter[] commandParameters)
        {


            OleDbCommand command = new OleDbCommand();

            PrepareCommand(command, connection, null, commandType, commandText, commandParameters);
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter(command);
            DataSet dataSet = new DataSet();
            dataAdapter.Fill(dataSet);
            dataAdapter.Dispose();
            dataAdapter = null;

            command.Parameters.Clear();
            command.Dispose();
            command = null;

            // Only the first result set is returned; a command that produces none makes Tables[0]
            // throw.
            DataTable dt = dataSet.Tables[0];

            return dt;
        }

        /// <summary>
        /// The OleDbCommandBuilder derives INSERT, UPDATE and DELETE commands from the SELECT in
        /// commandText, so it must exist before Update even though its variable is not read. Update
        /// then applies each changed row of dataTable; deriving UPDATE and DELETE needs the SELECT
        /// to return a primary key.
        /// </summary>
        public static void ExecuteSetDataTable(OleDbConnection connection, CommandType commandType, string commandText, DataTable dataTable)
        {


            OleDbCommand command = new OleDbCommand();

            PrepareCommand(command, connection, null, commandType, commandText, new OleDbParameter[] { });
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter(command);
            OleDbCommandBuilder cmdBuilder = new OleDbCommandBuilder(dataAdapter);
            dataAdapter.Update(dataTable);
            dataAdapter.Dispose();
            dataAdapter = null;

            command.Parameters.Clear();
            command.Dispose();
            command = null;
        }

        #endregion
        #region "ExecuteReader"


        public static OleDbDataReader ExecuteReader(OleDbConnection connection, CommandType commandType, string commandText)
        {
            return ExecuteReader(connection, commandType, commandText, null);
        }

        /// <summary>
        /// The caller must close the returned reader; the connection stays open after it is closed.
        /// </summary>
        public static OleDbDataReader ExecuteReader(OleDbConnection connection, CommandType commandType, string commandText, params OleDbParameter[] commandParameters)
        {
            return ExecuteReader(connection, null, commandType, commandText, commandParameters);
        }
        #endregion

        #region "ExecuteScalar"

        public static object ExecuteScalar(OleDbConnection connection, CommandType commandType, string commandText)
        {
            return ExecuteScalar(connection, commandType, commandText, null);
        }


        /// <summary>
        /// Returns the first column of the first row, or null when the query returns no rows.
        /// </summary>
        public static object ExecuteScalar(OleDbConnection connection, CommandType commandType, string commandText, params OleDbParameter[] commandParameters)
        {

            OleDbCommand command = new OleDbCommand();

            PrepareCommand(command, connection, null, commandType, commandText, commandParameters);
            object retval = command.ExecuteScalar();

            command.Parameters.Clear();
            command.Dispose();
            command = null;

            return retval;
        }
        #endregion



        #region "PrepareCommandText, Query with count"
        /// <summary>
        /// Returns commandText unchanged when both clauses are empty; a null orderBy throws.
        /// Example: ("SELECT a FROM t", "a&gt;1", "a") gives "SELECT * FROM (SELECT a FROM t) AS
        /// QUERY WHERE a&gt;1  ORDER BY a".
        /// </summary>
        public static string PrepareCommandText(string commandText, string filter, string orderBy)
        {
            if ((filter == null || filter.Length == 0) && orderBy.Length == 0)
            {
                return commandText;
            }
            else
            {
                StringBuilder queryBuilder = new StringBuilder();
                queryBuilder.AppendFormat("SELECT * FROM ({0}) AS QUERY", commandText);
                if (filter != null && filter.Length > 0)
                {
                    queryBuilder.AppendFormat(" WHERE {0} ", filter);
                }
                if (orderBy.Length != 0)
                {
                    queryBuilder.AppendFormat(" ORDER BY {0}", orderBy);
                }
                return queryBuilder.ToString();
            }
        }
        public static string PrepareCommandText(string commandText)
        {
            return PrepareCommandText(commandText, string.Empty, string.Empty);
        }
        public static string PrepareCommandText(string commandText, string orderBy)
        {
            return PrepareCommandText(commandText, string.Empty, orderBy);
        }

        /// <summary>
        /// Appends WHERE directly without wrapping, so commandText must end where a WHERE clause
        /// may follow, e.g. without its own WHERE or ORDER BY.
        /// </summary>
        public static string PrepareCommandTextStraight(string commandText, string filter)
        {
            if (filter == null || filter.Length == 0)
            {
                return commandText;
            }
            else
            {
                StringBuilder queryBuilder = new StringBuilder();
                queryBuilder.AppendFormat("{0}", commandText);
                if (filter.Length > 0)
                {
                    queryBuilder.AppendFormat(" WHERE {0} ", filter);
                }
                return queryBuilder.ToString();
            }
        }


        /// <summary>
        /// Always wraps, e.g. ("SELECT a FROM t", "a&gt;1") gives "SELECT COUNT(*) FROM (SELECT a
        /// FROM t) AS QUERY WHERE a&gt;1 "; a null filter throws.
        /// </summary>
        public static string PrepareCommandTextCount(string commandText, string filter)
        {
            StringBuilder queryBuilder = new StringBuilder();
            queryBuilder.AppendFormat("SELECT COUNT(*) FROM ({0}) AS QUERY", commandText);
            if (filter.Length > 0)
            {
                queryBuilder.AppendFormat(" WHERE {0} ", filter);
            }
            return queryBuilder.ToString();
        }


        public static string PrepareCommandTextCount(string commandText)
        {
            return PrepareCommandTextCount(commandText, string.Empty);
        }
        #endregion

        #region "AttachParameters"
        private static void AttachParameters(OleDbCommand command, OleDbParameter[] commandParameters)
        {
            foreach (OleDbParameter p in commandParameters)
            {
                command.Parameters.Add(p);
            }
        }
        #endregion

        #region "PrepareCommand"

        /// <summary>
        /// Opens the connection only when its state is not Open, and sets the transaction only when
        /// one is given.
        /// </summary>
        private static void PrepareCommand(OleDbCommand command, OleDbConnection connection, OleDbTransaction transaction, CommandType commandType, string commandText, OleDbParameter[] commandParameters)
        {

            if (connection.State != ConnectionState.Open)
                connection.Open();

            command.Connection = connection;
            command.CommandText = commandText;

            if ((transaction != null))
            {
                command.Transaction = transaction;
            }

            command.CommandType = commandType;

            if (commandParameters != null)
            {
                AttachParameters(command, commandParameters);
            }
        }
        #endregion

        #region "ExecuteReader"

        /// <summary>
        /// The command is disposed before the reader is returned; the reader keeps the open
        /// connection busy until the caller closes it.
        /// </summary>
        private static OleDbDataReader ExecuteReader(OleDbConnection connection, OleDbTransaction transaction, CommandType commandType, string commandText, OleDbParameter[] commandParameters)
        {
            OleDbCommand command = new OleDbCommand();
            PrepareCommand(command, connection, transaction, commandType, commandText, commandParameters);
            OleDbDataReader dataReader = command.ExecuteReader();
            
            command.Parameters.Clear();
            command.Dispose();
            command = null;
            
            return dataReader;
        }
        #endregion

    } //End Class
    #endregion //End Sql Helper class

 }//End NameSpace
