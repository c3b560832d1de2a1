using System;
using System.Data;
using System.Linq;
using System.Reflection;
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
            using (ComparisonTab tab = new ComparisonTab())
            {
                Assert.Contains("A1", tab.Values("propertyValuesListBoxCompareFrame"));

                tab.Search(search =>
                {
                    search.CodeFilter = "a2";
                    ComparisonTab.Click(search, "buttonSearch");
                    ComparisonTab.Field<ListView>(search, "listViewCodes").Items[0].Selected = true;
                    ComparisonTab.Click(search, "buttonOk");
                });

                Assert.Equal(new[] { "A2" }, tab.Values("propertyValuesListBoxCompareFrame"));
                Assert.Equal(new[] { "ACB" }, tab.Values("propertyValuesListBoxProductTypeTypes"));
                Assert.Equal("A2", tab.Selected("propertyValuesListBoxCompareFrame"));

                CheckBox removeFilter = ComparisonTab.Field<CheckBox>(tab.Tab, "checkBoxRemoveFilterCompare");
                removeFilter.Checked = true;
                Assert.Contains("M1", tab.Values("propertyValuesListBoxCompareFrame"));
                removeFilter.Checked = false;
                Assert.Equal(new[] { "A2" }, tab.Values("propertyValuesListBoxCompareFrame"));
            }
        }

        [Fact]
        public void ASearchFindingNothingOrCancelledChangesNothing()
        {
            using (ComparisonTab tab = new ComparisonTab())
            {
                string[] frames = tab.Values("propertyValuesListBoxCompareFrame");

                tab.Search(search =>
                {
                    search.DescriptionFilter = "no such product";
                    ComparisonTab.Click(search, "buttonSearch");
                    ComparisonTab.Click(search, "buttonOk");
                });
                tab.Search(search =>
                {
                    search.CodeFilter = "a2";
                    ComparisonTab.Click(search, "buttonSearch");
                    ComparisonTab.Click(search, "buttonCancel");
                });

                Assert.Equal(frames, tab.Values("propertyValuesListBoxCompareFrame"));
                Assert.False(ComparisonTab.Field<CheckBox>(tab.Tab, "checkBoxRemoveFilterCompare").Enabled);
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

                Assert.Equal(new[] { "DV-A2S25-LSIG-W" }, Codes(codes.GetFilteredCodes("a2", string.Empty)));
                Assert.Equal(new[] { "DV-A1N16-LSI-W", "DV-A2S25-LSIG-W", "DV-AERION-KIT" }, Codes(codes.GetFilteredCodes(string.Empty, "aerion")));
                Assert.Empty(Codes(codes.GetFilteredCodes("dv-a1", "moldex")));

                // DV-SPARE-001 belongs to no group: neither found nor counted.
                Assert.Equal(9, codes.GetAllFilterableCodesCount());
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
            using (Search search = new Search(Search.CaseUse.Compare))
            {
                search.DescriptionFilter = "aerion";
                Dialogs.Answer("Search", form =>
                {
                    ComparisonTab.Click(form, "buttonSearch");
                    ComparisonTab.Click(form, "buttonOk");
                }, () => search.ShowDialog());

                Assert.Equal("101|102", search.SelectedGroup);
            }
        }

        private static string[] Codes(DataTable codes)
        {
            return codes.Rows.Cast<DataRow>().Select(row => row["Code"].ToString()).ToArray();
        }
    }

    /// <summary>
    /// The main window behind the licence check, shown until its product comparison tab has loaded its lists,
    /// with the tab's private parts reached by reflection. Disposing closes it.
    /// </summary>
    internal sealed class ComparisonTab : IDisposable
    {
        public ComparisonTab()
        {
            TestData.BehindLicenceCheck(5);
            Program.IsRunning = true;
            this.form = new MainForm();
            this.form.Show();
            this.Tab = Field<ProductComparison>(this.form, "productComparison");
            for (int i = 0; i < 100 && this.Values("propertyValuesListBoxCompareCommunication").Length == 0; i++)
            {
                Application.DoEvents();
            }
        }

        public ProductComparison Tab { get; private set; }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Click(object owner, string button)
        {
            Field<Button>(owner, button).PerformClick();
        }

        /// <summary>
        /// Presses the tab's search button and lets the answer work the Search dialog it opens.
        /// </summary>
        public void Search(Action<Search> answer)
        {
            Dialogs.Answer("Search", form => answer((Search)form), () => Click(this.Tab, "buttonSearchCompare"));
        }

        public string[] Values(string box)
        {
            return List(box).Items.Cast<DataRowView>().Select(item => item["PropertyValue"].ToString()).ToArray();
        }

        public string Selected(string box)
        {
            return List(box).Text;
        }

        /// <summary>
        /// Selects the value as a click does, raising the box's ValueChanged.
        /// </summary>
        public void Select(string box, string value)
        {
            ListBox list = List(box);
            list.SelectedIndex = Array.IndexOf(this.Values(box), value);
        }

        public void Dispose()
        {
            this.form.Close();
            this.form.Dispose();
        }

        private ListBox List(string box)
        {
            return Field<ListBox>(Field<PropertyValuesListBox>(this.Tab, box), "listBoxPropertyValues");
        }

        private readonly MainForm form;
    }
}
