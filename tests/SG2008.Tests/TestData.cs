using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using SG2008;
using SG2008.DataManagement.BusinessObjectLayer;
using Xunit;

// The program keeps its state in statics (Program, Connection, Settings): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SG2008.Tests
{
    /// <summary>
    /// A copy of the program's data folder (the databases and documents its build makes) for one test,
    /// set as Program.DataFolder. Tests that need the main window begin behind the licence check: they
    /// write only nAcc, which the main window reads, and create the forms themselves.
    /// </summary>
    public static class TestData
    {
        static TestData()
        {
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => DeleteFolders();
        }

        /// <summary>
        /// The main window writes dfAcc beside the test's nAcc: no folder outlives its test, nor a run
        /// whose exit was cut short.
        /// </summary>
        private static void DeleteFolders()
        {
            foreach (string folder in Directory.GetDirectories(Path.GetTempPath(), "sg2008-*"))
            {
                Directory.Delete(folder, true);
            }
        }

        public static string NewDataFolder()
        {
            DeleteFolders();
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            string folder = Path.Combine(Path.GetTempPath(), "sg2008-" + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(folder, file.Substring(source.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            Program.DataFolder = folder;
            Program.IdLanguage = 2;
            return folder;
        }

        public static string BehindLicenceCheck(int runs)
        {
            string folder = NewDataFolder();
            File.WriteAllText(Path.Combine(folder, "nAcc"), runs + "|" + DateTime.Today.AddDays(30).ToString("dd/MM/yyyy") + "|1");
            return folder;
        }
    }

    /// <summary>
    /// The main window opened behind the licence check (a fresh data folder holding only nAcc), shown until the
    /// product comparison tab has filled its lists, with private parts reached by reflection. Disposing closes it.
    /// </summary>
    internal sealed class MainWindow : IDisposable
    {
        public MainWindow(int runs = 5)
        {
            TestData.BehindLicenceCheck(runs);
            Program.IsRunning = true;
            this.Form = new MainForm();
            this.Form.Show();
            this.Tab = Field<ProductComparison>(this.Form, "productComparison");
            this.Information = Field<ProducerInformation>(this.Form, "producerInformation");
            for (int i = 0; i < 100 && this.Values("propertyValuesListBoxCompareCommunication").Length == 0; i++)
            {
                Application.DoEvents();
            }
        }

        public MainForm Form { get; private set; }

        public ProductComparison Tab { get; private set; }

        public ProducerInformation Information { get; private set; }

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

        public static void Click(object owner, string button)
        {
            Field<Button>(owner, button).PerformClick();
        }

        /// <summary>
        /// Calls a non-public method as the control's own events do, throwing what the method throws.
        /// </summary>
        public static void Call(Type type, string method, object owner, params object[] arguments)
        {
            try
            {
                type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, arguments);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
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
            return this.List(box).Items.Cast<DataRowView>().Select(item => item["PropertyValue"].ToString()).ToArray();
        }

        public string Selected(string box)
        {
            return this.List(box).Text;
        }

        public DataRowView Row(string box, string value)
        {
            return this.List(box).Items.Cast<DataRowView>().Single(item => item["PropertyValue"].ToString() == value);
        }

        public DataRowView SelectedRow(string box)
        {
            return (DataRowView)this.List(box).SelectedItem;
        }

        /// <summary>
        /// Selects the value as a click does, raising the box's ValueChanged.
        /// </summary>
        public void Select(string box, string value)
        {
            ListBox list = this.List(box);
            list.SelectedIndex = list.Items.IndexOf(this.Row(box, value));
        }

        /// <summary>
        /// Selects the Producer Information tab, which loads it the first time, and gives its tree.
        /// </summary>
        public TreeView ShowProducerTab()
        {
            Field<TabControl>(this.Form, "tabControlMain").SelectedTab = Field<TabPage>(this.Form, "tabPageProducerInformation");
            Application.DoEvents();
            return Field<TreeView>(this.Information, "treeViewFiles");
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
