using System.Data;
using System.Data.OleDb;

namespace SG2008.DataManagement.DataAccessLayer
{
    #region  DAL ProductsCodes - the product codes (code, description) tied to groups through GroupsCodes

    /// <summary>
    /// Data Access Layer for Products Codes
    /// </summary>
    public class DalSqlProductsCodes : DalSqlBase
    {
        #region Constructors
        public DalSqlProductsCodes()
            : base()
        {
        }
        #endregion

        #region DAL methods

        /// <summary>
        /// Number of product codes tied to at least one group, which are those a search can find.
        /// </summary>
        public int GetAllFilterableCodesCount()
        {
            string sc = "SELECT count(*) FROM ProductsCodes WHERE IDProductCode IN (SELECT IDProductCode FROM GroupsCodes)";

            return ExecuteScalar(sc, CommandType.Text);
        }

        /// <summary>
        /// The codes tied to groups (IDProductCode, Code, Description) whose code and description
        /// contain the given texts (an empty text matches all), ordered by code.
        /// </summary>
        public DataTable GetFilteredCodes(string code, string description)
        {
            string sc = "SELECT IDProductCode, Code, Description FROM ProductsCodes " +
                        "WHERE Code LIKE ? AND Description LIKE ? " +
                        "AND IDProductCode IN (SELECT IDProductCode FROM GroupsCodes) " +
                        "ORDER BY Code";

            return GetDataTable(sc, CommandType.Text, new OleDbParameter[] {
                new OleDbParameter("@Code", "%" + (code ?? string.Empty) + "%"),
                new OleDbParameter("@Description", "%" + (description ?? string.Empty) + "%") });
        }
        #endregion
    }

    #endregion
}
