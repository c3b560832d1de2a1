using System;
using System.Data;
using System.Linq;
using System.Reflection;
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
            using (MainWindow window = new MainWindow(12))
            {
                Assert.Equal("  SmartSalesGuide", window.Form.Text);
                Assert.Equal("Help", MainWindow.Field<ToolStripMenuItem>(window.Form, "menuItem_help").Text);
                Assert.Equal("Product Comparison", MainWindow.Field<TabPage>(window.Form, "tabPageProductComparison").Text);
                Assert.Equal("12 runs remaining before your certificate expires, usable until " + DateTime.Today.AddDays(30).ToString("dd/MM/yyyy"),
                    MainWindow.Field<Label>(window.Form, "labelRemainingRuns").Text);
                string user = MainWindow.Field<ToolStripStatusLabel>(window.Form, "toolStripStatusLabelLoggedUser").Text;
                Assert.StartsWith("Welcome ", user);
                Assert.EndsWith(" (disconnected)", user);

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
                Assert.Equal("Fixed", window.SelectedRow("propertyValuesListBoxProductTypeTypologies")["PropertyValue"]);
                Assert.All(window.Boxes, box => Assert.Equal("-1", window.SelectedRow(box)["Enabled"].ToString()));
                Assert.Equal("MCCB", window.GroupValue(PropertyKey.Type));
                Assert.Equal("DRAVEVIO", window.GroupProducer());

                window.Select("propertyValuesListBoxCompareProducer", "Kalmarion Electric");

                Assert.Equal("MCCB", window.SelectedRow("propertyValuesListBoxProductTypeTypes")["PropertyValue"]);
                Assert.Equal("Kalmarion Electric", window.GroupProducer());
                Assert.Equal(window.SelectedRow("propertyValuesListBoxCompareSeries")["PropertyValue"], window.GroupValue(PropertyKey.Series));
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
                string stored = BolApplication.ReadDataTable("SELECT Producers.Name FROM Producers INNER JOIN Groups ON Groups.IDProducer = Producers.IDProducer WHERE Groups.IDGroup = 201").Rows[0][0].ToString();

                Assert.Equal("Kalmarion Electric", new BolGroups().GetProducerDescription(201));
                Assert.NotEqual("Kalmarion Electric", stored);
                Assert.Equal("Kalmarion Electric", Rijndael.Decode(stored));
                Assert.ThrowsAny<Exception>(() => Rijndael.Decode("Kalmarion Electric"));
            }
            finally
            {
                BolApplication.MdbConnectionClose();
            }
        }
    }

    /// <summary>
    /// The main window opened behind the licence check (a fresh data folder holding only nAcc), shown until the
    /// product comparison tab has filled its lists.
    /// </summary>
    internal sealed class MainWindow : IDisposable
    {
        public MainWindow(int runs)
        {
            TestData.BehindLicenceCheck(runs);
            Program.IsRunning = true;
            this.Form = new MainForm();
            this.Form.Show();
            this.Tab = Field<ProductComparison>(this.Form, "productComparison");
            for (int i = 0; i < 100 && List("propertyValuesListBoxCompareCommunication").Items.Count == 0; i++)
            {
                Application.DoEvents();
            }
        }

        public MainForm Form { get; private set; }

        public ProductComparison Tab { get; private set; }

        /// <summary>
        /// The names of the ten lists of the product type and Compare rows.
        /// </summary>
        public string[] Boxes
        {
            get { return Field<PropertyValuesListBox[]>(this.Tab, "propertyValuesListBoxArrayCompare").Select(box => box.Name).ToArray(); }
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public DataRowView Row(string box, string value)
        {
            return List(box).Items.Cast<DataRowView>().Single(item => item["PropertyValue"].ToString() == value);
        }

        public DataRowView SelectedRow(string box)
        {
            return (DataRowView)List(box).SelectedItem;
        }

        /// <summary>
        /// Selects the value as a click does, raising the list's ValueChanged.
        /// </summary>
        public void Select(string box, string value)
        {
            ListBox list = List(box);
            list.SelectedIndex = list.Items.IndexOf(Row(box, value));
        }

        /// <summary>
        /// The producer of the group the Compare row ends on.
        /// </summary>
        public string GroupProducer()
        {
            BolApplication.MdbConnectionOpen();
            try
            {
                return new BolGroups().GetProducerDescription(Field<int>(this.Tab, "groupCompareInt"));
            }
            finally
            {
                BolApplication.MdbConnectionClose();
            }
        }

        public string GroupValue(PropertyKey key)
        {
            BolApplication.MdbConnectionOpen();
            try
            {
                return new BolGroups().GetPropertyValue(Field<int>(this.Tab, "groupCompareInt"), key.ToString("G"));
            }
            finally
            {
                BolApplication.MdbConnectionClose();
            }
        }

        public void Dispose()
        {
            if (!this.Form.IsDisposed)
            {
                this.Form.Close();
                this.Form.Dispose();
            }
        }

        private ListBox List(string box)
        {
            return Field<ListBox>(Field<PropertyValuesListBox>(this.Tab, box), "listBoxPropertyValues");
        }
    }
}
