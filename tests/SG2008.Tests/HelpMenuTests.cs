/*
 * Checks the Help menu's About and Assistance dialogs and what closing the main window does to the
 * data folder's catalogue. Dialogs are worked through Dialogs.Answer, which runs a handler on the
 * named form while the triggering action is under way. For the exit, the catalogue is first made
 * to hold free pages and a stray temporary file is left beside it; the test then compares the
 * file's size and every table's rows before and after the close. Execute and Rows open their own
 * SQLite connection on each call, so they do not share state with the program's connection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using SG2008;
using Xunit;

namespace SG2008.Tests
{
    public class HelpMenuTests
    {
        [Fact]
        public void AboutShowsTheVersionTheDateOfAboutIniAndTheCopyrightYears()
        {
            // A fresh data folder gives About the ini files it reads.
            TestData.NewDataFolder();
            // The test host's start-up folder is not the program's: the ini files are read from the tests' own.
            MainWindow.Call(typeof(ApplicationConfiguration), "LoadConfigurationSection", ApplicationConfiguration.Ini, AppDomain.CurrentDomain.BaseDirectory);
            // The expected version comes from the program's own assembly, so the check holds
            // whatever version is built.
            Version version = typeof(About).Assembly.GetName().Version;
            string date = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "about.ini"))
                .Single(line => line.StartsWith("DateLastExecutableVersion=")).Split('=')[1];

            using (About about = new About())
            {
                Assert.Equal(version.Major + "." + version.Minor + "." + version.Build + "." + version.Revision.ToString("0000"),
                    MainWindow.Field<Label>(about, "lblVersion").Text);
                Assert.Equal(date, MainWindow.Field<Label>(about, "lblDate").Text);
                // The end year is the current year, so the expected text is rebuilt on each run.
                Assert.Equal("Copyright (C) 1999 - " + DateTime.Now.Year + " DRAVEVIO S.p.A.", MainWindow.Field<Label>(about, "lblCopyRight").Text);
                Assert.Equal("All rights reserved.", MainWindow.Field<Label>(about, "lblAllRightsReserved").Text);
                Assert.Equal("OK", MainWindow.Field<Button>(about, "btnOk").Text);
            }
        }

        [Fact]
        public void AssistanceShowsTheTranslatedTextInAMessageFormThatOkCloses()
        {
            using (MainWindow window = new MainWindow(5))
            {
                string text = null;
                bool closedByOk = false;

                // The handler runs while the menu click is still inside its modal call; it must
                // close the form, or the click never returns.
                Dialogs.Answer("MessageForm", form =>
                {
                    text = MainWindow.Field<Label>(form, "labelMessage").Text;
                    // Whether the OK button itself starts the closing is recorded; if it does not,
                    // the form is closed here so the test can still finish and then fail on
                    // closedByOk.
                    bool closing = false;
                    form.FormClosing += (sender, e) => closing = true;
                    MainWindow.Field<Button>(form, "buttonOk").PerformClick();
                    closedByOk = closing;
                    if (!closing)
                    {
                        form.Close();
                    }
                }, () => MainWindow.Field<ToolStripMenuItem>(window.Form, "menuItem_assistance").PerformClick());

                Assert.Equal("For assistance please contact the SmartSalesGuide help desk of your sales organisation.", text);
                Assert.True(closedByOk);
            }
        }

        [Fact]
        public void ClosingTheWindowShowsTheClosingTextAndLeavesACompactedCatalogueWithEveryRow()
        {
            using (MainWindow window = new MainWindow(5))
            {
                string catalogue = Path.Combine(Program.DataFolder, "SG2008DB.mdb");
                // Rows added and deleted again leave free pages for the compacting to give back.
                Execute(catalogue, "WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 20000) " +
                                   "INSERT INTO ProducersFiltered SELECT i FROM n; DELETE FROM ProducersFiltered;");
                // Size and rows are taken after the delete, so the close must shrink the file
                // without changing any table.
                long length = new FileInfo(catalogue).Length;
                Dictionary<string, string> rows = Rows(catalogue);
                // A leftover temporary file must be gone after the close.
                File.WriteAllText(Path.Combine(Program.DataFolder, "SG2008DB.tmp"), "left by an interrupted exit");
                string closing = null;
                // The text is only recorded when, at closing time, the menu is hidden and the
                // closing label is shown, so the assertion proves that this screen was up.
                window.Form.FormClosing += (sender, e) =>
                {
                    if (!MainWindow.Field<MenuStrip>(window.Form, "menuStrip").Visible && MainWindow.Field<Label>(window.Form, "labelClosingApplication").Visible)
                    {
                        closing = MainWindow.Field<Label>(window.Form, "labelClosingApplication").Text;
                    }
                };

                window.Form.Close();

                Assert.Equal("Closing SmartSalesGuide, please wait...", closing);
                Assert.True(new FileInfo(catalogue).Length < length);
                Assert.False(File.Exists(Path.Combine(Program.DataFolder, "SG2008DB.tmp")));
                Assert.Equal(rows, Rows(catalogue));
            }
        }

        /// <summary>
        /// The whole text runs as one non-query command, so several statements separated by
        /// semicolons run in order on one connection.
        /// </summary>
        internal static void Execute(string database, string sql)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + database))
            {
                connection.Open();
                using (SqliteCommand command = new SqliteCommand(sql, connection))
                {
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Every table's rows, each table as one text.
        /// </summary>
        private static Dictionary<string, string> Rows(string database)
        {
            Dictionary<string, string> rows = new Dictionary<string, string>();
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + database))
            {
                connection.Open();
                List<string> tables = new List<string>();
                // Table names are listed first and the reader is disposed before each table is
                // queried.
                using (SqliteDataReader reader = new SqliteCommand("SELECT name FROM sqlite_master WHERE type = 'table'", connection).ExecuteReader())
                {
                    while (reader.Read())
                    {
                        tables.Add(reader.GetString(0));
                    }
                }
                foreach (string table in tables)
                {
                    List<string> lines = new List<string>();
                    // The name is bracketed so table names are taken as they stand.
                    using (SqliteDataReader reader = new SqliteCommand("SELECT * FROM [" + table + "]", connection).ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Values are joined with "|"; Convert.ToString turns a null or DBNull
                            // into an empty string.
                            lines.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(i => Convert.ToString(reader.GetValue(i)))));
                        }
                    }
                    // Compacting may change the order rows come back in, so lines are sorted
                    // ordinally before they are compared.
                    lines.Sort(StringComparer.Ordinal);
                    rows.Add(table, string.Join("\n", lines));
                }
            }
            return rows;
        }
    }
}
