// Stand-in for System.Data.OleDb's OleDbCommand on the Jet provider: runs Jet SQL on SQLite through Mono.Data.Sqlite,
// rewriting SELECT TOP n into LIMIT n and binding ? placeholders by position; written for this project, only the members
// SG2008 uses.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// A Jet SQL statement with positional parameters.
    /// </summary>
    public sealed class OleDbCommand : IDisposable
    {
        /// <summary>
        /// Initializes a new instance of the OleDbCommand class.
        /// </summary>
        public OleDbCommand()
        {
            this.CommandType = CommandType.Text;
            this.Parameters = new OleDbParameterCollection();
        }

        /// <summary>
        /// Gets or sets the connection the command runs on.
        /// </summary>
        public OleDbConnection Connection { get; set; }

        /// <summary>
        /// Gets or sets the Jet SQL text.
        /// </summary>
        public string CommandText { get; set; }

        /// <summary>
        /// Gets or sets the command type (kept only: the text is always run as SQL).
        /// </summary>
        public CommandType CommandType { get; set; }

        /// <summary>
        /// Gets or sets the transaction (kept only: nothing in SG2008 begins one).
        /// </summary>
        public OleDbTransaction Transaction { get; set; }

        /// <summary>
        /// Gets the parameters, bound in order to the ? placeholders.
        /// </summary>
        public OleDbParameterCollection Parameters { get; private set; }

        /// <summary>
        /// Runs the statement and returns the number of rows changed.
        /// </summary>
        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = this.CreateSqliteCommand())
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs the query and returns the first column of the first row (Int32 for an integer that fits), or null.
        /// </summary>
        public object ExecuteScalar()
        {
            using (SqliteCommand command = this.CreateSqliteCommand())
            {
                return JetSql.Narrow(command.ExecuteScalar());
            }
        }

        /// <summary>
        /// Runs the query and returns a reader over its rows.
        /// </summary>
        public OleDbDataReader ExecuteReader()
        {
            SqliteCommand command = this.CreateSqliteCommand();
            return new OleDbDataReader(command, command.ExecuteReader());
        }

        /// <summary>
        /// Releases the command (it holds nothing between runs).
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns a SQLite command on the open connection with the SQL translated and the parameters bound.
        /// </summary>
        internal SqliteCommand CreateSqliteCommand()
        {
            int placeholders;
            SqliteCommand command = new SqliteCommand(JetSql.Translate(this.CommandText, out placeholders), this.Connection.Sqlite);
            if (placeholders > this.Parameters.Count)
            {
                command.Dispose();
                throw new InvalidOperationException("No value given for one or more required parameters.");
            }

            for (int i = 0; i < placeholders; i++)
            {
                command.Parameters.Add(new SqliteParameter("@p" + i, this.Parameters[i].Value ?? DBNull.Value));
            }

            return command;
        }
    }
}
