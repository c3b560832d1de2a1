// Stand-in for System.Data.OleDb's OleDbDataAdapter: fills and updates through Mono.Data.Sqlite's SqliteDataAdapter,
// with Int64 columns whose values all fit made Int32 (Jet's Long); written for this project, only the members SG2008 uses.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Fills a DataSet from a select command and writes a DataTable's changes back.
    /// </summary>
    public sealed class OleDbDataAdapter : IDisposable
    {
        /// <summary>
        /// The select command.
        /// </summary>
        private readonly OleDbCommand selectCommand;

        /// <summary>
        /// Initializes a new instance of the OleDbDataAdapter class with its select command.
        /// </summary>
        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            this.selectCommand = selectCommand;
        }

        /// <summary>
        /// Gets or sets whether an OleDbCommandBuilder makes the insert, update and delete commands.
        /// </summary>
        internal bool HasCommandBuilder { get; set; }

        /// <summary>
        /// Adds the query's rows to the data set as the table "Table" and returns their number.
        /// </summary>
        public int Fill(DataSet dataSet)
        {
            using (SqliteCommand command = this.selectCommand.CreateSqliteCommand())
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(command))
            {
                DataTable table = new DataTable("Table");
                int rows = adapter.Fill(table);
                dataSet.Tables.Add(JetSql.NarrowColumns(table));
                return rows;
            }
        }

        /// <summary>
        /// Writes the table's added, changed and deleted rows with the commands of the command builder.
        /// </summary>
        public int Update(DataTable dataTable)
        {
            using (SqliteCommand command = this.selectCommand.CreateSqliteCommand())
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(command))
            using (SqliteCommandBuilder builder = this.HasCommandBuilder ? new SqliteCommandBuilder(adapter) : null)
            {
                return adapter.Update(dataTable);
            }
        }

        /// <summary>
        /// Releases the adapter (it holds nothing between calls).
        /// </summary>
        public void Dispose()
        {
        }
    }
}
