namespace SG2008.DataManagement.BaseObjects
{
    /// <summary>
    /// Base members for all classes involved in a SG2008 project
    /// </summary>
    public abstract class ProjectObjectBase
    {
        #region Private Fields

        /// <summary>
        /// The id.
        /// </summary>
        private int id;

        #endregion

        #region Public Properties

        /// <summary>
        ///   Gets or sets Id.
        /// </summary>
        public int Id
        {
            get
            {
                return this.id;
            }

            set
            {
                this.id = value;
            }
        }

        /// <summary>
        ///   Gets a value indicating whether IsEmpty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // -1 is the id every new object gets from the constructor, so IsEmpty stays true
                // until an id is assigned.
                return this.Id == -1;
            }
        }

        #endregion

        #region Methods

        #region Public Methods

        /// <summary>
        /// The to string.
        /// </summary>
        /// <returns>
        /// </returns>
        public abstract override string ToString();

        #endregion

        #region Internal Methods

        /// <summary>
        /// Initializes a new instance of the ProjectObjectBase class.
        /// </summary>
        internal ProjectObjectBase()
        {
            // Starts at -1 so a new object counts as empty; a real id has to be something other
            // than -1.
            this.Id = -1;
        }

        #endregion

        #endregion
    }
}
