using System;
using System.Windows.Forms;
using System.Reflection;

using SG2008.DataManagement.BusinessObjectLayer;

namespace SG2008
{
    public class About : Form
    {
        private Panel panel1;
        private Panel panel3;
        private Panel panel2;
        private Button btnOk;
        private Label lblAllRightsReserved;
        private Label lblCopyRight;
        private PictureBox pcbLogo;
        private Label lblDate;
        private Label lblVersion;
        private PictureBox pictureBox1;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Costruttore della classe
        /// </summary>
        public About()
        {
            InitializeComponent();

            LoadTranslations();

        }

        /// <summary>
        /// Cerca i testi specifici della pagina all'interno della lingua scelta nel file ini
        /// grazie al provider opportuno e lo inserisce nell'oggetto specifico
        /// </summary>
        private void LoadTranslations()
        {
            // Every GetTranslation call below must run while this connection is open; it is closed
            // only at the end of the method.
            BolApplication.MdbConnectionOpen(BolApplication.TargetDataBase.SG2008Translations);

            string year = "1999";

            // When the clock is past 1999 the text becomes "1999 - " plus the current year;
            // otherwise it stays "1999".
            if (DateTime.Now.Year > 1999)
            {
                year += " - " + DateTime.Now.Year;
            }

            // METTI I TESTI CHE HAI ADATTATO AL FORM CON LA LINGUA SELEZIONATA
            lblAllRightsReserved.Text = BolApplication.GetTranslation("About", "lblAllRightsReserved");
            // The translated text is used as a format pattern, with the year text as argument 0.
            lblCopyRight.Text = string.Format(BolApplication.GetTranslation("About", "lblCopyRight"), year) ;

            lblDate.Text = ApplicationConfiguration.Ini.DateLastExecutableVersion;


            string lblVersionText = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            string[] splittedVersion = lblVersionText.Split('.');
            string lblVersionTextSplitted = string.Empty;

            for (int i = 0; i < splittedVersion.Length; i++)
            {
                if (i == splittedVersion.Length - 1)
                {
                    lblVersionTextSplitted += splittedVersion[i].PadLeft(4, '0');
                }
                else
                {
                    lblVersionTextSplitted += splittedVersion[i] + ".";
                }
            }

            lblVersion.Text = lblVersionTextSplitted;

            btnOk.Text = BolApplication.GetTranslation("About", "buttonOk");

            // Replaces the designer title with the translated application name.
            this.Text = BolApplication.GetTranslation("Main", "applicationName");

            BolApplication.MdbConnectionClose();

        }

        /// <summary>
        /// Chiude il form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblAllRightsReserved = new System.Windows.Forms.Label();
            this.lblCopyRight = new System.Windows.Forms.Label();
            this.pcbLogo = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbLogo)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(140)))), ((int)(((byte)(200)))));
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(-2, -2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(357, 490);
            this.panel1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.lblAllRightsReserved);
            this.panel3.Controls.Add(this.lblCopyRight);
            this.panel3.Controls.Add(this.pcbLogo);
            this.panel3.Location = new System.Drawing.Point(6, 271);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(345, 215);
            this.panel3.TabIndex = 1;
            // 
            // lblAllRightsReserved
            // 
            this.lblAllRightsReserved.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAllRightsReserved.Location = new System.Drawing.Point(27, 43);
            this.lblAllRightsReserved.Name = "lblAllRightsReserved";
            this.lblAllRightsReserved.Size = new System.Drawing.Size(296, 23);
            this.lblAllRightsReserved.TabIndex = 2;
            this.lblAllRightsReserved.Text = "All rights reserved";
            // 
            // lblCopyRight
            // 
            this.lblCopyRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCopyRight.Location = new System.Drawing.Point(28, 18);
            this.lblCopyRight.Name = "lblCopyRight";
            this.lblCopyRight.Size = new System.Drawing.Size(296, 23);
            this.lblCopyRight.TabIndex = 1;
            this.lblCopyRight.Text = "Copyright DRAVEVIO GARDETIX 2007";
            // 
            // pcbLogo
            // 
            this.pcbLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pcbLogo.BackgroundImage = global::SG2008.Properties.Resources.DRAVEVIOLogo2;
            this.pcbLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbLogo.InitialImage = null;
            this.pcbLogo.Location = new System.Drawing.Point(247, 161);
            this.pcbLogo.Name = "pcbLogo";
            this.pcbLogo.Size = new System.Drawing.Size(71, 28);
            this.pcbLogo.TabIndex = 0;
            this.pcbLogo.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.lblDate);
            this.panel2.Controls.Add(this.lblVersion);
            this.panel2.Location = new System.Drawing.Point(5, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(346, 263);
            this.panel2.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::SG2008.Properties.Resources.LogoSmartSalesGuide;
            this.pictureBox1.Location = new System.Drawing.Point(16, 37);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(303, 124);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // lblDate
            // 
            this.lblDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(28, 240);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(296, 14);
            this.lblDate.TabIndex = 4;
            this.lblDate.Text = "12/17/2007";
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.Location = new System.Drawing.Point(29, 216);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(296, 14);
            this.lblVersion.TabIndex = 3;
            this.lblVersion.Text = "1.0.0.0001";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(140, 491);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 516);
            this.ControlBox = false;
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SmartSalesGuide";
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbLogo)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
