namespace SharePointUtilitiesForDevelopers.Client.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using SharePointUtilitiesForDevelopers.Client.Properties;

    public partial class ErrorReportForm : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        const int ExpandHeight = 200;

        private System.Windows.Forms.Label lTitle;
        private PictureBox pbException;

        private System.Exception _exception;
        private string _message;
        private Label errorMessageLabel;
        private RichTextBox errorDetailsTextBox;
        private LinkLabel showDetailsLink;
        private Button sendErrorReportButton;
        private Button closeButton;
        private Button copyToClipboardButton;
        private string _applicationName = "[Application]";
        private string _errorReportHostName = String.Empty;
        private string _errorReportFromAddress = String.Empty;
        private string _errorReportReplyToAddress = String.Empty;
        private string _errorReportToAddressList = String.Empty;
        private string _errorReportBccAddressList = String.Empty;
        private string _errorReportSubject = "Error Report";
        private string _errorReportUserName = "[Application User]";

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorReportForm));
            this.pbException = new System.Windows.Forms.PictureBox();
            this.lTitle = new System.Windows.Forms.Label();
            this.errorMessageLabel = new System.Windows.Forms.Label();
            this.errorDetailsTextBox = new System.Windows.Forms.RichTextBox();
            this.showDetailsLink = new System.Windows.Forms.LinkLabel();
            this.sendErrorReportButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.copyToClipboardButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbException)).BeginInit();
            this.SuspendLayout();
            // 
            // pbException
            // 
            this.pbException.BackColor = System.Drawing.Color.Transparent;
            this.pbException.Image = ((System.Drawing.Image)(resources.GetObject("pbException.Image")));
            this.pbException.Location = new System.Drawing.Point(16, 12);
            this.pbException.Name = "pbException";
            this.pbException.Size = new System.Drawing.Size(32, 32);
            this.pbException.TabIndex = 1;
            this.pbException.TabStop = false;
            // 
            // lTitle
            // 
            this.lTitle.AutoSize = true;
            this.lTitle.BackColor = System.Drawing.Color.Transparent;
            this.lTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTitle.Location = new System.Drawing.Point(54, 21);
            this.lTitle.Name = "lTitle";
            this.lTitle.Size = new System.Drawing.Size(408, 13);
            this.lTitle.TabIndex = 0;
            this.lTitle.Text = "The application has encountered an error.  Sorry for the inconvenience.";
            // 
            // errorMessageLabel
            // 
            this.errorMessageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.errorMessageLabel.Location = new System.Drawing.Point(13, 61);
            this.errorMessageLabel.Name = "errorMessageLabel";
            this.errorMessageLabel.Size = new System.Drawing.Size(512, 38);
            this.errorMessageLabel.TabIndex = 1;
            this.errorMessageLabel.Text = "Error Message";
            // 
            // errorDetailsTextBox
            // 
            this.errorDetailsTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.errorDetailsTextBox.Location = new System.Drawing.Point(16, 118);
            this.errorDetailsTextBox.Name = "errorDetailsTextBox";
            this.errorDetailsTextBox.Size = new System.Drawing.Size(512, 10);
            this.errorDetailsTextBox.TabIndex = 2;
            this.errorDetailsTextBox.Text = "";
            this.errorDetailsTextBox.Visible = false;
            // 
            // showDetailsLink
            // 
            this.showDetailsLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.showDetailsLink.Location = new System.Drawing.Point(13, 99);
            this.showDetailsLink.Name = "showDetailsLink";
            this.showDetailsLink.Size = new System.Drawing.Size(100, 16);
            this.showDetailsLink.TabIndex = 3;
            this.showDetailsLink.TabStop = true;
            this.showDetailsLink.Text = "Show Error Details";
            this.showDetailsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.showDetailsLink_LinkClicked);
            // 
            // sendErrorReportButton
            // 
            this.sendErrorReportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sendErrorReportButton.Location = new System.Drawing.Point(329, 143);
            this.sendErrorReportButton.Name = "sendErrorReportButton";
            this.sendErrorReportButton.Size = new System.Drawing.Size(114, 23);
            this.sendErrorReportButton.TabIndex = 4;
            this.sendErrorReportButton.Text = "&Send Error Report";
            this.sendErrorReportButton.UseVisualStyleBackColor = true;
            this.sendErrorReportButton.Visible = false;
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.closeButton.Location = new System.Drawing.Point(449, 143);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 5;
            this.closeButton.Text = "&Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // copyToClipboardButton
            // 
            this.copyToClipboardButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.copyToClipboardButton.Image = ((System.Drawing.Image)(resources.GetObject("copyToClipboardButton.Image")));
            this.copyToClipboardButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.copyToClipboardButton.Location = new System.Drawing.Point(16, 143);
            this.copyToClipboardButton.Name = "copyToClipboardButton";
            this.copyToClipboardButton.Size = new System.Drawing.Size(118, 23);
            this.copyToClipboardButton.TabIndex = 6;
            this.copyToClipboardButton.Text = "Copy to Clip&board";
            this.copyToClipboardButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.copyToClipboardButton.UseVisualStyleBackColor = true;
            this.copyToClipboardButton.Click += new System.EventHandler(this.copyToClipboardButton_Click);
            // 
            // ErrorReportForm
            // 
            this.AcceptButton = this.closeButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(542, 178);
            this.ControlBox = false;
            this.Controls.Add(this.pbException);
            this.Controls.Add(this.copyToClipboardButton);
            this.Controls.Add(this.lTitle);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.sendErrorReportButton);
            this.Controls.Add(this.showDetailsLink);
            this.Controls.Add(this.errorDetailsTextBox);
            this.Controls.Add(this.errorMessageLabel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(550, 186);
            this.Name = "ErrorReportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Application Error";
            this.Shown += new System.EventHandler(this.ErrorReportForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pbException)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

    public partial class ErrorReportForm : Form
    {
        public ErrorReportForm(Exception ex, string applicationName) : this(ex, applicationName, ex.Message, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty) { }
        public ErrorReportForm(Exception ex, string applicationName, string message) : this(ex, applicationName, message, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty) { }
        public ErrorReportForm(Exception ex, string applicationName, string message, string errorReportHostName, string errorReportFromAddress, string errorReportToAddressList, string errorReportUserName, string errorReportSubject) : this(ex, applicationName, message, errorReportHostName, errorReportFromAddress, errorReportToAddressList, errorReportUserName, errorReportSubject, string.Empty, string.Empty) { }

        public ErrorReportForm(Exception ex, string applicationName, string message,
            string errorReportHostName,
            string errorReportFromAddress,
            string errorReportToAddressList,
            string errorReportUserName,
            string errorReportSubject,
            string errorReportReplyToAddress,
            string errorReportBccAddressList)
        {
            InitializeComponent();
            this._exception = ex;
            this._applicationName = applicationName;
            this._message = message;
            this._errorReportHostName = errorReportHostName;
            this._errorReportFromAddress = errorReportFromAddress;
            this._errorReportToAddressList = errorReportToAddressList;
            this._errorReportUserName = errorReportUserName;
            this._errorReportSubject = errorReportSubject;
            this._errorReportReplyToAddress = errorReportReplyToAddress;
            this._errorReportBccAddressList = errorReportBccAddressList;
        }

        public string Message
        {
            get
            {
                if (this._exception != null && String.IsNullOrEmpty(this._message)) return this._exception.Message;
                else return this._message;
            }
            set
            {
                this._message = value;
            }
        }
        public Exception Exception
        {
            get
            {
                return this._exception;
            }
            set
            {
                this._exception = value;
            }
        }
        public string ApplicationName
        {
            get
            {
                return this._applicationName;
            }
            set
            {
                this._applicationName = value;
            }
        }
        public string ErrorReportHostName
        {
            get
            {
                return this._errorReportHostName;
            }
            set
            {
                this._errorReportHostName = value;
            }
        }
        public string ErrorReportFromAddress
        {
            get
            {
                return this._errorReportFromAddress;
            }
            set
            {
                this._errorReportFromAddress = value;
            }
        }
        public string ErrorReportReplyToAddress
        {
            get
            {
                return this._errorReportReplyToAddress;
            }
            set
            {
                this._errorReportReplyToAddress = value;
            }
        }
        public string ErrorReportToAddressList
        {
            get
            {
                return this._errorReportToAddressList;
            }
            set
            {
                this._errorReportToAddressList = value;
            }
        }
        public string ErrorReportBccAddressList
        {
            get
            {
                return this._errorReportBccAddressList;
            }
            set
            {
                this._errorReportBccAddressList = value;
            }
        }
        public string ErrorReportSubject
        {
            get
            {
                return this._errorReportSubject;
            }
            set
            {
                this._errorReportSubject = value;
            }
        }
        public string ErrorReportUserName
        {
            get
            {
                return this._errorReportUserName;
            }
            set
            {
                this._errorReportUserName = value;
            }
        }

        private void showDetailsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.errorDetailsTextBox.Visible)
            {
                this.showDetailsLink.Text = "Show Error Details";
                this.errorDetailsTextBox.Visible = false;
                this.Size = new Size(this.Width, this.Height - ExpandHeight);
            }
            else
            {
                this.showDetailsLink.Text = "Hide Error Details";
                this.errorDetailsTextBox.Visible = true;
                this.Size = new Size(this.Width, this.Height + ExpandHeight);
            }
        }

        private void ErrorReportForm_Shown(object sender, EventArgs e)
        {
            this.errorDetailsTextBox.Text = ErrorReport.FormatErrorReport(this.Exception, this.Message);
            this.errorMessageLabel.Text = this.Message;
            this.Text = String.Format("{0} Error", this.ApplicationName);
        }

        private void copyToClipboardButton_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(this.errorDetailsTextBox.Text);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
