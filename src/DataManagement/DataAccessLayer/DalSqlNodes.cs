/*
 * Builds and runs the node query. It keeps nodes with no producer, plus nodes whose producer is
 * not in the excluded list. Each non-empty producer name in the result is then passed through
 * Rijndael.Decode.
 */
using System;
using System.Data;

namespace SG2008.DataManagement.DataAccessLayer
{
    #region  DAL Nodes



    /// <summary>
    /// Data Access Layer for Nodes
    /// </summary>
    public class DalSqlNodes : DalSqlBase
    {
        #region Constructors
        public DalSqlNodes()
            : base()
        {
        }
        #endregion

        #region DAL methods




        /// <summary>
        /// Read all Nodes
        /// </summary>
        /// <param name="excludedProducers">Nodes from this producers will be excluded</param>
        /// <returns></returns>
        public DataTable GetAllNodes(string excludedProducers)
        {
            // The WHERE reads "IDProducer IS NULL OR ( 1=1 ...". The 1=1 lets each exclusion be
            // appended with a leading AND, and the parenthesis is closed after the loop. Example:
            // ids 3 and 8 give "( 1=1 AND Nodes.IDProducer<>3 AND Nodes.IDProducer<>8 )".
            string sc = "SELECT *,        (SELECT Producers.Name FROM Producers WHERE Nodes.IDProducer=Producers.IDProducer) AS ProducerName FROM Nodes WHERE " +
                " Nodes.IDProducer IS NULL OR ( 1=1 ";
            // An empty string skips the loop, leaving "( 1=1 )", so every node is returned.
            // Entries that do not parse as a long are skipped.
            if (excludedProducers != String.Empty)
            {
                string[] excludedIds = excludedProducers.Split(Program.separator);
                for (int i = 0; i < excludedIds.Length; i++)
                {
                    long excludedId;
                    if (long.TryParse(excludedIds[i], out excludedId))
                        sc += "AND Nodes.IDProducer<>" + excludedId + " ";
                }
            }
            sc += ")";

            DataTable nodes = ReadDataTable(sc);

            for(int i=0;i<nodes.Rows.Count;i++)
            {
                try
                {
                    // An empty name, as for a node without a producer, is left untouched. If
                    // decoding throws, the catch swallows it and that row keeps its stored value.
                    if (nodes.Rows[i]["ProducerName"].ToString() != String.Empty)
                        nodes.Rows[i]["ProducerName"] = Rijndael.Decode(nodes.Rows[i]["ProducerName"].ToString());
                }
                catch
                {
                }
            }

            return nodes;
        }
        #endregion



    }

    #endregion
}
