/*
 * Shows a producer/node tree beside a grid of documents and opens a chosen document after
 * decrypting it. On Load, the grid is built first, then the translated texts, then the tree,
 * because the translations write grid header captions. Selecting a tree node queries the files for
 * that node's ID, binds them to the grid and writes the path from the root into the steps label. A
 * click on a Description cell resolves the hidden FileName of that row, decrypts the file into the
 * Documents folder and starts it. Excluded producer IDs and document languages come from
 * application settings and are passed to the queries as separator-joined strings.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SG2008.DataManagement.BusinessObjectLayer;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Data.OleDb;
using System.Diagnostics;

namespace SG2008
{
    /// <summary>
    /// User control; all data access goes through BolApplication connection calls wrapped around
    /// each query.
    /// </summary>
    public class ProducerInformation : UserControl
    {
        #region Private/Internal Members

        /// <summary>
        /// Visible column order of the grid; member names double as the column keys through
        /// ToString, so renaming a member changes the key the grid and the translations look up.
        /// </summary>
        enum tableStructure
        {
            Languages = 0,
            Description,
            FileFormat,
            TypeFile,
            FileName
        }

        /// <summary>
        /// Translated text shown in the steps label when no node is selected; empty until
        /// LoadTranslations runs.
        /// </summary>
        private string translationLabelStepsEmpty;

        //Messages
        private string fileNotFoundErrorText;
        //Control var
        private TreeNode actualNode;
        /// <summary>
        /// Translated message shown when decrypting a document throws.
        /// </summary>
        private string errorDecript;

        private UltraGrid ultraGridFiles;
        private TreeView treeViewFiles;
        private Label labelSteps;
        private GroupBox groupBoxTree;
        private GroupBox groupBoxFilesInfo;
        private Panel panelUltraGridFiles;
        private IContainer components = null;

        #endregion

        #region Constructor

        /// <summary>
        /// Fields start as empty strings and are filled by LoadTranslations once the Load event
        /// fires.
        /// </summary>
        public ProducerInformation()
        {
            InitializeComponent();

            this.Load += new EventHandler(this.ProducerInformationOnLoad);
            this.translationLabelStepsEmpty = string.Empty;
            this.actualNode = null;
            this.fileNotFoundErrorText = string.Empty;
            this.errorDecript = string.Empty;
        }

        #endregion

        #region Form Event Handlers

        /// <summary>
        /// The ImageList is set up even when Program.IsRunning is false, but then the grid is never
        /// created, so ReloadTableFile and ReloadAll return early.
        /// </summary>
        private void ProducerInformationOnLoad(object sender, EventArgs e)
        {
            // Add an imageList to the treeview to load the folder images.
            treeViewFiles.ImageList = new ImageList();
            // Keys added here are the ones assigned to ImageKey and SelectedImageKey below, giving
            // closed and open folder icons.
            treeViewFiles.ImageList.Images.Add("ImageNormal", SG2008.Properties.Resources.FolderClose);
            treeViewFiles.ImageList.Images.Add("ImageSelected", SG2008.Properties.Resources.FolderOpen);

            treeViewFiles.SelectedImageKey = "ImageSelected";
            treeViewFiles.ImageKey = "ImageNormal";

            if (Program.IsRunning)
            {
                // Must precede LoadTranslations, which sets the header captions of the columns
                // created here.
                this.LoadUltraGridFiles();
                this.LoadTranslations();
                this.BuildTree();
                // Runs after LoadTranslations so the translated empty-selection text is already
                // loaded.
                this.labelSteps.Text = this.translationLabelStepsEmpty;                
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Builds the grid in code rather than in InitializeComponent and docks it into
        /// panelUltraGridFiles.
        /// </summary>
        private void LoadUltraGridFiles()
        {
            // Create the UltraGrid.
            this.ultraGridFiles = new UltraGrid();
            this.ultraGridFiles.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            this.ultraGridFiles.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridFiles.DisplayLayout.MaxRowScrollRegions = 1;
            // Any DataSource column not added below stays hidden, so only the four visible keys
            // show; the bound table must use these exact column names to fill them.
            this.ultraGridFiles.DisplayLayout.NewColumnLoadStyle = NewColumnLoadStyle.Hide;
            this.ultraGridFiles.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            this.ultraGridFiles.DisplayLayout.Override.AllowColSizing = AllowColSizing.Free;
            this.ultraGridFiles.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
            this.ultraGridFiles.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            this.ultraGridFiles.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
            this.ultraGridFiles.DisplayLayout.Override.AllowRowSummaries = AllowRowSummaries.True;
            this.ultraGridFiles.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            this.ultraGridFiles.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            this.ultraGridFiles.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            this.ultraGridFiles.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ultraGridFiles.Dock = DockStyle.Fill;

            //Load columns data            
            this.ultraGridFiles.DisplayLayout.Bands[0].Columns.Add("Languages", "Languages").Header.VisiblePosition = (int)tableStructure.Languages;
            // Cells are read-only; activation is cancelled anyway in
            // UltraGridFilesOnBeforeCellActivate.
            this.ultraGridFiles.DisplayLayout.Bands[0].Columns["Languages"].CellActivation = Activation.NoEdit;

            this.ultraGridFiles.DisplayLayout.Bands[0].Columns.Add("Description", "Description").Header.VisiblePosition = (int)tableStructure.Description;
            this.ultraGridFiles.DisplayLayout.Bands[0].Columns["Description"].CellActivation = Activation.NoEdit;
            // The hand cursor and underline make Description look like a link, since a click on it
            // opens the document.
            this.ultraGridFiles.DisplayLayout.Bands[0].Columns["Description"].CellAppearance.Cursor = Cursors.Hand;
            this.ultraGridFiles.DisplayLayout.Bands[0].Columns["Description"].CellAppearance.FontData.Underline = DefaultableBoolean.True;

            this.ultraGridFiles.DisplayLayout.Bands[0].Columns.Add("FileFormat", "FileFormat").Header.VisiblePosition = (int)tableStructure.FileFormat;
            this.ultraGridFiles.DisplayLayout.Bands[0].Columns["FileFormat"].CellActivation = Activation.NoEdit;

            this.ultraGridFiles.DisplayLayout.Bands[0].Columns.Add("TypeFile", "TypeFile").Header.VisiblePosition = (int)tableStructure.TypeFile;            
            this.ultraGridFiles.DisplayLayout.Bands[0].Columns["TypeFile"].CellActivation = Activation.NoEdit;

            //Hidden Columns
            this.ultraGridFiles.DisplayLayout.Bands[0].Columns.Add("FileName", "FileName").Hidden = true;
            this.ultraGridFiles.DisplayLayout.Bands[0].Columns["FileName"].CellActivation = Activation.NoEdit;

            this.ultraGridFiles.BeforeCellActivate += new CancelableCellEventHandler(this.UltraGridFilesOnBeforeCellActivate);
            this.ultraGridFiles.InitializeLayout += new InitializeLayoutEventHandler(this.UltraGridFilesOnInitializeLayout);
            this.panelUltraGridFiles.Controls.Add(this.ultraGridFiles);
            this.ultraGridFiles.BringToFront();

            ((System.ComponentModel.ISupportInitialize)(this.ultraGridFiles)).EndInit();
        }

        /// <summary>
        /// Runs each time a DataSource is bound, resizing every column to the rows currently
        /// visible.
        /// </summary>
        private void UltraGridFilesOnInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Autosize all the columns to their contents.  
            for (int i = 0; i < this.ultraGridFiles.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                this.ultraGridFiles.DisplayLayout.Bands[0].Columns[i].PerformAutoResize(PerformAutoSizeType.VisibleRows, true);
            }
        }

        /// <summary>
        /// Cell activation doubles as the click handler: a Description cell opens its row's file,
        /// and every activation is then cancelled so no cell keeps focus.
        /// </summary>
        private void UltraGridFilesOnBeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            //Run Button Description
            if (e.Cell.Column.Key == tableStructure.Description.ToString())
            {
                // The row's FileName cell value is the name of the document inside the Documents
                // folder.
                this.ultraGridFilesOnClickCellButton(e.Cell.Row.Cells[tableStructure.FileName.ToString()].Value.ToString());
            }

            //Inhibir  el enfoque en las celdas.
            e.Cancel = true;
            e.Cell.Row.Activated = false;
            e.Cell.Activated = false;
            ultraGridFiles.PerformAction(UltraGridAction.ExitEditMode);
            ultraGridFiles.PerformAction(UltraGridAction.ExitEditMode);            
        }

        /// <summary>
        /// actualNode holds the last node whose files were loaded, so reselecting the same node
        /// does not query again.
        /// </summary>
        private void treeViewFilesOnAfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.actualNode != this.treeViewFiles.SelectedNode)
            {
                this.LoadTableFiles(e.Node);
                this.LoadLabelSteps(e.Node);
                this.actualNode = this.treeViewFiles.SelectedNode;
            }
        }

        //In case someone ask for a file
        private void ultraGridFilesOnClickCellButton(string filename)
        {
            // Encrypted documents are looked up under the Documents subfolder of
            // Program.DataFolder, and the decrypted copy is written to that same folder.
            string filePath = Program.DataFolder + "\\Documents\\" + filename;
            string destinationPath = Program.DataFolder + "\\Documents";

            if (System.IO.File.Exists(filePath))
            {
                // The open is logged before decryption, so a failed decryption is still recorded.
                Logger.LogAction("FileOpened", "", filename);

                //Decryption test before launching the document process.
                string destinationPathPlusFilename;
                try
                {                    
                    // Any exception from decryption shows the translated message and stops; an
                    // empty returned path means nothing is launched.
                    destinationPathPlusFilename = Crypting.decryptFile(filePath, destinationPath);
                }
                catch
                {
                    MessageBox.Show(this.errorDecript, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (destinationPathPlusFilename != string.Empty)
                {
                    // Starts the decrypted file with the shell's default handler for its type.
                    Process.Start(destinationPathPlusFilename);
                }
            }
            else
            {
                // The translated message carries an @FILE@ placeholder that is replaced with the
                // requested file name.
                MessageBox.Show(this.fileNotFoundErrorText.Replace("@FILE@", filename), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Control Methods

        /// <summary>
        /// Rebuilds the tree from scratch from a single query that returns all nodes, excluding the
        /// producer IDs in settings.
        /// </summary>
        private void BuildTree()
        {
            if (this.treeViewFiles.Nodes != null)
            {
                this.treeViewFiles.Nodes.Clear();
            }

            string excludedProducers = string.Empty;
            #region Build the excluded nodes string            
            // With IDs 3 and 7 the loop yields "3<sep>7<sep>", and the last character is cut to
            // give "3<sep>7"; with no IDs the string stays empty.
            if (Properties.Settings.Default.ExcludedProducersIds.Count != 0)
            {
                for (int i = 0; i < Properties.Settings.Default.ExcludedProducersIds.Count; i++)
                {
                    excludedProducers += Properties.Settings.Default.ExcludedProducersIds[i] + Program.separator;
                }
                if (excludedProducers.EndsWith(Program.separator.ToString()))
                {
                    excludedProducers = excludedProducers.Substring(0, excludedProducers.Length - 1);
                }
            }
            #endregion

            BolApplication.MdbConnectionOpen();
            BolNodes bolNodes = new BolNodes();
            DataTable nodes = bolNodes.GetAllNodes(excludedProducers);
            BolApplication.MdbConnectionClose();

            this.BuildNodeTree(nodes, string.Empty, this.treeViewFiles.Nodes);
        }

        /// <summary>
        /// Adds the children of idNode under hook and recurses into each; an empty idNode selects
        /// the roots. The rows must form a tree, since a cycle would recurse without end.
        /// </summary>
        private void BuildNodeTree(DataTable nodes, string idNode, TreeNodeCollection hook)
        {
            DataRow[] nodesFound = null;
            if (idNode == string.Empty)
            {
                nodesFound = nodes.Select("IDNodeFather IS NULL");
            }
            else
            {
                // idNode is inserted unquoted into the DataTable filter expression, so the IDNode
                // values must be written the way the IDNodeFather column compares.
                nodesFound = nodes.Select("IDNodeFather = " + idNode);
            }

            for (int i = 0; i < nodesFound.Length; i++)
            {
                TreeNode actualNode;
                if (idNode == string.Empty)
                {
                    // Root rows show the producer's name; deeper rows show the node's own name.
                    actualNode = new TreeNode(nodesFound[i]["ProducerName"].ToString());
                }
                else
                {
                    actualNode = new TreeNode(nodesFound[i]["NodeName"].ToString());
                }
                // The node's Name keeps IDNode, used both as the parent key in the recursion and
                // as the key for GetFilesForNode.
                actualNode.Name = nodesFound[i]["IDNode"].ToString();
                
                //Add leaf to tree
                hook.Add(actualNode);
                
                //Recursively go on
                this.BuildNodeTree(nodes, actualNode.Name, actualNode.Nodes);
            }

        }


        #region Label Steps
        /// <summary>
        /// Walks from the node to the root, prepending each text. For B under A: "B / ", then "A /
        /// B / ", cut by two characters to "A / B ".
        /// </summary>
        private void LoadLabelSteps(TreeNode currentNode)
        {
            string strLabelSteps = string.Empty;
            while (currentNode != null)
            {
                strLabelSteps = currentNode.Text + " / " + strLabelSteps;
                currentNode = currentNode.Parent;
            }
            if (strLabelSteps != string.Empty)
                this.labelSteps.Text = strLabelSteps.Substring(0, strLabelSteps.Length - 2);
            else
                this.labelSteps.Text = translationLabelStepsEmpty;
        }
        #endregion

        #region UltraGrid Methods
        /// <summary>
        /// A null node clears the grid instead of querying, and resets the label to the
        /// empty-selection text.
        /// </summary>
        private void LoadTableFiles(TreeNode currentNode)
        {
            if (currentNode != null)
            {
                DataTable dataTable = this.GetFilesInformation(currentNode);

                this.ultraGridFiles.DataSource = dataTable;
                this.ultraGridFiles.Update();
            }
            else
            {
                // Rows are removed from the bound DataTable from the end, so earlier indices stay
                // valid while removing.
                for (int ii = this.ultraGridFiles.Rows.Count - 1; ii >= 0; ii--)
                {
                    ((System.Data.DataTable)this.ultraGridFiles.DataSource).Rows.RemoveAt(ii);
                }

                this.ultraGridFiles.Update();
                this.labelSteps.Text = translationLabelStepsEmpty;
            }
        }

        /// <summary>
        /// Uses the node's Name, which holds its IDNode, as the key; excluded languages are joined
        /// the same way as the excluded producers in BuildTree.
        /// </summary>
        private DataTable GetFilesInformation(TreeNode node)
        {

            BolApplication.MdbConnectionOpen();
            BolFiles bolfiles = new BolFiles();
            string excludedLanguages = string.Empty;

            //Excluded Languages
            for (int i = 0; i < Properties.Settings.Default.ExcludedDocumentsLanguages.Count; i++)
            {
                excludedLanguages += Properties.Settings.Default.ExcludedDocumentsLanguages[i] + Program.separator;
            }
            if (excludedLanguages.EndsWith(Program.separator.ToString()))
                excludedLanguages = excludedLanguages.Substring(0, excludedLanguages.Length - 1);


            DataTable filesForNode = bolfiles.GetFilesForNode(node.Name, excludedLanguages);

            BolApplication.MdbConnectionClose();
            return filesForNode;
        }

        #endregion

        #endregion

        #region Translations
        /// <summary>
        /// Refreshes texts and then rebinds the grid for the selected node, so the rows are queried
        /// again.
        /// </summary>
        public void ReloadTranslations()
        {
            if (this.Visible)
            {
                LoadTranslations();
                LoadTableFiles(this.treeViewFiles.SelectedNode);
            }
        }

        /// <summary>
        /// Skipped while the control is hidden, so a hidden tab keeps its previous texts until
        /// ReloadTranslations runs while it is visible.
        /// </summary>
        private void LoadTranslations()
        {
            if (this.Visible)
            {
                // Translations come from a separate database, so this opens the SG2008Translations
                // target rather than the default one.
                BolApplication.MdbConnectionOpen(BolApplication.TargetDataBase.SG2008Translations);

                this.groupBoxFilesInfo.Text = BolApplication.GetTranslation("ProducerInformation", "groupBoxFilesInfo");
                this.translationLabelStepsEmpty = BolApplication.GetTranslation("ProducerInformation", "labelStepsEmpty");

                this.ultraGridFiles.DisplayLayout.Bands[0].Columns[tableStructure.Description.ToString()].Header.Caption = BolApplication.GetTranslation("ProducerInformation", "ultraGridHeaderDescription");
                this.ultraGridFiles.DisplayLayout.Bands[0].Columns[tableStructure.FileFormat.ToString()].Header.Caption = BolApplication.GetTranslation("ProducerInformation", "ultraGridHeaderFileFormat");
                this.ultraGridFiles.DisplayLayout.Bands[0].Columns[tableStructure.Languages.ToString()].Header.Caption = BolApplication.GetTranslation("ProducerInformation", "ultraGridHeaderLanguages");
                this.ultraGridFiles.DisplayLayout.Bands[0].Columns[tableStructure.TypeFile.ToString()].Header.Caption = BolApplication.GetTranslation("ProducerInformation", "ultraGridHeaderTypeFile");

                this.fileNotFoundErrorText = BolApplication.GetTranslation("Common", "fileNotFoundErrorText");
                this.errorDecript = BolApplication.GetTranslation("ProducerInformation", "ErrorDecript");
                
                groupBoxTree.Text = string.Empty;

                BolApplication.MdbConnectionClose();
            }
        }
        #endregion

        #region Reloads
        public void ReloadTableFile()
        {
            // Before the tab's first Load there is no grid yet; Load reads the settings itself.
            if (this.ultraGridFiles != null)
                this.LoadTableFiles(this.treeViewFiles.SelectedNode);
        }

        public void ReloadAll()
        {
            // Before the tab's first Load there is no grid or tree yet; Load builds both itself.
            if (this.ultraGridFiles == null)
                return;
            // The tree is rebuilt first, so the first node of the new tree is selected and shown;
            // a tree left empty by the settings selects no node, which empties the grid.
            this.BuildTree();
            // Index 0 is the first root node, which is a producer.
            TreeNode firstNode = this.treeViewFiles.Nodes.Count > 0 ? this.treeViewFiles.Nodes[0] : null;
            this.treeViewFiles.SelectedNode = firstNode;
            this.actualNode = firstNode;
            this.treeViewFiles.Select();
            // The explicit calls also cover a null firstNode, for which LoadTableFiles empties the
            // grid and LoadLabelSteps shows the empty-selection text.
            LoadTableFiles(actualNode);
            LoadLabelSteps(actualNode);
        }
        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the tree, label, group boxes and grid panel; the grid itself is created later
        /// in LoadUltraGridFiles.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeViewFiles = new System.Windows.Forms.TreeView();
            this.labelSteps = new System.Windows.Forms.Label();
            this.groupBoxTree = new System.Windows.Forms.GroupBox();
            this.groupBoxFilesInfo = new System.Windows.Forms.GroupBox();
            this.panelUltraGridFiles = new System.Windows.Forms.Panel();
            this.groupBoxTree.SuspendLayout();
            this.groupBoxFilesInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeViewFiles
            // 
            this.treeViewFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeViewFiles.Location = new System.Drawing.Point(6, 19);
            this.treeViewFiles.Name = "treeViewFiles";
            this.treeViewFiles.Size = new System.Drawing.Size(226, 535);
            this.treeViewFiles.TabIndex = 0;
            this.treeViewFiles.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewFilesOnAfterSelect);
            // 
            // labelSteps
            // 
            this.labelSteps.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSteps.BackColor = System.Drawing.Color.Transparent;
            this.labelSteps.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSteps.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelSteps.Image = SG2008.Properties.Resources.TitleBar;
            this.labelSteps.Location = new System.Drawing.Point(253, 22);
            this.labelSteps.Name = "labelSteps";
            this.labelSteps.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.labelSteps.Size = new System.Drawing.Size(519, 59);
            this.labelSteps.TabIndex = 3;
            this.labelSteps.Text = "labelSteps";
            this.labelSteps.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxTree
            // 
            this.groupBoxTree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxTree.Controls.Add(this.treeViewFiles);
            this.groupBoxTree.Location = new System.Drawing.Point(3, 3);
            this.groupBoxTree.Name = "groupBoxTree";
            this.groupBoxTree.Size = new System.Drawing.Size(238, 560);
            this.groupBoxTree.TabIndex = 4;
            this.groupBoxTree.TabStop = false;
            this.groupBoxTree.Text = "groupBoxTree";
            // 
            // groupBoxFilesInfo
            // 
            this.groupBoxFilesInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxFilesInfo.Controls.Add(this.panelUltraGridFiles);
            this.groupBoxFilesInfo.Location = new System.Drawing.Point(247, 3);
            this.groupBoxFilesInfo.Name = "groupBoxFilesInfo";
            this.groupBoxFilesInfo.Size = new System.Drawing.Size(531, 560);
            this.groupBoxFilesInfo.TabIndex = 5;
            this.groupBoxFilesInfo.TabStop = false;
            this.groupBoxFilesInfo.Text = "groupBoxFilesInfo";
            // 
            // panelUltraGridFiles
            // 
            this.panelUltraGridFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelUltraGridFiles.Location = new System.Drawing.Point(9, 82);
            this.panelUltraGridFiles.Name = "panelUltraGridFiles";
            this.panelUltraGridFiles.Size = new System.Drawing.Size(516, 472);
            this.panelUltraGridFiles.TabIndex = 0;
            // 
            // ProducerInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.groupBoxTree);
            this.Controls.Add(this.labelSteps);
            this.Controls.Add(this.groupBoxFilesInfo);
            this.Name = "ProducerInformation";
            this.Size = new System.Drawing.Size(781, 566);
            this.groupBoxTree.ResumeLayout(false);
            this.groupBoxFilesInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
