using System;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using SG2008.DataManagement.BusinessObjectLayer;

namespace SG2008
{
    /// <summary>
    /// Check if application needs to update via NORVETO
    /// </summary>
    class NORVETO
    {
        /// <summary>
        /// Check if application needs to update via NORVETO
        /// </summary>
        /// <returns><b>false</b>, if application needs to update (doesn't need to check anything else); <b>true</b>, if all is OK</returns>
        public bool UpdateViaNORVETO(string applicationVersionFromDb)
        {
            bool returnValue = true; // return false if need to update or cannot start NORVETO

            // Reads the NetworkInterface
            bool haveInternetConnection = false;
            NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface networkInterface in networkInterfaces)
            {
                // Any non-loopback interface counts as online once the machine reports a network,
                // so this does not prove internet access.
                if (NetworkInterface.GetIsNetworkAvailable() && networkInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    haveInternetConnection = true;
            }
            
            // Read actual version of the client
            string applicationVersionClient = "";
            // A missing Version.dat leaves an empty version, which differs from any non-empty
            // database version and so requests an update.
            if (File.Exists(Application.StartupPath + "\\Version.dat"))
                applicationVersionClient = File.ReadAllText(Application.StartupPath + "\\Version.dat");

            // If different versions
            if (applicationVersionFromDb.Trim().ToLower() != applicationVersionClient.Trim().ToLower())
            {
                if (haveInternetConnection)
                {
                    try
                    {
                        RegistryKey hklm = Registry.LocalMachine;
                        // Any failure here, such as a missing key or value, is caught below and
                        // shown as the cannot-start message. The key is only read, which a standard
                        // user may do.
                        RegistryKey key = hklm.OpenSubKey(@"Software\DRAVEVIO\NORVETO");
                        string hKey = key.GetValue("CommandLine").ToString();
                        key.Close();

                        if (File.Exists(hKey))
                        {
                            FileInfo fi = new FileInfo(hKey);

                            // The working directory is set to the updater's own folder so it
                            // starts from there, not from this application's folder.
                            ProcessStartInfo ps = new ProcessStartInfo(fi.FullName);

                            ps.WorkingDirectory = fi.DirectoryName.ToString();
                            Process.Start(ps);

                            // False is returned both when the updater starts and when it cannot,
                            // so the caller stops further checks in either case.
                            returnValue = false;
                        }
                        else
                        {
                            ShowNorvetoCannotStartMessage();
                            returnValue = false;
                        }
                    }
                    catch
                    {
                        ShowNorvetoCannotStartMessage();
                        returnValue = false;
                    }
                }
                else
                {
                    ShowNorvetoCannotStartMessage();
                    returnValue = false;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// ShowNorvetoCannotStartMessage
        /// </summary>
        private void ShowNorvetoCannotStartMessage()
        {
            // The translations database is opened only to fetch the message text and is closed
            // again before the dialog is shown.
            BolApplication.MdbConnectionOpen(BolApplication.TargetDataBase.SG2008Translations);
            string p = BolApplication.GetTranslation("Main", "msgNorvetoCannotStart");
            BolApplication.MdbConnectionClose();

            MessageBox.Show(p, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

    }
}
