/*
 * Shows the saved favourites and lets the user delete one or pick one to load. Each favourite is a
 * string in Properties.Settings.Default.Favourites, split on Program.separator into a description
 * and two group values by the positions of FavouriteStructure. On Load, translated captions are
 * read first, then the list is bound to the grid with only the description visible. Choosing an
 * entry copies its two hidden values into fields and closes the form, so the caller reads
 * GroupCompare and GroupWith only after the form has closed. Deleting rewrites the settings and
 * rebuilds the grid.
 */
#region Using Directives

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using SG2008.DataManagement.BusinessObjectLayer;

#endregion

namespace SG2008
{
    /// <summary>
    /// Representation of the favourites form
    /// </summary>
    public class Favourites : Form
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the Favourites class.
        /// </summary>
        public Favourites()
        {
            // Empty strings mean that nothing has been chosen, so both properties return -1 if the
            // form is closed without loading a favourite.
            this.groupCompare = string.Empty;
            this.groupWith = string.Empty;

            // This also wires the Load, Click, SelectionChanged and MouseDoubleClick handlers.
            this.InitializeComponent();
        }

        #endregion

        #region Enums

        /// <summary>
        /// Constants that simulate column's names
        /// </summary>
        private enum FavouriteStructure
        {
            /// <summary>
            /// The description.
            /// </summary>
            Description,

            /// <summary>
            /// The group compare.
            /// </summary>
            GroupCompare,

            /// <summary>
            /// The group with.
            /// </summary>
            GroupWith
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///   Gets GroupCompare.
        /// </summary>
        public int GroupCompare
        {
            get
            {
                // The stored text is parsed, so "12" gives 12 and an empty field gives -1; text
                // that is not an integer makes int.Parse throw FormatException.
                int result = -1;
                if (this.groupCompare != string.Empty)
                {
                    result = int.Parse(this.groupCompare);
                }

                return result;
            }
        }

        /// <summary>
        ///   Gets GroupWith.
        /// </summary>
        public int GroupWith
        {
            get
            {
                // Works the same way as GroupCompare: "7" gives 7, and no choice gives -1.
                int result = -1;
                if (this.groupWith != string.Empty)
                {
                    return int.Parse(this.groupWith);
                }

                return result;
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
            // components stays null unless the designer code assigns it, so only a non-null
            // container is disposed.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Designer generated code.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(Favourites));
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.dataGridViewFavourites = new System.Windows.Forms.DataGridView();
            this.buttonClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFavourites)).BeginInit();
            this.SuspendLayout();
            //
            // buttonDelete
            //
            this.buttonDelete.Enabled = false;
            this.buttonDelete.Location = new Point(12, 382);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new Size(80, 25);
            this.buttonDelete.TabIndex = 1;
            this.buttonDelete.Text = "buttonDelete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new EventHandler(this.ButtonDeleteOnClick);
            //
            // buttonLoad
            //
            this.buttonLoad.Enabled = false;
            this.buttonLoad.Location = new Point(396, 382);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new Size(80, 25);
            this.buttonLoad.TabIndex = 2;
            this.buttonLoad.Text = "buttonLoad";
            this.buttonLoad.UseVisualStyleBackColor = true;
            this.buttonLoad.Click += new EventHandler(this.ButtonLoadOnClick);
            //
            // dataGridViewFavourites
            //
            this.dataGridViewFavourites.AllowUserToAddRows = false;
            this.dataGridViewFavourites.AllowUserToDeleteRows = false;
            this.dataGridViewFavourites.AllowUserToResizeColumns = false;
            this.dataGridViewFavourites.AllowUserToResizeRows = false;
            this.dataGridViewFavourites.BackgroundColor = SystemColors.ActiveCaptionText;
            this.dataGridViewFavourites.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewFavourites.ColumnHeadersVisible = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dataGridViewFavourites.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewFavourites.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewFavourites.Location = new Point(12, 12);
            this.dataGridViewFavourites.MultiSelect = false;
            this.dataGridViewFavourites.Name = "dataGridViewFavourites";
            this.dataGridViewFavourites.RowHeadersVisible = false;
            this.dataGridViewFavourites.RowTemplate.DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewFavourites.RowTemplate.DefaultCellStyle.Padding = new Padding(1);
            this.dataGridViewFavourites.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewFavourites.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFavourites.ShowEditingIcon = false;
            this.dataGridViewFavourites.Size = new Size(464, 361);
            this.dataGridViewFavourites.TabIndex = 0;
            this.dataGridViewFavourites.MouseDoubleClick += new MouseEventHandler(this.DataGridViewFavouritesOnMouseDoubleClick);
            this.dataGridViewFavourites.SelectionChanged += new EventHandler(this.DataGridViewFavouritesOnSelectionChanged);
            //
            // buttonClose
            //
            this.buttonClose.Location = new Point(310, 382);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(80, 25);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.ButtonCloseOnClick);
            //
            // Favourites
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(489, 413);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonLoad);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.dataGridViewFavourites);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Favourites";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Favourites";
            this.Load += new EventHandler(this.FavouritesOnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFavourites)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// On form load
        /// </summary>
        /// <param name="sender">
        /// Sender object
        /// </param>
        /// <param name="e">
        /// Event passed
        /// </param>
        private void FavouritesOnLoad(object sender, EventArgs e)
        {
            // Translations come first so the captions and deletionConfirmText are set before the
            // user can click anything.
            this.LoadTranslations();
            this.LoadFavourites();
        }

        /// <summary>
        /// On Delete Click.
        /// </summary>
        /// <param name="sender">
        /// The sender
        /// </param>
        /// <param name="e">
        /// On Delete Click
        /// </param>
        private void ButtonDeleteOnClick(object sender, EventArgs e)
        {
            // The entry is removed only when the user answers Yes to the translated prompt.
            if (MessageBox.Show(this.deletionConfirmText, string.Empty, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The count is read on every pass, but the loop stops after the first removal, so
                // later indices never shift under it.
                for (int i = 0; i < Properties.Settings.Default.Favourites.Count; i++)
                {
                    string current = Properties.Settings.Default.Favourites[i];
                    string[] tempCurrent = current.Split(new char[] { Program.separator });
                    // Entries are matched by description alone, so if two share a description, the
                    // first one in the stored list is removed. Delete is enabled only while a row
                    // is selected, so SelectedRows[0] exists.
                    if (tempCurrent[(int)FavouriteStructure.Description]
                            .ToString() ==
                        this.dataGridViewFavourites.SelectedRows[0].Cells[FavouriteStructure.Description.ToString()].Value.
                            ToString())
                    {
                        // The break that follows ensures at most one entry is removed per click.
                        Properties.Settings.Default.Favourites.Remove(current);
                        break;
                    }
                }

                // The change is saved to the user settings before the grid is rebuilt from them,
                // so the grid shows what was stored.
                Properties.Settings.Default.Save();
                this.LoadFavourites();
            }
        }

        /// <summary>
        /// On Load Click.
        /// </summary>
        /// <param name="sender">
        /// The sender
        /// </param>
        /// <param name="e">
        /// On Load Click
        /// </param>
        private void ButtonLoadOnClick(object sender, EventArgs e)
        {
            // These values come from the hidden GroupCompare and GroupWith columns of the selected
            // row, not from the visible description.
            this.groupCompare =
                this.dataGridViewFavourites.SelectedRows[0].Cells[FavouriteStructure.GroupCompare.ToString()].Value.
                    ToString();
            this.groupWith =
                this.dataGridViewFavourites.SelectedRows[0].Cells[FavouriteStructure.GroupWith.ToString()].Value.ToString
                    ();
            // Closing ends the dialog, and the caller then reads the parsed values through the
            // properties.
            this.Close();
        }

        /// <summary>
        /// Selection changed
        /// </summary>
        /// <param name="sender">
        /// The sender
        /// </param>
        /// <param name="e">
        /// Event fired
        /// </param>
        private void DataGridViewFavouritesOnSelectionChanged(object sender, EventArgs e)
        {
            // Both buttons follow the selection, which keeps the SelectedRows[0] access in their
            // handlers from running with no row selected.
            bool hasSelection = this.dataGridViewFavourites.SelectedRows.Count > 0;
            this.buttonDelete.Enabled = hasSelection;
            this.buttonLoad.Enabled = hasSelection;
        }

        /// <summary>
        /// On Close Click.
        /// </summary>
        /// <param name="sender">
        /// On Close Click
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void ButtonCloseOnClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// On Mouse Double Click.
        /// </summary>
        /// <param name="sender">
        /// The sender
        /// </param>
        /// <param name="e">
        /// On Mouse Double Click
        /// </param>
        private void DataGridViewFavouritesOnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double click on a grid with no selected row does nothing, because
            // ButtonLoadOnClick reads SelectedRows[0].
            if (this.dataGridViewFavourites.SelectedRows.Count > 0)
            {
                // The handler ignores its arguments, so passing null is enough.
                this.ButtonLoadOnClick(this, null);
            }
        }

        /// <summary>
        /// Loads all favourites in the favourites datagridview.
        /// </summary>
        private void LoadFavourites()
        {
            // With no stored collection, the grid is left as it was.
            if (Properties.Settings.Default.Favourites != null)
            {
                DataTable dt = new DataTable();
                // The columns are named after the enum members, so cells can later be looked up by
                // the same strings.
                dt.Columns.Add(FavouriteStructure.Description.ToString(), typeof(string));
                dt.Columns.Add(FavouriteStructure.GroupCompare.ToString(), typeof(string));
                dt.Columns.Add(FavouriteStructure.GroupWith.ToString(), typeof(string));
                for (int i = 0; i < Properties.Settings.Default.Favourites.Count; i++)
                {
                    string current = Properties.Settings.Default.Favourites[i];
                    // Each entry must have at least three fields, and any extra fields are
                    // ignored.
                    string[] tempCurrent = current.Split(new char[] { Program.separator });
                    DataRow dataRow = dt.NewRow();
                    // The enum values give the field positions: Description 0, GroupCompare 1,
                    // GroupWith 2. For example, "Summer|3|7" gives description "Summer" with
                    // values "3" and "7".
                    dataRow[FavouriteStructure.Description.ToString()] = tempCurrent[(int)FavouriteStructure.Description];
                    dataRow[FavouriteStructure.GroupCompare.ToString()] =
                        tempCurrent[(int)FavouriteStructure.GroupCompare];
                    dataRow[FavouriteStructure.GroupWith.ToString()] = tempCurrent[(int)FavouriteStructure.GroupWith];
                    dt.Rows.Add(dataRow);
                }

                // Setting a new table replaces the previous binding, so a reload after a delete
                // drops the removed row.
                this.dataGridViewFavourites.DataSource = dt;
                this.dataGridViewFavourites.Update();
                // Column headers are hidden, so after this step only the description text shows;
                // its width of 461 nearly fills the 464-pixel grid.
                this.dataGridViewFavourites.Columns[FavouriteStructure.GroupCompare.ToString()].Visible = false;
                this.dataGridViewFavourites.Columns[FavouriteStructure.GroupWith.ToString()].Visible = false;
                this.dataGridViewFavourites.Columns[FavouriteStructure.Description.ToString()].Width = 461;
            }
        }

        /// <summary>
        /// The load translations.
        /// </summary>
        private void LoadTranslations()
        {
            // The translation database is opened only for these lookups and closed again at the
            // end of the method.
            BolApplication.MdbConnectionOpen(BolApplication.TargetDataBase.SG2008Translations);
            // Each lookup passes the form name and a key. The title is given three leading spaces.
            this.Text = "   " + BolApplication.GetTranslation("Favourites", "Favourites");
            this.buttonDelete.Text = BolApplication.GetTranslation("Favourites", "buttonDelete");
            this.buttonLoad.Text = BolApplication.GetTranslation("Favourites", "buttonLoad");
            this.buttonClose.Text = BolApplication.GetTranslation("Favourites", "buttonClose");
            // The confirmation text is kept in a field because it is shown later, in
            // ButtonDeleteOnClick, not on a control.
            this.deletionConfirmText = BolApplication.GetTranslation("Favourites", "deletionConfirmText");
            BolApplication.MdbConnectionClose();
        }

        #endregion

        #endregion

        /// <summary>
        /// The delete button.
        /// </summary>
        private System.Windows.Forms.Button buttonDelete;

        /// <summary>
        /// The load button.
        /// </summary>
        private System.Windows.Forms.Button buttonLoad;

        /// <summary>
        /// The favourites grid.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewFavourites;

        /// <summary>
        /// The close button.
        /// </summary>
        private System.Windows.Forms.Button buttonClose;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///   The group compare.
        /// </summary>
        private string groupCompare;

        /// <summary>
        ///   The group with.
        /// </summary>
        private string groupWith;

        /// <summary>
        /// Deletion confirm Text.
        /// </summary>
        private string deletionConfirmText;
    }
}
