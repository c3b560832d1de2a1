namespace SG2008.DataManagement.DataAccessLayer
{
    #region Using Directives

    using System.Data;
    using System.Data.OleDb;

    using SG2008.DataManagement.Helpers;

    #endregion

    /// <summary>
    /// Descendents of this class are expected to make all data access to classes in SQL
    /// </summary>
    public class DalSqlBase
    {
        #region Public Methods

        /// <summary>
        /// The read data table.
        /// </summary>
        /// <param name="straightQuery">
        /// The straight query.
        /// </param>
        /// <returns>
        /// The data table.
        /// </returns>
        public DataTable ReadDataTable(string straightQuery)
        {
            DataTable changedDataTable = new DataTable();
            // An empty array runs the query with no parameters, so every value has to be inside
            // the SQL text already.
            OleDbParameter[] oleDbParameters = new OleDbParameter[0];

            // Always uses the shared Connection.MdbConnection; callers must open the intended
            // database beforehand.
            changedDataTable = this.GetDataTable(
                Connection.MdbConnection, straightQuery, CommandType.Text, oleDbParameters);

            return changedDataTable;
        }

        /// <summary>
        /// The execute update command.
        /// </summary>
        /// <param name="sql">
        /// The sql.
        /// </param>
        public void ExecuteUpdateCommand(string sql)
        {
            // The SQL runs exactly as passed, with no parameters; the rows affected are discarded.
            this.ExecuteNonQuery(sql, CommandType.Text, new OleDbParameter[0], Connection.MdbConnection);
        }

        /// <summary>
        /// The execute scalar.
        /// </summary>
        /// <param name="sql">
        /// The sql.
        /// </param>
        /// <returns>
        /// The System.Int32.
        /// </returns>
        public int ExecuteScalar(string sql)
        {
            // The scalar is cast to int, so the query has to return an integer in the first
            // column.
            return this.ExecuteScalar(sql, CommandType.Text, new OleDbParameter[0], Connection.MdbConnection);
        }

        #endregion

        #region Methods

        #region Protected Methods

        /// <summary>
        /// The get reader.
        /// </summary>
        /// <param name="sql">
        /// The sql.
        /// </param>
        /// <param name="commandType">
        /// The command type.
        /// </param>
        /// <param name="parameters">
        /// The parameters.
        /// </param>
        /// <returns>
        /// The System.Data.OleDb.OleDbDataReader.
        /// </returns>
        protected OleDbDataReader GetReader(string sql, CommandType commandType, OleDbParameter[] parameters)
        {
            // The reader is returned open; the caller must close it before the shared connection
            // is used again.
            return SqlHelper.ExecuteReader(Connection.MdbConnection, commandType, sql, parameters);
        }

        /// <summary>
        /// The get reader.
        /// </summary>
        /// <param name="sql">
        /// The sql.
        /// </param>
        /// <param name="commandType">
        /// The command type.
        /// </param>
        /// <param name="parameters">
        /// The parameters.
        /// </param>
        /// <param name="connection">
        /// The connection.
        /// </param>
        /// <returns>
        /// The System.Data.OleDb.OleDbDataReader.
        /// </returns>
        protected OleDbDataReader GetReader(
            string sql, CommandType commandType, OleDbParameter[] parameters, OleDbConnection connection)
        {
            return SqlHelper.ExecuteReader(connection, commandType, sql, parameters);
        }

        /// <summary>
        /// The get dataset.
        /// </summary>
        /// <param name="sql">
        /// The sql.
        /// </param>
        /// <param name="commandType">
        /// The command type.
        /// </param>
        /// <param name="parameters">
        /// The parameters.
        /// </param>
        /// <returns>
        /// The System.Data.DataSet.
        /// </returns>
        protected DataSet GetDataset(string sql, CommandType commandType, OleDbParameter[] parameters)
        {
            return SqlHelper.ExecuteDataSet(Connection.MdbConnection, commandType, sql, parameters);
        }

        /// <summary>
        /// The get data table.
        /// </summary>
        /// <param name="sql">
        /// The sql.
        /// </param>
        /// <param name="commandType">
        /// The command type.
        /// </param>
        /// <param name="parameters">
        /// The parameters.
        /// </param>
        /// <returns>
        /// The System.Data.DataTable.
        /// </returns>
        protected DataTable GetDataTable(string sql, CommandType commandType, params OleDbParameter[] parameters)
        {
            return SqlHelper.ExecuteDataTable(Connection.MdbConnection, commandType, sql, parameters);
        }

        /// <summary>
        /// The get data table.
        /// </summary>
        /// <param name="connection">
        /// The connection.
        /// </param>
        /// <param name="sql">
        /// The sql.
        /// </param>
        /// <param name="commandType">
        /// The command type.
        /// </param>
        /// <param name="parameters">
        /// The parameters.
        /// </param>
        /// <returns>
        /// The System.Data.DataTable.
        /// </returns>
        protected DataTable GetDataTable(
            OleDbConnection connection, string sql, CommandType commandType, OleDbParameter[] parameters)
        {
            return SqlHelper.ExecuteDataTable(connection, commandType, sql, parameters);
        }

        /// <summary>
        /// The set data table.
        /// </summary>
        /// <param name="sql">
        /// The sql.
        /// </param>
        /// <param name="commandType">
        /// The command type.
        /// </param>
        /// <param name="dataTable">
        /// The data table.
        /// </param>
        protected void SetDataTable(string sql, CommandType commandType, DataTable dataTable)
        {
            // Uses the shared connection to apply the rows of dataTable with the given command.
            SqlHelper.ExecuteSetDataTable(Connection.MdbConnection, commandType, sql, dataTable);
        }

        /// <summary>
        /// The get query count.
        /// </summary>
        /// <param name="sql">
        /// The sql.
        /// </param>
        /// <param name="parameters">
        /// The parameters.
        /// </param>
        /// <returns>
        /// The System.Int32.
        /// </returns>
        protected int GetQueryCount(string sql, OleDbParameter[] parameters)
        {
            // The scalar is cast with an unboxing (int); a null, DBNull or non-Int32 result, such
            // as a long count, throws InvalidCastException.
            return (int)SqlHelper.ExecuteScalar(Connection.MdbConnection, CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// The get query count.
        /// </summary>
        /// <param name="sql">
        /// The sql.
        /// </param>
        /// <param name="parameters">
        /// The parameters.
        /// </param>
        /// <param name="connection">
        /// The connection.
        /// </param>
        /// <returns>
        /// The System.Int32.
        /// </returns>
        protected int GetQueryCount(string sql, OleDbParameter[] parameters, OleDbConnection connection)
        {
            return (int)SqlHelper.ExecuteScalar(connection, CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// The execute scalar.
        /// </summary>
        /// <param name="sql">
        /// The sql.
        /// </param>
        /// <param name="commandType">
        /// The command type.
        /// </param>
        /// <returns>
        /// The System.Int32.
        /// </returns>
        protected int ExecuteScalar(string sql, CommandType commandType)
        {
            OleDbParameter[] parameters = new OleDbParameter[0];
            // The same (int) unboxing as GetQueryCount applies to every ExecuteScalar overload.
            return (int)SqlHelper.ExecuteScalar(Connection.MdbConnection, commandType, sql, parameters);
        }

        /// <summary>
        /// The execute scalar.
        /// </summary>
        /// <param name="sql">
        /// The sql.
        /// </param>
        /// <param name="commandType">
        /// The command type.
        /// </param>
        /// <param name="parameters">
        /// The parameters.
        /// </param>
        /// <returns>
        /// The System.Int32.
        /// </returns>
        protected int ExecuteScalar(string sql, CommandType commandType, params OleDbParameter[] parameters)
        {
            return (int)SqlHelper.ExecuteScalar(Connection.MdbConnection, commandType, sql, parameters);
        }

        /// <summary>
        /// The execute scalar.
        /// </summary>
        /// <param name="sql">
        /// The sql.
        /// </param>
        /// <param name="commandType">
        /// The command type.
        /// </param>
        /// <param name="parameters">
        /// The parameters.
        /// </param>
        /// <param name="connection">
        /// The connection.
        /// </param>
        /// <returns>
        /// The System.Int32.
        /// </returns>
        protected int ExecuteScalar(string sql, CommandType commandType, OleDbParameter[] parameters, OleDbConnection connection)
        {
            return (int)SqlHelper.ExecuteScalar(connection, commandType, sql, parameters);
        }

        /// <summary>
        /// The execute non query.
        /// </summary>
        /// <param name="sql">
        /// The sql.
        /// </param>
        /// <param name="commandType">
        /// The command type.
        /// </param>
        /// <param name="parameters">
        /// The parameters.
        /// </param>
        /// <returns>
        /// The System.Int32.
        /// </returns>
        protected int ExecuteNonQuery(string sql, CommandType commandType, OleDbParameter[] parameters)
        {
            // Returns the rows affected as reported by SqlHelper.ExecuteNonQuery.
            return SqlHelper.ExecuteNonQuery(Connection.MdbConnection, commandType, sql, parameters);
        }

        /// <summary>
        /// The execute non query.
        /// </summary>
        /// <param name="sql">
        /// The sql.
        /// </param>
        /// <param name="commandType">
        /// The command type.
        /// </param>
        /// <returns>
        /// The System.Int32.
        /// </returns>
        protected int ExecuteNonQuery(string sql, CommandType commandType)
        {
            return SqlHelper.ExecuteNonQuery(Connection.MdbConnection, commandType, sql, new OleDbParameter[0]);
        }

        /// <summary>
        /// The execute non query.
        /// </summary>
        /// <param name="sql">
        /// The sql.
        /// </param>
        /// <param name="commandType">
        /// The command type.
        /// </param>
        /// <param name="parameters">
        /// The parameters.
        /// </param>
        /// <param name="connection">
        /// The connection.
        /// </param>
        /// <returns>
        /// The System.Int32.
        /// </returns>
        protected int ExecuteNonQuery(
            string sql, CommandType commandType, OleDbParameter[] parameters, OleDbConnection connection)
        {
            return SqlHelper.ExecuteNonQuery(connection, commandType, sql, parameters);
        }

        /// <summary>
        /// The execute non query straight.
        /// </summary>
        /// <param name="sql">
        /// The sql.
        /// </param>
        /// <param name="commandType">
        /// The command type.
        /// </param>
        /// <param name="parameters">
        /// The parameters.
        /// </param>
        protected void ExecuteNonQueryStraight(string sql, CommandType commandType, OleDbParameter[] parameters)
        {
            // Same as ExecuteNonQuery, but the rows-affected count is thrown away.
            SqlHelper.ExecuteNonQuery(Connection.MdbConnection, commandType, sql, parameters);
        }

        /// <summary>
        /// The execute non query straight.
        /// </summary>
        /// <param name="sql">
        /// The sql.
        /// </param>
        /// <param name="commandType">
        /// The command type.
        /// </param>
        /// <param name="parameters">
        /// The parameters.
        /// </param>
        /// <param name="connection">
        /// The connection.
        /// </param>
        protected void ExecuteNonQueryStraight(
            string sql, CommandType commandType, OleDbParameter[] parameters, OleDbConnection connection)
        {
            SqlHelper.ExecuteNonQuery(connection, commandType, sql, parameters);
        }

        #endregion

        #endregion
    }
}
