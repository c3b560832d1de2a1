/*
 * Builds Jet OLE DB connection strings for two Access files under Program.DataFolder and holds one
 * shared static connection, which MdbConnectionOpen creates and opens and MdbConnectionClose
 * closes and clears.
 */
using System.Data.OleDb;

namespace SG2008.DataManagement
{
	/// <summary>
	/// Controls the instance of the connection
	/// </summary>
	public static class Connection
	{
		private static string connectionString;
		private static OleDbConnection mdbConnectionObj;

		public static OleDbConnection MdbConnection
		{
			get
			{
				return mdbConnectionObj;
			}
		}

		public static string GetConnectionString()
		{
			return GetConnectionString(BusinessObjectLayer.BolApplication.TargetDataBase.SG2008Data);
		}

		public static string GetConnectionString(BusinessObjectLayer.BolApplication.TargetDataBase targetDataBase)
		{
			switch (targetDataBase)
			{
				case BusinessObjectLayer.BolApplication.TargetDataBase.SG2008Translations:
					{
						connectionString = "PROVIDER=Microsoft.Jet.OLEDB.4.0;DATA SOURCE='" + Program.DataFolder + "\\" + "SG2008Translations.mdb'";
						break;
					}
				// Every target other than SG2008Translations falls here, SG2008Data included, and
				// points at SG2008DB.mdb.
				default:
					{
                        connectionString = "PROVIDER=Microsoft.Jet.OLEDB.4.0;DATA SOURCE='" + Program.DataFolder + "\\" + "SG2008DB.mdb'";
						break;
					}
			}

			// The result also stays in the static connectionString field, overwritten on each
			// call.
			return connectionString;
		}

		public static void MdbConnectionOpen(BusinessObjectLayer.BolApplication.TargetDataBase targetDataBase)
		{
			mdbConnectionObj = new OleDbConnection(GetConnectionString(targetDataBase));
			mdbConnectionObj.Open();
		}

		public static void MdbConnectionClose()
		{
			if (MdbConnection != null)
			{
				mdbConnectionObj.Close();
				mdbConnectionObj.Dispose();
				// Clearing the field makes a second close call do nothing and leaves MdbConnection
				// null until the next open.
				mdbConnectionObj = null;
			}
		}
	}
}
