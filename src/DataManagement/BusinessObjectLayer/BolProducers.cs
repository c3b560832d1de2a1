/*
 * Business object wrapper for producers. Each public method forwards its argument, if it has one,
 * to a DalSqlProducers object and returns that result unchanged, adding no logic of its own.
 */
using System.Data;
using SG2008.DataManagement.DataAccessLayer;

namespace SG2008.DataManagement.BusinessObjectLayer
{
    #region  BOL Producers



    /// <summary>
    /// Business Objet Layer for Producers
    /// </summary>
    public class BolProducers : Bol
    {
        #region Auxiliar DAL
        DalSqlProducers dalProducers;

        #endregion

        #region constructors
        public BolProducers()
            : base()
        {
            // Created once per BolProducers, so all the methods below share this one DAL object
            // and depend on it being set here.
            dalProducers = new DalSqlProducers();
        }
        #endregion


        #region BOL public methods



        public DataTable GetAllProducers()
        {
            return dalProducers.GetAllProducers();
        }

      
        public DataTable GetProducersFiltered()
        {
            return dalProducers.GetProducersFiltered();
        }

        /// <summary>
        /// if you pass the idProductProperty and ValueOf a product will return if exixst the idProducer
        /// </summary>
        /// <param name="idPropertyValue"></param>
        /// <returns>idProducer if exist</returns>
        public int GetProducersFromMasterDataByPropertyValueId(int idPropertyValue)
        {
            // The int comes straight from the DAL; how a missing producer is signalled is decided
            // there, not here.
            return dalProducers.GetProducersFromMasterDataByPropertyValueId(idPropertyValue);
        }


        public string GetProducerDescriptionFromMasterDataByPropertyValueId(int idPropertyValue)
        {
            return dalProducers.GetProducerDescriptionFromMasterDataByPropertyValueId(idPropertyValue);
        }

        /// <summary>
        /// The flag passes straight through; what filtering it causes is decided in
        /// DalSqlProducers.
        /// </summary>
        public void SetProducersFiltered(bool excludeDRAVEVIO)
        {
            dalProducers.SetProducersFiltered(excludeDRAVEVIO);
        }

        #endregion



    }

    #endregion
}
