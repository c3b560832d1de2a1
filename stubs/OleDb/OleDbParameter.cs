// Stand-in for System.Data.OleDb's OleDbParameter: written for this project, only the members SG2008 uses.
// Parameters bind by position to the ? placeholders, as with Jet; names are ignored.
namespace System.Data.OleDb
{
    /// <summary>
    /// A value for one ? placeholder of an OleDbCommand.
    /// </summary>
    public sealed class OleDbParameter
    {
        /// <summary>
        /// Initializes a new instance of the OleDbParameter class with a name and a value.
        /// </summary>
        public OleDbParameter(string name, object value)
        {
            this.ParameterName = name;
            this.Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the OleDbParameter class with a name and a type.
        /// </summary>
        public OleDbParameter(string name, OleDbType dataType)
        {
            this.ParameterName = name;
            this.OleDbType = dataType;
        }

        /// <summary>
        /// Initializes a new instance of the OleDbParameter class with a name, a type and a size (SQLite needs no size).
        /// </summary>
        public OleDbParameter(string name, OleDbType dataType, int size)
            : this(name, dataType)
        {
        }

        /// <summary>
        /// Gets or sets the name (not used for binding).
        /// </summary>
        public string ParameterName { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        public OleDbType OleDbType { get; set; }

        /// <summary>
        /// Gets or sets the direction (kept only: every value is bound as input, Jet SQL text has no output values).
        /// </summary>
        public ParameterDirection Direction { get; set; } = ParameterDirection.Input;

        /// <summary>
        /// Gets or sets the value; null or DBNull binds NULL.
        /// </summary>
        public object Value { get; set; }
    }
}
