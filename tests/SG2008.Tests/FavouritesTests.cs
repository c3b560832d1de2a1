/*
 * Tests storing, listing, loading and deleting favourites, which are saved pairs of compared
 * groups. Each pair is kept in the Favourites string-collection setting as
 * "description|compareGroup|withGroup". Every test runs inside a ProgramSettings instance, and
 * calling Reload after an action shows the value reached the saved file, not just memory. The
 * AddFavourite and Favourites dialogs are driven through Dialogs.Answer, wrapped by the Add,
 * Listed and Load helpers.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SG2008.Tests
{
    public class FavouritesTests
    {
        [Fact]
        public void APairAddedAfterFindMatchFromTheTabOrTheComparisonIsSavedAndListed()
        {
            using (new ProgramSettings())
            using (MainWindow tab = new MainWindow())
            {
                tab.Select("propertyValuesListBoxWithProducer", "Kalmarion Electric");
                MainWindow.Click(tab.Tab, "buttonFindMatch");
                // Built from the tab's group fields after Find match, this is the "|compare|with"
                // suffix every stored entry must end with.
                string pair = "|" + MainWindow.Field<int>(tab.Tab, "groupCompareInt") + "|" + MainWindow.Field<int>(tab.Tab, "groupWithInt");

                // The separator is kept out of the description, which Favourites splits on it.
                Add(() => MainWindow.Click(tab.Tab, "buttonAddToFavorites"), "Aerion | KA-Power ", "buttonOk");
                // The second favourite is added from inside the comparison dialog, which is then
                // closed so that buttonCompare's call can return.
                Dialogs.Answer("Comparison", comparison =>
                {
                    Add(() => MainWindow.Click(comparison, "buttonAddToFavorites"), "From the comparison", "buttonOk");
                    comparison.Close();
                }, () => MainWindow.Click(tab.Tab, "buttonCompare"));

                ProgramSettings.Default.Reload();
                // "Aerion | KA-Power " becomes "Aerion  KA-Power": the separator is dropped, both
                // spaces around it stay, and the trailing space is trimmed.
                Assert.Equal(new[] { "Aerion  KA-Power" + pair, "From the comparison" + pair }, Stored());
                Assert.Equal(new[] { "Aerion  KA-Power", "From the comparison" }, Listed(tab));
            }
        }

        [Fact]
        public void ABlankDescriptionOrCancelAddsNothing()
        {
            using (new ProgramSettings())
            {
                TestData.NewDataFolder();
                // The seeded entry must be the only one left after the blank description and the
                // cancel.
                ProgramSettings.Default["Favourites"] = new StringCollection { "Kept|101|201" };

                // With the separator removed, " | " leaves only spaces, which Ok must not store.
                Add(() => new AddFavourite(101, 201).ShowDialog(), " | ", "buttonOk");
                Add(() => new AddFavourite(101, 201).ShowDialog(), "Cancelled", "buttonCancel");

                Assert.Equal(new[] { "Kept|101|201" }, Stored());
            }
        }

        [Fact]
        public void LoadingAFavouriteBringsBothProductsBackWithTheMatchShown()
        {
            using (new ProgramSettings())
            using (MainWindow tab = new MainWindow())
            {
                // The favourite is seeded while MCCB is selected and no comparison is available,
                // so loading has to switch the type back to ACB and select both products.
                ProgramSettings.Default["Favourites"] = new StringCollection { "Aerion vs KA-Power|101|201" };
                tab.Select("propertyValuesListBoxProductTypeTypes", "MCCB");
                Assert.False(tab.Tab.IsComparisonAvailable);

                Load(tab);

                Assert.Equal("ACB", tab.Selected("propertyValuesListBoxProductTypeTypes"));
                Assert.Equal("Aerion", tab.Selected("propertyValuesListBoxCompareSeries"));
                Assert.Equal("Kalmarion Electric", tab.Selected("propertyValuesListBoxWithProducer"));
                Assert.Equal("KA-Power", tab.Selected("propertyValuesListBoxWithSeries"));
                Assert.Equal(101, MainWindow.Field<int>(tab.Tab, "groupCompareInt"));
                Assert.Equal(201, MainWindow.Field<int>(tab.Tab, "groupWithInt"));
                Assert.True(tab.Tab.IsComparisonAvailable);
            }
        }

        [Fact]
        public void AFavouriteWhoseGroupIsNoLongerInTheCatalogueIsLoadedWithAMessage()
        {
            using (new ProgramSettings())
            using (MainWindow tab = new MainWindow())
            {
                // Group 999 is not in the catalogue, so loading this entry must show the message.
                ProgramSettings.Default["Favourites"] = new StringCollection { "Gone|101|999" };

                Assert.Equal("First Favourites Group do not match with available data.", Dialogs.MessageBoxText(() => Load(tab)));
            }
        }

        [Fact]
        public void DeletingAFavouriteAsksFirstThenRemovesItFromTheSavedSettings()
        {
            using (new ProgramSettings())
            {
                TestData.NewDataFolder();
                ProgramSettings.Default["Favourites"] = new StringCollection { "First|101|201", "Second|102|202" };
                // Saved first, so the Reload at the end reads what the delete wrote, not an older
                // file.
                ProgramSettings.Default.Save();
                using (Favourites favourites = new Favourites())
                {
                    favourites.Show();
                    DataGridView grid = MainWindow.Field<DataGridView>(favourites, "dataGridViewFavourites");
                    grid.Rows[1].Selected = true;

                    // Answering No must keep both entries. Answering Yes removes only the selected
                    // second row.
                    Dialogs.Answer("MessageBoxForm", box => box.DialogResult = DialogResult.No, () => MainWindow.Click(favourites, "buttonDelete"));
                    Assert.Equal(2, Stored().Length);

                    Dialogs.Answer("MessageBoxForm", box => box.DialogResult = DialogResult.Yes, () => MainWindow.Click(favourites, "buttonDelete"));
                    Assert.Equal(new[] { "First" }, grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[0].Value.ToString()));
                }

                ProgramSettings.Default.Reload();
                Assert.Equal(new[] { "First|101|201" }, Stored());
            }
        }

        /// <summary>
        /// Reads the in-memory setting. The cast throws if Favourites holds anything other than a
        /// StringCollection.
        /// </summary>
        private static string[] Stored()
        {
            return ((StringCollection)ProgramSettings.Default["Favourites"]).Cast<string>().ToArray();
        }

        /// <summary>
        /// Runs the call that opens AddFavourite, types the description and presses the button.
        /// </summary>
        private static void Add(Action call, string description, string button)
        {
            Dialogs.Answer("AddFavourite", add =>
            {
                MainWindow.Field<TextBox>(add, "textBoxDescription").Text = description;
                MainWindow.Click(add, button);
            }, call);
        }

        /// <summary>
        /// The descriptions the tab's Favourites dialog lists.
        /// </summary>
        private static string[] Listed(MainWindow tab)
        {
            // Stays null when no Favourites dialog opened.
            string[] listed = null;
            Dialogs.Answer("Favourites", favourites =>
            {
                DataGridView grid = MainWindow.Field<DataGridView>(favourites, "dataGridViewFavourites");
                listed = grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[0].Value.ToString()).ToArray();
                MainWindow.Click(favourites, "buttonClose");
            }, () => MainWindow.Click(tab.Tab, "buttonFavorites"));
            return listed;
        }

        /// <summary>
        /// Loads the first favourite through the tab's Favourites dialog.
        /// </summary>
        private static void Load(MainWindow tab)
        {
            // Always picks the first row, so each test seeds the favourite it wants in that
            // position.
            Dialogs.Answer("Favourites", favourites =>
            {
                MainWindow.Field<DataGridView>(favourites, "dataGridViewFavourites").Rows[0].Selected = true;
                MainWindow.Click(favourites, "buttonLoad");
            }, () => MainWindow.Click(tab.Tab, "buttonFavorites"));
        }
    }

    /// <summary>
    /// The program's Properties.Settings.Default (internal to it). An instance keeps every setting, starts the test
    /// with each value taken from its default as on a first start (none read from the saved file), and puts the
    /// kept values back, saved, when disposed.
    /// </summary>
    internal sealed class ProgramSettings : IDisposable
    {
        /// <summary>
        /// Parallel to values: values[i] is the kept value of properties[i].
        /// </summary>
        private readonly SettingsProperty[] properties;

        private readonly object[] values;

        public ProgramSettings()
        {
            this.properties = Default.Properties.Cast<SettingsProperty>().ToArray();
            // Copy keeps the restored collection apart from the one the test may change.
            this.values = this.properties.Select(property => Copy(Default[property.Name])).ToArray();
            foreach (SettingsProperty property in this.properties)
            {
                // A fresh SettingsPropertyValue has no stored value, so the next read of that
                // setting yields the property's default.
                Default.PropertyValues.Remove(property.Name);
                Default.PropertyValues.Add(new SettingsPropertyValue(property));
            }
        }

        public static ApplicationSettingsBase Default
        {
            // Looked up by reflection on each access, because the program's Settings class is
            // internal to its assembly.
            get { return (ApplicationSettingsBase)typeof(Program).Assembly.GetType("SG2008.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        public void Dispose()
        {
            for (int i = 0; i < this.properties.Length; i++)
            {
                // Writes back every kept value, then saves, so the settings file ends up as it was
                // before the test.
                Default[this.properties[i].Name] = this.values[i];
            }
            Default.Save();
        }

        private static object Copy(object value)
        {
            // Only a StringCollection is copied. Any other value is returned as it is.
            StringCollection list = value as StringCollection;
            if (list == null)
            {
                return value;
            }
            StringCollection copy = new StringCollection();
            copy.AddRange(list.Cast<string>().ToArray());
            return copy;
        }
    }
}
