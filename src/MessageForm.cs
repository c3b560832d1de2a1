#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;

using SG2008.DataManagement.BusinessObjectLayer;

#endregion

namespace SG2008
{
    /// <summary>
    /// Modal dialog showing a given text (the assistance text of the Help menu) with an OK button
    /// that closes it.
    /// </summary>
    public class MessageForm : Form
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the MessageForm class.
        /// </summary>
        /// <param name="message">
        /// The text to show.
        /// </param>
        public MessageForm(string message)
        {
            this.InitializeComponent();
            this.labelMessage.Text = message;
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
            this.labelMessage = new Label();
            this.buttonOk = new Button();
            this.SuspendLayout();
            //
            // labelMessage
            //
            this.labelMessage.Location = new Point(12, 12);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new Size(360, 110);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "labelMessage";
            //
            // buttonOk
            //
            this.buttonOk.Location = new Point(152, 130);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(80, 25);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.ButtonOkOnClick);
            //
            // MessageForm
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 165);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.labelMessage);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SmartSalesGuide";
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Closes the form.
        /// </summary>
        /// <param name="sender">
        /// The sender
        /// </param>
        /// <param name="e">
        /// Event passed
        /// </param>
        private void ButtonOkOnClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reads the button caption and the title from the translations database.
        /// </summary>
        private void LoadTranslations()
        {
            BolApplication.MdbConnectionOpen(BolApplication.TargetDataBase.SG2008Translations);
            this.buttonOk.Text = BolApplication.GetTranslation("MessageForm", "buttonOk");
            // The title reuses the application name, as About does.
            this.Text = BolApplication.GetTranslation("Main", "applicationName");
            BolApplication.MdbConnectionClose();
        }

        #endregion

        #endregion

        /// <summary>
        /// The label showing the message.
        /// </summary>
        private System.Windows.Forms.Label labelMessage;

        /// <summary>
        /// The OK button.
        /// </summary>
        private System.Windows.Forms.Button buttonOk;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
