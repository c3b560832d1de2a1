// Stand-in for System.Data.OleDb's OleDbType: written for this project; only the Jet column kinds of the catalogue
// (Long, Yes/No, Double, Date/Time, Text, Memo), with the OLE DB type numbers.
namespace System.Data.OleDb
{
    /// <summary>
    /// The data type of an OleDbParameter; SQLite binds values by their own type, so it is only kept.
    /// </summary>
    public enum OleDbType
    {
        /// <summary>A 32-bit integer (Jet Long).</summary>
        Integer = 3,

        /// <summary>A double-precision number.</summary>
        Double = 5,

        /// <summary>A date and time.</summary>
        Date = 7,

        /// <summary>A Boolean (Jet Yes/No).</summary>
        Boolean = 11,

        /// <summary>A Unicode text (Jet Text).</summary>
        VarWChar = 202,

        /// <summary>A long Unicode text (Jet Memo).</summary>
        LongVarWChar = 203
    }
}
