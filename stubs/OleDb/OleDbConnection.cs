// Stand-in for System.Data.OleDb's OleDbConnection on the Jet provider: opens the .mdb file named by the Jet
// connection string as a SQLite database through Mono.Data.Sqlite; written for this project, only the members SG2008 uses.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// A connection to a catalogue file given by a Jet connection string.
    /// </summary>
    public sealed class OleDbConnection : IDisposable
    {
        /// <summary>
        /// The file named by the connection string's Data Source.
        /// </summary>
        private readonly string path;

        /// <summary>
        /// Initializes a new instance of the OleDbConnection class for a Jet connection string.
        /// </summary>
        public OleDbConnection(string connectionString)
        {
            this.path = JetSql.DataSource(connectionString);
        }

        /// <summary>
        /// Gets whether the connection is open or closed.
        /// </summary>
        public ConnectionState State
        {
            get
            {
                return this.Sqlite == null ? ConnectionState.Closed : this.Sqlite.State;
            }
        }

        /// <summary>
        /// Gets the SQLite connection while open.
        /// </summary>
        internal SqliteConnection Sqlite { get; private set; }

        /// <summary>
        /// Opens the file; throws when it is missing, and never creates it.
        /// </summary>
        public void Open()
        {
            SqliteConnection sqlite = new SqliteConnection(JetSql.SqliteConnectionString(this.path));
            sqlite.Open();
            this.Sqlite = sqlite;
        }

        /// <summary>
        /// Closes the connection; closing a closed connection does nothing.
        /// </summary>
        public void Close()
        {
            if (this.Sqlite != null)
            {
                this.Sqlite.Dispose();
                this.Sqlite = null;
            }
        }

        /// <summary>
        /// Closes the connection.
        /// </summary>
        public void Dispose()
        {
            this.Close();
        }
    }
}
