/*
 * Main application window. The constructor stops a second running copy of the program, then builds
 * the UI and hooks the Shown, Activated and FormClosing events. Load saves or restores the logged
 * user, fills in translated texts and checks the database for a required property value, and it
 * closes the application if that value is missing. Menu items pass their work to the product
 * comparison and producer information controls, and changes made in Preferences trigger only the
 * reloads they need. Each block of database lookups opens and closes its own connection.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using SG2008.DataManagement.BusinessObjectLayer;
using SG2008.Properties;
using SG2008.SG2008WebService;

namespace SG2008
{
	public class MainForm : Form
	{
		private MenuStrip menuStrip;
		private ToolStripMenuItem menuItem_file;
		private ToolStripMenuItem menuItem_exit;
		private ToolStripMenuItem menuItem_tools;
		private ToolStripMenuItem menuItemPreferences;
		private ToolStripMenuItem menuItem_help;
		private ToolStripMenuItem menuItem_about;
		private ToolStripMenuItem menuItem_assistance;
		private ToolStripMenuItem menuItem_helpLink;
		private StatusStrip statusStrip1;
		private TabControl tabControlMain;
		private TabPage tabPageProducerInformation;
		private TabPage tabPageProductComparison;
		private ToolStripStatusLabel toolStripStatusLabelCompanyConfidential;
		private ToolStripStatusLabel toolStripStatusLabelLoggedUser;
		private Label labelRemainingRuns;
		private ProductComparison productComparison;
		private ProducerInformation producerInformation;
		private Label labelClosingApplication;
		private PictureBox pictureBoxLogoDRAVEVIO;
		private ToolStripMenuItem menuItem_compare;
		private ToolStripMenuItem menuItem_favorites;
		private ToolStripMenuItem menuItem_addToFavorites;
		private Label lblCompanyInformationSecondRow;
		private Label lblCompnyInfoFirstRow;
	    /// <summary>
	    /// Filled by LoadTranslations and shown by the Assistance menu item; it stays empty until
	    /// translations have been loaded.
	    /// </summary>
	    private string textMsgAssistance;
		/// <summary>
		/// Makes sure the comparison control's first data load runs only once, even if Shown is
		/// raised again.
		/// </summary>
		private bool isFirstActivationAlreadyDone;

		#region Init Methods

		public MainForm()
		{
			// The process list includes this process, so a count above one means another copy is
			// running. For example, one copy already open gives 2.
			Process currentProcess = Process.GetCurrentProcess();
			string name = currentProcess.ProcessName;
			if (Process.GetProcessesByName(name).Length > 1) {
				// The translations database is open only long enough to read the two strings, and
				// it is closed before the message box blocks.
				BolApplication.MdbConnectionOpen(BolApplication.TargetDataBase.SG2008Translations);
				string applicationName = BolApplication.GetTranslation("Main", "applicationName");
				string msgOneApplicationInstanceAtATime = BolApplication.GetTranslation("Main", "msgOneApplicationInstanceAtATime");
				BolApplication.MdbConnectionClose();
				MessageBox.Show(msgOneApplicationInstanceAtATime, applicationName);
				// Kill ends the process at once, so InitializeComponent and the event hooks below
				// never run for the second copy.
				Process.GetCurrentProcess().Kill();
			}
			InitializeComponent();
	        textMsgAssistance = String.Empty;
			// Load is wired inside InitializeComponent. These three handlers are attached after
			// it.
			FormClosing += MainFormOnFormClosing;
			Shown += MainFormOnShown;
            Activated += MainFormOnActivated;
		}

	    void MainFormOnActivated(object sender, EventArgs e)
	    {
	        Application.DoEvents();
	    }

	    protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
		}

		#endregion

		#region Eventi Main

	    void MainFormOnShown(object sender, EventArgs e)
		{
			// The first data load is delayed until the window is visible, and pending messages are
			// processed first so the form paints before the load starts.
			Application.DoEvents();
			if(!isFirstActivationAlreadyDone)
			{
				isFirstActivationAlreadyDone = true;
				productComparison.LoadDataFirstVersion();
			}
		}

		private void MainFormOnFormClosing(object sender, FormClosingEventArgs e)
		{
            Application.DoEvents();
			// Hides the menu and tabs and shows the closing label on top. Refresh and DoEvents
			// paint this state before the slower web-service and compaction work below.
			menuStrip.Visible = false;
			tabControlMain.Visible = false;
			labelClosingApplication.Visible = true;
			labelClosingApplication.BringToFront();
			Refresh();
			Application.DoEvents();

			Authentication authentication = new Authentication();
			string userEmail = string.Empty;
			string userFullName = string.Empty;
			// IsConnectedSession fills the email and full name through its ref arguments. The web
			// service is contacted only when it returns true.
			if (authentication.IsConnectedSession(ref userEmail, ref userFullName))
			{
				// Any exception from creating the client or from logging is caught, so the
				// database compaction still runs.
				try
				{
					ServiceSoapClient serviceSoapClient = new ServiceSoapClient();
					authentication.TryLoggingActions(serviceSoapClient, userEmail);
				}
				catch
				{
				}
			}
			Application.DoEvents();
			AccessFunctions.CompactDataBase();
		}

		private void MainFormOnLoad(object sender, EventArgs e)
		{
			// Both null and empty count as no user here. A non-empty name is saved to settings;
			// otherwise the last saved name is reused.
			if (Program.LoggedUser != null && Program.LoggedUser != string.Empty) {
				Settings.Default.UserName = Program.LoggedUser;
				Settings.Default.Save();
			}
			else {
				Program.LoggedUser = Settings.Default.UserName;
			}
			// LoadTranslations opens and closes the translations connection itself, so it has to
			// finish before the default connection is opened on the next line.
			LoadTranslations();
			BolApplication.MdbConnectionOpen();
			// Looks up the id of the property value whose code is the Producer key name and whose
			// value is "DRAVEVIO"; -1 means no such row, which is read as an unencrypted database.
			Program.IdDravevio = new BolPropertyValues().GetPropertyValueIdByCodePropertyAndValue(PropertyKey.Producer.ToString("G"), "DRAVEVIO");
			// When the lookup returns -1, CloseApplication kills the process, so the master-data
			// lookup and the connection close below are never reached.
			if (Program.IdDravevio == -1)
			{
                MessageBox.Show("The database seems not to be encrypted. SmartSalesGuide only works with the encrypted version of the database.\r\n\r\nPlease verify the database. The application cannot start.");
                CloseApplication();
			}
			Program.IdDravevioFromMasterData = new BolProducers().GetProducersFromMasterDataByPropertyValueId(Program.IdDravevio);

			BolApplication.MdbConnectionClose();
		}

		#endregion

		#region Eventi Menu

		private void MenuItemPreferencesOnClick(object sender, EventArgs e)
		{
			Preferences formPreferences = new Preferences();
			formPreferences.ShowDialog();
			// The change flags are read after the modal dialog returns. If the language and the
			// producers both changed, the comparison translations reload once, then the main
			// texts, then the producer translations, then the full producer reload.
			if (formPreferences.GUILanguageChange || formPreferences.ProducersChange) {
				productComparison.ReLoadTranslations();
			}
			if (formPreferences.GUILanguageChange)
			{
				LoadTranslations();
			}
			if (formPreferences.GUILanguageChange)
			{
				producerInformation.ReloadTranslations();
			}
			if (formPreferences.LanguageFileChange)
			{
				producerInformation.ReloadTableFile();
			}
			if (formPreferences.ProducersChange)
			{
				producerInformation.ReloadAll();
			}
		}

		private void menuItemExitOnClick(object sender, EventArgs e)
		{
			CloseApplication();
		}

		#endregion

		#region Other Methods

		/// <summary>
		/// Reads every menu, tab, label and status text from the "Main", "ProductComparison" and
		/// "Common" sections, then fills the placeholders in the templates.
		/// </summary>
		private void LoadTranslations()
		{
			BolApplication.MdbConnectionOpen(BolApplication.TargetDataBase.SG2008Translations);

			menuItem_about.Text = BolApplication.GetTranslation("Main", "About");
			menuItem_assistance.Text = BolApplication.GetTranslation("Main", "Assistance");
			menuItem_exit.Text = BolApplication.GetTranslation("Main", "Exit");
			menuItem_help.Text = BolApplication.GetTranslation("Main", "Help");
			menuItem_helpLink.Text = BolApplication.GetTranslation("Main", "HelpLink");
			menuItem_tools.Text = BolApplication.GetTranslation("Main", "Tools");
			menuItemPreferences.Text = BolApplication.GetTranslation("Main", "Preferences");
            menuItem_favorites.Text = BolApplication.GetTranslation("ProductComparison", "buttonFavorites");
            menuItem_addToFavorites.Text = BolApplication.GetTranslation("ProductComparison", "buttonAddToFavorites");            
            menuItem_compare.Text = BolApplication.GetTranslation("ProductComparison", "buttonCompare");
            labelRemainingRuns.Text = BolApplication.GetTranslation("Main", "stateMessage");
			toolStripStatusLabelCompanyConfidential.Text = "      " + BolApplication.GetTranslation("Main", "toolStripStatusLabelCompanyConfidential");
			toolStripStatusLabelLoggedUser.Text = BolApplication.GetTranslation("Main", "welcomeMessage");
			tabPageProducerInformation.Text = BolApplication.GetTranslation("Main", "tabPageProducerInformation");
			tabPageProductComparison.Text = BolApplication.GetTranslation("Main", "tabPageProductComparison");
            textMsgAssistance = BolApplication.GetTranslation("Main", "textMsgAssistance");
			labelClosingApplication.Text = BolApplication.GetTranslation("Main", "labelClosingApplication");
			Text = "  " + BolApplication.GetTranslation("Main", "applicationName");

			lblCompnyInfoFirstRow.Text = BolApplication.GetTranslation("Common", "labelCompanyInfoFirstRow");
			lblCompanyInformationSecondRow.Text = BolApplication.GetTranslation("Common", "labelCompanyInfoSecondRow");

			Authentication authentication = new Authentication();
			labelRemainingRuns.Text = labelRemainingRuns.Text.Replace("@NUMBEROFACCESS@", authentication.GetRemainsNumberOfAccess()).Replace("@DATE@", authentication.GetDateExpiration());
			// After @USER@ is replaced, a translated connected or disconnected suffix is added,
			// based on isConnectedMode.
			toolStripStatusLabelLoggedUser.Text = toolStripStatusLabelLoggedUser.Text.Replace("@USER@", Program.LoggedUser);
			if (authentication.isConnectedMode()) {
				toolStripStatusLabelLoggedUser.Text += " (" + BolApplication.GetTranslation("Main", "stateWorkingConnected") + ")";
			}
			else {
				toolStripStatusLabelLoggedUser.Text += " (" + BolApplication.GetTranslation("Main", "stateWorkingDisconnected") + ")";
			}

			// Stored on Program so other code can show these texts without its own translation
			// lookup.
			Program.PropertyNotApplicableText = BolApplication.GetTranslation("Common", "propertyNotApplicableText");
			Program.PropertyNotDeclaredText = BolApplication.GetTranslation("Common", "propertyNotDeclaredText");

			BolApplication.MdbConnectionClose();


		}

		/// <summary>
		/// Close, then Application.Exit, then Kill; the final Kill ends the process even if the
		/// first two calls left it running.
		/// </summary>
		private void CloseApplication()
		{
			Close();
			Application.Exit();
			Process.GetCurrentProcess().Kill();
		}

		private void MenuItemAboutOnClick(object sender, EventArgs e)
		{
			About formAbout = new About();
			formAbout.ShowDialog();

		}

		private void MenuItemAssistanceOnClick(object sender, EventArgs e)
		{
			MessageForm formMessage = new MessageForm(textMsgAssistance);
			formMessage.ShowDialog();
		}

		private void MenuItemHelpLinkOnClick(object sender, EventArgs e)
		{
			String textHelpLocation = String.Empty;

            // Uses the help PDF numbered with Program.IdLanguage if it exists. For example,
            // language 3 looks for "_3.pdf" and falls back to the "_2.pdf" file otherwise.
            if (System.IO.File.Exists(Application.StartupPath + "\\help\\SmartSalesGuide_" + Program.IdLanguage + ".pdf"))
                textHelpLocation = Application.StartupPath + "\\help\\SmartSalesGuide_" + Program.IdLanguage + ".pdf";
            else
                textHelpLocation = Application.StartupPath + "\\help\\SmartSalesGuide_2.pdf";
			
            System.Diagnostics.Process helpView;
			try
			{
				// Starting a document path opens it with the application associated with its file
				// type, through the default shell execution.
				helpView = new System.Diagnostics.Process();
				helpView.EnableRaisingEvents = false;
				helpView.StartInfo.FileName = textHelpLocation;
				helpView.Start();
			}
			catch
			{

				// The extension is cut from the last '.', so a path ending in ".pdf" reports
				// ".pdf".
				MessageBox.Show("An error occurred while opening the file.\r\n\r\nNo applications might be associated to the extension '" +
								textHelpLocation.Substring(textHelpLocation.LastIndexOf('.'), textHelpLocation.Length - textHelpLocation.LastIndexOf('.')) +
								"'");

			}


		}

		private void menuItem_file_DropDownOpening(object sender, EventArgs e)
		{
			// Recomputed each time the File menu opens. Compare is enabled only on the comparison
			// tab and only when a comparison is available.
			if (tabControlMain.SelectedTab == tabPageProductComparison) {
				if (productComparison.IsComparisonAvailable) {
					menuItem_compare.Enabled = true;
				}
				else {
					menuItem_compare.Enabled = false;
				}
			}
			else {
				menuItem_compare.Enabled = false;

			}
		}

		private void menuItem_tools_DropDownOpening(object sender, EventArgs e)
		{
			// Favorites needs only the comparison tab. Adding to favorites also needs an available
			// comparison.
			if (tabControlMain.SelectedTab == tabPageProductComparison) {
				menuItem_favorites.Enabled = true;
				if (productComparison.IsComparisonAvailable) {
					menuItem_addToFavorites.Enabled = true;
				}
				else {
					menuItem_addToFavorites.Enabled = false;
				}

			}
			else {
				menuItem_addToFavorites.Enabled = false;
				menuItem_favorites.Enabled = false;

			}
		}

		/// <summary>
		/// This and the two favorites handlers pass the action straight to the comparison control.
		/// </summary>
		private void menuItem_compare_Click(object sender, EventArgs e)
		{
			productComparison.Compare();
		}

		private void menuItem_favorites_Click(object sender, EventArgs e)
		{
			productComparison.Favourites();
		}

		private void menuItem_addToFavorites_Click(object sender, EventArgs e)
		{
			productComparison.AddToFavourites();
		}

		#endregion

        #region Component Designer generated code

        private IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.menuItem_file = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_compare = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_exit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_tools = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPreferences = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_favorites = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_addToFavorites = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_help = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_about = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_assistance = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_helpLink = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelCompanyConfidential = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelLoggedUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageProductComparison = new System.Windows.Forms.TabPage();
            this.productComparison = new SG2008.ProductComparison();
            this.tabPageProducerInformation = new System.Windows.Forms.TabPage();
            this.producerInformation = new SG2008.ProducerInformation();
            this.labelClosingApplication = new System.Windows.Forms.Label();
            this.labelRemainingRuns = new System.Windows.Forms.Label();
            this.pictureBoxLogoDRAVEVIO = new System.Windows.Forms.PictureBox();
            this.lblCompanyInformationSecondRow = new System.Windows.Forms.Label();
            this.lblCompnyInfoFirstRow = new System.Windows.Forms.Label();
            this.menuStrip.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPageProductComparison.SuspendLayout();
            this.tabPageProducerInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogoDRAVEVIO)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_file,
            this.menuItem_tools,
            this.menuItem_help});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1067, 24);
            this.menuStrip.TabIndex = 1;
            this.menuStrip.Text = "menuStrip1";
            // 
            // menuItem_file
            // 
            this.menuItem_file.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_compare,
            this.menuItem_exit});
            this.menuItem_file.Name = "menuItem_file";
            this.menuItem_file.Size = new System.Drawing.Size(35, 20);
            this.menuItem_file.Text = "File";
            this.menuItem_file.DropDownOpening += new System.EventHandler(this.menuItem_file_DropDownOpening);
            // 
            // menuItem_compare
            // 
            this.menuItem_compare.Name = "menuItem_compare";
            this.menuItem_compare.Size = new System.Drawing.Size(128, 22);
            this.menuItem_compare.Text = "Compare";
            this.menuItem_compare.Click += new System.EventHandler(this.menuItem_compare_Click);
            // 
            // menuItem_exit
            // 
            this.menuItem_exit.Name = "menuItem_exit";
            this.menuItem_exit.Size = new System.Drawing.Size(128, 22);
            this.menuItem_exit.Text = "Exit";
            this.menuItem_exit.Click += new System.EventHandler(this.menuItemExitOnClick);
            // 
            // menuItem_tools
            // 
            this.menuItem_tools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemPreferences,
            this.menuItem_favorites,
            this.menuItem_addToFavorites});
            this.menuItem_tools.Name = "menuItem_tools";
            this.menuItem_tools.Size = new System.Drawing.Size(44, 20);
            this.menuItem_tools.Text = "Tools";
            this.menuItem_tools.DropDownOpening += new System.EventHandler(this.menuItem_tools_DropDownOpening);
            // 
            // menuItemPreferences
            // 
            this.menuItemPreferences.Name = "menuItemPreferences";
            this.menuItemPreferences.Size = new System.Drawing.Size(161, 22);
            this.menuItemPreferences.Text = "Preferences";
            this.menuItemPreferences.Click += new System.EventHandler(this.MenuItemPreferencesOnClick);
            // 
            // menuItem_favorites
            // 
            this.menuItem_favorites.Name = "menuItem_favorites";
            this.menuItem_favorites.Size = new System.Drawing.Size(161, 22);
            this.menuItem_favorites.Text = "Favorites";
            this.menuItem_favorites.Click += new System.EventHandler(this.menuItem_favorites_Click);
            // 
            // menuItem_addToFavorites
            // 
            this.menuItem_addToFavorites.Name = "menuItem_addToFavorites";
            this.menuItem_addToFavorites.Size = new System.Drawing.Size(161, 22);
            this.menuItem_addToFavorites.Text = "AddToFavorites";
            this.menuItem_addToFavorites.Click += new System.EventHandler(this.menuItem_addToFavorites_Click);
            // 
            // menuItem_help
            // 
            this.menuItem_help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_about,
            this.menuItem_assistance,
            this.menuItem_helpLink});
            this.menuItem_help.Name = "menuItem_help";
            this.menuItem_help.Size = new System.Drawing.Size(40, 20);
            this.menuItem_help.Text = "Help";
            // 
            // menuItem_about
            // 
            this.menuItem_about.Name = "menuItem_about";
            this.menuItem_about.Size = new System.Drawing.Size(197, 22);
            this.menuItem_about.Text = "About SmartSalesGuide";
            this.menuItem_about.Click += new System.EventHandler(this.MenuItemAboutOnClick);
            // 
            // menuItem_assistance
            // 
            this.menuItem_assistance.Name = "menuItem_assistance";
            this.menuItem_assistance.Size = new System.Drawing.Size(197, 22);
            this.menuItem_assistance.Text = "Assistance";
            this.menuItem_assistance.Click += new System.EventHandler(this.MenuItemAssistanceOnClick);
            // 
            // menuItem_helpLink
            // 
            this.menuItem_helpLink.Name = "menuItem_helpLink";
            this.menuItem_helpLink.Size = new System.Drawing.Size(197, 22);
            this.menuItem_helpLink.Text = "Help";
            this.menuItem_helpLink.Click += new System.EventHandler(this.MenuItemHelpLinkOnClick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelCompanyConfidential,
            this.toolStripStatusLabelLoggedUser});
            this.statusStrip1.Location = new System.Drawing.Point(0, 638);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1067, 38);
            this.statusStrip1.TabIndex = 11;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelCompanyConfidential
            // 
            this.toolStripStatusLabelCompanyConfidential.AutoSize = false;
            this.toolStripStatusLabelCompanyConfidential.Font = new System.Drawing.Font("Tahoma", 5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabelCompanyConfidential.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.toolStripStatusLabelCompanyConfidential.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabelCompanyConfidential.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusLabelCompanyConfidential.Name = "toolStripStatusLabelCompanyConfidential";
            this.toolStripStatusLabelCompanyConfidential.Size = new System.Drawing.Size(303, 33);
            this.toolStripStatusLabelCompanyConfidential.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // toolStripStatusLabelLoggedUser
            // 
            this.toolStripStatusLabelLoggedUser.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripStatusLabelLoggedUser.Name = "toolStripStatusLabelLoggedUser";
            this.toolStripStatusLabelLoggedUser.Size = new System.Drawing.Size(138, 33);
            this.toolStripStatusLabelLoggedUser.Text = "Welcome Jane Doe!";
            this.toolStripStatusLabelLoggedUser.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlMain.Controls.Add(this.tabPageProductComparison);
            this.tabControlMain.Controls.Add(this.tabPageProducerInformation);
            this.tabControlMain.Location = new System.Drawing.Point(3, 28);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(1064, 607);
            this.tabControlMain.TabIndex = 12;
            // 
            // tabPageProductComparison
            // 
            this.tabPageProductComparison.Controls.Add(this.productComparison);
            this.tabPageProductComparison.Location = new System.Drawing.Point(4, 22);
            this.tabPageProductComparison.Name = "tabPageProductComparison";
            this.tabPageProductComparison.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageProductComparison.Size = new System.Drawing.Size(1056, 581);
            this.tabPageProductComparison.TabIndex = 1;
            this.tabPageProductComparison.Text = "Product Comparison";
            this.tabPageProductComparison.UseVisualStyleBackColor = true;
            // 
            // productComparison
            // 
            this.productComparison.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.productComparison.Location = new System.Drawing.Point(3, 3);
            this.productComparison.Name = "productComparison";
            this.productComparison.Size = new System.Drawing.Size(1050, 575);
            this.productComparison.TabIndex = 0;
            // 
            // tabPageProducerInformation
            // 
            this.tabPageProducerInformation.Controls.Add(this.producerInformation);
            this.tabPageProducerInformation.Location = new System.Drawing.Point(4, 22);
            this.tabPageProducerInformation.Name = "tabPageProducerInformation";
            this.tabPageProducerInformation.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageProducerInformation.Size = new System.Drawing.Size(1056, 581);
            this.tabPageProducerInformation.TabIndex = 0;
            this.tabPageProducerInformation.Text = "Producer Information";
            this.tabPageProducerInformation.UseVisualStyleBackColor = true;
            // 
            // producerInformation
            // 
            this.producerInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.producerInformation.BackColor = System.Drawing.SystemColors.Control;
            this.producerInformation.Location = new System.Drawing.Point(3, 3);
            this.producerInformation.Name = "producerInformation";
            this.producerInformation.Size = new System.Drawing.Size(1047, 572);
            this.producerInformation.TabIndex = 0;
            // 
            // labelClosingApplication
            // 
            this.labelClosingApplication.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelClosingApplication.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.labelClosingApplication.Location = new System.Drawing.Point(19, -22);
            this.labelClosingApplication.Name = "labelClosingApplication";
            this.labelClosingApplication.Size = new System.Drawing.Size(1009, 567);
            this.labelClosingApplication.TabIndex = 1;
            this.labelClosingApplication.Text = "labelClosingApplication";
            this.labelClosingApplication.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelRemainingRuns
            // 
            this.labelRemainingRuns.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelRemainingRuns.AutoSize = true;
            this.labelRemainingRuns.Location = new System.Drawing.Point(303, 659);
            this.labelRemainingRuns.Name = "labelRemainingRuns";
            this.labelRemainingRuns.Size = new System.Drawing.Size(457, 13);
            this.labelRemainingRuns.TabIndex = 13;
            this.labelRemainingRuns.Text = "@NUMBEROFACCESS@ runs remaining before your certificate expires, usable until @DAT" +
                "E@";
            // 
            // pictureBoxLogoDRAVEVIO
            // 
            this.pictureBoxLogoDRAVEVIO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxLogoDRAVEVIO.Image = global::SG2008.Properties.Resources.DRAVEVIOLogo2;
            this.pictureBoxLogoDRAVEVIO.Location = new System.Drawing.Point(10, 647);
            this.pictureBoxLogoDRAVEVIO.Name = "pictureBoxLogoDRAVEVIO";
            this.pictureBoxLogoDRAVEVIO.Size = new System.Drawing.Size(51, 20);
            this.pictureBoxLogoDRAVEVIO.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLogoDRAVEVIO.TabIndex = 14;
            this.pictureBoxLogoDRAVEVIO.TabStop = false;
            // 
            // lblCompanyInformationSecondRow
            // 
            this.lblCompanyInformationSecondRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCompanyInformationSecondRow.AutoSize = true;
            this.lblCompanyInformationSecondRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblCompanyInformationSecondRow.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblCompanyInformationSecondRow.Location = new System.Drawing.Point(61, 656);
            this.lblCompanyInformationSecondRow.Name = "lblCompanyInformationSecondRow";
            this.lblCompanyInformationSecondRow.Size = new System.Drawing.Size(127, 15);
            this.lblCompanyInformationSecondRow.TabIndex = 15;
            this.lblCompanyInformationSecondRow.Text = "Company Confidential";
            // 
            // lblCompnyInfoFirstRow
            // 
            this.lblCompnyInfoFirstRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCompnyInfoFirstRow.AutoSize = true;
            this.lblCompnyInfoFirstRow.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCompnyInfoFirstRow.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblCompnyInfoFirstRow.Location = new System.Drawing.Point(62, 643);
            this.lblCompnyInfoFirstRow.Name = "lblCompnyInfoFirstRow";
            this.lblCompnyInfoFirstRow.Size = new System.Drawing.Size(241, 12);
            this.lblCompnyInfoFirstRow.TabIndex = 16;
            this.lblCompnyInfoFirstRow.Text = "DRAVEVIO GARDETIX - A division of DRAVEVIO S.p.A. - L.V. Breakers";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1067, 676);
            this.Controls.Add(this.lblCompnyInfoFirstRow);
            this.Controls.Add(this.lblCompanyInformationSecondRow);
            this.Controls.Add(this.pictureBoxLogoDRAVEVIO);
            this.Controls.Add(this.labelRemainingRuns);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.labelClosingApplication);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.MinimumSize = new System.Drawing.Size(792, 662);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "  SmartSalesGuide";
            this.Load += new System.EventHandler(this.MainFormOnLoad);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControlMain.ResumeLayout(false);
            this.tabPageProductComparison.ResumeLayout(false);
            this.tabPageProducerInformation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogoDRAVEVIO)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion
	}
}
