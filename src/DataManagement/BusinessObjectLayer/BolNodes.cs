using System.Data;
using SG2008.DataManagement.DataAccessLayer;

namespace SG2008.DataManagement.BusinessObjectLayer
{
    #region  BOL Nodes



    /// <summary>
    /// Business Objet Layer for Nodes
    /// </summary>
    public class BolNodes : Bol
    {
        #region Auxiliar DAL
        DalSqlNodes dalNodes;

        #endregion

        #region constructors
        public BolNodes()
            : base()
        {
            dalNodes = new DalSqlNodes();
        }
        #endregion


        #region BOL public methods




        /// <summary>
        /// Get all Nodes
        /// </summary>
        /// <param name="excludedProducers">Nodes from this producers will be excluded</param>
        /// <returns></returns>
        public DataTable GetAllNodes(string excludedProducers)
        {
            return dalNodes.GetAllNodes(excludedProducers);
        }
        #endregion


    }

    #endregion
}
