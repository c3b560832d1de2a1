/*
 * Drives the group comparison dialog through its controls and checks what it shows, marks and
 * stores. The checks cover the product labels, one tab per property type, the visible columns, the
 * smiley marks, the competitors' comments, marker texts, document links and the column widths it
 * keeps. One test calls the business layer directly for the rows behind the dialog. The dialog is
 * opened in one of two ways: from the main window after Find match, answered through
 * Dialogs.Answer, or through OpenComparison. Grids are located by position, as the first control
 * of each tab page, and rows by the text of their Description cell.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using SG2008.DataManagement.BusinessObjectLayer;
using Xunit;

namespace SG2008.Tests
{
    public class ComparisonTests
    {
        [Fact]
        public void CompareAfterFindMatchShowsBothProductsATabPerTypeSmileysAndComments()
        {
            using (MainWindow tab = new MainWindow())
            {
                // Choosing Kalmarion Electric as the With producer before Find match makes the
                // match land on a Kalmarion group, which the With label and the logged group pair
                // 101-201 below confirm.
                tab.Select("propertyValuesListBoxWithProducer", "Kalmarion Electric");
                MainWindow.Click(tab.Tab, "buttonFindMatch");
                // These are filled inside the answer, which runs while the modal dialog is open,
                // and are asserted only after the call that opened it has returned.
                string[] labels = null, tabs = null, captions = null;
                UltraGridRow zoneSelectivity = null;
                bool closed = false;

                Dialogs.Answer("Comparison", form =>
                {
                    labels = new[] { "labelCommonInfo", "labelCompareInfo", "labelWithInfo" }.Select(name => MainWindow.Field<Label>(form, name).Text).ToArray();
                    tabs = OpenComparison.Tabs(form).TabPages.Cast<TabPage>().Select(page => page.Text).ToArray();
                    ColumnsCollection columns = OpenComparison.Grid(form, 0).DisplayLayout.Bands[0].Columns;
                    // Only columns visible in the layout are kept, ordered by their header's
                    // VisiblePosition, so the array follows the on-screen left-to-right order,
                    // including one column with an empty caption.
                    captions = Enumerable.Range(0, columns.Count).Select(i => columns[i]).Where(column => column.IsVisibleInLayout)
                        .OrderBy(column => column.Header.VisiblePosition).Select(column => column.Header.Caption).ToArray();
                    zoneSelectivity = OpenComparison.Row(form, "Zone selectivity");
                    MainWindow.Click(form, "buttonOk");
                    // Read right after the click and still inside the answer, so true means
                    // buttonOk hid the form before control came back.
                    closed = !form.Visible;
                }, () => MainWindow.Click(tab.Tab, "buttonCompare"));

                Assert.Equal("ACB Power distribution Withdrawable", labels[0]);
                Assert.StartsWith("DRAVEVIO Aerion A1 N ET-2 electronic, Ammeter", labels[1]);
                Assert.StartsWith("Kalmarion Electric KA-Power K16 N KX basic, Ammeter", labels[2]);
                Assert.Equal(new[] { "Electrical characteristics", "Protection and measuring", "Dimensions and documents" }, tabs);
                Assert.Equal(new[] { "Property", "DRAVEVIO", "Kalmarion Electric", string.Empty, "Positive comment", "Negative comment" }, captions);
                Assert.Equal(":-)", zoneSelectivity.Cells["SmileyColumn"].Tag);
                Assert.Equal("Zone selectivity built into every trip unit, no extra wiring", zoneSelectivity.Cells["PositiveComment"].Value);
                Assert.True(closed);
                // The comparison is logged to log.txt in the data folder, with the two group ids
                // joined by a dash and the type label, which ties the shown dialog to groups 101
                // and 201.
                Assert.Contains("GroupsComparison|101-201|ACB Power distribution Withdrawable DRAVEVIO Aerion", File.ReadAllText(Path.Combine(Program.DataFolder, "log.txt")));
            }

            // Resetting the settings keeps values stored during this test from reaching the next
            // one.
            ProgramSettings.Default.Reset();
        }

        [Fact]
        public void ComparisonRowsCarryTheCompetitorsCommentsAndLeaveOutPropertiesWithMarkersOnBothSides()
        {
            // Starts from a fresh data folder, so the MDB queried below holds the test data.
            TestData.NewDataFolder();
            DataTable kalmarion, vestrolux;
            // The connection is opened around both queries and closed in the finally block, so a
            // failing query does not leave it open.
            BolApplication.MdbConnectionOpen();
            try
            {
                // Both calls share the compare group 101. The third argument is the With group,
                // 201 here and 301 in the second call.
                kalmarion = new BolProperties().GetPropertiesComparisonByType(3, 101, 201, 2, 101, 201, 301);
                vestrolux = new BolProperties().GetPropertiesComparisonByType(3, 101, 301, 3, 101, 201, 301);
            }
            finally
            {
                BolApplication.MdbConnectionClose();
            }

            // Communication unit (-10 for both) and, against Kalmarion, neutral protection (-20 for both) are left out.
            Assert.Equal(new[] { "11", "12", "16" }, kalmarion.Rows.Cast<DataRow>().Select(row => row["IDProperty"].ToString()));
            // Against the second competitor property 17 stays, because only one of its sides
            // carries a marker.
            Assert.Equal(new[] { "11", "12", "16", "17" }, vestrolux.Rows.Cast<DataRow>().Select(row => row["IDProperty"].ToString()));
            // Rows[2] is property 16 in the order asserted above. A missing comment comes back as
            // an empty string, not DBNull.
            Assert.Equal(new object[] { "Zone selectivity built into every trip unit, no extra wiring", string.Empty }, new[] { kalmarion.Rows[2]["PositiveComment"], kalmarion.Rows[2]["NegativeComment"] });
            Assert.Equal(new object[] { string.Empty, "Power analyser only with the larger trip unit" }, new[] { vestrolux.Rows[1]["PositiveComment"], vestrolux.Rows[1]["NegativeComment"] });
        }

        /// <summary>
        /// Each case opens the dialog for a compare and a with group and reads the smiley cell of
        /// one property, whichever tab it is on.
        /// </summary>
        [Theory]
        [InlineData(101, 201, "Zone selectivity", ":-)")]                     // rule order 1 (more is better), Yes against No
        [InlineData(101, 201, "Width [mm]", ":-)")]                           // rule order 2 (less is better): 296 below 360 x 0.9
        [InlineData(101, 301, "Measuring unit", ":-(")]                       // rule order 1 by rank: Ammeter below Power analyser
        [InlineData(101, 301, "Width [mm]", ":-(")]                           // rule order 2: 296 above 250 x 1.1
        [InlineData(201, 101, "Width [mm]", ":-)")]                           // the own brand in the With column is the side judged
        [InlineData(101, 201, "Rated uninterrupted current Iu [A]", null)]    // rule order 1, equal values: no mark
        [InlineData(102, 202, "Width [mm]", null)]                            // rule order 2, 400 against 420 within the factors: no mark
        [InlineData(101, 301, "Neutral protection", null)]                    // a marker on one side: no mark
        public void TheOwnBrandsWinOrLossIsMarkedByTheRules(int compareGroup, int withGroup, string property, string mark)
        {
            using (OpenComparison dialog = new OpenComparison(compareGroup, withGroup))
            {
                UltraGridCell smiley = OpenComparison.Row(dialog.Form, property).Cells["SmileyColumn"];

                // The mark is held three ways and all must agree: the cell's Tag, its Value as
                // text, and a background image that is present exactly when there is a mark.
                Assert.Equal(mark, smiley.Tag);
                Assert.Equal(mark, smiley.Value as string);
                Assert.Equal(mark == null, smiley.Appearance.ImageBackground == null);
            }
        }

        [Fact]
        public void MarkersShowTheirTextsAndALinkOpensTheDecryptedDocumentOrNamesTheMissingOne()
        {
            using (OpenComparison dialog = new OpenComparison(101, 301))
            {
                string documents = Path.Combine(Program.DataFolder, "DocumentsProperties");
                UltraGridRow datasheet = OpenComparison.Row(dialog.Form, "Datasheet");
                // A marker value shows its text in the compare cell rather than a number.
                Assert.Equal("Not declared", OpenComparison.Row(dialog.Form, "Neutral protection").Cells["ValueDescriptionCompare"].Value);
                Assert.Equal(new object[] { "View file", "Not available" }, new[] { datasheet.Cells["ValueDescriptionCompare"].Value, datasheet.Cells["ValueDescriptionWith"].Value });
                // The underline is what marks a link. The With side, which has no file, stays
                // plain.
                Assert.Equal(DefaultableBoolean.True, datasheet.Cells["ValueDescriptionCompare"].Appearance.FontData.Underline);
                Assert.NotEqual(DefaultableBoolean.True, datasheet.Cells["ValueDescriptionWith"].Appearance.FontData.Underline);

                // Mono 6.8 does not hand documents to the opener (Win32Exception, see the README).
                Exception opening = Record.Exception(() => dialog.ClickCompareValue("Datasheet"));
                // Any other exception fails the test, with its full text as the message.
                Assert.True(opening == null || opening is Win32Exception, opening == null ? null : opening.ToString());
                // The copy written to the Temp folder must begin with the PDF header, so the
                // document was stored in readable form before it was handed to the opener.
                Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(documents, "Temp", "Aerion_datasheet.pdf")));
                Assert.Contains("FileOpened||Aerion_datasheet.pdf|", File.ReadAllText(Path.Combine(Program.DataFolder, "log.txt")));

                // With the source file gone, the same click has to show a message box that names
                // the missing file instead of opening anything.
                File.Delete(Path.Combine(documents, "Aerion_datasheet.pdf"));
                Assert.Equal("The file Aerion_datasheet.pdf could not be found.", Dialogs.MessageBoxText(() => dialog.ClickCompareValue("Datasheet")));
            }
        }

        [Fact]
        public void AComparisonWithoutAnyComparedValueHasNoTabsAndClosesOnOk()
        {
            using (new MainWindow())
            {
                // Removing every group value of the properties above 10 leaves the pair with no
                // compared value at all.
                HelpMenuTests.Execute(Path.Combine(Program.DataFolder, "SG2008DB.mdb"), "DELETE FROM GroupsPropertyValues WHERE IDProperty > 10");
                // The form is built directly rather than through OpenComparison, after the
                // MainWindow is up and the rows are deleted.
                using (Comparison form = new Comparison(101, 201))
                {
                    form.Show();
                    // One pass of the message loop lets the form's load run before its tabs are
                    // read.
                    Application.DoEvents();
                    Assert.Empty(OpenComparison.Tabs(form).TabPages);

                    MainWindow.Click(form, "buttonOk");

                    Assert.False(form.Visible);
                }
            }
        }

        [Fact]
        public void ColumnWidthsAreKeptOnTabChangeAndOnOk()
        {
            using (OpenComparison dialog = new OpenComparison(101, 201))
            {
                // Widening the Description column on the first tab's grid and then switching tabs
                // must store the width in the setting and apply it to the second tab's grid.
                OpenComparison.Grid(dialog.Form, 0).DisplayLayout.Bands[0].Columns["Description"].Width = 222;
                OpenComparison.Tabs(dialog.Form).SelectedIndex = 1;
                Assert.Equal(222, ProgramSettings.Default["ComparisonColumnWidthDescription"]);
                Assert.Equal(222, OpenComparison.Grid(dialog.Form, 1).DisplayLayout.Bands[0].Columns["Description"].Width);

                OpenComparison.Grid(dialog.Form, 1).DisplayLayout.Bands[0].Columns["PositiveComment"].Width = 333;
                MainWindow.Click(dialog.Form, "buttonOk");
                // Reload re-reads the saved settings, so the assertion shows the widths were saved
                // by Ok and not only held in memory.
                ProgramSettings.Default.Reload();

                Assert.False(dialog.Form.Visible);
                Assert.Equal(new object[] { 222, 333 }, new[] { ProgramSettings.Default["ComparisonColumnWidthDescription"], ProgramSettings.Default["ComparisonColumnWidthPositiveComment"] });
            }
        }
    }

    /// <summary>
    /// The comparison dialog of two groups, shown over the main window behind the licence check (which reads the
    /// marker texts) until its tabs are loaded. Disposing closes both and puts the settings back.
    /// </summary>
    internal sealed class OpenComparison : IDisposable
    {
        /// <summary>
        /// Created as a field initialiser, so the main window exists before the constructor shows
        /// the Comparison over it.
        /// </summary>
        private readonly MainWindow main = new MainWindow();

        public OpenComparison(int compareGroup, int withGroup)
        {
            // The form is shown modelessly, then one DoEvents pass lets its load handlers build
            // the tabs before any test reads them.
            this.Form = new Comparison(compareGroup, withGroup);
            this.Form.Show();
            Application.DoEvents();
        }

        public Comparison Form { get; private set; }

        public static TabControl Tabs(Form form)
        {
            return MainWindow.Field<TabControl>(form, "tabControlPropertyTypes");
        }

        public static UltraGrid Grid(Form form, int tab)
        {
            // Assumes the grid is the first control on the page. Otherwise the cast or the index
            // throws.
            return (UltraGrid)Tabs(form).TabPages[tab].Controls[0];
        }

        /// <summary>
        /// The row of the property (by its shown description), on whichever tab it is.
        /// </summary>
        public static UltraGridRow Row(Form form, string property)
        {
            // Single throws when no row, or more than one row, shows that description, so a test
            // fails instead of reading the wrong row.
            return Tabs(form).TabPages.Cast<TabPage>().Select(page => (UltraGrid)page.Controls[0])
                .SelectMany(grid => Enumerable.Range(0, grid.Rows.Count).Select(i => grid.Rows[i]))
                .Single(row => row.Cells["Description"].Value.ToString() == property);
        }

        /// <summary>
        /// Clicks the property's cell in the compare column (the second shown), as the mouse does.
        /// </summary>
        public void ClickCompareValue(string property)
        {
            foreach (TabPage page in Tabs(this.Form).TabPages)
            {
                UltraGrid grid = (UltraGrid)page.Controls[0];
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    if (grid.Rows[i].Cells["Description"].Value.ToString() == property)
                    {
                        // Hands the grid, the row index and column 1 to UltraGrid's OnCellClicked.
                        // The loop does not stop at a match, so every row with that description is
                        // clicked.
                        MainWindow.Call(typeof(UltraGrid), "OnCellClicked", grid, i, 1);
                    }
                }
            }
        }

        public void Dispose()
        {
            // Close is skipped for a form that is already disposed.
            if (!this.Form.IsDisposed)
            {
                this.Form.Close();
            }

            // The comparison is closed before the main window is disposed. Settings are reset
            // last, so values written while closing are discarded as well.
            this.main.Dispose();
            ProgramSettings.Default.Reset();
        }
    }
}
