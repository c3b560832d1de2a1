using System.Data;
using SG2008.DataManagement.DataAccessLayer;

namespace SG2008.DataManagement.BusinessObjectLayer
{
    #region  BOL Properties

    /// <summary>
    /// Business Objet Layer for Properties
    /// </summary>
    public class BolProperties : Bol
    {
        #region Auxiliar DAL
        DalSqlProperties dalProperties;

        #endregion

        #region constructors
        public BolProperties()
            : base()
        {
            dalProperties = new DalSqlProperties();
        }
        #endregion

        #region BOL public methods

        /// <summary>
        /// The property types shown in the comparison (IdPropertyType, Description), in display
        /// order.
        /// </summary>
        public DataTable GetPropertyTypes()
        {
            return dalProperties.GetPropertyTypes();
        }

        /// <summary>
        /// The property's description in Program.IdLanguage, else its code.
        /// </summary>
        public string GetPropertyDescription(string codeProperty)
        {
            return dalProperties.GetPropertyDescription(codeProperty);
        }

        /// <summary>
        /// The comparison rows of one property type for the two groups, each with the positive and
        /// negative comment for the non-DRAVEVIO producer (empty where there is none).
        /// </summary>
        public DataTable GetPropertiesComparisonByType(int idPropertyType, int compareGroupId, int withGroupId, int nonDravevioProducerId, int idType, int idRangesOfApplications, int idTypology)
        {
            DataTable dataTable = dalProperties.GetPropertiesComparisonByType(idPropertyType, compareGroupId, withGroupId, nonDravevioProducerId, idType, idRangesOfApplications, idTypology);

            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                int idProperty = int.Parse(dataTable.Rows[i]["IDProperty"].ToString());

                dataTable.Rows[i]["PositiveComment"] = GetComment("plus", idProperty, nonDravevioProducerId, idType, idRangesOfApplications, idTypology);
                dataTable.Rows[i]["NegativeComment"] = GetComment("minus", idProperty, nonDravevioProducerId, idType, idRangesOfApplications, idTypology);
            }

            return dataTable;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// The comment's text, or an empty string when there is none.
        /// </summary>
        private string GetComment(string target, int idProperty, int nonDravevioProducerId, int idType, int idRangesOfApplications, int idTypology)
        {
            DataTable comment = dalProperties.GetComment(target, idProperty, nonDravevioProducerId, idType, idRangesOfApplications, idTypology);

            return comment.Rows.Count > 0 ? comment.Rows[0][0].ToString() : string.Empty;
        }

        #endregion
    }

    #endregion
}
