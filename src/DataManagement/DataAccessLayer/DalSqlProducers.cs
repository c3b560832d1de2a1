/*
 * Reads and filters producers. Names go through Rijndael.Decode before use, and the stored text is
 * kept when decoding throws. SetProducersFiltered refills the ProducersFiltered table, and
 * GetProducersFiltered reads it back as an Enabled flag per producer, so a new choice shows only
 * after the first has run.
 */
using System.Data;
using System.Data.OleDb;

namespace SG2008.DataManagement.DataAccessLayer
{
    public class DalSqlProducers : DalSqlBase
    {
        public DalSqlProducers()
        {
        }

        public DataTable GetAllProducers()
        {
            string sql = "SELECT IDProducer, Name FROM Producers ORDER BY Name ";

            DataTable dataTable = base.ReadDataTable(sql);

            // Each name is decoded on its own; a row that fails keeps its stored value instead of
            // aborting the whole list.
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                try
                {
                    dataTable.Rows[i]["Name"] = Rijndael.Decode(dataTable.Rows[i]["Name"].ToString());
                }
                catch
                {
                }
            }

            // ORDER BY sorted the stored values, so the view is re-sorted on the decoded names;
            // Rows themselves keep the query order.
            dataTable.DefaultView.Sort = "Name";

            return dataTable;
        }

        public void SetProducersFiltered(bool excludeDRAVEVIO)
        {
            this.ExecuteNonQuery("delete from ProducersFiltered", CommandType.Text, new OleDbParameter[0]);

            string sql;
            // Starting the list with -1 keeps NOT IN from ever being empty; with exclusion and an
            // ID of 7 it reads NOT IN (-1,7).
            string idsProducersToExclude = "-1";

            if (excludeDRAVEVIO)
            {
                idsProducersToExclude += "," + Program.IdDravevioFromMasterData;
            }

            sql =
                string.Empty +
                "INSERT INTO ProducersFiltered (IDProducerFiltered) " +
                "SELECT IDProducer FROM Producers WHERE IDProducer NOT IN (" + idsProducersToExclude + ") ";

            this.ExecuteNonQuery(sql, CommandType.Text, new OleDbParameter[0]);
        }

        public DataTable GetProducersFiltered()
        {
            // Lists every producer, with Enabled -1 when it appears in ProducersFiltered and 0
            // otherwise. The aliases IDPropertyValue and PropertyValue give it the column names of
            // a property-value list. Name comes back as stored, without decoding.
            string sql =
                string.Empty +
                "SELECT distinct Producers.IDProducer AS IDPropertyValue, " +
                "       Producers.Name AS PropertyValue, " +
                "       IIF (ProducersFiltered.IDProducerFiltered IS NOT NULL, -1, 0) as Enabled" +
                " FROM   Producers " +
                "       LEFT JOIN ProducersFiltered " +
                "           ON ProducersFiltered.IDProducerFiltered = Producers.IDProducer ";

            return this.GetDataTable(sql, CommandType.Text, new OleDbParameter[0]);
        }

        public int GetProducersFromMasterDataByPropertyValueId(int idPropertyValue)
        {
            // Matches the producer whose Sign equals the property value's Value; TOP 1 keeps a
            // single row when several match.
            string sql =
                string.Empty +
                "SELECT   TOP 1 Producers.IDProducer " +
                "FROM       Producers " +
                "           INNER JOIN PropertyValues " +
                "               ON Producers.Sign = PropertyValues.Value " +
                "WHERE    IDPropertyValue = " + idPropertyValue.ToString();

            return this.ExecuteScalar(sql, CommandType.Text, new OleDbParameter[0]);
        }

        public string GetProducerDescriptionFromMasterDataByPropertyValueId(int idPropertyValue)
        {
            string sql =
                string.Empty +
                "SELECT   TOP 1 Producers.Name " +
                "FROM       Producers " +
                "           INNER JOIN PropertyValues " +
                "               ON Producers.Sign = PropertyValues.Value " +
                "WHERE    IDPropertyValue = " + idPropertyValue.ToString();

            DataTable dt = GetDataTable(sql, CommandType.Text, new OleDbParameter[0]);

            // An empty string means no producer matched; a name that fails to decode is returned
            // as stored.
            string description = string.Empty;
            if (dt.Rows.Count > 0)
            {
                try
                {
                    description = Rijndael.Decode(dt.Rows[0][0].ToString());
                }
                catch
                {
                    description = dt.Rows[0][0].ToString();
                }
            }
       
            return description;
        }
    }
}
