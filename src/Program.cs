#region Using Directives

using System;
using System.Windows.Forms;

using SG2008;
using SG2008.DataManagement.BusinessObjectLayer;

#endregion

namespace SG2008
{
    /// <summary>
    /// Main Program class
    /// Will take care of all main setup tasks before launching the actual MainForm new
    /// instance
    /// </summary>
    public static class Program
    {
        #region Static Fields

        /// <summary>
        ///   The property not applicable text.
        /// </summary>
        /// <value>The property not applicable text.</value>
        private static string propertyNotApplicableText;

        /// <summary>
        ///   The property not declared text.
        /// </summary>
        /// <value>The property not declared text.</value>
        private static string propertyNotDeclaredText;

        /// <summary>
        ///   Gets or sets PropertyNotApplicableText.
        /// </summary>
        public static string PropertyNotApplicableText
        {
            get
            {
                return propertyNotApplicableText;
            }

            set
            {
                propertyNotApplicableText = value;
            }
        }

        /// <summary>
        ///   Gets or sets PropertyNotDeclaredText.
        /// </summary>
        public static string PropertyNotDeclaredText
        {
            get
            {
                return propertyNotDeclaredText;
            }

            set
            {
                propertyNotDeclaredText = value;
            }
        }

        /// <summary>
        ///   Gets or sets a value indicating whether IsDisconnectedVersion.
        /// </summary>
        public static bool IsDisconnectedVersion
        {
            get
            {
                return isDisconnectedVersion;
            }

            set
            {
                isDisconnectedVersion = value;
            }
        }

        #endregion

        /// <summary>
        ///   The is running.
        /// </summary>
        private static bool isRunning;

        /// <summary>
        ///   The logged user.
        /// </summary>
        private static string loggedUser;

        /// <summary>
        ///   The data folder.
        /// </summary>
        private static string dataFolder;

        /// <summary>
        ///   The id language.
        /// </summary>
        private static int idLanguage;

        /// <summary>
        ///   The id country.
        /// </summary>
        private static int idCountry = 1;

        /// <summary>
        ///   The id abb.
        /// </summary>
        private static int idAbb;

        /// <summary>
        /// The id abb from master data.
        /// </summary>
        private static int idAbbFromMasterData;

        /// <summary>
        /// The is disconnected version.
        /// </summary>
        private static bool isDisconnectedVersion = false;

        /// <summary>
        /// The separator.
        /// </summary>
        public static char separator = '|';

        #region Public Properties

        /// <summary>
        /// Gets or sets a value indicating whether IsRunning.
        /// </summary>
        public static bool IsRunning
        {
            get
            {
                return isRunning;
            }

            set
            {
                isRunning = value;
            }
        }

        /// <summary>
        /// Gets or sets LoggedUser.
        /// </summary>
        public static string LoggedUser
        {
            get
            {
                return loggedUser;
            }

            set
            {
                loggedUser = value;
            }
        }

        /// <summary>
        /// Gets or sets DataFolder.
        /// </summary>
        public static string DataFolder
        {
            get
            {
                return dataFolder;
            }

            set
            {
                dataFolder = value;
            }
        }

        /// <summary>
        /// Gets or sets IdLanguage.
        /// </summary>
        public static int IdLanguage
        {
            get
            {
                return idLanguage;
            }

            set
            {
                idLanguage = value;
            }
        }

        /// <summary>
        /// Gets or sets IdCountry.
        /// </summary>
        public static int IdCountry
        {
            get
            {
                return idCountry;
            }

            set
            {
                idCountry = value;
            }
        }

        /// <summary>
        /// Gets or sets IdDravevio.
        /// </summary>
        public static int IdDravevio
        {
            get
            {
                return idAbb;
            }

            set
            {
                idAbb = value;
            }
        }

        /// <summary>
        ///   Gets or sets the id Abb associated to logged user from masterdata.
        /// </summary>
        /// <value> The id Abb. </value>
        public static int IdDravevioFromMasterData
        {
            get
            {
                return idAbbFromMasterData;
            }

            set
            {
                idAbbFromMasterData = value;
            }
        }

        #endregion

        #region Methods

        #region Main

        /// <summary>
        /// The main.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // Set before anything else so code that checks IsRunning sees the program as started.
            isRunning = true;
            Application.EnableVisualStyles();
            // Must be called before any window is created, or WinForms throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);

            ////
            //// This line below will get the data folder for the MDBs needed in
            //// computations and for the log file created by the program
            ////
            DataFolder = ApplicationConfiguration.Ini.DataFolder;

            ////
            //// Application language obtained from user settings
            ////
            int applicationLanguageIdFromSettings = Properties.Settings.Default.SelectedApplicationLanguage;
            // The language id comes from user settings as stored; it is not checked against the
            // Languages table here.
            IdLanguage = applicationLanguageIdFromSettings;

            // The object is built in both branches, but CheckLogon is called only in the connected
            // version.
            Authentication auth = new Authentication();

            if (IsDisconnectedVersion)
            {
                // The disconnected version opens the main form with no logon.
                Application.Run(new MainForm());
            }
            else
            {
                // If the logon fails, Main returns without running the main form, which ends the
                // application.
                if (auth.CheckLogon())
                {       
                    Application.Run(new MainForm());
                }
            }
        }

        #endregion

        #endregion
    }
}
