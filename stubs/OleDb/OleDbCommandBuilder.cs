// Stand-in for System.Data.OleDb's OleDbCommandBuilder: the adapter it is given lets Mono.Data.Sqlite's
// SqliteCommandBuilder make its insert, update and delete commands; written for this project, only the members SG2008 uses.
namespace System.Data.OleDb
{
    /// <summary>
    /// Makes an OleDbDataAdapter's insert, update and delete commands from its select command.
    /// </summary>
    public sealed class OleDbCommandBuilder
    {
        /// <summary>
        /// Initializes a new instance of the OleDbCommandBuilder class for an adapter.
        /// </summary>
        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            adapter.HasCommandBuilder = true;
        }
    }
}
