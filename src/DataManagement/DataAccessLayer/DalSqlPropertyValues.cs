using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using SG2008.DataManagement.BusinessObjectLayer;

namespace SG2008.DataManagement.DataAccessLayer
{
    #region  DAL PropertyValues

    /// <summary>
    /// Data Access Layer for the property values of the cascading lists and the filtered groups
    /// behind them.
    /// </summary>
    public class DalSqlPropertyValues : DalSqlBase
    {
        #region Constructors
        public DalSqlPropertyValues()
            : base()
        {
        }
        #endregion

        #region DAL methods

        /// <summary>
        /// Returns the id of the value of the property whose stored Value is the encoded text, or -1
        /// when there is none (an unencrypted catalogue).
        /// </summary>
        public int GetPropertyValueIdByCodePropertyAndValue(string codeProperty, string value)
        {
            string sql = "SELECT PropertyValues.IDPropertyValue FROM PropertyValues " +
                         "INNER JOIN Properties ON Properties.IDProperty = PropertyValues.IDProperty " +
                         "WHERE Properties.CodeProperty = ? AND PropertyValues.[Value] = ?";

            DataTable dataTable = GetDataTable(sql, CommandType.Text, new OleDbParameter[] {
                new OleDbParameter("@CodeProperty", codeProperty ?? string.Empty),
                new OleDbParameter("@Value", Rijndael.Encode(value)) });

            if (dataTable.Rows.Count > 0)
                return int.Parse(dataTable.Rows[0]["IDPropertyValue"].ToString());

            return -1;
        }

        /// <summary>
        /// Narrows GroupsFiltered. joinsCondition holds JOIN clauses on GroupsFiltered, each ending
        /// in one extra closing parenthesis; an empty condition starts again from every group. Only
        /// groups with a value for targetProperty (when given) stay, and with forceCompatibility
        /// only groups also in GroupsCompatible.
        /// </summary>
        public void SetGroupsFilteredByPropertyValues(string joinsCondition, string targetProperty, bool forceCompatibility)
        {
            string idColumn;
            string sql;

            if (string.IsNullOrEmpty(joinsCondition))
            {
                idColumn = "Groups.IDGroup";
                sql = "SELECT DISTINCT Groups.IDGroup FROM Groups WHERE 1=1 ";
            }
            else
            {
                // One opening parenthesis for each JOIN, which closes one more than it opens.
                int joins = joinsCondition.Split(new string[] { "JOIN " }, StringSplitOptions.None).Length - 1;
                idColumn = "GroupsFiltered.IDGroupFiltered";
                sql = "SELECT DISTINCT GroupsFiltered.IDGroupFiltered FROM " + new string('(', joins) + "GroupsFiltered " + joinsCondition + " WHERE 1=1 ";
            }

            OleDbParameter[] parameters = new OleDbParameter[0];
            if (!string.IsNullOrEmpty(targetProperty))
            {
                sql += "AND " + idColumn + " IN (SELECT GroupsPropertyValues.IDGroup FROM GroupsPropertyValues " +
                       "INNER JOIN Properties ON Properties.IDProperty = GroupsPropertyValues.IDProperty " +
                       "WHERE Properties.CodeProperty = ?) ";
                parameters = new OleDbParameter[] { new OleDbParameter("@CodeProperty", targetProperty) };
            }

            if (forceCompatibility)
                sql += "AND " + idColumn + " IN (SELECT IDGroupCompatible FROM GroupsCompatible) ";

            DataTable dataTable = GetDataTable(sql, CommandType.Text, parameters);

            string groups = string.Empty;
            for (int i = 0; i < dataTable.Rows.Count; i++)
                groups += dataTable.Rows[i][0].ToString() + Program.separator;

            BolApplication.ResetTablesGroupsFiltered(groups);
        }

        /// <summary>
        /// Every value of the property in Rank order: IDPropertyValue, PropertyValue (its
        /// description in Program.IdLanguage, else the decoded value) and Enabled (-1 when a group
        /// in GroupsFiltered has it, else 0). The flags leave out the values of no searched group
        /// (Compare or With search), of no compatible group, or of no DRAVEVIO group.
        /// </summary>
        public DataTable GetPropertyValues(string propertyKey
            , bool excludeNonSearchedGroupsCompare
            , bool excludeNonSearchedGroupsWith
            , bool forceCompatibility
            , bool excludePropertyValuesNonDRAVEVIO)
        {
            string sql =
                "SELECT PropertyValues.IDPropertyValue, " +
                "       IIF(PropertyValuesLanguages.Description IS NULL, PropertyValues.[Value], PropertyValuesLanguages.Description) AS PropertyValue, " +
                "       IIF(EnabledValues.IDPropertyValueEnabled IS NULL, 0, -1) AS Enabled " +
                "FROM   (PropertyValues " +
                "       LEFT JOIN PropertyValuesLanguages " +
                "           ON (PropertyValuesLanguages.IDPropertyValue = PropertyValues.IDPropertyValue AND PropertyValuesLanguages.IDLanguage = ?)) " +
                "       LEFT JOIN (SELECT DISTINCT GroupsPropertyValues.IDPropertyValue AS IDPropertyValueEnabled " +
                "                  FROM GroupsPropertyValues " +
                "                  INNER JOIN GroupsFiltered ON GroupsFiltered.IDGroupFiltered = GroupsPropertyValues.IDGroup) AS EnabledValues " +
                "           ON EnabledValues.IDPropertyValueEnabled = PropertyValues.IDPropertyValue " +
                "WHERE  PropertyValues.IDProperty = (SELECT IDProperty FROM Properties WHERE CodeProperty = ?) ";

            List<OleDbParameter> parameters = new List<OleDbParameter>();
            parameters.Add(new OleDbParameter("@IDLanguage", Program.IdLanguage));
            parameters.Add(new OleDbParameter("@CodeProperty", propertyKey ?? string.Empty));

            if (excludeNonSearchedGroupsCompare)
                sql += "AND PropertyValues.IDPropertyValue IN (SELECT IDPropertyValueFilteredCompare FROM PropertyValuesFilteredCompare) ";

            if (excludeNonSearchedGroupsWith)
                sql += "AND PropertyValues.IDPropertyValue IN (SELECT IDPropertyValueFilteredWith FROM PropertyValuesFilteredWith) ";

            if (forceCompatibility)
                sql += "AND PropertyValues.IDPropertyValue IN (SELECT GroupsPropertyValues.IDPropertyValue FROM GroupsPropertyValues " +
                       "INNER JOIN GroupsCompatible ON GroupsCompatible.IDGroupCompatible = GroupsPropertyValues.IDGroup) ";

            if (excludePropertyValuesNonDRAVEVIO)
            {
                sql += "AND PropertyValues.IDPropertyValue IN (SELECT GroupsPropertyValues.IDPropertyValue FROM GroupsPropertyValues " +
                       "INNER JOIN Groups ON Groups.IDGroup = GroupsPropertyValues.IDGroup " +
                       "WHERE Groups.IDProducer = ?) ";
                parameters.Add(new OleDbParameter("@IDProducer", Program.IdDravevioFromMasterData));
            }

            sql += "ORDER BY PropertyValues.[Rank]";

            DataTable dataTable = GetDataTable(sql, CommandType.Text, parameters.ToArray());

            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                // Descriptions may be stored plain; those keep their text.
                try
                {
                    dataTable.Rows[i]["PropertyValue"] = Rijndael.Decode(dataTable.Rows[i]["PropertyValue"].ToString());
                }
                catch
                {
                }
            }

            return dataTable;
        }

        /// <summary>
        /// Keeps the values of the groups now in GroupsFiltered for the Compare search filter.
        /// </summary>
        public void SetPropertyValuesFilteredByFilteredGroupsCompare()
        {
            ExecuteNonQuery("DELETE FROM PropertyValuesFilteredCompare", CommandType.Text);
            ExecuteNonQuery("INSERT INTO PropertyValuesFilteredCompare (IDPropertyValueFilteredCompare) " +
                            "SELECT DISTINCT GroupsPropertyValues.IDPropertyValue FROM GroupsPropertyValues " +
                            "INNER JOIN GroupsFiltered ON GroupsFiltered.IDGroupFiltered = GroupsPropertyValues.IDGroup", CommandType.Text);
        }

        /// <summary>
        /// Keeps the values of the groups now in GroupsFiltered for the With search filter.
        /// </summary>
        public void SetPropertyValuesFilteredByFilteredGroupsWith()
        {
            ExecuteNonQuery("DELETE FROM PropertyValuesFilteredWith", CommandType.Text);
            ExecuteNonQuery("INSERT INTO PropertyValuesFilteredWith (IDPropertyValueFilteredWith) " +
                            "SELECT DISTINCT GroupsPropertyValues.IDPropertyValue FROM GroupsPropertyValues " +
                            "INNER JOIN GroupsFiltered ON GroupsFiltered.IDGroupFiltered = GroupsPropertyValues.IDGroup", CommandType.Text);
        }

        #endregion
    }

    #endregion
}
