#region Using Directives

using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

using SG2008.DataManagement.BusinessObjectLayer;

#endregion

namespace SG2008
{
    /// <summary>
    /// Dialog that stores the compared pair of groups as a favourite under a description.
    /// </summary>
    public class AddFavourite : Form
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the AddFavourite class.
        /// </summary>
        /// <param name="groupCompare">
        /// The compare group id.
        /// </param>
        /// <param name="groupWith">
        /// The with group id.
        /// </param>
        public AddFavourite(int groupCompare, int groupWith)
        {
            this.groupCompare = groupCompare;
            this.groupWith = groupWith;
            this.InitializeComponent();
            this.LoadTranslations();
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
            this.labelDescription = new Label();
            this.textBoxDescription = new TextBox();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            //
            // labelDescription
            //
            this.labelDescription.Location = new Point(12, 15);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new Size(360, 15);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "labelDescription";
            //
            // textBoxDescription
            //
            this.textBoxDescription.Location = new Point(12, 35);
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new Size(360, 20);
            this.textBoxDescription.TabIndex = 1;
            //
            // buttonOk
            //
            this.buttonOk.Location = new Point(206, 68);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(80, 25);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.ButtonOkOnClick);
            //
            // buttonCancel
            //
            this.buttonCancel.Location = new Point(292, 68);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(80, 25);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.ButtonCancelOnClick);
            //
            // AddFavourite
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 103);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.labelDescription);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddFavourite";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "AddFavourite";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Adds "description|compare|with" to the favourites, saves the settings and closes; a
        /// blank description adds nothing.
        /// </summary>
        /// <param name="sender">
        /// The sender
        /// </param>
        /// <param name="e">
        /// Event passed
        /// </param>
        private void ButtonOkOnClick(object sender, EventArgs e)
        {
            // The separator is taken out of the description, since Favourites splits the stored
            // entry on it.
            string description = this.textBoxDescription.Text.Replace(Program.separator.ToString(), string.Empty).Trim();

            if (description != string.Empty)
            {
                if (Properties.Settings.Default.Favourites == null)
                {
                    Properties.Settings.Default.Favourites = new StringCollection();
                }

                Properties.Settings.Default.Favourites.Add(
                    description + Program.separator + this.groupCompare + Program.separator + this.groupWith);

                // Set again so the settings count the collection as changed: Mono's Save writes a
                // collection still holding its default only after it has been set.
                Properties.Settings.Default.Favourites = Properties.Settings.Default.Favourites;
                Properties.Settings.Default.Save();
            }

            this.Close();
        }

        /// <summary>
        /// Closes the form without adding anything.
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
        /// Reads the texts of the form from the translations database.
        /// </summary>
        private void LoadTranslations()
        {
            BolApplication.MdbConnectionOpen(BolApplication.TargetDataBase.SG2008Translations);
            this.Text = "   " + BolApplication.GetTranslation("AddFavourite", "AddFavourite");
            this.labelDescription.Text = BolApplication.GetTranslation("AddFavourite", "labelDescription");
            this.buttonOk.Text = BolApplication.GetTranslation("AddFavourite", "buttonOk");
            this.buttonCancel.Text = BolApplication.GetTranslation("AddFavourite", "buttonCancel");
            BolApplication.MdbConnectionClose();
        }

        #endregion

        #endregion

        /// <summary>
        /// The description label.
        /// </summary>
        private System.Windows.Forms.Label labelDescription;

        /// <summary>
        /// The description field.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxDescription;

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
        /// The compare group id.
        /// </summary>
        private int groupCompare;

        /// <summary>
        /// The with group id.
        /// </summary>
        private int groupWith;
    }
}
