/*
 * Edits SharePoint query options through check boxes, text boxes and a raw XML editor, and keeps
 * the controls and the XML in sync. On Load, the XML in QueryOptionsDefinition is turned into a
 * SharePointQueryOptions object, and its properties are data-bound to the controls. Each property
 * change rewrites the XML text from that object. Hand edits to the XML are validated when focus
 * leaves the editor, then reparsed, and every binding is rebuilt from them. OK validates once more
 * and stores the regenerated XML in QueryOptionsDefinition before closing with DialogResult.OK.
 * Handler exceptions go to ErrorReport.HandleException.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Linq;

namespace SharePointUtilitiesForDevelopers.Client.Forms
{
    /// <summary>
    /// The form to build an XML document to represent the Query Options of
    /// a list fetch.
    /// </summary>
    public class BuildQueryOptionsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Initialize a new form instance.
        /// </summary>
        public BuildQueryOptionsForm()
            : base()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
        }

        #region Form Properties

        /// <summary>
        /// Holds the caller's input XML before Load, and the dialog's result after OK; after OK it
        /// is null if the XML editor was left empty.
        /// </summary>
        private XElement queryOptionsDefinition;
        /// <summary>
        /// When bound to an XML editor, the XElement object containing the
        /// Query Options XML will be bound to this property.
        /// </summary>
        public XElement QueryOptionsDefinition
        {
            get { return this.queryOptionsDefinition; }
            set { this.queryOptionsDefinition = value; }
        }

        /// <summary>
        /// Replaced by a new instance on every BindQueryOptions call, so a reference taken before a
        /// rebind no longer reflects the controls.
        /// </summary>
        private SharePointQueryOptions queryOptions;
        /// <summary>
        /// The query options this dialog is designed to create.
        /// </summary>
        public SharePointQueryOptions QueryOptions
        {
            get { return this.queryOptions; }
            // Private so that only BindQueryOptions swaps the object, always together with
            // rebuilding its bindings.
            private set { this.queryOptions = value; }
        }

        /// <summary>
        /// This method is called whenever this form loads or resets its data binding.
        /// </summary>
        /// <param name="queryOptionsXml">The XML element to bind to the UI components.</param>
        private void BindQueryOptions(XElement queryOptionsXml)
        {
            // create state
            this.QueryOptions = queryOptionsXml == null
                ? new SharePointQueryOptions()
                : queryOptionsXml.ToSharePointQueryOptions();

            // bind
            this.datesInUtcCheckBox.DataBindings.Clear();
            // Bindings are cleared before adding because a control cannot hold two bindings for
            // the same property. OnPropertyChanged pushes each check change into the object at
            // once, which raises PropertyChanged and refreshes the XML text.
            this.datesInUtcCheckBox.DataBindings.Add("Checked", this.QueryOptions, "DateInUtc", false, DataSourceUpdateMode.OnPropertyChanged);
            this.includeMandatoryCheckBox.DataBindings.Clear();
            this.includeMandatoryCheckBox.DataBindings.Add("Checked", this.QueryOptions, "IncludeMandatoryColumns", false, DataSourceUpdateMode.OnPropertyChanged);
            this.recursiveScopeCheckBox.DataBindings.Clear();
            this.recursiveScopeCheckBox.DataBindings.Add("Checked", this.QueryOptions, "ViewAttributesScopeRecursive", false, DataSourceUpdateMode.OnPropertyChanged);
            this.pagingTextBox.DataBindings.Clear();
            // For text boxes, OnPropertyChanged writes every keystroke through to the object, so
            // the XML editor updates while typing rather than on leaving the box.
            this.pagingTextBox.DataBindings.Add("Text", this.QueryOptions, "PagingListItemCollectionPositionNext", false, DataSourceUpdateMode.OnPropertyChanged);
            this.folderTextBox.DataBindings.Clear();
            this.folderTextBox.DataBindings.Add("Text", this.QueryOptions, "Folder", false, DataSourceUpdateMode.OnPropertyChanged);
            this.meetingInstanceTextBox.DataBindings.Clear();
            // Formatting is enabled so the Format and Parse handlers run, converting between the
            // integer MeetingInstanceID and the text box string.
            Binding miBinding = new Binding("Text", this.QueryOptions, "MeetingInstanceID", true, DataSourceUpdateMode.OnPropertyChanged);
            miBinding.Format += new ConvertEventHandler(this.miBinding_Format);
            miBinding.Parse += new ConvertEventHandler(this.miBinding_Parse);
            this.meetingInstanceTextBox.DataBindings.Add(miBinding);
            // Cleared first so that a null input leaves the editor empty instead of showing the
            // previous bind's text.
            this.queryOptionsXmlTextBox.Text = String.Empty;
            if (queryOptionsXml != null)
            {
                // Shows the XML as supplied; it is only normalized once a property change or
                // validation rewrites it.
                this.queryOptionsXmlTextBox.Text = queryOptionsXml.ToString();
            }

            // changes to a property indicate the need to recreate the XML editor
            this.QueryOptions.PropertyChanged += new PropertyChangedEventHandler(this.QueryOptions_PropertyChanged);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Checks the textual representation of the Query Options for valid structure.
        /// </summary>
        /// <returns>True if the validation succeeds, false if it fails.</returns>
        private bool ValidateQueryOptionsXml()
        {
            // Validation is just a trial conversion: any exception from parsing or the round trip
            // shows a message box with the exception text and reports failure.
            try
            {
                // The result is discarded; only whether the conversion throws matters here.
                this.GetQueryOptionsTextAsXml();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, String.Format(
                    Properties.Resources.ValidationQueryOptionsFormat, ex.Message),
                    Properties.Resources.ValidationQueryOptionsCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Converts the text in the XML editor into structured XML.
        /// </summary>
        /// <returns>The structured XML, or null if no text is present.</returns>
        private XElement GetQueryOptionsTextAsXml()
        {
            // the XML will be coming from the text box, so go from text to object
            if (!String.IsNullOrEmpty(this.queryOptionsXmlTextBox.Text))
            {
                // Parsing and then round-tripping through SharePointQueryOptions means the
                // returned XML is regenerated from the object, not the user's raw text.
                return XElement
                    .Parse(this.queryOptionsXmlTextBox.Text)
                    .ToSharePointQueryOptions()
                    .ToQueryOptionsXElement();
            }

            // Empty text is not an error: validation passes and OK stores null.
            return null;
        }

        #endregion

        #region Event Handlers

        #region Form Event Handlers

        /// <summary>
        /// Handles binding of the UI to the Query Options.
        /// </summary>
        private void BuildQueryOptionsForm_Load(object sender, EventArgs e)
        {
            // Binds whatever the caller placed in QueryOptionsDefinition before showing the form;
            // a null value yields a default options object.
            this.BindQueryOptions(this.QueryOptionsDefinition);
        }
        /// <summary>
        /// Validates the native number format.
        /// </summary>
        private void miBinding_Parse(object sender, ConvertEventArgs e)
        {
            try
            {
                // Only conversions to int are handled; any other target type leaves e.Value
                // unchanged.
                if (e.DesiredType != typeof(int))
                {
                    return;
                }

                int tempInt;
                // Reads the text box directly. For example, "12" becomes the int 12, while "abc"
                // fails TryParse and leaves e.Value as the raw text for the binding's own
                // conversion.
                if (Int32.TryParse(this.meetingInstanceTextBox.Text, out tempInt))
                {
                    e.Value = tempInt;
                }
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
        }
        /// <summary>
        /// Converts the native number format to text.
        /// </summary>
        private void miBinding_Format(object sender, ConvertEventArgs e)
        {
            try
            {
                // Only conversions to string are handled here.
                if (e.DesiredType != typeof(string))
                {
                    return;
                }

                // For example, the value 7 becomes "7". A null value throws here and is passed to
                // ErrorReport.
                e.Value = e.Value.ToString();
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
        }
        /// <summary>
        /// Handles a PropertyChanged notification on the Query Options, and reports the information to the UI.
        /// </summary>
        private void QueryOptions_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // The whole editor text is regenerated from the object, so any manual XML edits
                // not yet validated are overwritten by a control change.
                this.queryOptionsXmlTextBox.Text = this.QueryOptions.ToQueryOptionsXElement().ToString();
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
        }
        #endregion

        #region Control Events
        /// <summary>
        /// Handles manually entered changes to the textual Query Options.
        /// </summary>
        private void queryOptionsXmlTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Cancelling keeps focus in the editor until its text converts. The Cancel button
                // has CausesValidation off, so the dialog can still be dismissed with invalid
                // text.
                e.Cancel = !this.ValidateQueryOptionsXml();
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
        }
        /// <summary>
        /// Handles updating of the QueryOptions object based on parsing of the
        /// textual Query Options.
        /// </summary>
        private void queryOptionsXmlTextBox_Validated(object sender, System.EventArgs e)
        {
            // Runs only after Validating succeeded. It converts the text to XML and rebinds, which
            // creates a fresh options object and reattaches every control binding.
            try
            {
                // Update the data source
                this.BindQueryOptions(this.queryOptionsXmlTextBox.Text.ToQueryOptionsXElement());
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
        }
        #endregion
        #region Button Events

        /// <summary>
        /// Handles reset of all Query Options to their defaults.
        /// </summary>
        private void setDefaultButton_Click(object sender, EventArgs e)
        {
            try
            {
                // A default object is serialized and then bound, so the controls and the XML
                // editor both show the defaults.
                this.BindQueryOptions(new SharePointQueryOptions().ToQueryOptionsXElement());
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
        }
        /// <summary>
        /// Handles a click of the OK button to close the dialog successfully.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The text is checked again before accepting; on failure a message box has already
                // been shown and the dialog stays open.
                if (!this.ValidateQueryOptionsXml())
                {
                    return;
                }

                // Stores the round-tripped XML, or null when the editor is empty.
                this.QueryOptionsDefinition = this.GetQueryOptionsTextAsXml();
                // Setting DialogResult is what tells a ShowDialog caller that OK was chosen; Close
                // then dismisses the form.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
        }
        /// <summary>
        /// Handles a click of the help link to see more information about this UI.
        /// </summary>
        private void helpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens a help search using the keyword stored in the resources.
                Help.Search(this, Properties.Resources.HelpKeywordQueryOptions);
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
        }
        #endregion
        #region Help Events

        /// <summary>
        /// Handles context-sensitive help events in the UI.
        /// </summary>
        private void BuildQueryOptionsForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            try
            {
                // Same search as the help link, reached through F1 or the title-bar help button
                // enabled in InitializeComponent.
                Help.Search(this, Properties.Resources.HelpKeywordQueryOptions);
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
        }
        #endregion

        #endregion

        #region Windows Form Designer generated code


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on explicit disposal, not during finalization.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuildQueryOptionsForm));
            this.queryOptionsXmlLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.queryOptionsXmlTextBox = new System.Windows.Forms.RichTextBox();
            this.datesInUtcCheckBox = new System.Windows.Forms.CheckBox();
            this.dateInUtcLabel = new System.Windows.Forms.Label();
            this.includeMandatoryCheckBox = new System.Windows.Forms.CheckBox();
            this.includeMandatoryLabel = new System.Windows.Forms.Label();
            this.pagingLabel = new System.Windows.Forms.Label();
            this.pagingTextBox = new System.Windows.Forms.TextBox();
            this.recursiveScopeCheckBox = new System.Windows.Forms.CheckBox();
            this.recursiveScopeLabel = new System.Windows.Forms.Label();
            this.folderTextBox = new System.Windows.Forms.TextBox();
            this.folderLabel = new System.Windows.Forms.Label();
            this.setDefaultButton = new System.Windows.Forms.Button();
            this.meetingInstanceTextBox = new System.Windows.Forms.TextBox();
            this.meetingInstanceLabel = new System.Windows.Forms.Label();
            this.helpLink = new System.Windows.Forms.LinkLabel();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.SuspendLayout();
            // 
            // queryOptionsXmlLabel
            // 
            this.queryOptionsXmlLabel.AutoSize = true;
            this.queryOptionsXmlLabel.Location = new System.Drawing.Point(9, 181);
            this.queryOptionsXmlLabel.Name = "queryOptionsXmlLabel";
            this.queryOptionsXmlLabel.Size = new System.Drawing.Size(103, 13);
            this.queryOptionsXmlLabel.TabIndex = 14;
            this.queryOptionsXmlLabel.Text = "Query Options XML:";
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(223, 326);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 9;
            this.okButton.Text = "&OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.CausesValidation = false;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(304, 326);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "Ca&ncel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // queryOptionsXmlTextBox
            // 
            this.queryOptionsXmlTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.queryOptionsXmlTextBox.Location = new System.Drawing.Point(12, 197);
            this.queryOptionsXmlTextBox.Name = "queryOptionsXmlTextBox";
            this.queryOptionsXmlTextBox.Size = new System.Drawing.Size(367, 120);
            this.queryOptionsXmlTextBox.TabIndex = 6;
            this.queryOptionsXmlTextBox.Text = "";
            this.queryOptionsXmlTextBox.Validated += new System.EventHandler(this.queryOptionsXmlTextBox_Validated);
            this.queryOptionsXmlTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.queryOptionsXmlTextBox_Validating);
            // 
            // datesInUtcCheckBox
            // 
            this.datesInUtcCheckBox.AutoSize = true;
            this.datesInUtcCheckBox.Location = new System.Drawing.Point(162, 12);
            this.datesInUtcCheckBox.Name = "datesInUtcCheckBox";
            this.datesInUtcCheckBox.Size = new System.Drawing.Size(15, 14);
            this.datesInUtcCheckBox.TabIndex = 0;
            this.datesInUtcCheckBox.UseVisualStyleBackColor = true;
            // 
            // dateInUtcLabel
            // 
            this.dateInUtcLabel.AutoSize = true;
            this.dateInUtcLabel.Location = new System.Drawing.Point(9, 12);
            this.dateInUtcLabel.Name = "dateInUtcLabel";
            this.dateInUtcLabel.Size = new System.Drawing.Size(73, 13);
            this.dateInUtcLabel.TabIndex = 46;
            this.dateInUtcLabel.Text = "Dates in UTC:";
            // 
            // includeMandatoryCheckBox
            // 
            this.includeMandatoryCheckBox.AutoSize = true;
            this.includeMandatoryCheckBox.Location = new System.Drawing.Point(162, 37);
            this.includeMandatoryCheckBox.Name = "includeMandatoryCheckBox";
            this.includeMandatoryCheckBox.Size = new System.Drawing.Size(15, 14);
            this.includeMandatoryCheckBox.TabIndex = 1;
            this.includeMandatoryCheckBox.UseVisualStyleBackColor = true;
            // 
            // includeMandatoryLabel
            // 
            this.includeMandatoryLabel.AutoSize = true;
            this.includeMandatoryLabel.Location = new System.Drawing.Point(9, 37);
            this.includeMandatoryLabel.Name = "includeMandatoryLabel";
            this.includeMandatoryLabel.Size = new System.Drawing.Size(144, 13);
            this.includeMandatoryLabel.TabIndex = 48;
            this.includeMandatoryLabel.Text = "Include Mandatory Columns:";
            // 
            // pagingLabel
            // 
            this.pagingLabel.AutoSize = true;
            this.pagingLabel.Location = new System.Drawing.Point(9, 90);
            this.pagingLabel.Name = "pagingLabel";
            this.pagingLabel.Size = new System.Drawing.Size(74, 13);
            this.pagingLabel.TabIndex = 50;
            this.pagingLabel.Text = "Paging String:";
            // 
            // pagingTextBox
            // 
            this.pagingTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pagingTextBox.Location = new System.Drawing.Point(162, 87);
            this.pagingTextBox.Name = "pagingTextBox";
            this.pagingTextBox.Size = new System.Drawing.Size(217, 21);
            this.pagingTextBox.TabIndex = 3;
            // 
            // recursiveScopeCheckBox
            // 
            this.recursiveScopeCheckBox.AutoSize = true;
            this.recursiveScopeCheckBox.Location = new System.Drawing.Point(162, 62);
            this.recursiveScopeCheckBox.Name = "recursiveScopeCheckBox";
            this.recursiveScopeCheckBox.Size = new System.Drawing.Size(15, 14);
            this.recursiveScopeCheckBox.TabIndex = 2;
            this.recursiveScopeCheckBox.UseVisualStyleBackColor = true;
            // 
            // recursiveScopeLabel
            // 
            this.recursiveScopeLabel.AutoSize = true;
            this.recursiveScopeLabel.Location = new System.Drawing.Point(9, 62);
            this.recursiveScopeLabel.Name = "recursiveScopeLabel";
            this.recursiveScopeLabel.Size = new System.Drawing.Size(90, 13);
            this.recursiveScopeLabel.TabIndex = 52;
            this.recursiveScopeLabel.Text = "Recursive Scope:";
            // 
            // folderTextBox
            // 
            this.folderTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.folderTextBox.Location = new System.Drawing.Point(162, 118);
            this.folderTextBox.Name = "folderTextBox";
            this.folderTextBox.Size = new System.Drawing.Size(217, 21);
            this.folderTextBox.TabIndex = 4;
            // 
            // folderLabel
            // 
            this.folderLabel.AutoSize = true;
            this.folderLabel.Location = new System.Drawing.Point(9, 121);
            this.folderLabel.Name = "folderLabel";
            this.folderLabel.Size = new System.Drawing.Size(41, 13);
            this.folderLabel.TabIndex = 54;
            this.folderLabel.Text = "Folder:";
            // 
            // setDefaultButton
            // 
            this.setDefaultButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.setDefaultButton.Location = new System.Drawing.Point(126, 326);
            this.setDefaultButton.Name = "setDefaultButton";
            this.setDefaultButton.Size = new System.Drawing.Size(75, 23);
            this.setDefaultButton.TabIndex = 8;
            this.setDefaultButton.Text = "&Default";
            this.setDefaultButton.UseVisualStyleBackColor = true;
            this.setDefaultButton.Click += new System.EventHandler(this.setDefaultButton_Click);
            // 
            // meetingInstanceTextBox
            // 
            this.meetingInstanceTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.meetingInstanceTextBox.Location = new System.Drawing.Point(162, 145);
            this.meetingInstanceTextBox.Name = "meetingInstanceTextBox";
            this.meetingInstanceTextBox.Size = new System.Drawing.Size(217, 21);
            this.meetingInstanceTextBox.TabIndex = 5;
            // 
            // meetingInstanceLabel
            // 
            this.meetingInstanceLabel.AutoSize = true;
            this.meetingInstanceLabel.Location = new System.Drawing.Point(9, 148);
            this.meetingInstanceLabel.Name = "meetingInstanceLabel";
            this.meetingInstanceLabel.Size = new System.Drawing.Size(108, 13);
            this.meetingInstanceLabel.TabIndex = 57;
            this.meetingInstanceLabel.Text = "Meeting Instance ID:";
            // 
            // helpLink
            // 
            this.helpLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.helpLink.AutoSize = true;
            this.helpLink.Location = new System.Drawing.Point(9, 331);
            this.helpLink.Name = "helpLink";
            this.helpLink.Size = new System.Drawing.Size(28, 13);
            this.helpLink.TabIndex = 7;
            this.helpLink.TabStop = true;
            this.helpLink.Text = "Help";
            this.helpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.helpLink_LinkClicked);
            // 
            // BuildQueryOptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(392, 358);
            this.Controls.Add(this.helpLink);
            this.Controls.Add(this.meetingInstanceTextBox);
            this.Controls.Add(this.meetingInstanceLabel);
            this.Controls.Add(this.setDefaultButton);
            this.Controls.Add(this.folderTextBox);
            this.Controls.Add(this.folderLabel);
            this.Controls.Add(this.recursiveScopeCheckBox);
            this.Controls.Add(this.recursiveScopeLabel);
            this.Controls.Add(this.pagingTextBox);
            this.Controls.Add(this.pagingLabel);
            this.Controls.Add(this.includeMandatoryCheckBox);
            this.Controls.Add(this.includeMandatoryLabel);
            this.Controls.Add(this.datesInUtcCheckBox);
            this.Controls.Add(this.dateInUtcLabel);
            this.Controls.Add(this.queryOptionsXmlLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.queryOptionsXmlTextBox);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Find);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 325);
            this.Name = "BuildQueryOptionsForm";
            this.helpProvider.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Build Query Options XML";
            this.Load += new System.EventHandler(this.BuildQueryOptionsForm_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.BuildQueryOptionsForm_HelpRequested);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		private System.Windows.Forms.Label queryOptionsXmlLabel;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		/// <summary>
		/// A RichTextBox holds the editable XML; its Validating and Validated events drive parsing
		/// back into the options object.
		/// </summary>
		private System.Windows.Forms.RichTextBox queryOptionsXmlTextBox;
		private System.Windows.Forms.CheckBox datesInUtcCheckBox;
		private System.Windows.Forms.Label dateInUtcLabel;
		private System.Windows.Forms.CheckBox includeMandatoryCheckBox;
		private System.Windows.Forms.Label includeMandatoryLabel;
        private System.Windows.Forms.Label pagingLabel;
        private System.Windows.Forms.TextBox pagingTextBox;
        private System.Windows.Forms.CheckBox recursiveScopeCheckBox;
        private System.Windows.Forms.Label recursiveScopeLabel;
        private System.Windows.Forms.TextBox folderTextBox;
        private System.Windows.Forms.Label folderLabel;
        private System.Windows.Forms.Button setDefaultButton;
        private System.Windows.Forms.TextBox meetingInstanceTextBox;
        private System.Windows.Forms.Label meetingInstanceLabel;
        private System.Windows.Forms.LinkLabel helpLink;
		private System.Windows.Forms.HelpProvider helpProvider;
		/// <summary>
		/// Stays null because InitializeComponent never creates a container, so Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion
	}
}
