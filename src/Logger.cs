namespace SG2008
{
    #region Using Directives

    using System;
    using System.Data;
    using System.IO;

    #endregion

    /// <summary>
    /// Will write all the CUD executed by the program in a text file (log.txt)
    /// </summary>
    internal static class Logger
    {
        #region Constants

        /// <summary>
        /// The log file name.
        /// </summary>
        private const string LogFile = "log.txt";

        /// <summary>
        /// The log history file name.
        /// </summary>
        private const string LogHistoryFile = "logHistory.txt";

        /// <summary>
        /// The column separator.
        /// </summary>
        private const char Separator = '|';

        /// <summary>
        /// The action column.
        /// </summary>
        private const string ColumnAction = "Action";

        /// <summary>
        /// The ids column.
        /// </summary>
        private const string ColumnIds = "Ids";

        /// <summary>
        /// The description column.
        /// </summary>
        private const string ColumnDescription = "Description";

        /// <summary>
        /// The action date column.
        /// </summary>
        private const string ColumnActionDate = "ActionDate";

        #endregion

        #region Public Methods

        /// <summary>
        /// Logs the action.
        /// </summary>
        /// <param name="action">
        /// The action.
        /// </param>
        /// <param name="ids">
        /// The ids.
        /// </param>
        /// <param name="description">
        /// The description.
        /// </param>
        public static void LogAction(string action, string ids, string description)
        {
            ////
            //// Once the file is created, the format of each line to add is:
            //// 
            //// 1st. Column: Action name.
            //// 2nd. Column: Id(s) added (ix it's a computation composed of 2 zone ids, they are space separated)
            //// 3nd. Column: Description given.
            //// 4th. Column: Date and time
            ////

            string filePath = Program.DataFolder + "\\" + LogFile;

            // StreamWriter in append mode creates the file anyway; creating it first only makes
            // sure the file exists before writing.
            if (!File.Exists(filePath))
            {
                FileStream fs = File.Create(filePath);
                fs.Close();
            }

            // Is the current time
            DateTime now = DateTime.Now;

            // Parts are not padded, e.g. 2011-3-5-9-7-2; these strings do not sort in date order
            // as text.
            string dateString = now.Year.ToString() + "-" + now.Month.ToString() + "-" + now.Day.ToString() + "-"
                                + now.Hour.ToString() + "-" + now.Minute.ToString() + "-" + now.Second.ToString();

            TextWriter txt = new StreamWriter(filePath, true);
            // The values are not escaped: a '|' inside the description adds columns, which
            // GetActionsCurrentlyLogged joins back into the description.
            txt.WriteLine(
                action + Separator + ids + Separator + description + Separator + dateString);
            txt.Close();
        }

        /// <summary>
        /// Gets all the actions currently logged into the log.txt file as actual database rows
        /// </summary>
        /// <returns>
        /// The get actions currently logged.
        /// </returns>
        public static DataTable GetActionsCurrentlyLogged()
        {
            string filePath = Program.DataFolder + "\\" + LogFile;
            DataTable logTable = new DataTable("LoggedActions");
            logTable.Columns.Add("Action", typeof(string));
            logTable.Columns.Add("Ids", typeof(string));
            logTable.Columns.Add("Description", typeof(string));
            logTable.Columns.Add("ActionDate", typeof(string));

            if (File.Exists(filePath))
            {
                string line;
                TextReader txt = new StreamReader(filePath);
                while ((line = txt.ReadLine()) != null)
                {
                    // Only lines with at least four fields become rows; blank lines, such as the
                    // one written when the log is cleared, are dropped.
                    string[] elementArray = line.Split(Separator);

                    // If the line has less than 4 parameters we skip it; the fields between the ids
                    // and the date are a description that held the separator.
                    if (elementArray.Length >= 4)
                    {
                        DataRow newRow = logTable.NewRow();
                        newRow[ColumnAction] = elementArray[0];
                        newRow[ColumnIds] = elementArray[1];
                        newRow[ColumnDescription] = string.Join(Separator.ToString(), elementArray, 2, elementArray.Length - 3);
                        newRow[ColumnActionDate] = elementArray[elementArray.Length - 1];

                        logTable.Rows.Add(newRow);
                    }
                }

                // An exception while reading leaves the reader open, so the file stays locked.
                txt.Close();
            }

            return logTable;
        }

        /// <summary>
        /// Will move the content of the actions currently logged file to a log history file
        /// This in order to ease the post update of the MDBs
        /// In addition, it will sweep the currently logged file, leaving it empty
        /// </summary>
        public static void MoveActionsCurrentlyLoggedToLogHistoryFile()
        {
            // Both files sit in Program.DataFolder, which must be set before any logging call.
            string filePathSource = Program.DataFolder + "\\" + LogFile;
            string filePathDestination = Program.DataFolder + "\\" + LogHistoryFile;

            // If the source file does not exist, no processing is done
            if (File.Exists(filePathSource))
            {
                // If destination file does not exist it will be created
                if (!File.Exists(filePathDestination))
                {
                    FileStream fs = File.Create(filePathDestination);
                    fs.Close();
                }

                // Make the movement
                TextReader txtSource = new StreamReader(filePathSource);
                TextWriter txtDestination = new StreamWriter(filePathDestination, true);

                // The whole log is read into memory and appended to the history in one write.
                txtDestination.Write(txtSource.ReadToEnd());

                txtDestination.Close();
                txtSource.Close();

                // Finally it sweeps the file until another program is started
                txtDestination = new StreamWriter(filePathSource);
                txtDestination.WriteLine(string.Empty);
                txtDestination.Close();
            }
        }

        #endregion
    }
}
