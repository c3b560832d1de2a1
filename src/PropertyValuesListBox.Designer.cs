using System.Windows.Forms;

namespace SG2008
{
    partial class PropertyValuesListBox
    {
        private System.Windows.Forms.ListBox listBoxPropertyValues;
        private System.Windows.Forms.Label labelPropertyDescription;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listBoxPropertyValues = new System.Windows.Forms.ListBox();
            this.labelPropertyDescription = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // listBoxPropertyValues
            // 
            this.listBoxPropertyValues.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
            this.listBoxPropertyValues.FormattingEnabled = true;
            this.listBoxPropertyValues.HorizontalScrollbar = true;
            this.listBoxPropertyValues.IntegralHeight = false;
            this.listBoxPropertyValues.Location = new System.Drawing.Point(1, 15);
            this.listBoxPropertyValues.Name = "listBoxPropertyValues";
            this.listBoxPropertyValues.Size = new System.Drawing.Size(219, 96);
            this.listBoxPropertyValues.TabIndex = 0;
            // 
            // labelPropertyDescription
            // 
            this.labelPropertyDescription.AutoSize = true;
            this.labelPropertyDescription.Location = new System.Drawing.Point(3, 2);
            this.labelPropertyDescription.Margin = new System.Windows.Forms.Padding(0);
            this.labelPropertyDescription.Name = "labelPropertyDescription";
            this.labelPropertyDescription.Size = new System.Drawing.Size(121, 13);
            this.labelPropertyDescription.TabIndex = 1;
            this.labelPropertyDescription.Text = "labelPropertyDescription";
            // 
            // PropertyValuesListBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.labelPropertyDescription);
            this.Controls.Add(this.listBoxPropertyValues);
            this.Name = "PropertyValuesListBox";
            this.Size = new System.Drawing.Size(222, 114);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
