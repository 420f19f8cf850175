/*
 * A dialog that lets the user pick fields of a SharePoint list and hands them back as a ViewFields
 * element of FieldRef children. The caller sets List, Web and optionally ViewFieldsDefinition
 * before showing it. On load, the list's fields are fetched through the repository if still
 * missing and listed, with those named in the definition checked. OK replaces ViewFieldsDefinition
 * with the checked fields and closes with DialogResult.OK; Cancel leaves the property as it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using SharePointUtilitiesForDevelopers.Client.Properties;
using SharePointUtilitiesForDevelopers.Repository;

namespace SharePointUtilitiesForDevelopers.Client.Forms
{
    /// <summary>
    /// The form to build the View Fields XML of a list fetch from the list's fields.
    /// </summary>
    public class BuildViewFieldsForm : System.Windows.Forms.Form
    {
        private readonly ISharePointListRepository listRepository;

        /// <summary>
        /// Initialize a new form instance.
        /// </summary>
        public BuildViewFieldsForm()
        {
            this.InitializeComponent();
            // The repository is resolved once per form; Load calls it only when the list's fields
            // are still null.
            this.listRepository = ServiceLocator.Resolve<ISharePointListRepository>();
        }

        /// <summary>
        /// The list whose fields are offered.
        /// </summary>
        public SharePointList List { get; set; }

        /// <summary>
        /// The web of the list.
        /// </summary>
        public SharePointWeb Web { get; set; }

        /// <summary>
        /// The ViewFields element: its FieldRef fields are checked on load, and OK replaces it
        /// with the checked fields, or null when none is checked.
        /// </summary>
        public XElement ViewFieldsDefinition { get; set; }

        /// <summary>
        /// Lists the list's fields, loading them on first use, with the definition's fields checked.
        /// </summary>
        private void BuildViewFieldsForm_Load(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // As for views, only lists with a Name are loaded, so the "All Lists" placeholder
                // never reaches the repository.
                if (this.List.Fields == null && !string.IsNullOrEmpty(this.List.Name))
                {
                    // Web must be set whenever the fields still need loading, because its Url is
                    // read here.
                    this.listRepository.LoadListFields(this.List, this.Web.Url);
                }

                var checkedNames = new HashSet<string>();
                if (this.ViewFieldsDefinition != null)
                {
                    // Only direct FieldRef children count, matched by their Name. For example,
                    // <ViewFields><FieldRef Name="Title"/></ViewFields> checks the field whose
                    // StaticName is "Title". The set's default comparer is case-sensitive, so
                    // "title" would not match.
                    checkedNames.UnionWith(this.ViewFieldsDefinition.Elements("FieldRef").Select(f => (string)f.Attribute("Name")));
                }

                // Redrawing is suspended while the items are added.
                this.fieldsCheckedListBox.BeginUpdate();
                // A list whose Fields are still null, such as the nameless placeholder, gives an
                // empty box rather than an error.
                foreach (var field in this.List.Fields ?? new List<SharePointField>())
                {
                    // The item is the SharePointField itself, shown through the designer's
                    // DisplayMember "DisplayName", so OK can cast the checked items straight back.
                    this.fieldsCheckedListBox.Items.Add(field, checkedNames.Contains(field.StaticName));
                }

                this.fieldsCheckedListBox.EndUpdate();
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
            finally
            {
                // Runs after errors as well, so the wait cursor never sticks.
                this.Cursor = Cursors.Default;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // CheckedItems keeps the box's order, so the output follows the list's field
                // order, not the order of the original definition.
                var fields = this.fieldsCheckedListBox.CheckedItems.Cast<SharePointField>().ToList();
                // Unchecking everything yields null rather than an empty ViewFields element.
                this.ViewFieldsDefinition = fields.Count == 0
                    ? null
                    : new XElement("ViewFields", fields.Select(f => new XElement("FieldRef", new XAttribute("Name", f.StaticName))));
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
        }

        private void helpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Help.Search(this, Resources.HelpKeywordViewFields);
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
        }

        /// <summary>
        /// Raised by F1 or by the title-bar help button (HelpButton is true); it searches the same
        /// keyword as the link.
        /// </summary>
        private void BuildViewFieldsForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            try
            {
                Help.Search(this, Resources.HelpKeywordViewFields);
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.fieldsLabel = new System.Windows.Forms.Label();
            this.fieldsCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.helpLink = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // fieldsLabel
            // 
            this.fieldsLabel.AutoSize = true;
            this.fieldsLabel.Location = new System.Drawing.Point(9, 9);
            this.fieldsLabel.Name = "fieldsLabel";
            this.fieldsLabel.Size = new System.Drawing.Size(37, 13);
            this.fieldsLabel.TabIndex = 0;
            this.fieldsLabel.Text = "Fields:";
            // 
            // fieldsCheckedListBox
            // 
            this.fieldsCheckedListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fieldsCheckedListBox.CheckOnClick = true;
            this.fieldsCheckedListBox.DisplayMember = "DisplayName";
            this.fieldsCheckedListBox.Location = new System.Drawing.Point(12, 28);
            this.fieldsCheckedListBox.Name = "fieldsCheckedListBox";
            this.fieldsCheckedListBox.Size = new System.Drawing.Size(367, 289);
            this.fieldsCheckedListBox.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(223, 326);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "&OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(304, 326);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Ca&ncel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // helpLink
            // 
            this.helpLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.helpLink.AutoSize = true;
            this.helpLink.Location = new System.Drawing.Point(9, 331);
            this.helpLink.Name = "helpLink";
            this.helpLink.Size = new System.Drawing.Size(28, 13);
            this.helpLink.TabIndex = 2;
            this.helpLink.TabStop = true;
            this.helpLink.Text = "Help";
            this.helpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.helpLink_LinkClicked);
            // 
            // BuildViewFieldsForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(392, 358);
            this.Controls.Add(this.helpLink);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.fieldsCheckedListBox);
            this.Controls.Add(this.fieldsLabel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 325);
            this.Name = "BuildViewFieldsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Build View Fields XML";
            this.Load += new System.EventHandler(this.BuildViewFieldsForm_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.BuildViewFieldsForm_HelpRequested);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label fieldsLabel;
        /// <summary>
        /// CheckOnClick makes a single click toggle an item's check.
        /// </summary>
        private System.Windows.Forms.CheckedListBox fieldsCheckedListBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.LinkLabel helpLink;
        private System.ComponentModel.IContainer components = null;

        #endregion
    }
}
