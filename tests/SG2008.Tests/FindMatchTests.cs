/*
 * Drives the comparison tab's find-match search through the helper window and checks what it
 * leaves behind: the competitor's series and frame, the warning label's text and whether
 * comparison becomes available. Each test picks its values first and then clicks the button once,
 * so the search sees the finished selection. One case also reads the filtered producers straight
 * from the catalogue, between an explicit open and close of the shared connection.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SG2008.DataManagement.BusinessObjectLayer;
using Xunit;

namespace SG2008.Tests
{
    public class FindMatchTests
    {
        [Fact]
        public void AStraightMatchShowsTheCompetitorsProductAndEnablesCompare()
        {
            using (MainWindow tab = new MainWindow())
            {
                tab.Select("propertyValuesListBoxWithProducer", "Kalmarion Electric");
                // Picking a competitor alone does not enable comparison; only a found match does.
                Assert.False(tab.Tab.IsComparisonAvailable);

                MainWindow.Click(tab.Tab, "buttonFindMatch");

                // On a straight match the search selects the competitor's series and frame itself.
                Assert.Equal("KA-Power", tab.Selected("propertyValuesListBoxWithSeries"));
                Assert.Equal("K16", tab.Selected("propertyValuesListBoxWithFrame"));
                Assert.Equal("Straight match found.", MainWindow.Field<Label>(tab.Tab, "labelCompatibilityWarnings").Text);
                Assert.True(tab.Tab.IsComparisonAvailable);
            }
        }

        [Fact]
        public void TheCompetitorsAreTheFilteredProducersLeavingOutTheOwnBrand()
        {
            using (MainWindow tab = new MainWindow())
            {
                // The own producer stays in the list but with Enabled "0", while each competitor
                // carries "-1".
                Assert.Equal(new[] { "0", "-1", "-1" }, new[] { "DRAVEVIO", "Kalmarion Electric", "Vestrolux" }
                    .Select(producer => tab.Row("propertyValuesListBoxWithProducer", producer)["Enabled"].ToString()));
                // The business object reads through the shared connection, so it must be opened
                // here and closed in the finally even when an assertion fails.
                BolApplication.MdbConnectionOpen();
                try
                {
                    // Rows are ordered as text so the check does not depend on the table's order;
                    // ids 1 to 3 carry the same flags the list showed.
                    Assert.Equal(new[] { "1 0", "2 -1", "3 -1" }, new BolProducers().GetProducersFiltered().Rows.Cast<DataRow>()
                        .Select(row => row["IDPropertyValue"] + " " + row["Enabled"]).OrderBy(row => row));
                }
                finally
                {
                    BolApplication.MdbConnectionClose();
                }
            }
        }

        [Fact]
        public void WhileNothingMatchesTheLastPropertiesAreRelaxedOneByOneAndNamed()
        {
            using (MainWindow tab = new MainWindow())
            {
                tab.Select("propertyValuesListBoxWithProducer", "Vestrolux");
                Label warnings = MainWindow.Field<Label>(tab.Tab, "labelCompatibilityWarnings");
                List<string> shown = new List<string>();
                // The click runs the search synchronously, so only this handler sees the
                // intermediate texts, each recorded in the order the label took it.
                warnings.TextChanged += (sender, e) => shown.Add(warnings.Text);

                MainWindow.Click(tab.Tab, "buttonFindMatch");

                // Each relaxation keeps the earlier ones: Communication unit is tried alone first,
                // then Measuring unit is added, and the final text names both.
                Assert.Equal(new[]
                    {
                        "Searching for a straight match...",
                        "Searching, relaxing Communication unit",
                        "Searching, relaxing Measuring unit",
                        "Match found relaxing: Measuring unit, Communication unit"
                    }, shown);
                // Of the eight flags only the last two are set, one for each relaxation step named
                // above.
                Assert.Equal(new[] { false, false, false, false, false, false, true, true }, MainWindow.Field<bool[]>(tab.Tab, "relaxingPropertiesArray"));
                Assert.Equal("Vestra Air", tab.Selected("propertyValuesListBoxWithSeries"));
                Assert.True(tab.Tab.IsComparisonAvailable);
            }
        }

        [Fact]
        public void ACompetitorWithoutAProductOfTheSelectedTypeHasNoMatch()
        {
            using (MainWindow tab = new MainWindow())
            {
                // Vestrolux makes only an ACB: relaxing stops short of Type, Ranges of applications and Typology.
                tab.Select("propertyValuesListBoxProductTypeTypes", "MCCB");
                // The type is picked before the producer because a pick reloads the lists after
                // it.
                tab.Select("propertyValuesListBoxWithProducer", "Vestrolux");

                MainWindow.Click(tab.Tab, "buttonFindMatch");

                Assert.Equal("No compatible product of this producer.", MainWindow.Field<Label>(tab.Tab, "labelCompatibilityWarnings").Text);
                Assert.False(tab.Tab.IsComparisonAvailable);
                // With no match the series list is hidden rather than left on a stale value.
                Assert.False(MainWindow.Field<PropertyValuesListBox>(tab.Tab, "propertyValuesListBoxWithSeries").Visible);
            }
        }
    }
}
