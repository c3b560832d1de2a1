/*
 * Decides at startup whether the current Windows user may run the application, through either a
 * connected path or an offline path. When the user resolves to a directory email, a SOAP web
 * service registers the user or logs them on against this machine's MAC addresses. The service's
 * remaining access count, an expiry date and a country id are then written to an access file in
 * Program.DataFolder, pending actions are uploaded and an update check runs. Without an email, the
 * access file is accepted only if its write and creation times match those saved in an encrypted
 * companion file, and then one access is spent. Each method that reads or writes the access file
 * then calls UpdateFileInformation to re-save those times, and failures show a translated message
 * box and request application exit.
 */
using System;
using System.Text;
using SG2008;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Data;
using System.DirectoryServices;
using System.Security.Cryptography;
using System.IO;


namespace SG2008
{
    public class Authentication
    {

        /// <summary>
        /// Reassigned from LoadKey on every EncryptString and DecryptString call, so the static
        /// value only holds the key for the call in progress.
        /// </summary>
        private static byte[] keyb;
        /// <summary>
        /// Access file name; its text is three fields joined by Program.separator: remaining access
        /// count, expiry date as dd/MM/yyyy, and country id.
        /// </summary>
        private string numberOfAccessFileName = "nAcc";
        /// <summary>
        /// Companion file holding the Base64 text of the encrypted access-file timestamps written
        /// by UpdateFileInformation.
        /// </summary>
        private string datesFileName = "dfAcc";
        /// <summary>
        /// Initialization vector shared by EncryptString and DecryptString; both must use the same
        /// bytes or the companion file cannot be read back.
        /// </summary>
        private static byte[] ivb = new byte[] { 0x0a, 0x3d, 0x19, 0x0c, 0x7a, 0x78, 0x50, 0xf8, 0x0d, 0xb6, 0xc4, 0xd4, 0xb0, 0x2e, 0x17, 0x55 };

        //return true if user has pass the atuhtentication test
        public bool CheckLogon()
        {
            // Stays false on every ThrowError path; ThrowError only requests exit and returns, so
            // callers still need a false result to stop.
            bool results = false;
            string email = string.Empty;
            string nominativo = string.Empty;
            //verifica se è stato possibile fare il login nel sistema
            if (IsConnectedSession(ref email, ref nominativo))
            {
                if (email == string.Empty)
                {
                    ThrowError(3);
                    results = false;
                }
                else
                {
                    results = true;
                    SG2008.SG2008WebService.ServiceSoapClient service = new SG2008.SG2008WebService.ServiceSoapClient();

                    //verifica se è il primo accesso
                    if (service.IsFirstAccess(email))
                    {
                        if (service.AbleToAccess(email))
                        {
                            int numberOfAccess = -1;

                            //register the first access
                            numberOfAccess = service.RegisterMe(email, GetMacAddress());

                            if (numberOfAccess == -1)
                            {
                                results = false;
                                ThrowError(7); //qualcun'altro è già registrato su questo pc
                            }
                            else
                            {
                                int idCountry = service.GetIdCountry(email);

                                //set number of access first access in true
                                SetNumberOfAccessAndPeriod(numberOfAccess, service.GetApplicationDaysAvailable(), idCountry, true);

                                Program.LoggedUser = service.GetUserName(email);
                                Program.IdCountry = idCountry;
                            }
                        }
                        else
                        {
                            results = false;
                            ThrowError(4);//"L'utente non è più abilitato ad accedere al sistema."
                        }
                    }
                    else
                    {
                        // Returning user: LogOn returns the remaining access count, -1 when the
                        // account is not available, or -2 when the user is registered on a
                        // different machine.
                        int numberOfAccess = service.LogOn(email, GetMacAddress());

                        switch (numberOfAccess)
                        {
                            case -1://not available
                                results = false;
                                ThrowError(5);
                                break;
                            case -2://not registered
                                results = false;
                                ThrowError(6);
                                break;
                            default:
                                int idCountry = service.GetIdCountry(email);
                                //remains number of access
                                SetNumberOfAccessAndPeriod( numberOfAccess, service.GetApplicationDaysAvailable(),idCountry, true);
                                Program.IdCountry = idCountry;
                                Program.LoggedUser = service.GetUserName(email);
                                // Pending logged actions are uploaded only on this returning-user
                                // path; the first-access branch does not call it.
                                TryLoggingActions(service, email);



                                break;
                        }
                    }
                    // Only a successful logon checks the version, and the update call's result
                    // replaces results, so a false from it also blocks start-up.
                    if (results)
                    {
                        //check if it's necessary to update the application
                        string version = service.GetApplicationVersion();
                        results = new NORVETO().UpdateViaNORVETO(version);
                    }
                }

            }
            else
            {
                //verifica se ci sono accessi a disposizione
                switch (GetNumberAccess())
                {
                    case 0:
                        ThrowError(1);
                        results = false;
                        break;
                    case -1:
                        ThrowError(0);
                        results = false;
                        break;
                    case -2:
                        ThrowError(2);
                        results = false;
                        break;
                    case -3:
                        ThrowError(0);
                        results = false;
                        break;
                    case -4:
                        ThrowError(8);
                        results = false;
                        break;
                    default:
                        DecrementNumberOfAccess();
                        Program.IdCountry = GetIdCountry();

                        results = true;
                        break;
                }
            }

            return results;
        }

        /// <summary>
        /// Uploads the rows from Logger.GetActionsCurrentlyLogged; they move to the history file
        /// only when the service reports success, so a failed upload leaves them for the next
        /// connected logon, and an empty table makes no service call.
        /// </summary>
        public void TryLoggingActions(SG2008.SG2008WebService.ServiceSoapClient service, string email)
        {
            DataTable actionsToBeLogged = Logger.GetActionsCurrentlyLogged();

            if (actionsToBeLogged.Rows.Count > 0)
            {
                if (service.LogActions(email, actionsToBeLogged))
                {
                    Logger.MoveActionsCurrentlyLoggedToLogHistoryFile();
                }
            }
            
        }

        //restituisce il numero di accessi rimasti
        private int GetNumberAccess()
        {
            // Both paths are rebuilt from Program.DataFolder on each call; the order of checks is
            // both files missing (-2), exactly one missing (-1), then content validation.
            string fileNumberOfAccess = Program.DataFolder + "\\" + numberOfAccessFileName;
            string fileLastAccess = Program.DataFolder + "\\" + datesFileName;
            if (!File.Exists(fileLastAccess) && !File.Exists(fileNumberOfAccess))
            {
                return -2;//se il fie non esiste bisogna crearlo
            }
            else if ((!File.Exists(fileLastAccess) && File.Exists(fileNumberOfAccess)) ||
                (File.Exists(fileLastAccess) && !File.Exists(fileNumberOfAccess)))
            {
                return -1;//file corrotti
            }
            else if (File.Exists(fileLastAccess) && File.Exists(fileNumberOfAccess))
            {
                //verifica che il file non sia stato manomesso
                FileInfo controlFilesLastAccess = new FileInfo(fileNumberOfAccess);

                DateTime lastAccess = controlFilesLastAccess.LastAccessTime,
                    lastWrite = controlFilesLastAccess.LastWriteTime,
                    createTime = controlFilesLastAccess.CreationTime;

                string converted = File.ReadAllText(fileLastAccess).Trim();
                // DecryptString returns a buffer sized to the ciphertext, so bytes past the
                // plaintext are zeros and must be trimmed before splitting.
                converted = DecryptString(converted).TrimEnd('\0');

                string[] splittedContent = converted.Split(Program.separator);

                try
                {
                    // Both sides are formatted as dd/MM/yyyy HH:mm:ss, so the comparison works at
                    // whole-second precision; a missing field or unparsable date throws and the
                    // catch returns -3, e.g. an empty companion file decrypts to a single field.
                    if (DateTime.ParseExact(splittedContent[1], "dd/MM/yyyy HH:mm:ss", null).ToString("dd/MM/yyyy HH:mm:ss") != lastWrite.ToString("dd/MM/yyyy HH:mm:ss") ||
                        DateTime.ParseExact(splittedContent[2], "dd/MM/yyyy HH:mm:ss", null).ToString("dd/MM/yyyy HH:mm:ss") != createTime.ToString("dd/MM/yyyy HH:mm:ss"))
                    {
                        return -3;//file corrotti
                    }

                    string splittedFile = File.ReadAllText(fileNumberOfAccess);
                    // Re-saves the access file's current times so the next check compares against
                    // them.
                    UpdateFileInformation();

                    DateTime parsedDate = new DateTime();
                    
                    // If parsing fails, parsedDate stays DateTime.MinValue, which is before today
                    // and so yields -4.
                    DateTime.TryParseExact(splittedFile.Split(Program.separator)[1], 
                                "dd/MM/yyyy", null, System.Globalization.DateTimeStyles.None, out parsedDate);

                    //if license is expired return -4
                    if (parsedDate.CompareTo(DateTime.Today) < 0)
                    {
                        return -4;
                    }

                    string numberOfAccess = splittedFile.Split(Program.separator)[0];
                    // A non-numeric count throws into the catch and returns -3; a stored 0 reaches
                    // CheckLogon as "accesses finished".
                    return int.Parse(numberOfAccess);
                }
                catch
                {
                    return -3;
                }

            }

            return -3;
        }

        /// <summary>
        /// True exactly when the directory lookup found an email; email and nominativo are filled
        /// by that lookup.
        /// </summary>
        public bool IsConnectedSession(ref string email, ref string nominativo)
        {
            bool results = false;

            if (SearchUserActiveDirectory(ref email, ref nominativo))
            {
                results = true;
            }

            return results;
        }

        /// <summary>
        /// Rewrites the file as count minus one plus fields 1 and 2, e.g. "3", date, "7" becomes
        /// "2", date, "7"; any field past index 2 is dropped.
        /// </summary>
        private void DecrementNumberOfAccess()
        {
            string fileNumberOfAccess = Program.DataFolder + "\\" + numberOfAccessFileName;

            string fileContent = File.ReadAllText(fileNumberOfAccess);

            //remove the number of access
            fileContent = ((int.Parse(fileContent.Split(Program.separator)[0])) - 1).ToString() + Program.separator +
                fileContent.Split(Program.separator)[1] + Program.separator + fileContent.Split(Program.separator)[2];


            File.WriteAllText(fileNumberOfAccess, fileContent);

            // Required after the write: WriteAllText changes the last-write time, and without
            // re-saving it the next GetNumberAccess would return -3.
            UpdateFileInformation();
        }

        //remainingDays is the number of days before license expire
        private void SetNumberOfAccessAndPeriod(int numberOfAccess, int remainingDays, int metaCountry, bool isSessionConnected)
        {
            string fileNumberOfAccess = Program.DataFolder + "\\" + numberOfAccessFileName;
            string fileContent = string.Empty;

            //the content of the file will be
            //numberOfAccess | data scadenza | IdPaeseDiAppartenenza

            if (isSessionConnected)
            {
                // Converts the day count to a date, e.g. 30 gives today plus 30 days formatted as
                // dd/MM/yyyy, the format GetNumberAccess parses.
                string expirationDate = DateTime.Today.AddDays(double.Parse(remainingDays.ToString())).ToString("dd/MM/yyyy");
                fileContent = numberOfAccess.ToString() + Program.separator + expirationDate + Program.separator + metaCountry;
            }


            File.WriteAllText(fileNumberOfAccess, fileContent);

            // Same reason as in DecrementNumberOfAccess: the new write time must be recorded or
            // the offline check fails.
            UpdateFileInformation();
        }


        /// <summary>
        /// Returns the raw text of Version.dat beside the executable, untrimmed, or an empty string
        /// when the file is absent.
        /// </summary>
        public static string ReadApplicationVersionFromVersionDat()
        {
            string toReturn = string.Empty;

            if(File.Exists(Application.StartupPath + "\\Version.dat"))
            {
                toReturn = File.ReadAllText(Application.StartupPath + "\\Version.dat");
            }

            return toReturn;
        }

        /// <summary>
        /// Returns the first field as text without parsing it; File.ReadAllText throws if the
        /// access file does not exist.
        /// </summary>
        public string GetRemainsNumberOfAccess()
        {

            string numberOfAccess = string.Empty;
            string fileNumberOfAccess = Program.DataFolder + "\\" + numberOfAccessFileName;
            string fileContent = File.ReadAllText(fileNumberOfAccess);

            numberOfAccess = fileContent.Split(Program.separator)[0];

            UpdateFileInformation();

            return numberOfAccess;
        }
        
        /// <summary>
        /// Returns the stored dd/MM/yyyy expiry text as written by SetNumberOfAccessAndPeriod.
        /// </summary>
        public string GetDateExpiration()
        {

            string dateExpiration = string.Empty;
            string fileNumberOfAccess = Program.DataFolder + "\\" + numberOfAccessFileName;
            string fileContent = File.ReadAllText(fileNumberOfAccess);

            dateExpiration= fileContent.Split(Program.separator)[1];


            
            UpdateFileInformation();

            return dateExpiration;
        }
        
        /// <summary>
        /// Parses the third field; a short file throws IndexOutOfRangeException and a non-number
        /// throws FormatException, so the -1 start value is never returned.
        /// </summary>
        public int GetIdCountry()
        {

            int idCountry =-1;
            string fileNumberOfAccess = Program.DataFolder + "\\" + numberOfAccessFileName;
            string fileContent = File.ReadAllText(fileNumberOfAccess);

            idCountry = int.Parse(fileContent.Split(Program.separator)[2]);

            
            UpdateFileInformation();

            return idCountry;
        }
        
        
        /// <summary>
        /// Runs the full directory lookup only to learn whether the connected path would be taken,
        /// discarding the email and name.
        /// </summary>
        public bool isConnectedMode()
        {
            string userName = string.Empty;
            string nominativo = string.Empty;

            return IsConnectedSession(ref userName, ref nominativo);
        }

        //0 files corrotti messaggio di errore che contatti l'azienda
        //1 numero di accessi esaurito                          LICENSE IS ENDED messaggio da far visualizzare
        //2 manca il primo accesso in rete                      \"FIRST WEB ACCESS IS MISSING IN THE SYSTEM, BE SURE YOU ARE WORKING IN A LAN OPEN TO INTERNET
        //3 email blank
        //4 utente disabilitato da admin
        //5 utente bloccato dall'admin
        //6 utente già registrato, blocco perchè i rientri sono sempre e solo con la stessa macchina
        //7 utente bloccato perchè c'è già un altro primo accesso sulla stessa macchina che è stato utilizzato dal collaboratore
        //8 data scadenza licenza superata
        private void ThrowError(int idError)
        {
            // The default database is opened only to map the thread culture's two-letter language
            // code to a language id before switching to the translations database.
            DataManagement.BusinessObjectLayer.BolApplication.MdbConnectionOpen();
            DataManagement.BusinessObjectLayer.BolLanguages languages = new DataManagement.BusinessObjectLayer.BolLanguages();

            int idLanguage = languages.GetIdLanguage(System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName);
            DataManagement.BusinessObjectLayer.BolApplication.MdbConnectionClose();
            
            string errorTraduction = string.Empty;

            // An id outside 0 to 8 leaves the translation key empty.
            switch (idError)
            {
                case 0:
                    errorTraduction = "CorruptedFiles";
                    break;
                case 1:
                    errorTraduction = "NumberOfAccessFinished";
                    break;
                case 2:
                    errorTraduction = "FirstAccessNotConnected";
                    break;
                case 3:
                    errorTraduction = "BlankEmailInAD";
                    break;
                case 4:
                    errorTraduction = "AccessDisabled";
                    break;
                case 5:
                    errorTraduction = "AccountLockedFromAdmin";
                    break;
                case 6:
                    errorTraduction = "AccountLockedIncorrectMachine";
                    break;
                case 7:
                    errorTraduction = "CanNotRegisteredBecauseThereIsAnotherLog";
                    break;
                case 8:
                    errorTraduction = "PeriodOfUseExpired";
                    break;
            }
            
            DataManagement.BusinessObjectLayer.BolApplication.MdbConnectionOpen(DataManagement.BusinessObjectLayer.BolApplication.TargetDataBase.SG2008Translations);
            string msgErroreAutentication = DataManagement.BusinessObjectLayer.BolApplication.GetTranslation("ErrorLogInfo", errorTraduction, idLanguage);
            string erroreCaption = DataManagement.BusinessObjectLayer.BolApplication.GetTranslation("ErrorLogInfo", "ErrorCaption", idLanguage);
            DataManagement.BusinessObjectLayer.BolApplication.MdbConnectionClose();


            MessageBox.Show(msgErroreAutentication, erroreCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

            // Application.Exit asks message loops to close and then returns, so execution
            // continues in the caller.
            Application.Exit();
        }

        /// <summary>
        /// update the created and last update date, this method have to be set when finished updatings files information
        /// </summary>
        private void UpdateFileInformation()
        {
            //aggiorna Date files
            string fileNumberOfAccess = Program.DataFolder + "\\" + numberOfAccessFileName;
            // Reads the access file's times and stores them encrypted as last-access, last-write
            // and creation in the companion file; it must run after every change to the access
            // file, since GetNumberAccess compares against these values.
            string fileLastAccess = Program.DataFolder + "\\" + datesFileName;

            FileInfo controlFilesLastAccess = new FileInfo(fileNumberOfAccess);

            DateTime lastAccess = controlFilesLastAccess.LastAccessTime,
                lastWrite = controlFilesLastAccess.LastWriteTime,
                createTime = controlFilesLastAccess.CreationTime;

            string toWriteFile = lastAccess.ToString("dd/MM/yyyy HH:mm:ss") + Program.separator +
                lastWrite.ToString("dd/MM/yyyy HH:mm:ss") + Program.separator +
                createTime.ToString("dd/MM/yyyy HH:mm:ss");

            toWriteFile = EncryptString(toWriteFile);

            File.WriteAllText(fileLastAccess, toWriteFile);
        }
        


        private bool sessionConnected()
        {
            return true;
        }
        /// <summary>
        /// Joins the physical addresses of all interfaces with Program.separator, e.g. with
        /// separator S, addresses X, empty, Y give XSSYS, which the Replace and trim turn into XSY.
        /// </summary>
        private string GetMacAddress()
        {


            string macAddresses = string.Empty;

            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                PhysicalAddress address = nic.GetPhysicalAddress();
                macAddresses = macAddresses + address.ToString() + Program.separator;

            }

            //delete the double separetor
            macAddresses = macAddresses.Replace(Program.separator.ToString() + Program.separator.ToString(), Program.separator.ToString());
            if (macAddresses.EndsWith(Program.separator.ToString()))
                macAddresses = macAddresses.Substring(0, macAddresses.Length - 1);

            string toBeReturned = string.Empty;
            string[] splittedAddress = macAddresses.Split(Program.separator);
            
            for(int i = 0;i<splittedAddress.Length;i++)
            {
                toBeReturned = toBeReturned + splittedAddress[i] + Program.separator;
            }

            if (toBeReturned.EndsWith(Program.separator.ToString()))
            {
                toBeReturned = toBeReturned.Substring(0, toBeReturned.Length - 1);
            }

            return toBeReturned;
        }

        #region ENCRYPT/DECRYPT
        /// <summary>
        /// Encrypts the ASCII bytes of src with Rijndael using the LoadKey key and ivb, and returns
        /// Base64 text that DecryptString reverses.
        /// </summary>
        string EncryptString(string src)
        {
            keyb = LoadKey();
            byte[] encrypted;
            byte[] encrypted1 = System.Text.Encoding.ASCII.GetBytes(src.ToCharArray());
            encrypted = new byte[0];
            MemoryStream memoryStream = new MemoryStream();
            RijndaelManaged mCryp = new RijndaelManaged();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, mCryp.CreateEncryptor(keyb, ivb), CryptoStreamMode.Write);
            try
            {
                cryptoStream.Write(encrypted1, 0, encrypted1.Length);
                // Writes the padded last block; without it memoryStream.ToArray would lack the
                // final block and decryption would fail.
                cryptoStream.FlushFinalBlock();
                encrypted = memoryStream.ToArray();
            }
            finally
            {
                memoryStream.Close();
                cryptoStream.Close();
            }
            return Convert.ToBase64String(encrypted);
        }

        string DecryptString(string src)
        {
            // An empty input is returned unchanged rather than passed to Convert.FromBase64String.
            if (src != String.Empty)
            {
                keyb = LoadKey();

                byte[] encrypted = Convert.FromBase64String(src);
                // The buffer matches the ciphertext length, which exceeds the plaintext by the
                // padding, leaving trailing zero bytes for the caller to trim.
                byte[] src2 = new byte[encrypted.Length];

                RijndaelManaged mCryp = new RijndaelManaged();

                MemoryStream memoryStream = new MemoryStream(encrypted);
                CryptoStream cryptoStream = new CryptoStream(memoryStream, mCryp.CreateDecryptor(keyb, ivb), CryptoStreamMode.Read);
                try
                {

                    cryptoStream.Read(src2, 0, src2.Length);
                }
                finally
                {
                    memoryStream.Close();
                    cryptoStream.Close();
                }
                StringBuilder sb = new StringBuilder();
                // Maps each byte straight to a char, the inverse of the ASCII encoding used in
                // EncryptString.
                for (int i = 0; i < src2.Length; i++)
                {
                    sb.Append((char)src2[i]);
                }
                return sb.ToString();
            }
            else
                return src;
        }


        /// <summary>
        /// Builds a new 32-byte array on each call, which selects a 256-bit Rijndael key; both
        /// EncryptString and DecryptString call it, so they use the same key.
        /// </summary>
        byte[] LoadKey()
        {
            byte[] key = new byte[32];            
            for (int i = 0; i < 32; i++) key[i] = byte.Parse("0");

            return key;
        }

        #endregion
        /// <summary>
        /// Returns true only when email ends up non-empty. Certain local account and machine names
        /// get a fixed email and name without a directory query. Every other user is looked up on a
        /// domain controller of the current domain, and any exception, such as no domain or an
        /// identity without a backslash, is kept in error and leaves email empty, so CheckLogon
        /// takes the offline path.
        /// </summary>
        public bool SearchUserActiveDirectory(ref string email, ref string nominativo)
        {
            string error = string.Empty;
            string userName = Environment.UserName.ToString();
            string domainName = Environment.UserDomainName.ToString();

            if (((userName.ToUpper() == "ALEX" || userName.ToUpper() == "ADMINISTRATOR") &&
                     domainName.ToUpper() == "WXP-ALEX") ||
                    (userName.ToUpper() == "SAM" && domainName.ToUpper() == "WXP-SAM"))
            {
                email = "alex.sample@company.example";
                nominativo = "Alex Sample";
            }
            else
            {
                // Use the DirectorySearcher object and derive its properties for smaller data acquisition
                DirectorySearcher searcher = new DirectorySearcher();
                try
                {
                    // Remote access
                    System.DirectoryServices.ActiveDirectory.Domain domain = System.DirectoryServices.ActiveDirectory.Domain.GetCurrentDomain();
                    System.DirectoryServices.ActiveDirectory.DomainController controller = domain.FindDomainController();
                    searcher = controller.GetDirectorySearcher();

                    string username = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
                    // The sAMAccountName is the part of the Windows identity after the backslash.
                    userName = username.Split('\\')[1];
                    domainName = domain.Name;

                    searcher.Filter = string.Format("(sAMAccountName={0})", userName);
                    searcher.SearchScope = SearchScope.Subtree;
                    searcher.PropertiesToLoad.Add("name");
                    searcher.PropertiesToLoad.Add("mail");
                    searcher.PropertiesToLoad.Add("displayName");

                    SearchResult user = searcher.FindOne();
                    if (user != null)
                    {
                        // Strips the CN= prefix and escape backslashes from the entry name, e.g.
                        // CN=Lastname\, Firstname becomes "Lastname, Firstname".
                        nominativo = user.GetDirectoryEntry().Name.Replace("CN=", "").Replace("\\", "");
                        if (user.GetDirectoryEntry().Properties["mail"].Count > 0)
                        {
                            // Only the first mail value is used; a user without one keeps an empty
                            // email and the method returns false.
                            email = user.GetDirectoryEntry().Properties["mail"][0].ToString().Replace("CN=", "").Replace("\\", "");
                        }
                    }
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }
                finally
                {
                    if (searcher != null)
                    {
                        searcher.Dispose();
                    }
                }
            }

            return email != string.Empty;
        }

        /// <summary>
        /// Older lookup that binds with a path and credentials from app settings. Unlike
        /// SearchUserActiveDirectory, it returns true once an entry is found even when that entry
        /// has no mail value. A missing entry makes result null, and the resulting exception is
        /// caught and returns false.
        /// </summary>
        public bool SearchUserActiveDirectory_old(ref string email, ref string nominativo)
        {
            string loggedUser = System.Environment.UserName;
            string path = System.Configuration.ConfigurationSettings.AppSettings["strPath"];
            string strADPath = System.Configuration.ConfigurationSettings.AppSettings["strADPath"];
            string ADUser = System.Configuration.ConfigurationSettings.AppSettings["ADUser"];
            string ADPassword = System.Configuration.ConfigurationSettings.AppSettings["ADPassword"];
            string userName = string.Empty;
            string lastName = string.Empty;
            string domain = string.Empty;

            if (loggedUser.IndexOf(@"\") > 0)
            {
                domain = loggedUser.Substring(0, loggedUser.IndexOf(@"\"));
                loggedUser = loggedUser.Substring(loggedUser.IndexOf(@"\") + 1);
            }
            // Certain local account names are rewritten to fixed directory account names and clear
            // the domain.
            switch (loggedUser)
            {
                case "sam":
                    domain = "";
                    loggedUser = "sam.test";
                    break;
                case @"WXP-CHRIS\Chris":
                    domain = "";
                    loggedUser = "chris.demo";
                    break;
                case "Alex":
                    domain = "";
                    loggedUser = "alex.sample";
                    break;
                case "dana":
                    domain = "";
                    loggedUser = "dana.example";
                    break;
            }

            //Sostituisco la stringa rimpiazzo il dominio di appartenenza
            if (!domain.Equals(""))
                path = path.Replace("{0}", domain);

            try
            {
                //Connessione all'AD data la struttura e le credenziali
                DirectoryEntry entry = new DirectoryEntry(path, ADUser, ADPassword);

                // Esegue una ricerca sulle utenze per ottenere l'account
                DirectorySearcher search = new DirectorySearcher(entry);
                search.Filter = "(sAMAccountName=" + loggedUser + ")";
                SearchResult result = search.FindOne();

                nominativo = result.GetDirectoryEntry().Name.Replace("CN=","").Replace("\\","");
                
                if (result.GetDirectoryEntry().Properties["mail"].Count > 0)
                {
                    email = result.GetDirectoryEntry().Properties["mail"][0].ToString().Replace("CN=", "").Replace("\\", "");
                }
            }
            catch
            {
                return false;
            }

            return true;
        }
    }
}
