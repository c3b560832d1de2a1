#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using SG2008.DataManagement.BusinessObjectLayer;

#endregion

namespace SG2008
{
    /// <summary>
    /// Preferences dialog: the language of the program, the producers and the document languages
    /// left out. OK stores what changed in the settings and raises the matching flags.
    /// </summary>
    public class Preferences : Form
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the Preferences class.
        /// </summary>
        public Preferences()
        {
            this.InitializeComponent();
            this.LoadTranslations();
            this.LoadPreferences();
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///   Gets a value indicating whether OK changed the language of the program.
        /// </summary>
        public bool GUILanguageChange
        {
            get
            {
                return this.guiLanguageChange;
            }
        }

        /// <summary>
        ///   Gets a value indicating whether OK changed the excluded producers.
        /// </summary>
        public bool ProducersChange
        {
            get
            {
                return this.producersChange;
            }
        }

        /// <summary>
        ///   Gets a value indicating whether OK changed the excluded document languages.
        /// </summary>
        public bool LanguageFileChange
        {
            get
            {
                return this.languageFileChange;
            }
        }

        #endregion

        #region Methods

        #region Protected Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// True if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        #region Component Designer generated code

        /// <summary>
        /// Designer generated code.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelLanguage = new Label();
            this.comboBoxLanguage = new ComboBox();
            this.labelProducers = new Label();
            this.checkedListBoxProducers = new CheckedListBox();
            this.labelDocumentLanguages = new Label();
            this.checkedListBoxDocumentLanguages = new CheckedListBox();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            //
            // labelLanguage
            //
            this.labelLanguage.Location = new Point(12, 15);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new Size(360, 15);
            this.labelLanguage.TabIndex = 0;
            this.labelLanguage.Text = "labelLanguage";
            //
            // comboBoxLanguage
            //
            this.comboBoxLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.Location = new Point(12, 35);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new Size(360, 21);
            this.comboBoxLanguage.TabIndex = 1;
            //
            // labelProducers
            //
            this.labelProducers.Location = new Point(12, 70);
            this.labelProducers.Name = "labelProducers";
            this.labelProducers.Size = new Size(360, 15);
            this.labelProducers.TabIndex = 2;
            this.labelProducers.Text = "labelProducers";
            //
            // checkedListBoxProducers
            //
            this.checkedListBoxProducers.CheckOnClick = true;
            this.checkedListBoxProducers.Location = new Point(12, 90);
            this.checkedListBoxProducers.Name = "checkedListBoxProducers";
            this.checkedListBoxProducers.Size = new Size(360, 109);
            this.checkedListBoxProducers.TabIndex = 3;
            //
            // labelDocumentLanguages
            //
            this.labelDocumentLanguages.Location = new Point(12, 212);
            this.labelDocumentLanguages.Name = "labelDocumentLanguages";
            this.labelDocumentLanguages.Size = new Size(360, 15);
            this.labelDocumentLanguages.TabIndex = 4;
            this.labelDocumentLanguages.Text = "labelDocumentLanguages";
            //
            // checkedListBoxDocumentLanguages
            //
            this.checkedListBoxDocumentLanguages.CheckOnClick = true;
            this.checkedListBoxDocumentLanguages.Location = new Point(12, 232);
            this.checkedListBoxDocumentLanguages.Name = "checkedListBoxDocumentLanguages";
            this.checkedListBoxDocumentLanguages.Size = new Size(360, 109);
            this.checkedListBoxDocumentLanguages.TabIndex = 5;
            //
            // buttonOk
            //
            this.buttonOk.Location = new Point(206, 354);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(80, 25);
            this.buttonOk.TabIndex = 6;
            this.buttonOk.Text = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.ButtonOkOnClick);
            //
            // buttonCancel
            //
            this.buttonCancel.Location = new Point(292, 354);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(80, 25);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.ButtonCancelOnClick);
            //
            // Preferences
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 389);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.checkedListBoxDocumentLanguages);
            this.Controls.Add(this.labelDocumentLanguages);
            this.Controls.Add(this.checkedListBoxProducers);
            this.Controls.Add(this.labelProducers);
            this.Controls.Add(this.comboBoxLanguage);
            this.Controls.Add(this.labelLanguage);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Preferences";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Preferences";
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Stores what changed in the settings, sets the flags for it and closes.
        /// </summary>
        /// <param name="sender">
        /// The sender
        /// </param>
        /// <param name="e">
        /// Event passed
        /// </param>
        private void ButtonOkOnClick(object sender, EventArgs e)
        {
            if (this.comboBoxLanguage.SelectedIndex >= 0)
            {
                int idLanguage = this.guiLanguageIds[this.comboBoxLanguage.SelectedIndex];
                if (idLanguage != Program.IdLanguage)
                {
                    Properties.Settings.Default.SelectedApplicationLanguage = idLanguage;
                    Program.IdLanguage = idLanguage;
                    this.guiLanguageChange = true;
                }
            }

            StringCollection excludedProducers = GetUncheckedIds(this.checkedListBoxProducers, this.producerIds);
            if (!SameIds(excludedProducers, Properties.Settings.Default.ExcludedProducersIds, this.producerIds))
            {
                Properties.Settings.Default.ExcludedProducersIds = excludedProducers;
                this.producersChange = true;
            }

            StringCollection excludedLanguages = GetUncheckedIds(this.checkedListBoxDocumentLanguages, this.documentLanguageIds);
            if (!SameIds(excludedLanguages, Properties.Settings.Default.ExcludedDocumentsLanguages, this.documentLanguageIds))
            {
                Properties.Settings.Default.ExcludedDocumentsLanguages = excludedLanguages;
                this.languageFileChange = true;
            }

            if (this.guiLanguageChange || this.producersChange || this.languageFileChange)
            {
                Properties.Settings.Default.Save();
            }

            this.Close();
        }

        /// <summary>
        /// Closes the form without changing anything.
        /// </summary>
        /// <param name="sender">
        /// The sender
        /// </param>
        /// <param name="e">
        /// Event passed
        /// </param>
        private void ButtonCancelOnClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Gives the ids of the unticked items of a list.
        /// </summary>
        /// <param name="list">
        /// The list.
        /// </param>
        /// <param name="ids">
        /// The ids of the list's items, in the same order.
        /// </param>
        /// <returns>
        /// The ids of the unticked items.
        /// </returns>
        private static StringCollection GetUncheckedIds(CheckedListBox list, List<string> ids)
        {
            StringCollection result = new StringCollection();
            for (int i = 0; i < ids.Count; i++)
            {
                if (!list.GetItemChecked(i))
                {
                    result.Add(ids[i]);
                }
            }

            return result;
        }

        /// <summary>
        /// Tells whether two collections of excluded ids agree on every listed id.
        /// </summary>
        /// <param name="newIds">
        /// The ids excluded now.
        /// </param>
        /// <param name="oldIds">
        /// The ids excluded in the settings; null counts as none.
        /// </param>
        /// <param name="listedIds">
        /// The ids shown in the form.
        /// </param>
        /// <returns>
        /// True when no listed id changed.
        /// </returns>
        private static bool SameIds(StringCollection newIds, StringCollection oldIds, List<string> listedIds)
        {
            foreach (string id in listedIds)
            {
                bool wasExcluded = oldIds != null && oldIds.Contains(id);
                if (newIds.Contains(id) != wasExcluded)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Fills the language list and the two ticked lists from the catalogue and the settings.
        /// </summary>
        private void LoadPreferences()
        {
            BolApplication.MdbConnectionOpen();
            DataTable guiLanguages = new BolLanguages().GetAllGuiLanguages();
            DataTable producers = new BolProducers().GetAllProducers();
            DataTable documentLanguages = new BolFileLanguages().GetAllFileLanguages();
            BolApplication.MdbConnectionClose();

            foreach (DataRow row in guiLanguages.Rows)
            {
                this.guiLanguageIds.Add(Convert.ToInt32(row["IDLanguage"]));
                this.comboBoxLanguage.Items.Add(row["LanguageName"].ToString());
                if (Convert.ToInt32(row["IDLanguage"]) == Program.IdLanguage)
                {
                    this.comboBoxLanguage.SelectedIndex = this.comboBoxLanguage.Items.Count - 1;
                }
            }

            // The producers' view is sorted on the decoded names.
            StringCollection excludedProducers = Properties.Settings.Default.ExcludedProducersIds;
            foreach (DataRowView row in producers.DefaultView)
            {
                string id = row["IDProducer"].ToString();
                this.producerIds.Add(id);
                this.checkedListBoxProducers.Items.Add(
                    row["Name"].ToString(), excludedProducers == null || !excludedProducers.Contains(id));
            }

            StringCollection excludedLanguages = Properties.Settings.Default.ExcludedDocumentsLanguages;
            foreach (DataRow row in documentLanguages.Rows)
            {
                string id = row["IDLanguage"].ToString();
                this.documentLanguageIds.Add(id);
                this.checkedListBoxDocumentLanguages.Items.Add(
                    row["LanguageName"].ToString(), excludedLanguages == null || !excludedLanguages.Contains(id));
            }
        }

        /// <summary>
        /// Reads the texts of the form from the translations database.
        /// </summary>
        private void LoadTranslations()
        {
            BolApplication.MdbConnectionOpen(BolApplication.TargetDataBase.SG2008Translations);
            this.Text = "   " + BolApplication.GetTranslation("Preferences", "Preferences");
            this.labelLanguage.Text = BolApplication.GetTranslation("Preferences", "labelLanguage");
            this.labelProducers.Text = BolApplication.GetTranslation("Preferences", "labelProducers");
            this.labelDocumentLanguages.Text = BolApplication.GetTranslation("Preferences", "labelDocumentLanguages");
            this.buttonOk.Text = BolApplication.GetTranslation("Preferences", "buttonOk");
            this.buttonCancel.Text = BolApplication.GetTranslation("Preferences", "buttonCancel");
            BolApplication.MdbConnectionClose();
        }

        #endregion

        #endregion

        /// <summary>
        /// The language label.
        /// </summary>
        private System.Windows.Forms.Label labelLanguage;

        /// <summary>
        /// The languages of the program.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxLanguage;

        /// <summary>
        /// The producers label.
        /// </summary>
        private System.Windows.Forms.Label labelProducers;

        /// <summary>
        /// The producers, ticked when shown.
        /// </summary>
        private System.Windows.Forms.CheckedListBox checkedListBoxProducers;

        /// <summary>
        /// The document languages label.
        /// </summary>
        private System.Windows.Forms.Label labelDocumentLanguages;

        /// <summary>
        /// The document languages, ticked when shown.
        /// </summary>
        private System.Windows.Forms.CheckedListBox checkedListBoxDocumentLanguages;

        /// <summary>
        /// The OK button.
        /// </summary>
        private System.Windows.Forms.Button buttonOk;

        /// <summary>
        /// The cancel button.
        /// </summary>
        private System.Windows.Forms.Button buttonCancel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The ids of comboBoxLanguage's items, in the same order.
        /// </summary>
        private List<int> guiLanguageIds = new List<int>();

        /// <summary>
        /// The ids of checkedListBoxProducers' items, in the same order.
        /// </summary>
        private List<string> producerIds = new List<string>();

        /// <summary>
        /// The ids of checkedListBoxDocumentLanguages' items, in the same order.
        /// </summary>
        private List<string> documentLanguageIds = new List<string>();

        /// <summary>
        /// Whether OK changed the language of the program.
        /// </summary>
        private bool guiLanguageChange;

        /// <summary>
        /// Whether OK changed the excluded producers.
        /// </summary>
        private bool producersChange;

        /// <summary>
        /// Whether OK changed the excluded document languages.
        /// </summary>
        private bool languageFileChange;
    }
}
