// Stand-in for System.Data.OleDb's OleDbParameterCollection: written for this project, only the members SG2008 uses.
using System.Collections.ObjectModel;

namespace System.Data.OleDb
{
    /// <summary>
    /// The parameters of an OleDbCommand, in placeholder order.
    /// </summary>
    public sealed class OleDbParameterCollection : Collection<OleDbParameter>
    {
    }
}
