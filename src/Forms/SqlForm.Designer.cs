namespace SharePointUtilitiesForDevelopers.Client.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using SharePointUtilitiesForDevelopers.Client.Properties;

    public partial class SqlForm : Form
    {
        private Button copyClipboardButton;
        private RichTextBox sqlTextBox;
        private Button closeButton;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlForm));
            this.copyClipboardButton = new System.Windows.Forms.Button();
            this.sqlTextBox = new System.Windows.Forms.RichTextBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // copyClipboardButton
            // 
            this.copyClipboardButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.copyClipboardButton.Image = ((System.Drawing.Image)(resources.GetObject("copyClipboardButton.Image")));
            this.copyClipboardButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.copyClipboardButton.Location = new System.Drawing.Point(12, 220);
            this.copyClipboardButton.Name = "copyClipboardButton";
            this.copyClipboardButton.Size = new System.Drawing.Size(118, 23);
            this.copyClipboardButton.TabIndex = 7;
            this.copyClipboardButton.Text = "Copy to Clip&board";
            this.copyClipboardButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.copyClipboardButton.UseVisualStyleBackColor = true;
            this.copyClipboardButton.Click += new System.EventHandler(this.copyClipboardButton_Click);
            // 
            // sqlTextBox
            // 
            this.sqlTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.sqlTextBox.Location = new System.Drawing.Point(12, 12);
            this.sqlTextBox.Name = "sqlTextBox";
            this.sqlTextBox.Size = new System.Drawing.Size(468, 202);
            this.sqlTextBox.TabIndex = 8;
            this.sqlTextBox.Text = "";
            this.sqlTextBox.WordWrap = false;
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.Location = new System.Drawing.Point(405, 220);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 9;
            this.closeButton.Text = "&Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // SqlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 248);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.sqlTextBox);
            this.Controls.Add(this.copyClipboardButton);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 275);
            this.Name = "SqlForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sql";
            this.Load += new System.EventHandler(this.SqlForm_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
