/*
 * Business-layer pass-through to a DalSqlFiles instance created in the constructor:
 * GetFilesForNode forwards the node ID and excluded-language list and returns the data layer's
 * table unchanged.
 */
using System.Data;
using System.Data.OleDb;
using SG2008.DataManagement.DataAccessLayer;

namespace SG2008.DataManagement.BusinessObjectLayer
{
    /// <summary>
    /// Summary description for BolFiles.
    /// </summary>
    public class BolFiles : Bol
    {
        private DalSqlFiles dalFiles;

        public BolFiles()
        {
            dalFiles = new DalSqlFiles();
        }

        public DataTable GetFilesForNode(string idNode, string languageToExclude)
        {
            return dalFiles.GetFilesForNode(idNode, languageToExclude);
        }
    }
}
