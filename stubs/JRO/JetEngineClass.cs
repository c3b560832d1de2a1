// Stand-in for JRO (Jet Replication Objects, a COM library): JetEngineClass.CompactDatabase compacts the catalogue with
// SQLite's VACUUM INTO through Mono.Data.Sqlite; written for this project, only the members SG2008 uses.
using System.Data.OleDb;
using Mono.Data.Sqlite;

namespace JRO
{
    /// <summary>
    /// The Jet engine's maintenance functions.
    /// </summary>
    public class JetEngineClass
    {
        /// <summary>
        /// Writes a compacted copy of the source database to the destination file; both are Jet connection strings.
        /// Throws when the source is missing or the destination already exists.
        /// </summary>
        public void CompactDatabase(string sourceConnection, string destConnection)
        {
            using (SqliteConnection connection = new SqliteConnection(JetSql.SqliteConnectionString(JetSql.DataSource(sourceConnection))))
            {
                connection.Open();
                using (SqliteCommand command = new SqliteCommand("VACUUM INTO @destination", connection))
                {
                    command.Parameters.Add(new SqliteParameter("@destination", JetSql.DataSource(destConnection)));
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
