/*
 * Business-layer pass-through that hands file-language requests to its own DalSqlFileLanguages
 * instance, created in the constructor, and returns the DataTable unchanged.
 */
using System.Data;
using System.Data.OleDb;
using SG2008.DataManagement.DataAccessLayer;

namespace SG2008.DataManagement.BusinessObjectLayer
{
    /// <summary>
    /// Summary description for BolFileLanguages.
    /// </summary>
    public class BolFileLanguages : Bol
    {
        private DalSqlFileLanguages dalFileLanguages;

        public BolFileLanguages()
        {
            dalFileLanguages = new DalSqlFileLanguages();
        }

        public DataTable GetAllFileLanguages()
        {
            return dalFileLanguages.GetAllFileLanguages();
        }
    }
}
