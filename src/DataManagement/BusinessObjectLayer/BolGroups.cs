using System;
using System.Data;
using System.Windows.Forms;
using SG2008.DataManagement.DataAccessLayer;

namespace SG2008.DataManagement.BusinessObjectLayer
{
    #region  BOL Groups

    /// <summary>
    /// Business Objet Layer for Groups
    /// </summary>
    public class BolGroups : Bol
    {
        #region Auxiliar DAL
        DalSqlGroups dalGroups;

        #endregion

        #region constructors
        public BolGroups()
            : base()
        {
            dalGroups = new DalSqlGroups();
        }
        #endregion

        #region BOL public methods

        /// <summary>
        /// The id of the group's value for the property, or -1 when it has none.
        /// </summary>
        public int GetPropertyId(int idGroup, string nameProperty)
        {
            return dalGroups.GetPropertyValueId(idGroup, nameProperty);
        }

        /// <summary>
        /// The group's decoded value for the property.
        /// </summary>
        public string GetPropertyValue(int idGroup, string nameProperty)
        {
            return dalGroups.GetPropertyValue(idGroup, nameProperty);
        }

        /// <summary>
        /// The group's value for the property as shown to the user.
        /// </summary>
        public string GetPropertyValueDescription(int idGroup, string nameProperty)
        {
            return dalGroups.GetPropertyValueDescription(idGroup, nameProperty);
        }

        /// <summary>
        /// The decoded name of the group's producer.
        /// </summary>
        public string GetProducerDescription(int idGroup)
        {
            return dalGroups.GetProducerDescription(idGroup);
        }

        /// <summary>
        /// The ids (IdGroupFiltered) now in GroupsFiltered.
        /// </summary>
        public DataTable GetFilteredGroupIds()
        {
            return dalGroups.GetFilteredGroupIds();
        }

        /// <summary>
        /// Finds the groups of the WITH producer (idProducerWith is its Producer property value id)
        /// compatible with the compare group: the same Type, Ranges of applications and Typology as
        /// selected, and the compare group's Iu, IcuIcw, TripUnitFunctions, MeasuringUnit and
        /// CommunicationUnit. While none matches, these five are relaxed one more at a time from the
        /// last, each flagged in relaxingPropertiesArray (the order of
        /// relaxingPropertiesDescriptionsArray) and named on the label. The three selected product
        /// type values are never relaxed, as the WITH lists share them. The matches end in
        /// GroupsFiltered and GroupsCompatible; returns their count.
        /// </summary>
        public int GetCompatibleGroups(int idGroupCompare, int idType, int idRangesOfApplications, int idTypology, int idProducerWith,
            ref Label labelCompatibilityWarnings, ref bool[] relaxingPropertiesArray, string[] relaxingPropertiesDescriptionsArray,
            string textRelaxing, string textRelaxingNone)
        {
            int[] idPropertyValues = new int[]
            {
                idType,
                idRangesOfApplications,
                idTypology,
                dalGroups.GetPropertyValueId(idGroupCompare, PropertyKey.Iu.ToString("G")),
                dalGroups.GetPropertyValueId(idGroupCompare, PropertyKey.IcuIcw.ToString("G")),
                dalGroups.GetPropertyValueId(idGroupCompare, PropertyKey.TripUnitFunctions.ToString("G")),
                dalGroups.GetPropertyValueId(idGroupCompare, PropertyKey.MeasuringUnit.ToString("G")),
                dalGroups.GetPropertyValueId(idGroupCompare, PropertyKey.CommunicationUnit.ToString("G"))
            };

            relaxingPropertiesArray = new bool[idPropertyValues.Length];
            labelCompatibilityWarnings.Text = textRelaxingNone;

            // The properties still required are the first 'required' ones of the array.
            int required = idPropertyValues.Length;
            DataTable groups = dalGroups.GetGroupsByPropertyValues(idProducerWith, idPropertyValues);

            while (groups.Rows.Count == 0 && required > 3)
            {
                required--;
                relaxingPropertiesArray[required] = true;
                labelCompatibilityWarnings.Text = textRelaxing + " " + relaxingPropertiesDescriptionsArray[required];

                int[] requiredValues = new int[required];
                Array.Copy(idPropertyValues, requiredValues, required);
                groups = dalGroups.GetGroupsByPropertyValues(idProducerWith, requiredValues);
            }

            string ids = string.Empty;
            for (int i = 0; i < groups.Rows.Count; i++)
                ids += groups.Rows[i][0].ToString() + Program.separator;

            BolApplication.ResetTablesGroupsFiltered(ids);
            dalGroups.MoveFilteredGroupsToCompatibleGroups();

            return dalGroups.CountFilteredGroups();
        }

        #endregion
    }

    #endregion
}
