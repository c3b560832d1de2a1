/*
 * Tests the comparison dialog's Print and Save exports, reading each written file back. Each test
 * presses the export button, and Export fills in the file dialog it opens. The PDF is then read
 * through the external pdftotext tool and the XLS sheet through NPOI. The checks are that each
 * property-type tab becomes its own section or sheet, that link rows are dropped from the PDF,
 * that smileys appear as text in the sheet, and that an unwritable path brings up the message box.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace SG2008.Tests
{
    public class ExportTests
    {
        /// <summary>
        /// The heading the PDF puts before the first section. The sheet splits the same text into
        /// separate rows around "versus".
        /// </summary>
        private const string Header = "ACB Power distribution Withdrawable DRAVEVIO Aerion A1 N ET-2 electronic, Ammeter, -10 versus Kalmarion Electric KA-Power K16 N KX basic, Ammeter, -10";

        [Fact]
        public void PrintWritesEveryTabsGridWithoutTheLinkRowsToAPdf()
        {
            using (OpenComparison dialog = new OpenComparison(101, 201))
            {
                string file = Path.Combine(Program.DataFolder, "comparison.pdf");
                Export(dialog, "buttonPrint", file);

                // -raw keeps the text in content order and "-" sends it to standard output.
                // Whitespace runs are collapsed to one space, so the page layout's line breaks do
                // not affect the Contains checks.
                string text = Regex.Replace(Run("pdftotext", "-raw \"" + file + "\" -"), @"\s+", " ");
                Assert.Contains("Company Confidential - ", text);
                Assert.Contains(Header + " Electrical characteristics Property DRAVEVIO Kalmarion Electric Positive comment Negative comment Rated uninterrupted current Iu [A] 1600 1600 Breaking capacity Icu [kA] 42 42 ", text);
                Assert.Contains("Protection and measuring Property DRAVEVIO Kalmarion Electric Positive comment Negative comment Trip unit functions LSI LSI Measuring unit Ammeter Ammeter Zone selectivity Yes No Zone selectivity built into every trip unit, no extra wiring ", text);
                Assert.Contains("Dimensions and documents Property DRAVEVIO Kalmarion Electric Positive comment Negative comment Width [mm] 296 360 Narrowest air circuit breaker of its rating ", text);
                // The Datasheet link row must not reach the PDF.
                Assert.DoesNotContain("Datasheet", text);
            }
        }

        [Fact]
        public void SaveWritesEveryTabsGridWithTheSmileysAsTextToAnXlsSheet()
        {
            using (OpenComparison dialog = new OpenComparison(101, 201))
            {
                string file = Path.Combine(Program.DataFolder, "comparison.xls");
                Export(dialog, "buttonSave", file);

                HSSFWorkbook book;
                using (FileStream stream = File.OpenRead(file))
                {
                    book = new HSSFWorkbook(stream);
                }

                Assert.Equal(new[] { "Electrical characteristics", "Protection and measuring", "Dimensions and documents" }, Enumerable.Range(0, book.NumberOfSheets).Select(i => book.GetSheetName(i)));
                ISheet sheet = book.GetSheetAt(2);
                // Each row's cells are joined with "|", so empty cells show as adjacent
                // separators. For example, the Width row ends in "||:-)": an empty negative
                // comment, then the smiley text in the sixth cell. The header row's trailing "|"
                // is that sixth column, which has no caption.
                Assert.Equal(
                    new[]
                    {
                        "Company Confidential", "ACB Power distribution Withdrawable", "DRAVEVIO Aerion A1 N ET-2 electronic, Ammeter, -10", "versus", "Kalmarion Electric KA-Power K16 N KX basic, Ammeter, -10",
                        "Property|DRAVEVIO|Kalmarion Electric|Positive comment|Negative comment|",
                        "Width [mm]|296|360|Narrowest air circuit breaker of its rating||:-)",
                        "Datasheet|View file|Not available|||"
                    },
                    Enumerable.Range(0, sheet.LastRowNum + 1).Select(i => string.Join("|", sheet.GetRow(i).Cells.Select(cell => cell.StringCellValue))));
                // Sheet 1 is Protection and measuring. Rows 0 to 4 are the heading, row 5 the
                // column header, and rows 6 and 7 trip unit and measuring, so row 8 is Zone
                // selectivity, with its smiley in cell 5.
                Assert.Equal(":-)", book.GetSheetAt(1).GetRow(8).GetCell(5).StringCellValue);
                Assert.True(sheet.Protect);
            }
        }

        [Theory]
        [InlineData("buttonPrint", "comparison.pdf")]
        [InlineData("buttonSave", "comparison.xls")]
        public void AFileThatCannotBeWrittenGivesTheMessage(string button, string name)
        {
            using (OpenComparison dialog = new OpenComparison(101, 201))
            {
                // A file under /proc cannot be created, so the export's write fails.
                string file = Path.Combine("/proc", name);

                Assert.Equal("A file with the name '" + file + "' seems to be currently open.\r\nPlease close the file before exporting again.", Dialogs.MessageBoxText(() => Export(dialog, button, file)));
            }
        }

        /// <summary>
        /// Presses the dialog's button and saves as the file in the file dialog it opens (Mono's DialogForm).
        /// The program then hands the file to the opener, which Mono 6.8 refuses (Win32Exception, see the README).
        /// </summary>
        private static void Export(OpenComparison dialog, string button, string file)
        {
            Exception opening = Record.Exception(() => Dialogs.Answer("DialogForm", form =>
            {
                // The file dialog form's "owner" field is the FileDialog. Its private file name
                // box and open/save button are set and clicked as a user would.
                object fileDialog = MainWindow.Field<object>(form, "owner");
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fileDialog)).Text = file;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fileDialog)).PerformClick();
            }, () => MainWindow.Click(dialog.Form, button)));
            // Only the opener's Win32Exception is accepted. Anything else fails with its text.
            Assert.True(opening == null || opening is Win32Exception, opening == null ? null : opening.ToString());
        }

        private static string Run(string program, string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo(program, arguments);
            // Shell execution has to be off for standard output to be redirected.
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            using (Process process = Process.Start(start))
            {
                // The output is read to its end before WaitForExit, so a full pipe buffer cannot
                // block the process while the test waits for it.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }
    }
}
