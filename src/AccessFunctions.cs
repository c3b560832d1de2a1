using System;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using SG2008;
using JRO;


namespace SG2008
{
    static class AccessFunctions
    {
        #region Access DataBase

        /// <summary>
        /// Every failure is swallowed, so callers cannot tell whether compaction happened.
        /// </summary>
        public static void CompactDataBase()
        {
            JetEngineClass jet = null;
            try
            {
                 jet = new JRO.JetEngineClass();

                // A copy left by an interrupted compaction would make this one fail at every exit.
                File.Delete(Program.DataFolder + @"\SG2008DB.tmp");
                // Compacts into a separate file, leaving the catalogue untouched until the swap
                // below.
                jet.CompactDatabase("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Program.DataFolder + @"\SG2008DB.mdb;",
                    "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Program.DataFolder + @"\SG2008DB.tmp;Jet OLEDB:Engine Type=5");

                // The compacted copy takes the catalogue's place in one step: if that fails, the
                // catalogue stays as it was.
                File.Replace(Program.DataFolder + @"\SG2008DB.tmp", Program.DataFolder + @"\SG2008DB.mdb", null);
            }
            catch
            {
            }
            finally
            {
                jet = null;
            }
        }
        #endregion
    }
}
