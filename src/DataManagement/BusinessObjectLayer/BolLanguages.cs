/*
 * Language business object that passes both lookups unchanged to the DalSqlLanguages it creates in
 * its constructor.
 */
using System.Data;
using SG2008.DataManagement.DataAccessLayer;

namespace SG2008.DataManagement.BusinessObjectLayer
{
    public class BolLanguages : Bol
    {
        private DalSqlLanguages dalLanguages;

        public BolLanguages()
        {
            dalLanguages = new DalSqlLanguages();
        }

        public DataTable GetAllGuiLanguages()
        {
            return dalLanguages.GetAllGuiLanguages();
        }

        /// <summary>
        /// The code is passed on as given, so what an unknown code returns is decided by the DAL.
        /// </summary>
        public int GetIdLanguage(string code)
        {
            return dalLanguages.GetIdLanguage(code);
        }
    }
}
