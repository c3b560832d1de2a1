/*
 * Checks the main window as it opens behind the licence check, the cascade of list reloads after a
 * pick, the property-value list box on its own, and how producer names are stored in the
 * catalogue. The window tests go through the helper window; the catalogue tests open the shared
 * connection themselves and close it in a finally block so later tests find it closed.
 */
using System;
using System.Windows.Forms;
using SG2008;
using SG2008.DataManagement.BusinessObjectLayer;
using SG2008.DataManagement.DataAccessLayer;
using Xunit;

namespace SG2008.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void TheWindowOpensBehindTheLicenceCheckWithItsTextsTheRunsAndTheListsFilled()
        {
            // The window is built with 12 runs, and the remaining-runs label must show that count.
            using (MainWindow window = new MainWindow(12))
            {
                Assert.Equal("  SmartSalesGuide", window.Form.Text);
                Assert.Equal("Help", MainWindow.Field<ToolStripMenuItem>(window.Form, "menuItem_help").Text);
                Assert.Equal("Product Comparison", MainWindow.Field<TabPage>(window.Form, "tabPageProductComparison").Text);
                // The usable-until date expected is 30 days from today.
                Assert.Equal("12 runs remaining before your certificate expires, usable until " + DateTime.Today.AddDays(30).ToString("dd/MM/yyyy"),
                    MainWindow.Field<Label>(window.Form, "labelRemainingRuns").Text);
                string user = MainWindow.Field<ToolStripStatusLabel>(window.Form, "toolStripStatusLabelLoggedUser").Text;
                Assert.StartsWith("Welcome ", user);
                Assert.EndsWith(" (disconnected)", user);

                // Every list must end on an enabled value, never a greyed one.
                Assert.All(window.Boxes, box => Assert.Equal("-1", window.SelectedRow(box)["Enabled"].ToString()));
                Assert.Equal("DRAVEVIO", window.GroupProducer());
            }
        }

        [Fact]
        public void APickInOneListReloadsTheLaterListsAndEndsOnAGroupOfTheChosenValues()
        {
            using (MainWindow window = new MainWindow(5))
            {
                window.Select("propertyValuesListBoxProductTypeTypes", "MCCB");

                // No MCCB is withdrawable: the value stays listed, greyed, and the selection moves on.
                Assert.Equal("0", window.Row("propertyValuesListBoxProductTypeTypologies", "Withdrawable")["Enabled"].ToString());
                // The typology selection moves to the next enabled value rather than staying on
                // the greyed one.
                Assert.Equal("Fixed", window.SelectedRow("propertyValuesListBoxProductTypeTypologies")["PropertyValue"]);
                Assert.All(window.Boxes, box => Assert.Equal("-1", window.SelectedRow(box)["Enabled"].ToString()));
                Assert.Equal("MCCB", window.GroupValue(PropertyKey.Type));
                Assert.Equal("DRAVEVIO", window.GroupProducer());

                // A pick in the compare producer list keeps the earlier type pick and moves the
                // group to the chosen competitor's series.
                window.Select("propertyValuesListBoxCompareProducer", "Kalmarion Electric");

                Assert.Equal("MCCB", window.SelectedRow("propertyValuesListBoxProductTypeTypes")["PropertyValue"]);
                Assert.Equal("Kalmarion Electric", window.GroupProducer());
                Assert.Equal(window.SelectedRow("propertyValuesListBoxCompareSeries")["PropertyValue"], window.GroupValue(PropertyKey.Series));
            }
        }

        [Fact]
        public void AnIdSetOnAListWithoutValuesLeavesNothingSelected()
        {
            using (PropertyValuesListBox box = new PropertyValuesListBox())
            {
                // With no values loaded any id has nothing to match, so the selection reads back
                // as -1.
                box.SetSelectedPropertyValueId(101);

                Assert.Equal(-1, box.GetSelectedPropertyValueId());
            }
        }

        [Fact]
        public void AProducerValueStoredPlainIsNotFoundAsTheEncryptedOne()
        {
            TestData.NewDataFolder();
            BolApplication.MdbConnectionOpen();
            try
            {
                BolPropertyValues values = new BolPropertyValues();
                int id = values.GetPropertyValueIdByCodePropertyAndValue("Producer", "DRAVEVIO");
                Assert.NotEqual(-1, id);

                // Writing the name in plain text makes the lookup fail, because it compares
                // against the encrypted form.
                BolApplication.ExecuteUpdateCommand("UPDATE PropertyValues SET [Value] = 'DRAVEVIO' WHERE IDPropertyValue = " + id);

                Assert.Equal(-1, values.GetPropertyValueIdByCodePropertyAndValue("Producer", "DRAVEVIO"));
            }
            finally
            {
                BolApplication.MdbConnectionClose();
            }
        }

        [Fact]
        public void AStoredProducerNameIsReadBackDecoded()
        {
            TestData.NewDataFolder();
            BolApplication.MdbConnectionOpen();
            try
            {
                // The raw column is read by SQL, bypassing the business layer that decodes it.
                string stored = BolApplication.ReadDataTable("SELECT Producers.Name FROM Producers INNER JOIN Groups ON Groups.IDProducer = Producers.IDProducer WHERE Groups.IDGroup = 201").Rows[0][0].ToString();

                Assert.Equal("Kalmarion Electric", new BolGroups().GetProducerDescription(201));
                Assert.NotEqual("Kalmarion Electric", stored);
                Assert.Equal("Kalmarion Electric", Rijndael.Decode(stored));
                // Plain text is not a valid encoded value, so decoding it throws.
                Assert.ThrowsAny<Exception>(() => Rijndael.Decode("Kalmarion Electric"));
            }
            finally
            {
                BolApplication.MdbConnectionClose();
            }
        }
    }
}
