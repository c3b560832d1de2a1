#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using SG2008.DataManagement.BusinessObjectLayer;

#endregion

namespace SG2008
{
    /// <summary>
    /// Search dialog: finds product codes by part of their code and description and gives the
    /// groups of the chosen codes.
    /// </summary>
    public class Search : Form
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the Search class.
        /// </summary>
        /// <param name="caseUse">
        /// The list the search is for.
        /// </param>
        public Search(CaseUse caseUse)
        {
            this.caseUse = caseUse;
            this.selectedGroup = string.Empty;
            this.InitializeComponent();
            this.LoadTranslations();
        }

        #endregion

        #region Enums

        /// <summary>
        /// The lists a search can be for.
        /// </summary>
        public enum CaseUse
        {
            /// <summary>
            /// The compare lists of the product comparison tab.
            /// </summary>
            Compare
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///   Gets or sets the description filter (the text of the description field).
        /// </summary>
        public string DescriptionFilter
        {
            get
            {
                return this.textBoxDescription.Text;
            }

            set
            {
                this.textBoxDescription.Text = value;
            }
        }

        /// <summary>
        ///   Gets or sets the code filter (the text of the code field).
        /// </summary>
        public string CodeFilter
        {
            get
            {
                return this.textBoxCode.Text;
            }

            set
            {
                this.textBoxCode.Text = value;
            }
        }

        /// <summary>
        ///   Gets the ids of the groups found, joined by Program.separator; empty when the dialog
        ///   was cancelled or nothing was found.
        /// </summary>
        public string SelectedGroup
        {
            get
            {
                return this.selectedGroup;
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
            this.labelCode = new Label();
            this.textBoxCode = new TextBox();
            this.labelDescription = new Label();
            this.textBoxDescription = new TextBox();
            this.buttonSearch = new Button();
            this.labelResult = new Label();
            this.listViewCodes = new ListView();
            this.columnHeaderCode = new ColumnHeader();
            this.columnHeaderDescription = new ColumnHeader();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            //
            // labelCode
            //
            this.labelCode.Location = new Point(12, 15);
            this.labelCode.Name = "labelCode";
            this.labelCode.Size = new Size(100, 15);
            this.labelCode.TabIndex = 0;
            this.labelCode.Text = "labelCode";
            //
            // textBoxCode
            //
            this.textBoxCode.Location = new Point(118, 12);
            this.textBoxCode.Name = "textBoxCode";
            this.textBoxCode.Size = new Size(250, 20);
            this.textBoxCode.TabIndex = 1;
            //
            // labelDescription
            //
            this.labelDescription.Location = new Point(12, 41);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new Size(100, 15);
            this.labelDescription.TabIndex = 2;
            this.labelDescription.Text = "labelDescription";
            //
            // textBoxDescription
            //
            this.textBoxDescription.Location = new Point(118, 38);
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new Size(250, 20);
            this.textBoxDescription.TabIndex = 3;
            //
            // buttonSearch
            //
            this.buttonSearch.Location = new Point(374, 36);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new Size(98, 25);
            this.buttonSearch.TabIndex = 4;
            this.buttonSearch.Text = "buttonSearch";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new EventHandler(this.ButtonSearchOnClick);
            //
            // labelResult
            //
            this.labelResult.Location = new Point(12, 70);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new Size(460, 15);
            this.labelResult.TabIndex = 5;
            //
            // listViewCodes
            //
            this.listViewCodes.Columns.AddRange(new ColumnHeader[] { this.columnHeaderCode, this.columnHeaderDescription });
            this.listViewCodes.FullRowSelect = true;
            this.listViewCodes.HideSelection = false;
            this.listViewCodes.Location = new Point(12, 90);
            this.listViewCodes.Name = "listViewCodes";
            this.listViewCodes.Size = new Size(460, 250);
            this.listViewCodes.TabIndex = 6;
            this.listViewCodes.View = View.Details;
            //
            // columnHeaderCode
            //
            this.columnHeaderCode.Text = "columnHeaderCode";
            this.columnHeaderCode.Width = 130;
            //
            // columnHeaderDescription
            //
            this.columnHeaderDescription.Text = "columnHeaderDescription";
            this.columnHeaderDescription.Width = 305;
            //
            // buttonOk
            //
            this.buttonOk.Location = new Point(306, 350);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(80, 25);
            this.buttonOk.TabIndex = 7;
            this.buttonOk.Text = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.ButtonOkOnClick);
            //
            // buttonCancel
            //
            this.buttonCancel.Location = new Point(392, 350);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(80, 25);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.ButtonCancelOnClick);
            //
            // Search
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 385);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.listViewCodes);
            this.Controls.Add(this.labelResult);
            this.Controls.Add(this.buttonSearch);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.textBoxCode);
            this.Controls.Add(this.labelCode);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Search";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Search";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Lists the product codes matching the two fields, with how many there are out of all
        /// the codes that can be searched.
        /// </summary>
        /// <param name="sender">
        /// The sender
        /// </param>
        /// <param name="e">
        /// Event passed
        /// </param>
        private void ButtonSearchOnClick(object sender, EventArgs e)
        {
            BolApplication.MdbConnectionOpen();
            BolProductsCodes bolProductsCodes = new BolProductsCodes();
            DataTable codes = bolProductsCodes.GetFilteredCodes(this.textBoxCode.Text.Trim(), this.textBoxDescription.Text.Trim());
            int allCodesCount = bolProductsCodes.GetAllFilterableCodesCount();
            BolApplication.MdbConnectionClose();

            this.listViewCodes.Items.Clear();
            foreach (DataRow row in codes.Rows)
            {
                ListViewItem item = new ListViewItem(new string[] { row["Code"].ToString(), row["Description"].ToString() });
                item.Tag = row["IDProductCode"].ToString();
                this.listViewCodes.Items.Add(item);
            }

            this.labelResult.Text = string.Format(this.resultText, codes.Rows.Count, allCodesCount);
        }

        /// <summary>
        /// Gives the groups of the chosen codes (of every listed code when none is chosen) and
        /// closes.
        /// </summary>
        /// <param name="sender">
        /// The sender
        /// </param>
        /// <param name="e">
        /// Event passed
        /// </param>
        private void ButtonOkOnClick(object sender, EventArgs e)
        {
            List<ListViewItem> chosenItems = new List<ListViewItem>();
            foreach (ListViewItem item in this.listViewCodes.Items)
            {
                if (item.Selected || this.listViewCodes.SelectedItems.Count == 0)
                {
                    chosenItems.Add(item);
                }
            }

            List<string> groups = new List<string>();
            if (chosenItems.Count > 0)
            {
                BolApplication.MdbConnectionOpen();
                BolGroupsCodes bolGroupsCodes = new BolGroupsCodes();
                foreach (ListViewItem item in chosenItems)
                {
                    foreach (DataRow row in bolGroupsCodes.GetGroupsFromCode((string)item.Tag).Rows)
                    {
                        string idGroup = row["IDGroup"].ToString();
                        if (!groups.Contains(idGroup))
                        {
                            groups.Add(idGroup);
                        }
                    }
                }

                BolApplication.MdbConnectionClose();
            }

            this.selectedGroup = string.Join(Program.separator.ToString(), groups.ToArray());
            this.Close();
        }

        /// <summary>
        /// Closes the form without giving any group.
        /// </summary>
        /// <param name="sender">
        /// The sender
        /// </param>
        /// <param name="e">
        /// Event passed
        /// </param>
        private void ButtonCancelOnClick(object sender, EventArgs e)
        {
            this.selectedGroup = string.Empty;
            this.Close();
        }

        /// <summary>
        /// Reads the texts of the form from the translations database.
        /// </summary>
        private void LoadTranslations()
        {
            BolApplication.MdbConnectionOpen(BolApplication.TargetDataBase.SG2008Translations);
            this.Text = "   " + BolApplication.GetTranslation("Search", "Search");
            this.labelCode.Text = BolApplication.GetTranslation("Search", "labelCode");
            this.labelDescription.Text = BolApplication.GetTranslation("Search", "labelDescription");
            this.buttonSearch.Text = BolApplication.GetTranslation("Search", "buttonSearch");
            this.columnHeaderCode.Text = BolApplication.GetTranslation("Search", "columnHeaderCode");
            this.columnHeaderDescription.Text = BolApplication.GetTranslation("Search", "columnHeaderDescription");
            this.buttonOk.Text = BolApplication.GetTranslation("Search", "buttonOk");
            this.buttonCancel.Text = BolApplication.GetTranslation("Search", "buttonCancel");
            // {0} is the number of codes found, {1} the number of all the codes.
            this.resultText = BolApplication.GetTranslation("Search", "labelResult");
            BolApplication.MdbConnectionClose();
        }

        #endregion

        #endregion

        /// <summary>
        /// The code label.
        /// </summary>
        private System.Windows.Forms.Label labelCode;

        /// <summary>
        /// The code field.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxCode;

        /// <summary>
        /// The description label.
        /// </summary>
        private System.Windows.Forms.Label labelDescription;

        /// <summary>
        /// The description field.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxDescription;

        /// <summary>
        /// The search button.
        /// </summary>
        private System.Windows.Forms.Button buttonSearch;

        /// <summary>
        /// The label with how many codes were found.
        /// </summary>
        private System.Windows.Forms.Label labelResult;

        /// <summary>
        /// The codes found.
        /// </summary>
        private System.Windows.Forms.ListView listViewCodes;

        /// <summary>
        /// The code column.
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeaderCode;

        /// <summary>
        /// The description column.
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeaderDescription;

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
        /// The list the search is for; the compare lists are the only one.
        /// </summary>
        private CaseUse caseUse;

        /// <summary>
        /// The ids of the groups found, joined by Program.separator.
        /// </summary>
        private string selectedGroup;

        /// <summary>
        /// The translated text of labelResult.
        /// </summary>
        private string resultText;
    }
}
