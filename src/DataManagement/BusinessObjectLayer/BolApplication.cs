using System;
using System.Data;
using SG2008.DataManagement.DataAccessLayer;

namespace SG2008.DataManagement.BusinessObjectLayer
{
    #region BOL application

    /// <summary>
    /// Business Objet Layer Application
    /// </summary>
    public static class BolApplication
    {
        #region store this language in configuration as default language

        /// <summary>
        /// Fallback language id used when a lookup in the requested language returns nothing; it
        /// matches the default SelectedApplicationLanguage setting of 2.
        /// </summary>
        static string idDefaultLanguage = "2";


        #endregion


        #region Connection methods

        public enum TargetDataBase
        {
            SG2008Data,
            SG2008Translations
        }



        /// <summary>
        /// open connection in MDB standard database SG2008Data.mdb
        /// </summary>
        public static void MdbConnectionOpen()
        {
            // Opens the main data database; use the overload to open the translations database.
            Connection.MdbConnectionOpen(BolApplication.TargetDataBase.SG2008Data);
        }


        /// <summary>
        /// open connection in MDB by parameters
        /// </summary>
        /// <param name="targetDataBase">MDB file</param>
        public static void MdbConnectionOpen(TargetDataBase targetDataBase)
        {
            Connection.MdbConnectionOpen(targetDataBase);
        }

        /// <summary>
        /// Close MDB connections
        /// </summary>
        public static void MdbConnectionClose()
        {
            Connection.MdbConnectionClose();
        }
        #endregion

        #region App Query Wrappers

        public static void ExecuteUpdateCommand(string sql)
        {
            // A new DAL object is created on every call, so no state is shared between queries.
            DalSqlApplication dalSql = new DalSqlApplication();

            dalSql.ExecuteUpdateCommand(sql);
        }

        public static DataTable ReadDataTable(string sql)
        {
            DalSqlApplication dalSql = new DalSqlApplication();

            return dalSql.ReadDataTable(sql);
        }

        #endregion

        #region Translations

        /// <summary>
        /// Doubles single quotes so the text can be used inside a SQL literal
        /// </summary>
        private static string EscapeSql(string text)
        {
            // Doubles single quotes so form and object names cannot end the SQL literal early,
            // e.g. O'Neil becomes O''Neil. Null stays null.
            return text == null ? null : text.Replace("'", "''");
        }

        /// <summary>
        /// Get translation for form and idObject
        /// </summary>
        /// <param name="formReference">Form.name</param>
        /// <param name="idObject">Control name (see master_data_checks)</param>
        /// <returns>translated String (if exist)</returns>
        public static string GetTranslation(string formReference, string idObject)
        {
            // Uses the language chosen at runtime; the overload below takes it as a parameter.
            int IdLanguage = Program.IdLanguage;
            string sc = "SELECT [Translation] FROM   Translations WHERE  FormReference = '" + EscapeSql(formReference) + "' AND    IdObject = '" + EscapeSql(idObject) + "' AND    IdLanguage = " + IdLanguage + " ";
            DataTable dt = new DalSqlApplication().ReadDataTable(sc);
            string rtv = String.Empty;
            // Only the first matching row is used if several exist.
            if (dt.Rows.Count > 0)
            {
                rtv = dt.Rows[0][0].ToString();
            }

            //if no translation exists return default language
            if (rtv == String.Empty)
            {
                sc = "SELECT [Translation] FROM   Translations WHERE  FormReference = '" + EscapeSql(formReference) + "' AND    IdObject = '" + EscapeSql(idObject) + "' AND    IdLanguage = " + idDefaultLanguage + " ";
                dt = new DalSqlApplication().ReadDataTable(sc);
                if (dt.Rows.Count > 0)
                {
                    rtv = dt.Rows[0][0].ToString();
                }
            }

            // Returns an empty string when neither language has a translation.
            return rtv;
        }

        /// <summary>
        /// Get translation for form and idObject
        /// </summary>
        /// <param name="formReference">Form.name</param>
        /// <param name="idObject">Control name (see master_data_checks)</param>
        /// <returns>translated String (if exist)</returns>
        public static string GetTranslation(string formReference, string idObject, int idLanguage)
        {
            string sc = "SELECT [Translation] FROM   Translations WHERE  FormReference = '" + EscapeSql(formReference) + "' AND    IdObject = '" + EscapeSql(idObject) + "' AND    IdLanguage = " + idLanguage + " ";
            DataTable dt = new DalSqlApplication().ReadDataTable(sc);
            string rtv = String.Empty;
            if (dt.Rows.Count > 0)
            {
                rtv = dt.Rows[0][0].ToString();
            }

            //if no translation exists return default language
            if (rtv == String.Empty)
            {
                sc = "SELECT [Translation] FROM   Translations WHERE  FormReference = '" + EscapeSql(formReference) + "' AND    IdObject = '" + EscapeSql(idObject) + "' AND    IdLanguage = " + idDefaultLanguage + " ";
                dt = new DalSqlApplication().ReadDataTable(sc);
                if (dt.Rows.Count > 0)
                {
                    rtv = dt.Rows[0][0].ToString();
                }
            }

            return rtv;
        }
        #endregion

        #region Groups


        /// <summary>
        /// You can set the GroupsFiltered using FilterCaseOne FilterCaseTwo FilterCaseThree
        /// Type or delete in Table IDGroupFiltered the respective Priority(s)Group(s)  
        /// delete all table and write the new groups
        /// </summary>
        /// <param name="groups">IDGroup separated by Program.separator</param>
        public static void ResetTablesGroupsFiltered(string groups)
        {
            // The whole table is replaced: first every row is deleted, then one row is inserted
            // per id.
            string[] filtered = groups.Split(Program.separator);

            // The delete runs even when no valid id follows, so an empty or unparsable list leaves
            // GroupsFiltered empty.
            string sc = "DELETE FROM GroupsFiltered   ";
            BolApplication.ExecuteUpdateCommand(sc);

            sc = "INSERT INTO GroupsFiltered(IdGroupFiltered) VALUES(@VALUE@)  ";
            for (int i = 0; i < filtered.Length; i++)
            {
                long idGroup;
                // Non-numeric entries, such as the empty piece left by a trailing separator, are
                // skipped. Duplicate ids are inserted once each time they appear.
                if (long.TryParse(filtered[i], out idGroup))
                    BolApplication.ExecuteUpdateCommand(sc.Replace("@VALUE@", idGroup.ToString()));
            }

        }


        #endregion
    } 
    #endregion
}
