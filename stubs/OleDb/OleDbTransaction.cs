// Stand-in for System.Data.OleDb's OleDbTransaction: written for this project, only the members SG2008 uses.
// SqlHelper names the type in signatures but nothing in SG2008 begins a transaction, so nothing creates one.
namespace System.Data.OleDb
{
    /// <summary>
    /// A transaction on an OleDbConnection.
    /// </summary>
    public sealed class OleDbTransaction
    {
        /// <summary>
        /// Initializes a new instance of the OleDbTransaction class on a connection.
        /// </summary>
        internal OleDbTransaction(OleDbConnection connection)
        {
            this.Connection = connection;
        }

        /// <summary>
        /// Gets the connection the transaction belongs to.
        /// </summary>
        public OleDbConnection Connection { get; private set; }
    }
}
