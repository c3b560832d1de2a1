/*
 * Business-layer pass-through for product codes. The constructor creates a DalSqlProductsCodes
 * instance, and both methods forward their arguments and return the data layer's count or filtered
 * DataTable unchanged, so any filtering rules live there.
 */
using System.Data;
using System.Data.OleDb;
using SG2008.DataManagement.DataAccessLayer;

namespace SG2008.DataManagement.BusinessObjectLayer
{
    /// <summary>
    /// Summary description for BolProductsCodes.
    /// </summary>
    public class BolProductsCodes : Bol
    {
        private DalSqlProductsCodes dalProductsCodes;

        public BolProductsCodes()
        {
            dalProductsCodes = new DalSqlProductsCodes();
        }

        public int GetAllFilterableCodesCount()
        {
            return dalProductsCodes.GetAllFilterableCodesCount();
        }

        public DataTable GetFilteredCodes(string code, string description)
        {
            return dalProductsCodes.GetFilteredCodes(code, description);
        }
    }
}
