/*
 * Checks the producer information tab: the tree of producers and folders, the path label, and the
 * files grid for the selected node, with producers and document languages excluded through the
 * settings. The files grid is read through the DataGridView it contains, using the visible columns
 * in display order. A click on a description decrypts the document into a Temp folder, logs the
 * opening and hands the file to the system opener, or shows a message when the file is missing.
 */
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace SG2008.Tests
{
    public class ProducerInformationTests
    {
        [Fact]
        public void TheTabShowsTheProducersTreeThePathAndTheFilesOfTheSelectedNode()
        {
            using (MainWindow window = new MainWindow())
            {
                TreeNodeCollection roots = window.ShowProducerTab().Nodes;
                // Producers are the roots; folders and subfolders hang beneath them.
                Assert.Equal(new[] { "DRAVEVIO", "Kalmarion Electric", "Vestrolux" }, Texts(roots));
                Assert.Equal(new[] { "Catalogues", "Technical documentation" }, Texts(roots[0].Nodes));
                Assert.Equal(new[] { "Installation" }, Texts(roots[0].Nodes[1].Nodes));
                Assert.Equal(new[] { "Brochures" }, Texts(roots[1].Nodes));

                // Selecting a node shows its path, joined with " / ", and the files filed under
                // it.
                Select(roots[0].Nodes[0]);
                Assert.Equal("DRAVEVIO / Catalogues", Steps(window));
                Assert.Equal(new[]
                {
                    "EN+IT|Aerion air circuit breakers catalogue|PDF|Catalogue",
                    "EN+DE|Moldex moulded case circuit breakers catalogue|PDF|Catalogue"
                }, Rows(window));

                Select(roots[0].Nodes[1].Nodes[0]);
                Assert.Equal("DRAVEVIO / Technical documentation / Installation", Steps(window));
                Assert.Equal(new[] { "IT|Aerion installation instructions|PDF|Technical sheet" }, Rows(window));
            }
        }

        [Fact]
        public void ExcludedProducersAndFilesOnlyInExcludedLanguagesAreLeftOut()
        {
            // The settings are saved in the finally, so the values held before the test are kept
            // here and put back there.
            StringCollection producers = (StringCollection)ProgramSettings.Default["ExcludedProducersIds"];
            StringCollection languages = (StringCollection)ProgramSettings.Default["ExcludedDocumentsLanguages"];
            try
            {
                // Producer id 3 and language id 1 are excluded before the window is built, so the
                // tree is built without them.
                ProgramSettings.Default["ExcludedProducersIds"] = new StringCollection { "3" };
                ProgramSettings.Default["ExcludedDocumentsLanguages"] = new StringCollection { "1" };
                using (MainWindow window = new MainWindow())
                {
                    TreeNodeCollection roots = window.ShowProducerTab().Nodes;
                    Assert.Equal(new[] { "DRAVEVIO", "Kalmarion Electric" }, Texts(roots));

                    Select(roots[0].Nodes[1].Nodes[0]);
                    // The installation sheet exists only in the excluded language, so its folder
                    // shows no rows.
                    Assert.Empty(Rows(window));
                    Select(roots[0].Nodes[0]);
                    // Both catalogues have another language besides the excluded one, so both
                    // stay.
                    Assert.Equal(2, Rows(window).Length);

                    // As after the preferences: English and German left out keep only the file also in Italian.
                    ProgramSettings.Default["ExcludedDocumentsLanguages"] = new StringCollection { "2", "3" };
                    // Settings changed from code take effect only once the table is reloaded.
                    window.Information.ReloadTableFile();
                    Assert.Equal(new[] { "EN+IT|Aerion air circuit breakers catalogue|PDF|Catalogue" }, Rows(window));
                }
            }
            finally
            {
                ProgramSettings.Default["ExcludedProducersIds"] = producers;
                ProgramSettings.Default["ExcludedDocumentsLanguages"] = languages;
                ProgramSettings.Default.Save();
            }
        }

        [Fact]
        public void AClickOnADescriptionDecryptsTheDocumentIntoTempOrNamesTheMissingFile()
        {
            using (MainWindow window = new MainWindow())
            {
                string documents = Path.Combine(Program.DataFolder, "Documents");
                Select(window.ShowProducerTab().Nodes[0].Nodes[0]);

                // Mono 6.8 refuses to hand a document to the opener (see README): Process.Start throws.
                Assert.IsType<Win32Exception>(Record.Exception(() => ClickDescription(window, 0)));

                byte[] stored = File.ReadAllBytes(Path.Combine(documents, "DRV_Aerion_catalogue.pdf"));
                byte[] written = File.ReadAllBytes(Path.Combine(documents, "Temp", "DRV_Aerion_catalogue.pdf"));
                // The Temp copy equals the stored file without its first 20 bytes, with each byte
                // lowered by one; the unchecked cast wraps 0x00 to 0xFF.
                Assert.Equal(stored.Skip(20).Select(b => (byte)(b - 1)).ToArray(), written);
                Assert.StartsWith("%PDF-", System.Text.Encoding.ASCII.GetString(written, 0, 5));
                // The opening is logged with an empty second field and the file name as the
                // description.
                Assert.Contains("FileOpened||DRV_Aerion_catalogue.pdf|", File.ReadAllText(Path.Combine(Program.DataFolder, "log.txt")));

                File.Delete(Path.Combine(documents, "DRV_Moldex_catalogue.pdf"));
                // A missing file shows a message naming it, and nothing is written to Temp.
                Assert.Equal("The file DRV_Moldex_catalogue.pdf could not be found.", Dialogs.MessageBoxText(() => ClickDescription(window, 1)));
                Assert.False(File.Exists(Path.Combine(documents, "Temp", "DRV_Moldex_catalogue.pdf")));

                // A document stored without an extension is decrypted all the same.
                HelpMenuTests.Execute(Path.Combine(Program.DataFolder, "SG2008DB.mdb"), "UPDATE Files SET FileName = 'DRV_Aerion_catalogue' WHERE IDFile = 1");
                File.Move(Path.Combine(documents, "DRV_Aerion_catalogue.pdf"), Path.Combine(documents, "DRV_Aerion_catalogue"));
                window.Information.ReloadTableFile();
                string message = null;
                Assert.IsType<Win32Exception>(Record.Exception(() => message = Dialogs.MessageBoxText(() => ClickDescription(window, 0))));
                // The opener's exception is the only outcome; no message box is shown.
                Assert.Null(message);
                Assert.Equal(written, File.ReadAllBytes(Path.Combine(documents, "Temp", "DRV_Aerion_catalogue")));
            }
        }

        private static string[] Texts(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(node => node.Text).ToArray();
        }

        private static string Steps(MainWindow window)
        {
            // Trailing spaces after the last step are trimmed.
            return MainWindow.Field<Label>(window.Information, "labelSteps").Text.TrimEnd();
        }

        private static void Select(TreeNode node)
        {
            node.TreeView.SelectedNode = node;
            // Queued messages are handled so the grid is filled before it is read.
            Application.DoEvents();
        }

        /// <summary>
        /// The shown rows as "Languages|Description|Format|Type".
        /// </summary>
        private static string[] Rows(MainWindow window)
        {
            DataGridView view = View(window);
            // Hidden columns are skipped and visible ones taken in display order, not in column
            // index order.
            return view.Rows.Cast<DataGridViewRow>().Select(row => string.Join("|",
                view.Columns.Cast<DataGridViewColumn>().Where(column => column.Visible).OrderBy(column => column.DisplayIndex)
                    .Select(column => row.Cells[column.Index].FormattedValue))).ToArray();
        }

        /// <summary>
        /// Presses the left mouse button on the row's description, as the user does.
        /// </summary>
        private static void ClickDescription(MainWindow window, int row)
        {
            DataGridView view = View(window);
            // The Description column is found by header text; Single throws if there is not
            // exactly one.
            int column = view.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "Description").Index;
            Rectangle cell = view.GetCellDisplayRectangle(column, row, false);
            // The protected OnMouseDown is called by reflection at a point two pixels inside the
            // cell's top-left corner, so the grid hit-tests the click as a real one.
            MainWindow.Call(typeof(Control), "OnMouseDown", view, new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0));
        }

        private static DataGridView View(MainWindow window)
        {
            // The grid's rows are read from its single DataGridView child.
            return MainWindow.Field<UltraGrid>(window.Information, "ultraGridFiles").Controls.OfType<DataGridView>().Single();
        }
    }
}
