/*
 * Business-layer pass-through for product-code group queries. The constructor creates one
 * DalSqlGroupsCodes instance. Each of the three methods forwards the product code ID to the
 * same-named data-layer method and returns its DataTable or boolean answer unchanged, with no
 * checks or caching here.
 */
using System.Data;
using System.Data.OleDb;
using SG2008.DataManagement.DataAccessLayer;

namespace SG2008.DataManagement.BusinessObjectLayer
{
    /// <summary>
    /// Summary description for BolGroupsCodes.
    /// </summary>
    public class BolGroupsCodes : Bol
    {
        private DalSqlGroupsCodes dalGroupsCodes;

        public BolGroupsCodes()
        {
            dalGroupsCodes = new DalSqlGroupsCodes();
        }

        public DataTable GetGroupsFromCode(string idProductCode)
        {
            return dalGroupsCodes.GetGroupsFromCode(idProductCode);
        }

        public bool HasAnActiveGroupsThisCode(string idProductCode)
        {
            return dalGroupsCodes.HasAnActiveGroupsThisCode(idProductCode);
        }

        public bool HasACompatibleGroupsThisCode(string idProductCode)
        {
            return dalGroupsCodes.HasACompatibleGroupsThisCode(idProductCode);
        }
    }
}
