namespace SG2008.DataManagement.DataAccessLayer
{
    #region Using Directives

    using System.Data;

    #endregion

    /// <summary>
    /// The dal sql file languages.
    /// </summary>
    public class DalSqlFileLanguages : DalSqlBase
    {
        /// <summary>
        /// The get all file languages.
        /// </summary>
        /// <returns>
        /// The System.Data.DataTable.
        /// </returns>
        public DataTable GetAllFileLanguages()
        {
            // Runs on the shared connection, so the database holding the Languages table must be
            // the one currently open.
            string sql = "SELECT IDLanguage, LanguageName FROM Languages ";

            return this.ReadDataTable(sql);
        }
    }
}
