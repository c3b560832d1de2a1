/*
 * Reads property data from the Access database through DalSqlBase helpers: a property's
 * description, its id, the list of property types, a comparison table for two groups and a single
 * plus or minus comment text. Translated text comes from LEFT JOINs on language tables filtered by
 * Program.IdLanguage, with a fall back to the stored code when no translation row exists. The
 * comparison query takes, for each property of a type, the value, translated description and rank
 * linked to each of two groups. It drops properties whose values in both groups are encoded marker
 * strings, then decodes the value columns in memory before returning the table.
 */
using System.Data;
using System.Data.OleDb;

namespace SG2008.DataManagement.DataAccessLayer
{
	public class DalSqlProperties : DalSqlBase
	{
		public DalSqlProperties()
		{
		}

		#region Get

		public string GetPropertyDescription(string codeProperty)
		{
			string strSQL = string.Empty;

			strSQL += "SELECT       ";
			// The language filter sits in the ON clause rather than WHERE, so a property without a
			// translation still yields a row with a null IDProperty from the joined table, which
			// the IIF turns into the property code.
			strSQL += "                       IIF (PropertiesDescriptionsLanguages.IDProperty IS NULL, Properties.CodeProperty, PropertiesDescriptionsLanguages.PropertyDescription) as Description ";
			strSQL += "FROM            ";
			strSQL += "                       Properties ";
			strSQL += "                        LEFT JOIN PropertiesDescriptionsLanguages ";
			strSQL += "                        ON ( ";
			strSQL += "                           PropertiesDescriptionsLanguages.IDProperty = Properties.IDProperty ";
			strSQL += "                            AND PropertiesDescriptionsLanguages.IDLanguage = " + Program.IdLanguage + " ";
			strSQL += "                       ) ";
			strSQL += "WHERE        ";
			// OLE DB binds parameters by position, so this ? receives the single OleDbParameter
			// passed below; its name plays no part in matching.
			strSQL += "       Properties.CodeProperty = ? ";
			
			DataTable dt = this.GetDataTable(strSQL, CommandType.Text, new OleDbParameter("@CodeProperty", codeProperty ?? string.Empty));

			// No property with that code gives an empty string; if several properties share the
			// code, the first row returned wins.
			if (dt.Rows.Count > 0)
				return dt.Rows[0]["Description"].ToString();
			else
				return string.Empty;
		}

		public int GetPropertyIdByCode(string codeProperty)
		{
			string strSQL = string.Empty;

			// TOP 1 keeps the result to one id even when the code is duplicated; with no ORDER BY,
			// which duplicate is picked is not fixed.
			strSQL += "SELECT TOP 1   IDProperty ";
			strSQL += "FROM                    Properties ";
			strSQL += "WHERE                CodeProperty = ?";

			
			return this.ExecuteScalar(strSQL, CommandType.Text, new OleDbParameter("@CodeProperty", codeProperty ?? string.Empty));
		}

		/// <summary>
		/// Lists only types flagged Show, in DisplayOrder, each with its id and a Description that
		/// falls back to the type's CodeProperty when no translation exists for the current
		/// language.
		/// </summary>
		public DataTable GetPropertyTypes()
		{
			string strSQL = string.Empty;

			strSQL += "SELECT       ";
			strSQL += "                       PropertyTypes.IdPropertyType, ";
			strSQL += "                       IIF (PropertyTypesLanguages.IDPropertyType IS NULL, PropertyTypes.CodeProperty, PropertyTypesLanguages.PropertyTypeDescription) as Description ";
			strSQL += "FROM            ";
			strSQL += "                       PropertyTypes ";
			strSQL += "                        LEFT JOIN PropertyTypesLanguages ";
			strSQL += "                        ON (PropertyTypesLanguages.IDPropertyType = PropertyTypes.IDPropertyType AND PropertyTypesLanguages.IDLanguage = " + Program.IdLanguage + ") ";
			strSQL += "WHERE           ";
			strSQL += "                       PropertyTypes.Show = True ";
			strSQL += "ORDER BY ";
			strSQL += "                       PropertyTypes.DisplayOrder ";
 
			return this.GetDataTable(strSQL, CommandType.Text);
		}
		public DataTable GetPropertiesComparisonByType(int idPropertyType, int compareGroupId, int withGroupId, int nonDravevioProducerId, int idType, int idRangesOfApplications, int idTypology)
		{
			// The markers are encoded before going into the SQL because the outer WHERE compares
			// them with ValueCompare and ValueWith as read from the table, before any decoding
			// happens.
			string strSQL = string.Empty, emptyResult = Rijndael.Encode("-10"), notCompareResult = Rijndael.Encode("-20");

			strSQL +=       "SELECT      IDProperty, ";
			strSQL +=       "                   Description, ";
			strSQL +=       "                   Format, ";
			strSQL +=       "                   ValueCompare, ";
			strSQL +=       "                   ValueDescriptionCompare, ";
			strSQL +=       "                   RankCompare, ";
			strSQL +=       "                   ValueWith, ";
			strSQL +=       "                   ValueDescriptionWith, ";
			strSQL +=       "                   RankWith, ";
			strSQL +=       "                   RuleOrder, ";
			strSQL +=       "                   DRAVEVIOWinsIF, ";
			strSQL +=       "                   DRAVEVIOLosesIF, ";
			// PositiveComment and NegativeComment start as empty text in every row; the query
			// itself never fills them.
			strSQL +=       "                   '' AS PositiveComment, ";
			strSQL +=       "                   '' AS NegativeComment ";
			strSQL +=       "FROM ( ";
			strSQL +=       "SELECT       ";
			strSQL +=       "              Properties.IDProperty, ";
			strSQL +=       "                   IIF (PropertiesDescriptionsLanguages.IDProperty IS NULL, Properties.CodeProperty, PropertiesDescriptionsLanguages.PropertyDescription) as Description, ";
			strSQL +=       "                   Properties.Format, ";
			// Each correlated subquery reads the PropertyValues row that GroupsPropertyValues
			// links to the group for this property; a group with no linked value gives NULL, and
			// if it links several, TOP 1 with no ORDER BY picks any one of them.
			strSQL +=       "                   (select top 1 [Value] from PropertyValues ";
			strSQL +=       "                   INNER JOIN GroupsPropertyValues ON (GroupsPropertyValues.IDPropertyValue = PropertyValues.IDPropertyValue ";
			strSQL +=       "                       AND GroupsPropertyValues.IDGroup = " + compareGroupId.ToString() + ") WHERE PropertyValues.IDProperty = Properties.IDProperty) as ValueCompare, ";
			// The joins are nested in parentheses as Jet requires when a FROM clause has more than
			// one join; the translated description is used when present, otherwise the raw
			// [Value].
			strSQL +=       "                   (select top 1 IIF(PropertyValuesLanguages.Description IS NOT NULL, PropertyValuesLanguages.Description, [Value]) from ((PropertyValues ";
			strSQL +=       "                                    INNER JOIN GroupsPropertyValues ON (GroupsPropertyValues.IDPropertyValue = PropertyValues.IDPropertyValue AND GroupsPropertyValues.IDGroup = " + compareGroupId.ToString() + ")) ";
			strSQL +=       "                   LEFT JOIN PropertyValuesLanguages ON (PropertyValuesLanguages.IDPropertyValue = PropertyValues.IDPropertyValue AND PropertyValuesLanguages.IDLanguage = " + Program.IdLanguage + "))  WHERE PropertyValues.IDProperty = Properties.IDProperty) as ValueDescriptionCompare, ";
			strSQL +=       "                   (select top 1 [Rank] from PropertyValues INNER JOIN GroupsPropertyValues ON (GroupsPropertyValues.IDPropertyValue = PropertyValues.IDPropertyValue AND GroupsPropertyValues.IDGroup = " + compareGroupId.ToString() + ") WHERE PropertyValues.IDProperty = Properties.IDProperty) as RankCompare, ";
			// The three With columns repeat the Compare subqueries with withGroupId in place of
			// compareGroupId.
			strSQL +=       "                   (select top 1 [Value] from PropertyValues INNER JOIN GroupsPropertyValues ON (GroupsPropertyValues.IDPropertyValue = PropertyValues.IDPropertyValue AND GroupsPropertyValues.IDGroup = " + withGroupId.ToString() + ") WHERE PropertyValues.IDProperty = Properties.IDProperty) as ValueWith, ";
			strSQL +=       "                   (select top 1 IIF(PropertyValuesLanguages.Description IS NOT NULL, PropertyValuesLanguages.Description, [Value]) from ((PropertyValues INNER JOIN GroupsPropertyValues ON (GroupsPropertyValues.IDPropertyValue = PropertyValues.IDPropertyValue AND GroupsPropertyValues.IDGroup = " + withGroupId.ToString() + ")) LEFT JOIN PropertyValuesLanguages ON (PropertyValuesLanguages.IDPropertyValue = PropertyValues.IDPropertyValue AND PropertyValuesLanguages.IDLanguage = " + Program.IdLanguage + ")) ";
			strSQL +=       "                           WHERE PropertyValues.IDProperty = Properties.IDProperty) as ValueDescriptionWith, ";
			strSQL +=       "				     (select top 1 [Rank] from PropertyValues INNER JOIN GroupsPropertyValues ON (GroupsPropertyValues.IDPropertyValue = PropertyValues.IDPropertyValue AND GroupsPropertyValues.IDGroup = " + withGroupId.ToString() + ") WHERE PropertyValues.IDProperty = Properties.IDProperty) as RankWith, ";
			strSQL +=       "                   Properties.RuleOrder, ";
			strSQL +=       "                   Properties.DRAVEVIOWinsIF, ";
			strSQL +=       "                   Properties.DRAVEVIOLosesIF, ";
			strSQL +=       "                   Properties.DisplayOrder ";
			strSQL +=       "FROM            ";
			strSQL +=       "                       Properties ";
			strSQL +=       "                        LEFT JOIN PropertiesDescriptionsLanguages ";
			strSQL +=       "                        ON ( ";
			strSQL +=       "                           PropertiesDescriptionsLanguages.IDProperty = Properties.IDProperty ";
			strSQL +=       "                            AND PropertiesDescriptionsLanguages.IDLanguage = " + Program.IdLanguage + " ";
			strSQL +=       "                       ) ";
			strSQL +=       "WHERE        ";
			strSQL +=       "       Properties.IDPropertyType = " + idPropertyType.ToString() + " ";
			// A derived table keeps no order of its own: the outer query sorts by DisplayOrder too.
			strSQL +=       "ORDER BY  DisplayOrder ";
			strSQL +=       "        ) ";
			// A row is dropped only when both sides hold a marker, e.g. ValueCompare is the
			// encoded -10 and ValueWith the encoded -20; a real value on either side keeps it. A
			// NULL side makes its OR unknown, so NULL plus a marker or NULL on both sides also
			// drops the row, while NULL against a real value is kept.
			strSQL +=       "WHERE        ";
			//Not showing the properties with an empty or not comparable value for both products.
			strSQL +=       "   NOT ((ValueCompare = '" + emptyResult + "' OR ValueCompare = '" + notCompareResult + "') ";
			strSQL +=       "	AND (ValueWith = '" + emptyResult + "' OR ValueWith = '" + notCompareResult + "')) ";
			strSQL +=       "ORDER BY  DisplayOrder ";
			
			///Getting data table of product comparison
			DataTable dt = this.GetDataTable(strSQL, CommandType.Text);

			///In this block of code data are decrypted
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				// Each of the four text columns is decoded in its own try, so a value that fails
				// to decode stays as read and the other columns are still decoded; RankCompare and
				// RankWith are never decoded.
				try
				{
					dt.Rows[i]["ValueCompare"] = Rijndael.Decode(dt.Rows[i]["ValueCompare"].ToString());
				}
				catch {}

				try
				{
					dt.Rows[i]["ValueDescriptionCompare"] = Rijndael.Decode(dt.Rows[i]["ValueDescriptionCompare"].ToString());
				}
				catch {}

				try
				{
					dt.Rows[i]["ValueWith"] = Rijndael.Decode(dt.Rows[i]["ValueWith"].ToString());
				}
				catch {}

				try
				{
					dt.Rows[i]["ValueDescriptionWith"] = Rijndael.Decode(dt.Rows[i]["ValueDescriptionWith"].ToString());
				}
				catch {}
			}

			// Rows stay in DisplayOrder; when no property passes the filter the table is empty but
			// keeps its columns.
			return dt;
		}
		/// <summary>
		/// Returns at most one Description row for the property and producer, read from
		/// DRAVEVIOPlusesLanguages when target is exactly "plus" (case-sensitive) and from
		/// DRAVEVIOMinusesLanguages for any other value, null included.
		/// </summary>
		public DataTable GetComment(string target, int idProperty, int nonDravevioProducerId, int idType, int idRangesOfApplications, int idTypology)
		{
			string strSQL = string.Empty;

			if (target == "plus") 
			{
				strSQL += "SELECT       ";
				strSQL += "                       TOP 1 DRAVEVIOPlusesLanguages.Description ";
				strSQL += "FROM           ";
				strSQL += "                       PropertiesProducers ";
				// The LEFT JOIN keeps a matched PropertiesProducers row even when no translation
				// exists for Program.IdLanguage, so Description then comes back NULL instead of
				// the table having no rows.
				strSQL += "                        LEFT JOIN DRAVEVIOPlusesLanguages ON (DRAVEVIOPlusesLanguages.IDABBPlus = PropertiesProducers.IDABBPlus AND DRAVEVIOPlusesLanguages.IDLanguage = " + Program.IdLanguage + ") ";
				strSQL += "WHERE       ";
				strSQL += "                       PropertiesProducers.IDProperty = " + idProperty.ToString() + " ";
				strSQL += "                AND   ";
				strSQL += "                        PropertiesProducers.IDProducer = " + nonDravevioProducerId.ToString() + " ";
				strSQL += "                AND   ";
				// A NULL IDType, IDRangesOfApplications or IDTypology on a PropertiesProducers row
				// acts as a wildcard that matches any requested value.
				strSQL += "                        (PropertiesProducers.IDType IS NULL OR PropertiesProducers.IDType = " + idType.ToString() + ") ";
				strSQL += "                AND   ";
				strSQL += "                        (PropertiesProducers.IDRangesOfApplications IS NULL OR PropertiesProducers.IDRangesOfApplications = " + idRangesOfApplications.ToString() + ") ";
				strSQL += "                AND   ";
				strSQL += "                        (PropertiesProducers.IDTypology IS NULL OR PropertiesProducers.idTypology = " + idTypology.ToString() + ") ";
				// Jet sorts NULL last in descending order, so specific rows come before wildcard
				// ones and TOP 1 picks the most specific match, IDType first: a row with IDType 3
				// beats one with NULL IDType whatever the later columns hold.
				strSQL += "ORDER BY    PropertiesProducers.IDType desc, PropertiesProducers.IDRangesOfApplications DESC, PropertiesProducers.IDTypology DESC ";
			}
			else 
			{
				// The minus branch mirrors the plus query, joining DRAVEVIOMinusesLanguages on
				// IDABBMinus in place of the plus table.
				strSQL += "SELECT       ";
				strSQL += "                       TOP 1 DRAVEVIOMinusesLanguages.Description ";
				strSQL += "FROM           ";
				strSQL += "                       PropertiesProducers ";
				strSQL += "                        LEFT JOIN DRAVEVIOMinusesLanguages ON (DRAVEVIOMinusesLanguages.IDABBMinus = PropertiesProducers.IDABBMinus AND DRAVEVIOMinusesLanguages.IDLanguage = " + Program.IdLanguage + ") ";
				strSQL += "WHERE       ";
				strSQL += "                       PropertiesProducers.IDProperty = " + idProperty.ToString() + " ";
				strSQL += "                AND   ";
				strSQL += "                        PropertiesProducers.IDProducer = " + nonDravevioProducerId.ToString() + " ";
				strSQL += "                AND   ";
				strSQL += "                        (PropertiesProducers.IDType IS NULL OR PropertiesProducers.IDType = " + idType.ToString() + ") ";
				strSQL += "                AND   ";
				strSQL += "                        (PropertiesProducers.IDRangesOfApplications IS NULL OR PropertiesProducers.IDRangesOfApplications = " + idRangesOfApplications.ToString() + ") ";
				strSQL += "                AND   ";
				strSQL += "                        (PropertiesProducers.IDTypology IS NULL OR PropertiesProducers.idTypology = " + idTypology.ToString() + ") ";
				strSQL += "ORDER BY    PropertiesProducers.IDType desc, PropertiesProducers.IDRangesOfApplications DESC, PropertiesProducers.IDTypology DESC ";
			};

			// An empty table means no PropertiesProducers row matched the property, producer and
			// filters.
			return this.GetDataTable(strSQL, CommandType.Text);
		}
		#endregion

		

	}
}
