using System.Data;

namespace SG2008.DataManagement.DataAccessLayer
{
    /// <summary>
    /// connects to the standard Microsoft SQL-Server database and executes procedures
    /// </summary>
    public class DalSqlLanguages : DalSqlBase
    {
        public DalSqlLanguages()
        {
        }

        public DataTable GetAllGuiLanguages()
        {
            string sqlQuery = 
        "SELECT IDLanguage, LanguageName "
        + "FROM Languages "
        + "WHERE IsGuiLanguage = True "
        + "ORDER BY LanguageName";

            return this.ReadDataTable(sqlQuery);

        }

        /// <summary>
        /// Returns the id of the communication language with the given country code.
        /// If the country code doesn't exist, the id for language English is returned.
        /// </summary>
        public int GetIdLanguage(string code)
        {
            
            int idLanguage = -1;
            string sql;
            
            // Single quotes are doubled so a code like O'X stays inside the string literal; a null
            // code becomes an empty string.
            sql = @"SELECT IDLanguage FROM Languages" 
                + " WHERE CodeLanguage = '" + (code ?? string.Empty).Replace("'", "''") + "'";

            try
            {
                // The result is taken from ExecuteScalar as it stands; an unknown code does not by
                // itself reach the English fallback here.
                idLanguage = this.ExecuteScalar(sql, CommandType.Text);
            }
            catch
            {
                // English is looked up only when the first query throws; a failure here is not
                // caught and passes to the caller.
                sql = @"SELECT IDLanguage FROM Languages" 
                    + " WHERE CodeLanguage = 'EN'";

                idLanguage = this.ExecuteScalar(sql, CommandType.Text);
            }


            return idLanguage;

        }

    }
}
