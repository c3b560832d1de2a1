/*
 * Business-layer pass-through for property values, holding one DalSqlPropertyValues instance
 * created in the constructor. Each method forwards its arguments unchanged. GetPropertyValues and
 * GetPropertyValueIdByCodePropertyAndValue return results, while the three Set methods return
 * nothing, so whatever they produce stays within the data layer.
 */
using System.Data;
using System.Data.OleDb;
using SG2008.DataManagement.DataAccessLayer;

namespace SG2008.DataManagement.BusinessObjectLayer
{
    /// <summary>
    /// Summary description for BolPropertyValues.
    /// </summary>
    public class BolPropertyValues : Bol
    {
        private DalSqlPropertyValues dalPropertyValues;

        public BolPropertyValues()
        {
            dalPropertyValues = new DalSqlPropertyValues();
        }

        public DataTable GetPropertyValues(string propertyKey
            , bool excludeNonSearchedGroupsCompare
            , bool excludeNonSearchedGroupsWith
            , bool forceCompatibility
            , bool excludePropertyValuesNonDRAVEVIO)
        {
            return dalPropertyValues.GetPropertyValues(
                propertyKey, excludeNonSearchedGroupsCompare, excludeNonSearchedGroupsWith, forceCompatibility, excludePropertyValuesNonDRAVEVIO);
        }

        /// <summary>
        /// joinsCondition is handed down as a ready-made string; this layer neither builds nor
        /// checks it.
        /// </summary>
        public void SetGroupsFilteredByPropertyValues(string joinsCondition, string targetProperty, bool forceCompatibility)
        {
            dalPropertyValues.SetGroupsFilteredByPropertyValues(joinsCondition, targetProperty, forceCompatibility);
        }
        public void SetPropertyValuesFilteredByFilteredGroupsCompare()
        {
            dalPropertyValues.SetPropertyValuesFilteredByFilteredGroupsCompare();
        }

        public void SetPropertyValuesFilteredByFilteredGroupsWith()
        {
            dalPropertyValues.SetPropertyValuesFilteredByFilteredGroupsWith();
        }

        /// <summary>
        /// Returns whatever ID the data layer finds for the code and value pair; this layer adds no
        /// handling for a missing match.
        /// </summary>
        public int GetPropertyValueIdByCodePropertyAndValue(string codeProperty, string value)
        {
            return dalPropertyValues.GetPropertyValueIdByCodePropertyAndValue(codeProperty, value);
        }
    }
}
