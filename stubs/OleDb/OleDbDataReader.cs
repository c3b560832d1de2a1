// Stand-in for System.Data.OleDb's OleDbDataReader: reads SQLite rows through Mono.Data.Sqlite with Int64 values that
// fit returned as Int32 (Jet's Long); written for this project, only the members SG2008 uses.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// A forward-only reader over the rows of an OleDbCommand's query.
    /// </summary>
    public sealed class OleDbDataReader : IDisposable
    {
        /// <summary>
        /// The command, kept until the reader closes.
        /// </summary>
        private readonly SqliteCommand command;

        /// <summary>
        /// The SQLite reader.
        /// </summary>
        private readonly SqliteDataReader reader;

        /// <summary>
        /// Initializes a new instance of the OleDbDataReader class.
        /// </summary>
        internal OleDbDataReader(SqliteCommand command, SqliteDataReader reader)
        {
            this.command = command;
            this.reader = reader;
        }

        /// <summary>
        /// Gets the number of columns.
        /// </summary>
        public int FieldCount
        {
            get
            {
                return this.reader.FieldCount;
            }
        }

        /// <summary>
        /// Gets the value of a column of the current row.
        /// </summary>
        public object this[int ordinal]
        {
            get
            {
                return this.GetValue(ordinal);
            }
        }

        /// <summary>
        /// Gets the value of a named column of the current row.
        /// </summary>
        public object this[string name]
        {
            get
            {
                return this.GetValue(this.reader.GetOrdinal(name));
            }
        }

        /// <summary>
        /// Moves to the next row; false when there is none.
        /// </summary>
        public bool Read()
        {
            return this.reader.Read();
        }

        /// <summary>
        /// Returns the name of a column.
        /// </summary>
        public string GetName(int ordinal)
        {
            return this.reader.GetName(ordinal);
        }

        /// <summary>
        /// Returns the value of a column of the current row (DBNull for NULL, Int32 for an integer that fits).
        /// </summary>
        public object GetValue(int ordinal)
        {
            return JetSql.Narrow(this.reader.GetValue(ordinal));
        }

        /// <summary>
        /// Closes the reader and its command.
        /// </summary>
        public void Close()
        {
            this.reader.Dispose();
            this.command.Dispose();
        }

        /// <summary>
        /// Closes the reader.
        /// </summary>
        public void Dispose()
        {
            this.Close();
        }
    }
}
