/*
 * Reads GroupsCodes, which maps a product code to its groups, and checks those groups against
 * GroupsFiltered or GroupsCompatible. Each method parses the code text to a long and puts that
 * number into the SQL. The two checks count the rows of an inner join and return true when the
 * count is above zero.
 */
using System.Data;

namespace SG2008.DataManagement.DataAccessLayer
{
    #region  DAL Groups - the tableGroups has the idProductCode -> IDGroup for all prioriy groups 

    /// <summary>
    /// Data Access Layer for Groups Codes
    /// </summary>
    public class DalSqlGroupsCodes : DalSqlBase
    {
        #region Constructors
        public DalSqlGroupsCodes()
            : base()
        {
        }
        #endregion

        #region DAL methods

  
        public DataTable GetGroupsFromCode(string idProductCode)
        {
            long idCode;
            // The TryParse result is ignored: for "abc" or null, idCode stays 0, so the query
            // looks for IDProductCode = 0 instead of failing.
            long.TryParse(idProductCode, out idCode);

            string sc = "SELECT IDGroup FROM GroupsCodes WHERE IDProductCode = " + idCode + " ";

            return ReadDataTable(sc);
        }

        /// <summary>
        /// Check if there is anyGroups(in TableGroupsCodes for this IDProductCode) in filters
        /// </summary>
        /// <returns></returns>
        public bool HasAnActiveGroupsThisCode(string idProductCode)
        {
            bool rtv = false;

            long idCode;
            long.TryParse(idProductCode, out idCode);

            string sc = "SELECT count(*) AS Numero FROM (SELECT IDGroup FROM GroupsCodes WHERE IDProductCode = " + idCode + ") AS TableGroup " +
                        "INNER JOIN GroupsFiltered ON GroupsFiltered.IDGroupFiltered=TableGroup.IDGroup";

            // count(*) always returns exactly one row, so Rows[0] exists. Example: a code in
            // groups 5 and 7, with only 7 filtered, gives Numero 1, so the method returns true.
            if (int.Parse(ReadDataTable(sc).Rows[0]["Numero"].ToString()) > 0)
                rtv = true;

            return rtv;
        }

        /// <summary>
        /// Check if there is anyGroups(in TableGroupsCodes for this IDProductCode) in Compatible
        /// </summary>
        /// <returns></returns>
        public bool HasACompatibleGroupsThisCode(string idProductCode)
        {
            bool rtv = false;

            long idCode;
            long.TryParse(idProductCode, out idCode);

            // Same shape as the filtered check, but joined against GroupsCompatible.
            string sc = "SELECT count(*) AS Numero FROM (SELECT IDGroup FROM GroupsCodes WHERE IDProductCode = " + idCode + ") AS TableGroup " +
                        "INNER JOIN GroupsCompatible ON GroupsCompatible.IDGroupCompatible=TableGroup.IDGroup";

            if (int.Parse(ReadDataTable(sc).Rows[0]["Numero"].ToString()) > 0)
                rtv = true;

            return rtv;
        }
        #endregion



    }

    #endregion
}
