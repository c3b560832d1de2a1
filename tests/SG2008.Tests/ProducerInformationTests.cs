using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using SG2008;
using Xunit;

namespace SG2008.Tests
{
    public class ProducerInformationTests
    {
        [Fact]
        public void TheTabShowsTheProducersTreeThePathAndTheFilesOfTheSelectedNode()
        {
            using (ProducerTab tab = new ProducerTab())
            {
                TreeNodeCollection roots = tab.Tree.Nodes;
                Assert.Equal(new[] { "DRAVEVIO", "Kalmarion Electric", "Vestrolux" }, Texts(roots));
                Assert.Equal(new[] { "Catalogues", "Technical documentation" }, Texts(roots[0].Nodes));
                Assert.Equal(new[] { "Installation" }, Texts(roots[0].Nodes[1].Nodes));
                Assert.Equal(new[] { "Brochures" }, Texts(roots[1].Nodes));

                tab.Select(roots[0].Nodes[0]);
                Assert.Equal("DRAVEVIO / Catalogues", tab.Path);
                Assert.Equal(new[]
                {
                    "EN+IT|Aerion air circuit breakers catalogue|PDF|Catalogue",
                    "EN+DE|Moldex moulded case circuit breakers catalogue|PDF|Catalogue"
                }, tab.Rows());

                tab.Select(roots[0].Nodes[1].Nodes[0]);
                Assert.Equal("DRAVEVIO / Technical documentation / Installation", tab.Path);
                Assert.Equal(new[] { "IT|Aerion installation instructions|PDF|Technical sheet" }, tab.Rows());
            }
        }

        [Fact]
        public void ExcludedProducersAndFilesOnlyInExcludedLanguagesAreLeftOut()
        {
            StringCollection producers = (StringCollection)Settings["ExcludedProducersIds"];
            StringCollection languages = (StringCollection)Settings["ExcludedDocumentsLanguages"];
            try
            {
                Settings["ExcludedProducersIds"] = new StringCollection { "3" };
                Settings["ExcludedDocumentsLanguages"] = new StringCollection { "1" };
                using (ProducerTab tab = new ProducerTab())
                {
                    TreeNodeCollection roots = tab.Tree.Nodes;
                    Assert.Equal(new[] { "DRAVEVIO", "Kalmarion Electric" }, Texts(roots));

                    tab.Select(roots[0].Nodes[1].Nodes[0]);
                    Assert.Empty(tab.Rows());
                    tab.Select(roots[0].Nodes[0]);
                    Assert.Equal(2, tab.Rows().Length);

                    // As after the preferences: English and German left out keep only the file also in Italian.
                    Settings["ExcludedDocumentsLanguages"] = new StringCollection { "2", "3" };
                    tab.Information.ReloadTableFile();
                    Assert.Equal(new[] { "EN+IT|Aerion air circuit breakers catalogue|PDF|Catalogue" }, tab.Rows());
                }
            }
            finally
            {
                Settings["ExcludedProducersIds"] = producers;
                Settings["ExcludedDocumentsLanguages"] = languages;
                Settings.Save();
            }
        }

        [Fact]
        public void AClickOnADescriptionDecryptsTheDocumentIntoTempOrNamesTheMissingFile()
        {
            using (ProducerTab tab = new ProducerTab())
            {
                string documents = Path.Combine(Program.DataFolder, "Documents");
                tab.Select(tab.Tree.Nodes[0].Nodes[0]);

                // Mono 6.8 refuses to hand a document to the opener (see README): Process.Start throws.
                Assert.IsType<Win32Exception>(Record.Exception(() => tab.ClickDescription(0)));

                byte[] stored = File.ReadAllBytes(Path.Combine(documents, "DRV_Aerion_catalogue.pdf"));
                byte[] written = File.ReadAllBytes(Path.Combine(documents, "Temp", "DRV_Aerion_catalogue.pdf"));
                Assert.Equal(stored.Skip(20).Select(b => (byte)(b - 1)).ToArray(), written);
                Assert.StartsWith("%PDF-", System.Text.Encoding.ASCII.GetString(written, 0, 5));
                Assert.Contains("FileOpened||DRV_Aerion_catalogue.pdf|", File.ReadAllText(Path.Combine(Program.DataFolder, "log.txt")));

                File.Delete(Path.Combine(documents, "DRV_Moldex_catalogue.pdf"));
                Assert.Equal("The file DRV_Moldex_catalogue.pdf could not be found.", Dialogs.MessageBoxText(() => tab.ClickDescription(1)));
                Assert.False(File.Exists(Path.Combine(documents, "Temp", "DRV_Moldex_catalogue.pdf")));
            }
        }

        /// <summary>
        /// The program's Properties.Settings.Default (internal to it).
        /// </summary>
        private static ApplicationSettingsBase Settings
        {
            get { return (ApplicationSettingsBase)typeof(Program).Assembly.GetType("SG2008.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        private static string[] Texts(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(node => node.Text).ToArray();
        }

        /// <summary>
        /// The main window behind the licence check with its Producer Information tab shown.
        /// </summary>
        private sealed class ProducerTab : IDisposable
        {
            private readonly MainForm form;

            public ProducerTab()
            {
                TestData.BehindLicenceCheck(5);
                Program.IsRunning = true;
                this.form = new MainForm();
                this.form.Show();
                Application.DoEvents();
                this.Information = Field<ProducerInformation>(this.form, "producerInformation");
                Field<TabControl>(this.form, "tabControlMain").SelectedTab = Field<TabPage>(this.form, "tabPageProducerInformation");
                Application.DoEvents();
                this.Tree = Field<TreeView>(this.Information, "treeViewFiles");
            }

            public ProducerInformation Information { get; private set; }

            public TreeView Tree { get; private set; }

            public string Path
            {
                get { return Field<Label>(this.Information, "labelSteps").Text.TrimEnd(); }
            }

            public void Select(TreeNode node)
            {
                this.Tree.SelectedNode = node;
                Application.DoEvents();
            }

            /// <summary>
            /// The shown rows as "Languages|Description|Format|Type".
            /// </summary>
            public string[] Rows()
            {
                DataGridView view = this.View();
                return view.Rows.Cast<DataGridViewRow>().Select(row => string.Join("|",
                    view.Columns.Cast<DataGridViewColumn>().Where(column => column.Visible).OrderBy(column => column.DisplayIndex)
                        .Select(column => row.Cells[column.Index].FormattedValue))).ToArray();
            }

            /// <summary>
            /// Presses the left mouse button on the row's description, as the user does.
            /// </summary>
            public void ClickDescription(int row)
            {
                DataGridView view = this.View();
                int column = view.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "Description").Index;
                Rectangle cell = view.GetCellDisplayRectangle(column, row, false);
                try
                {
                    typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0) });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }

            public void Dispose()
            {
                this.form.Close();
                this.form.Dispose();
            }

            private DataGridView View()
            {
                return Field<UltraGrid>(this.Information, "ultraGridFiles").Controls.OfType<DataGridView>().Single();
            }

            private static T Field<T>(object owner, string name)
            {
                return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
            }
        }
    }
}
