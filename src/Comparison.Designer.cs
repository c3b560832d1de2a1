namespace SG2008
{
  public partial class Comparison
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.GroupBox groupBoxInfo;
    private System.Windows.Forms.Label labelCompareInfo;
    private System.Windows.Forms.GroupBox groupBoxResults;
    private System.Windows.Forms.Label labelWithInfo;
    private System.Windows.Forms.TabControl tabControlPropertyTypes;
    private System.Windows.Forms.Label labelVersus;
    private System.Windows.Forms.Label labelCommonInfo;
    private System.Windows.Forms.Button buttonPrint;
    private System.Windows.Forms.Button buttonSave;
    private System.Windows.Forms.Button buttonAddToFavorites;
    private System.Windows.Forms.Button buttonOk;
    private System.Windows.Forms.PictureBox pictureBoxLogoDRAVEVIO;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCompanyConfidential;
    private System.Windows.Forms.Label lblCompanyInformationSecondRow;
    private System.Windows.Forms.Label lblCompnyInfoFirstRow;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Comparison));
      this.groupBoxInfo = new System.Windows.Forms.GroupBox();
      this.labelCommonInfo = new System.Windows.Forms.Label();
      this.labelVersus = new System.Windows.Forms.Label();
      this.labelWithInfo = new System.Windows.Forms.Label();
      this.labelCompareInfo = new System.Windows.Forms.Label();
      this.groupBoxResults = new System.Windows.Forms.GroupBox();
      this.tabControlPropertyTypes = new System.Windows.Forms.TabControl();
      this.buttonPrint = new System.Windows.Forms.Button();
      this.buttonSave = new System.Windows.Forms.Button();
      this.buttonAddToFavorites = new System.Windows.Forms.Button();
      this.buttonOk = new System.Windows.Forms.Button();
      this.pictureBoxLogoDRAVEVIO = new System.Windows.Forms.PictureBox();
      this.statusStrip1 = new System.Windows.Forms.StatusStrip();
      this.toolStripStatusLabelCompanyConfidential = new System.Windows.Forms.ToolStripStatusLabel();
      this.lblCompanyInformationSecondRow = new System.Windows.Forms.Label();
      this.lblCompnyInfoFirstRow = new System.Windows.Forms.Label();
      this.groupBoxInfo.SuspendLayout();
      this.groupBoxResults.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.pictureBoxLogoDRAVEVIO).BeginInit();
      this.statusStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBoxInfo
      // 
      this.groupBoxInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.groupBoxInfo.Controls.Add(this.labelCommonInfo);
      this.groupBoxInfo.Controls.Add(this.labelVersus);
      this.groupBoxInfo.Controls.Add(this.labelWithInfo);
      this.groupBoxInfo.Controls.Add(this.labelCompareInfo);
      this.groupBoxInfo.Location = new System.Drawing.Point(12, 12);
      this.groupBoxInfo.Name = "groupBoxInfo";
      this.groupBoxInfo.Size = new System.Drawing.Size(932, 96);
      this.groupBoxInfo.TabIndex = 6;
      this.groupBoxInfo.TabStop = false;
      this.groupBoxInfo.Text = "groupBoxInfo";
      // 
      // labelCommonInfo
      // 
      this.labelCommonInfo.AutoSize = true;
      this.labelCommonInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
      this.labelCommonInfo.Location = new System.Drawing.Point(19, 13);
      this.labelCommonInfo.Name = "labelCommonInfo";
      this.labelCommonInfo.Size = new System.Drawing.Size(103, 13);
      this.labelCommonInfo.TabIndex = 4;
      this.labelCommonInfo.Text = "labelCommonInfo";
      // 
      // labelVersus
      // 
      this.labelVersus.AutoSize = true;
      this.labelVersus.Location = new System.Drawing.Point(19, 53);
      this.labelVersus.Name = "labelVersus";
      this.labelVersus.Size = new System.Drawing.Size(61, 13);
      this.labelVersus.TabIndex = 3;
      this.labelVersus.Text = "labelVersus";
      // 
      // labelWithInfo
      // 
      this.labelWithInfo.AutoSize = true;
      this.labelWithInfo.Location = new System.Drawing.Point(19, 73);
      this.labelWithInfo.Name = "labelWithInfo";
      this.labelWithInfo.Size = new System.Drawing.Size(69, 13);
      this.labelWithInfo.TabIndex = 2;
      this.labelWithInfo.Text = "labelWithInfo";
      // 
      // labelCompareInfo
      // 
      this.labelCompareInfo.AutoSize = true;
      this.labelCompareInfo.Location = new System.Drawing.Point(19, 33);
      this.labelCompareInfo.Name = "labelCompareInfo";
      this.labelCompareInfo.Size = new System.Drawing.Size(89, 13);
      this.labelCompareInfo.TabIndex = 0;
      this.labelCompareInfo.Text = "labelCompareInfo";
      // 
      // groupBoxResults
      // 
      this.groupBoxResults.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.groupBoxResults.Controls.Add(this.tabControlPropertyTypes);
      this.groupBoxResults.Location = new System.Drawing.Point(12, 114);
      this.groupBoxResults.Name = "groupBoxResults";
      this.groupBoxResults.Size = new System.Drawing.Size(932, 490);
      this.groupBoxResults.TabIndex = 8;
      this.groupBoxResults.TabStop = false;
      this.groupBoxResults.Text = "groupBoxResults";
      // 
      // tabControlPropertyTypes
      // 
      this.tabControlPropertyTypes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.tabControlPropertyTypes.Location = new System.Drawing.Point(6, 19);
      this.tabControlPropertyTypes.Name = "tabControlPropertyTypes";
      this.tabControlPropertyTypes.SelectedIndex = 0;
      this.tabControlPropertyTypes.Size = new System.Drawing.Size(919, 465);
      this.tabControlPropertyTypes.TabIndex = 0;
      // 
      // buttonPrint
      // 
      this.buttonPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.buttonPrint.Location = new System.Drawing.Point(12, 610);
      this.buttonPrint.Name = "buttonPrint";
      this.buttonPrint.Size = new System.Drawing.Size(160, 25);
      this.buttonPrint.TabIndex = 1;
      this.buttonPrint.Text = "buttonPrint";
      this.buttonPrint.UseVisualStyleBackColor = true;
      this.buttonPrint.Click += new System.EventHandler(this.ButtonPrintOnClick);
      // 
      // buttonSave
      // 
      this.buttonSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.buttonSave.Location = new System.Drawing.Point(177, 610);
      this.buttonSave.Name = "buttonSave";
      this.buttonSave.Size = new System.Drawing.Size(160, 25);
      this.buttonSave.TabIndex = 2;
      this.buttonSave.Text = "buttonSave";
      this.buttonSave.UseVisualStyleBackColor = true;
      this.buttonSave.Click += new System.EventHandler(this.ButtonSaveOnClick);
      // 
      // buttonAddToFavorites
      // 
      this.buttonAddToFavorites.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.buttonAddToFavorites.Location = new System.Drawing.Point(784, 610);
      this.buttonAddToFavorites.Name = "buttonAddToFavorites";
      this.buttonAddToFavorites.Size = new System.Drawing.Size(160, 25);
      this.buttonAddToFavorites.TabIndex = 9;
      this.buttonAddToFavorites.Text = "buttonAddToFavorites";
      this.buttonAddToFavorites.UseVisualStyleBackColor = true;
      this.buttonAddToFavorites.Click += new System.EventHandler(this.ButtonAddToFavoritesOnClick);
      // 
      // buttonOk
      // 
      this.buttonOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.buttonOk.Location = new System.Drawing.Point(869, 645);
      this.buttonOk.Name = "buttonOk";
      this.buttonOk.Size = new System.Drawing.Size(75, 25);
      this.buttonOk.TabIndex = 0;
      this.buttonOk.Text = "buttonOk";
      this.buttonOk.UseVisualStyleBackColor = true;
      this.buttonOk.Click += new System.EventHandler(this.ButtonOkOnClick);
      // 
      // pictureBoxLogoDRAVEVIO
      // 
      this.pictureBoxLogoDRAVEVIO.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.pictureBoxLogoDRAVEVIO.Image = SG2008.Properties.Resources.DRAVEVIOLogo2;
      this.pictureBoxLogoDRAVEVIO.Location = new System.Drawing.Point(13, 648);
      this.pictureBoxLogoDRAVEVIO.Name = "pictureBoxLogoDRAVEVIO";
      this.pictureBoxLogoDRAVEVIO.Size = new System.Drawing.Size(51, 20);
      this.pictureBoxLogoDRAVEVIO.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.pictureBoxLogoDRAVEVIO.TabIndex = 15;
      this.pictureBoxLogoDRAVEVIO.TabStop = false;
      // 
      // statusStrip1
      // 
      this.statusStrip1.AutoSize = false;
      this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelCompanyConfidential});
      this.statusStrip1.Location = new System.Drawing.Point(0, 638);
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.Size = new System.Drawing.Size(956, 38);
      this.statusStrip1.TabIndex = 12;
      this.statusStrip1.Text = "statusStrip1";
      // 
      // toolStripStatusLabelCompanyConfidential
      // 
      this.toolStripStatusLabelCompanyConfidential.AutoSize = false;
      this.toolStripStatusLabelCompanyConfidential.Font = new System.Drawing.Font("Tahoma", 9.25F, System.Drawing.FontStyle.Bold);
      this.toolStripStatusLabelCompanyConfidential.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      this.toolStripStatusLabelCompanyConfidential.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.toolStripStatusLabelCompanyConfidential.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.toolStripStatusLabelCompanyConfidential.Name = "toolStripStatusLabelCompanyConfidential";
      this.toolStripStatusLabelCompanyConfidential.Size = new System.Drawing.Size(303, 33);
      this.toolStripStatusLabelCompanyConfidential.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // lblCompanyInformationSecondRow
      // 
      this.lblCompanyInformationSecondRow.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.lblCompanyInformationSecondRow.AutoSize = true;
      this.lblCompanyInformationSecondRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.lblCompanyInformationSecondRow.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      this.lblCompanyInformationSecondRow.Location = new System.Drawing.Point(70, 657);
      this.lblCompanyInformationSecondRow.Name = "lblCompanyInformationSecondRow";
      this.lblCompanyInformationSecondRow.Size = new System.Drawing.Size(127, 15);
      this.lblCompanyInformationSecondRow.TabIndex = 16;
      this.lblCompanyInformationSecondRow.Text = "Company Confidential";
      // 
      // lblCompnyInfoFirstRow
      // 
      this.lblCompnyInfoFirstRow.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.lblCompnyInfoFirstRow.AutoSize = true;
      this.lblCompnyInfoFirstRow.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.lblCompnyInfoFirstRow.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      this.lblCompnyInfoFirstRow.Location = new System.Drawing.Point(72, 644);
      this.lblCompnyInfoFirstRow.Name = "lblCompnyInfoFirstRow";
      this.lblCompnyInfoFirstRow.Size = new System.Drawing.Size(241, 12);
      this.lblCompnyInfoFirstRow.TabIndex = 17;
      this.lblCompnyInfoFirstRow.Text = "Example Breakers - A division of Example Group - L.V. Breakers";
      // 
      // Comparison
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(956, 676);
      this.Controls.Add(this.lblCompnyInfoFirstRow);
      this.Controls.Add(this.lblCompanyInformationSecondRow);
      this.Controls.Add(this.buttonOk);
      this.Controls.Add(this.pictureBoxLogoDRAVEVIO);
      this.Controls.Add(this.statusStrip1);
      this.Controls.Add(this.buttonAddToFavorites);
      this.Controls.Add(this.buttonSave);
      this.Controls.Add(this.groupBoxResults);
      this.Controls.Add(this.buttonPrint);
      this.Controls.Add(this.groupBoxInfo);
      this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
      this.MinimumSize = new System.Drawing.Size(792, 676);
      this.Name = "Comparison";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Comparison";
      this.Load += new System.EventHandler(this.ComparisonOnLoad);
      this.groupBoxInfo.ResumeLayout(false);
      this.groupBoxInfo.PerformLayout();
      this.groupBoxResults.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)this.pictureBoxLogoDRAVEVIO).EndInit();
      this.statusStrip1.ResumeLayout(false);
      this.statusStrip1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
