/*
 * Works the Preferences dialog from the main window and checks the language of the product tab,
 * the producer tree, the files grid and the stored settings. Each test runs inside a
 * ProgramSettings instance disposed with the window. Preferences opens the dialog from its menu
 * item, lets a change work it and presses OK or Cancel; Tick sets one checkbox by its text.
 * Changes made before and after the producer tab is first shown are both checked, since the tree
 * and grid must follow the settings either way.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace SG2008.Tests
{
    public class PreferencesTests
    {
        [Fact]
        public void TheOtherLanguageShowsTheProductTabInItsDescriptionsAndIsKept()
        {
            using (new ProgramSettings())
            using (MainWindow tab = new MainWindow())
            {
                // Choosing Italiano relabels the tab and its values, and Program.IdLanguage
                // becomes 1.
                Preferences(tab, preferences => MainWindow.Field<ComboBox>(preferences, "comboBoxLanguage").SelectedItem = "Italiano", "buttonOk");

                Assert.Equal("Tipo", Title(tab, "propertyValuesListBoxProductTypeTypes"));
                Assert.Equal("Interruttore aperto", tab.Selected("propertyValuesListBoxProductTypeTypes"));
                Assert.Equal("ET-2 elettronico", tab.Selected("propertyValuesListBoxCompareTripUnit"));
                Assert.Contains("KX basic", tab.Values("propertyValuesListBoxCompareTripUnit"));
                Assert.Equal(1, Program.IdLanguage);
                // Reload re-reads the stored settings, so the value proves the choice was saved
                // and not only held in memory.
                ProgramSettings.Default.Reload();
                Assert.Equal(1, ProgramSettings.Default["SelectedApplicationLanguage"]);
            }
        }

        [Fact]
        public void AnUntickedProducerLeavesTheProducerTreeShownOrNotYetShown()
        {
            using (new ProgramSettings())
            using (MainWindow tab = new MainWindow())
            {
                Preferences(tab, preferences => Tick(preferences, "checkedListBoxProducers", "Vestrolux", false), "buttonOk");
                // The tab is shown only after the first change, which covers the not-yet-shown
                // case; the next change covers the shown one.
                TreeView tree = tab.ShowProducerTab();
                Assert.Equal(new[] { "DRAVEVIO", "Kalmarion Electric" }, tree.Nodes.Cast<TreeNode>().Select(node => node.Text));

                Preferences(tab, preferences =>
                {
                    Tick(preferences, "checkedListBoxProducers", "Vestrolux", true);
                    Tick(preferences, "checkedListBoxProducers", "Kalmarion Electric", false);
                }, "buttonOk");

                Assert.Equal(new[] { "DRAVEVIO", "Vestrolux" }, tree.Nodes.Cast<TreeNode>().Select(node => node.Text));
                // After the tree is rebuilt the first node is selected.
                Assert.Same(tree.Nodes[0], tree.SelectedNode);
                // Only the last unticked producer counts: the stored exclusion holds "2" alone
                // once Vestrolux is ticked again.
                Assert.Equal(new[] { "2" }, ((StringCollection)ProgramSettings.Default["ExcludedProducersIds"]).Cast<string>());

                // Every producer unticked leaves an empty tree and no files.
                Preferences(tab, preferences =>
                {
                    Tick(preferences, "checkedListBoxProducers", "DRAVEVIO", false);
                    Tick(preferences, "checkedListBoxProducers", "Vestrolux", false);
                }, "buttonOk");

                Assert.Empty(tree.Nodes);
                // With no producer left, no node is selected and the grid is emptied.
                Assert.Equal(0, Files(tab).Rows.Count);
            }
        }

        [Fact]
        public void AnUntickedDocumentLanguageLeavesOutTheFilesOnlyInItShownOrNotYetShown()
        {
            using (new ProgramSettings())
            using (MainWindow tab = new MainWindow())
            {
                Preferences(tab, preferences => Tick(preferences, "checkedListBoxDocumentLanguages", "Deutsch", false), "buttonOk");
                TreeView tree = tab.ShowProducerTab();
                // The first producer's second child's first child is picked, then DoEvents lets
                // queued messages run before the grid is read.
                tree.SelectedNode = tree.Nodes[0].Nodes[1].Nodes[0];
                Application.DoEvents();
                Assert.Equal(1, Files(tab).Rows.Count);

                Preferences(tab, preferences => Tick(preferences, "checkedListBoxDocumentLanguages", "Italiano", false), "buttonOk");

                Assert.Equal(0, Files(tab).Rows.Count);
                // Unticking Italiano after Deutsch stores both ids, "1" and "3", in that order.
                Assert.Equal(new[] { "1", "3" }, ((StringCollection)ProgramSettings.Default["ExcludedDocumentsLanguages"]).Cast<string>());
            }
        }

        [Fact]
        public void CancelChangesNothing()
        {
            using (new ProgramSettings())
            using (MainWindow tab = new MainWindow())
            {
                Preferences(tab, preferences =>
                {
                    MainWindow.Field<ComboBox>(preferences, "comboBoxLanguage").SelectedItem = "Italiano";
                    Tick(preferences, "checkedListBoxProducers", "Vestrolux", false);
                    Tick(preferences, "checkedListBoxDocumentLanguages", "Italiano", false);
                }, "buttonCancel");

                Assert.Equal("Type", Title(tab, "propertyValuesListBoxProductTypeTypes"));
                // Cancel keeps language id 2, both in the program and in the settings.
                Assert.Equal(2, Program.IdLanguage);
                Assert.Equal(2, ProgramSettings.Default["SelectedApplicationLanguage"]);
                Assert.Empty((StringCollection)ProgramSettings.Default["ExcludedProducersIds"]);
                Assert.Empty((StringCollection)ProgramSettings.Default["ExcludedDocumentsLanguages"]);
                // All three producers stay in the tree.
                Assert.Equal(3, tab.ShowProducerTab().Nodes.Count);
            }
        }

        /// <summary>
        /// Opens Tools > Preferences of the tab's main window, lets the change work the dialog and presses the button.
        /// </summary>
        private static void Preferences(MainWindow tab, Action<Form> change, string button)
        {
            Dialogs.Answer("Preferences", preferences =>
            {
                change(preferences);
                MainWindow.Click(preferences, button);
            }, () => MainWindow.Field<ToolStripMenuItem>(tab.Form, "menuItemPreferences").PerformClick());
        }

        private static void Tick(Form preferences, string list, string item, bool ticked)
        {
            CheckedListBox box = MainWindow.Field<CheckedListBox>(preferences, list);
            // The index comes from the item's text, so the text must match an entry in the list
            // exactly.
            box.SetItemChecked(box.Items.IndexOf(item), ticked);
        }

        private static string Title(MainWindow tab, string box)
        {
            // The title is a label inside the list box control, not on the tab.
            return MainWindow.Field<Label>(MainWindow.Field<PropertyValuesListBox>(tab.Tab, box), "labelPropertyDescription").Text;
        }

        private static UltraGrid Files(MainWindow tab)
        {
            return MainWindow.Field<UltraGrid>(tab.Information, "ultraGridFiles");
        }
    }
}
