/*
 * Checks the program's internal action log through reflection: actions written with LogAction are
 * read back as a table, and moving them to the history file empties the log. Each test starts from
 * a new data folder, so log.txt and logHistory.txt begin absent. Lines are appended to the files
 * directly to check how reading treats short or blank lines and how the move treats an existing
 * history.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using SG2008;
using Xunit;

namespace SG2008.Tests
{
    public class LoggerTests
    {
        [Fact]
        public void LinesOfFourFieldsOrMoreAreReadBackWithTheSeparatorKeptInTheDescription()
        {
            string folder = TestData.NewDataFolder();
            // "a|b.pdf" below holds the separator itself, so the reader must keep everything after
            // the third separator in the description.
            Call("LogAction", "Compare", "1 2", "A versus B");
            Call("LogAction", "FileOpened", string.Empty, "a|b.pdf");
            // A three-field line and a blank line are both skipped on reading, leaving two rows.
            File.AppendAllText(Path.Combine(folder, "log.txt"), "Compare|1|three fields" + Environment.NewLine + Environment.NewLine);

            DataTable actions = (DataTable)Call("GetActionsCurrentlyLogged");

            Assert.Equal(2, actions.Rows.Count);
            Assert.Equal(new object[] { "Compare", "1 2", "A versus B" }, actions.Rows[0].ItemArray.Take(3));
            Assert.Equal(new object[] { "FileOpened", string.Empty, "a|b.pdf" }, actions.Rows[1].ItemArray.Take(3));
            // ActionDate is four year digits then five parts of one or two digits, as in
            // "2011-3-5-9-7-2".
            Assert.All(actions.Rows.Cast<DataRow>(), row => Assert.Matches(@"^\d{4}(-\d{1,2}){5}$", (string)row["ActionDate"]));
        }

        [Fact]
        public void MovingToTheHistoryEmptiesTheLog()
        {
            string folder = TestData.NewDataFolder();
            string history = Path.Combine(folder, "logHistory.txt");
            // Moving an empty log must not create a history file.
            Call("MoveActionsCurrentlyLoggedToLogHistoryFile");
            Assert.False(File.Exists(history));

            // The old history line must stay first, with the moved action appended after it.
            File.WriteAllText(history, "Old|1|kept|2011-3-5-9-7-2" + Environment.NewLine);
            Call("LogAction", "Compare", "1 2", "A versus B");
            Call("MoveActionsCurrentlyLoggedToLogHistoryFile");
            Call("LogAction", "FileOpened", string.Empty, "guide.pdf");

            string[] moved = File.ReadAllLines(history);
            Assert.Equal(2, moved.Length);
            Assert.StartsWith("Compare|1 2|A versus B|", moved[1]);
            DataTable actions = (DataTable)Call("GetActionsCurrentlyLogged");
            Assert.Equal("FileOpened", Assert.Single(actions.Rows.Cast<DataRow>())["Action"]);
        }

        /// <summary>
        /// Calls a public method of the program's internal Logger class.
        /// </summary>
        private static object Call(string method, params object[] args)
        {
            // The methods are static, so they are invoked with a null target and the arguments as
            // given.
            return typeof(Program).Assembly.GetType("SG2008.Logger").GetMethod(method).Invoke(null, args);
        }
    }
}
