/*
 * Dialog for describing a SharePoint content type: it lists the fields handed to it and offers the
 * web's content types as parents and their groups as existing groups. The caller sets Web and
 * ContentTypeFields before showing it, because the Load handler reads both to fill the list view
 * and combos. The name and description properties read and write the text boxes directly, so they
 * reflect whatever the user typed when read after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SharePointUtilitiesForDevelopers.Client.Forms
{
    public class ContentTypeForm : Form
    {
        #region controls

        private Label contentTypeDescriptionLabel;
        private TextBox contentTypeDescriptionTextBox;
        private Label contentTypeNameLabel;
        private TextBox contentTypeNameTextBox;
        private Label fieldsLabel;
        private ListView contentTypeFieldsListView;
        private ColumnHeader fieldsTitle;
        private ColumnHeader fieldsInternalName;
        private Button button1;
        private RadioButton newGroupRadioButton;
        private RadioButton existingGroupRadioButton;
        private ComboBox contentTypeGroupCombo;
        private TextBox contentTypeGroupTextBox;
        private Label parentContentTypeLabel;
        private ComboBox parentContentTypeComboBox;
        
        #endregion

        #region fields

        private SharePointWeb m_Web;
        private List<SharePointField> m_ContentTypeFields;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region overrides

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

        #endregion
        
        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.contentTypeDescriptionLabel = new System.Windows.Forms.Label();
            this.contentTypeDescriptionTextBox = new System.Windows.Forms.TextBox();
            this.contentTypeNameLabel = new System.Windows.Forms.Label();
            this.contentTypeNameTextBox = new System.Windows.Forms.TextBox();
            this.fieldsLabel = new System.Windows.Forms.Label();
            this.contentTypeFieldsListView = new System.Windows.Forms.ListView();
            this.fieldsTitle = new System.Windows.Forms.ColumnHeader();
            this.fieldsInternalName = new System.Windows.Forms.ColumnHeader();
            this.button1 = new System.Windows.Forms.Button();
            this.newGroupRadioButton = new System.Windows.Forms.RadioButton();
            this.existingGroupRadioButton = new System.Windows.Forms.RadioButton();
            this.contentTypeGroupCombo = new System.Windows.Forms.ComboBox();
            this.contentTypeGroupTextBox = new System.Windows.Forms.TextBox();
            this.parentContentTypeLabel = new System.Windows.Forms.Label();
            this.parentContentTypeComboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // contentTypeDescriptionLabel
            // 
            this.contentTypeDescriptionLabel.AutoSize = true;
            this.contentTypeDescriptionLabel.Location = new System.Drawing.Point(12, 55);
            this.contentTypeDescriptionLabel.Name = "contentTypeDescriptionLabel";
            this.contentTypeDescriptionLabel.Size = new System.Drawing.Size(63, 13);
            this.contentTypeDescriptionLabel.TabIndex = 60;
            this.contentTypeDescriptionLabel.Text = "Description:";
            // 
            // contentTypeDescriptionTextBox
            // 
            this.contentTypeDescriptionTextBox.Location = new System.Drawing.Point(12, 73);
            this.contentTypeDescriptionTextBox.Multiline = true;
            this.contentTypeDescriptionTextBox.Name = "contentTypeDescriptionTextBox";
            this.contentTypeDescriptionTextBox.Size = new System.Drawing.Size(314, 76);
            this.contentTypeDescriptionTextBox.TabIndex = 59;
            // 
            // contentTypeNameLabel
            // 
            this.contentTypeNameLabel.AutoSize = true;
            this.contentTypeNameLabel.Location = new System.Drawing.Point(12, 11);
            this.contentTypeNameLabel.Name = "contentTypeNameLabel";
            this.contentTypeNameLabel.Size = new System.Drawing.Size(45, 13);
            this.contentTypeNameLabel.TabIndex = 54;
            this.contentTypeNameLabel.Text = "Name: *";
            // 
            // contentTypeNameTextBox
            // 
            this.contentTypeNameTextBox.Location = new System.Drawing.Point(12, 29);
            this.contentTypeNameTextBox.Name = "contentTypeNameTextBox";
            this.contentTypeNameTextBox.Size = new System.Drawing.Size(314, 20);
            this.contentTypeNameTextBox.TabIndex = 53;
            // 
            // fieldsLabel
            // 
            this.fieldsLabel.AutoSize = true;
            this.fieldsLabel.Location = new System.Drawing.Point(9, 152);
            this.fieldsLabel.Name = "fieldsLabel";
            this.fieldsLabel.Size = new System.Drawing.Size(37, 13);
            this.fieldsLabel.TabIndex = 51;
            this.fieldsLabel.Text = "Fields:";
            // 
            // contentTypeFieldsListView
            // 
            this.contentTypeFieldsListView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.contentTypeFieldsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.fieldsTitle,
            this.fieldsInternalName});
            this.contentTypeFieldsListView.FullRowSelect = true;
            this.contentTypeFieldsListView.Location = new System.Drawing.Point(12, 168);
            this.contentTypeFieldsListView.Name = "contentTypeFieldsListView";
            this.contentTypeFieldsListView.Size = new System.Drawing.Size(616, 129);
            this.contentTypeFieldsListView.TabIndex = 50;
            this.contentTypeFieldsListView.UseCompatibleStateImageBehavior = false;
            this.contentTypeFieldsListView.View = System.Windows.Forms.View.Details;
            // 
            // fieldsTitle
            // 
            this.fieldsTitle.Text = "Title";
            this.fieldsTitle.Width = 138;
            // 
            // fieldsInternalName
            // 
            this.fieldsInternalName.Text = "Internal Name";
            this.fieldsInternalName.Width = 227;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(553, 327);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 65;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // newGroupRadioButton
            // 
            this.newGroupRadioButton.AutoSize = true;
            this.newGroupRadioButton.Location = new System.Drawing.Point(346, 106);
            this.newGroupRadioButton.Name = "newGroupRadioButton";
            this.newGroupRadioButton.Size = new System.Drawing.Size(80, 17);
            this.newGroupRadioButton.TabIndex = 75;
            this.newGroupRadioButton.Text = "New group:";
            this.newGroupRadioButton.UseVisualStyleBackColor = true;
            // 
            // existingGroupRadioButton
            // 
            this.existingGroupRadioButton.AutoSize = true;
            this.existingGroupRadioButton.Checked = true;
            this.existingGroupRadioButton.Location = new System.Drawing.Point(347, 56);
            this.existingGroupRadioButton.Name = "existingGroupRadioButton";
            this.existingGroupRadioButton.Size = new System.Drawing.Size(94, 17);
            this.existingGroupRadioButton.TabIndex = 74;
            this.existingGroupRadioButton.TabStop = true;
            this.existingGroupRadioButton.Text = "Existing group:";
            this.existingGroupRadioButton.UseVisualStyleBackColor = true;
            // 
            // contentTypeGroupCombo
            // 
            this.contentTypeGroupCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.contentTypeGroupCombo.FormattingEnabled = true;
            this.contentTypeGroupCombo.Location = new System.Drawing.Point(347, 79);
            this.contentTypeGroupCombo.Name = "contentTypeGroupCombo";
            this.contentTypeGroupCombo.Size = new System.Drawing.Size(281, 21);
            this.contentTypeGroupCombo.TabIndex = 73;
            // 
            // contentTypeGroupTextBox
            // 
            this.contentTypeGroupTextBox.Location = new System.Drawing.Point(346, 129);
            this.contentTypeGroupTextBox.Name = "contentTypeGroupTextBox";
            this.contentTypeGroupTextBox.Size = new System.Drawing.Size(282, 20);
            this.contentTypeGroupTextBox.TabIndex = 72;
            // 
            // parentContentTypeLabel
            // 
            this.parentContentTypeLabel.AutoSize = true;
            this.parentContentTypeLabel.Location = new System.Drawing.Point(347, 11);
            this.parentContentTypeLabel.Name = "parentContentTypeLabel";
            this.parentContentTypeLabel.Size = new System.Drawing.Size(103, 13);
            this.parentContentTypeLabel.TabIndex = 71;
            this.parentContentTypeLabel.Text = "Parent content type:";
            // 
            // parentContentTypeComboBox
            // 
            this.parentContentTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.parentContentTypeComboBox.FormattingEnabled = true;
            this.parentContentTypeComboBox.Location = new System.Drawing.Point(347, 29);
            this.parentContentTypeComboBox.Name = "parentContentTypeComboBox";
            this.parentContentTypeComboBox.Size = new System.Drawing.Size(281, 21);
            this.parentContentTypeComboBox.TabIndex = 70;
            // 
            // ContentTypeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(646, 371);
            this.Controls.Add(this.newGroupRadioButton);
            this.Controls.Add(this.existingGroupRadioButton);
            this.Controls.Add(this.contentTypeGroupCombo);
            this.Controls.Add(this.contentTypeGroupTextBox);
            this.Controls.Add(this.parentContentTypeLabel);
            this.Controls.Add(this.parentContentTypeComboBox);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.contentTypeDescriptionLabel);
            this.Controls.Add(this.contentTypeDescriptionTextBox);
            this.Controls.Add(this.contentTypeNameLabel);
            this.Controls.Add(this.contentTypeNameTextBox);
            this.Controls.Add(this.fieldsLabel);
            this.Controls.Add(this.contentTypeFieldsListView);
            this.Name = "ContentTypeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create Content FieldType";
            this.Load += new System.EventHandler(this.ContentTypeForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region properties

        public SharePointWeb Web
        {
            get { return m_Web; }
            set { m_Web = value; }
        }

        public List<SharePointField> ContentTypeFields
        {
            get { return m_ContentTypeFields; }
            set { m_ContentTypeFields = value; }
        }

        /// <summary>
        /// Only usable after the constructor has run InitializeComponent, since the getter and
        /// setter dereference the text box it creates.
        /// </summary>
        public string ContentTypeName
        {
            get { return contentTypeNameTextBox.Text; }
            set { contentTypeNameTextBox.Text = value; }
        }

        public string ContentTypeDescription
        {
            get { return contentTypeDescriptionTextBox.Text; }
            set { contentTypeDescriptionTextBox.Text = value; }
        }

        #endregion

        public ContentTypeForm()
        {
            InitializeComponent();
        }

        private void ContentTypeForm_Load(object sender, EventArgs e)
        {
            // Runs on first display, so values assigned to Web and ContentTypeFields between
            // construction and showing are the ones bound.
            BindContentTypeFields();
            BindContentTypes();
        }

        #region helpers

        private void BindContentTypeFields()
        {
            ListViewItem item;

            // An empty list leaves the view empty; a null ContentTypeFields throws here when the
            // form loads.
            foreach (SharePointField field in ContentTypeFields)
            {
                item = new ListViewItem(field.DisplayName);
                // Keeping the field object in Tag lets a selected row be mapped back to its
                // SharePointField.
                item.Tag = field;
                // Fills the second column, "Internal Name", with the field's StaticName.
                item.SubItems.Add(field.StaticName);
                contentTypeFieldsListView.Items.Add(item);
            }
        }

        /// <summary>
        /// Fills the parent combo with the web's content types and the existing-group combo with
        /// their distinct groups.
        /// </summary>
        private void BindContentTypes()
        {
            // Each name is boxed to object because Items.AddRange takes an object array.
            parentContentTypeComboBox.Items.AddRange(Web.ContentTypes.Select(c => (object)c.Name).ToArray());
            // Distinct lists each group once; content types in groups A, A and B give two entries,
            // A and B.
            contentTypeGroupCombo.Items.AddRange(Web.ContentTypes.Select(c => c.Group).Distinct().Cast<object>().ToArray());
        }

        #endregion
    }
}
