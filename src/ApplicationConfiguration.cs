/*
 * Loads two settings from INI files beside the executable and shares them through one instance.
 * The static Ini field builds that instance. Its private constructor calls
 * LoadConfigurationSection with Application.StartupPath. That method reads the data folder from
 * config.ini and the last executable version date from about.ini, both from the configuration
 * section, through the Win32 GetPrivateProfileString call.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace SG2008
{
    public class ApplicationConfiguration
    {
        /// <summary>
        /// Win32 INI reader: copies the value into the StringBuilder and returns how many
        /// characters it copied, falling back to lpDefault when the key is absent.
        /// </summary>
        [DllImport("kernel32.DLL", EntryPoint = "GetPrivateProfileString", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern int GetPrivateProfileString(string lpSectionName, string lpKeyName,
            string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

        #region Variables

        private string dataFolder = string.Empty;
        private string dateLastExecutableVersion = string.Empty;

        #endregion Variables

        #region Constructor

        private ApplicationConfiguration()
        {
            LoadConfigurationSection(Application.StartupPath);
        }

        #endregion Constructor

        #region Properties

        public string DataFolder
        {
            get { return this.dataFolder; }
            set { this.dataFolder = value; }
        }

        public string DateLastExecutableVersion
        {
            get { return this.dateLastExecutableVersion; }
            set { this.dateLastExecutableVersion = value; }
        }

        #endregion Properties

        #region Methods

        private string GetParameter(string section, string entryName, string directory, string iniName)
        {
            int result = 0;
            int SIZE = 2048;
            StringBuilder sbValue = new StringBuilder(SIZE);
            result = GetPrivateProfileString(section, entryName, string.Empty, sbValue, SIZE, directory + "\\" + iniName);
            // A count of zero covers a missing file, section or key and an empty value alike, so
            // each of these yields an empty string.
            if (result.Equals(0))
            {
                return string.Empty;
            }
            else
            {
                return sbValue.ToString();
            }
        }

        private void LoadConfigurationSection(string directory)
        {
            string section = "configuration";
            this.DataFolder = GetParameter(section, "path", directory, "config.ini");
            this.DateLastExecutableVersion = GetParameter(section, "DateLastExecutableVersion", directory, "about.ini");
        }

        #endregion Methods

        #region members


        /// <summary>
        /// Built when the type is first used, so the INI files are read at that moment only; the
        /// setters change the in-memory values alone.
        /// </summary>
        public static ApplicationConfiguration Ini = new ApplicationConfiguration();

        #endregion members
    }
}
