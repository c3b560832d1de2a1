/*
 * Tests the product comparison tab's search in two ways. Some tests open the main window behind
 * the licence check and work the Search dialog's private controls by reflection through MainWindow
 * and Dialogs.Answer. Others query BolProductsCodes directly on a fresh copy of the data folder,
 * opening the static connection themselves and closing it in finally so that a failed assert
 * cannot leave it open for the next test.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SG2008;
using SG2008.DataManagement.BusinessObjectLayer;
using Xunit;

namespace SG2008.Tests
{
    public class SearchTests
    {
        [Fact]
        public void ASearchByCodeLeavesOnlyTheFoundProductInTheCompareListsUntilTheFilterIsRemoved()
        {
            using (MainWindow tab = new MainWindow())
            {
                Assert.Contains("A1", tab.Values("propertyValuesListBoxCompareFrame"));

                // buttonSearch fills listViewCodes, and selecting its first row before OK makes
                // the tab narrow every Compare and product type list to that one product.
                tab.Search(search =>
                {
                    // The code filter ignores case: "a2" finds the product shown as A2.
                    search.CodeFilter = "a2";
                    MainWindow.Click(search, "buttonSearch");
                    MainWindow.Field<ListView>(search, "listViewCodes").Items[0].Selected = true;
                    MainWindow.Click(search, "buttonOk");
                });

                Assert.Equal(new[] { "A2" }, tab.Values("propertyValuesListBoxCompareFrame"));
                Assert.Equal(new[] { "ACB" }, tab.Values("propertyValuesListBoxProductTypeTypes"));
                Assert.Equal("A2", tab.Selected("propertyValuesListBoxCompareFrame"));

                // Checking this box shows the full list again (M1 reappears), and unchecking it
                // restores the one-product list without a new search.
                CheckBox removeFilter = MainWindow.Field<CheckBox>(tab.Tab, "checkBoxRemoveFilterCompare");
                removeFilter.Checked = true;
                Assert.Contains("M1", tab.Values("propertyValuesListBoxCompareFrame"));
                removeFilter.Checked = false;
                Assert.Equal(new[] { "A2" }, tab.Values("propertyValuesListBoxCompareFrame"));
            }
        }

        [Fact]
        public void ASearchFindingNothingOrCancelledChangesNothing()
        {
            using (MainWindow tab = new MainWindow())
            {
                // Kept so that both dialogs below can be shown to leave the list exactly as it
                // was.
                string[] frames = tab.Values("propertyValuesListBoxCompareFrame");

                // OK after a search that matched nothing, then Cancel after a search that did
                // match: neither may filter the tab.
                tab.Search(search =>
                {
                    search.DescriptionFilter = "no such product";
                    MainWindow.Click(search, "buttonSearch");
                    MainWindow.Click(search, "buttonOk");
                });
                tab.Search(search =>
                {
                    search.CodeFilter = "a2";
                    MainWindow.Click(search, "buttonSearch");
                    MainWindow.Click(search, "buttonCancel");
                });

                Assert.Equal(frames, tab.Values("propertyValuesListBoxCompareFrame"));
                // With no filter applied, the remove-filter box stays disabled.
                Assert.False(MainWindow.Field<CheckBox>(tab.Tab, "checkBoxRemoveFilterCompare").Enabled);
            }
        }

        [Fact]
        public void CodesMatchPartsOfCodeAndDescriptionAmongThoseTiedToGroups()
        {
            TestData.NewDataFolder();
            BolApplication.MdbConnectionOpen();
            try
            {
                BolProductsCodes codes = new BolProductsCodes();

                // The code filter matches any part of the code and the description filter any part
                // of the description, and both must match together. So "dv-a1" alone would find
                // DV-A1N16-LSI-W, but its description lacks "moldex", which leaves nothing.
                Assert.Equal(new[] { "DV-A2S25-LSIG-W" }, Codes(codes.GetFilteredCodes("a2", string.Empty)));
                Assert.Equal(new[] { "DV-A1N16-LSI-W", "DV-A2S25-LSIG-W", "DV-AERION-KIT" }, Codes(codes.GetFilteredCodes(string.Empty, "aerion")));
                Assert.Empty(Codes(codes.GetFilteredCodes("dv-a1", "moldex")));

                // DV-SPARE-001 belongs to no group: neither found nor counted.
                Assert.Equal(9, codes.GetAllFilterableCodesCount());
                // Empty filters list every code tied to a group, the same nine that the count
                // gives.
                Assert.Equal(9, codes.GetFilteredCodes(string.Empty, string.Empty).Rows.Count);
            }
            finally
            {
                BolApplication.MdbConnectionClose();
            }
        }

        [Fact]
        public void OkWithNoCodeChosenGivesTheGroupsOfEveryListedCodeOnce()
        {
            TestData.NewDataFolder();
            // The dialog is created directly in Compare mode, without the main window.
            using (Search search = new Search(Search.CaseUse.Compare))
            {
                search.DescriptionFilter = "aerion";
                Dialogs.Answer("Search", form =>
                {
                    MainWindow.Click(form, "buttonSearch");
                    MainWindow.Click(form, "buttonOk");
                }, () => search.ShowDialog());

                // With no row of listViewCodes selected, OK joins with "|" the groups of every
                // listed code, each only once: the three "aerion" codes fall in groups 101 and
                // 102.
                Assert.Equal("101|102", search.SelectedGroup);
            }
        }

        /// <summary>
        /// Reads the Code column row by row in table order, so the assertions check order as well
        /// as content.
        /// </summary>
        private static string[] Codes(DataTable codes)
        {
            return codes.Rows.Cast<DataRow>().Select(row => row["Code"].ToString()).ToArray();
        }
    }
}
