namespace SharePointUtilitiesForDevelopers.Client.Forms
{
    partial class ListItemsForm
    {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListItemsForm));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.queryOptionsBuildButton = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.queryOptionsValidateButton = new System.Windows.Forms.Button();
            this.queryOptionsCopyButton = new System.Windows.Forms.Button();
            this.queryBuildButton = new System.Windows.Forms.Button();
            this.queryValidateButton = new System.Windows.Forms.Button();
            this.queryCopyButton = new System.Windows.Forms.Button();
            this.viewFieldsBuildButton = new System.Windows.Forms.Button();
            this.viewFieldsValidateButton = new System.Windows.Forms.Button();
            this.viewFieldsCopyButton = new System.Windows.Forms.Button();
            this.rowLimitLabel = new System.Windows.Forms.Label();
            this.rowLimitTextBox = new System.Windows.Forms.TextBox();
            this.queryOptionsLabel = new System.Windows.Forms.Label();
            this.queryOptionsTextBox = new System.Windows.Forms.RichTextBox();
            this.listComboBox = new System.Windows.Forms.ComboBox();
            this.viewComboBox = new System.Windows.Forms.ComboBox();
            this.getListItemsButton = new System.Windows.Forms.Button();
            this.queryLabel = new System.Windows.Forms.Label();
            this.queryTextBox = new System.Windows.Forms.RichTextBox();
            this.viewFieldsLabel = new System.Windows.Forms.Label();
            this.viewFieldsTextBox = new System.Windows.Forms.RichTextBox();
            this.viewNameLabel = new System.Windows.Forms.Label();
            this.listNameLabel = new System.Windows.Forms.Label();
            this.listItemsToolStrip = new System.Windows.Forms.ToolStrip();
            this.queryStatusStrip = new System.Windows.Forms.StatusStrip();
            this.querySearchStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.queryResultsRowCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.queryResultsTimeLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.listsItemsDataGridView = new System.Windows.Forms.DataGridView();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.queryStatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listsItemsDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.queryOptionsBuildButton);
            this.splitContainer.Panel1.Controls.Add(this.queryOptionsValidateButton);
            this.splitContainer.Panel1.Controls.Add(this.queryOptionsCopyButton);
            this.splitContainer.Panel1.Controls.Add(this.queryBuildButton);
            this.splitContainer.Panel1.Controls.Add(this.queryValidateButton);
            this.splitContainer.Panel1.Controls.Add(this.queryCopyButton);
            this.splitContainer.Panel1.Controls.Add(this.viewFieldsBuildButton);
            this.splitContainer.Panel1.Controls.Add(this.viewFieldsValidateButton);
            this.splitContainer.Panel1.Controls.Add(this.viewFieldsCopyButton);
            this.splitContainer.Panel1.Controls.Add(this.rowLimitLabel);
            this.splitContainer.Panel1.Controls.Add(this.rowLimitTextBox);
            this.splitContainer.Panel1.Controls.Add(this.queryOptionsLabel);
            this.splitContainer.Panel1.Controls.Add(this.queryOptionsTextBox);
            this.splitContainer.Panel1.Controls.Add(this.listComboBox);
            this.splitContainer.Panel1.Controls.Add(this.viewComboBox);
            this.splitContainer.Panel1.Controls.Add(this.getListItemsButton);
            this.splitContainer.Panel1.Controls.Add(this.queryLabel);
            this.splitContainer.Panel1.Controls.Add(this.queryTextBox);
            this.splitContainer.Panel1.Controls.Add(this.viewFieldsLabel);
            this.splitContainer.Panel1.Controls.Add(this.viewFieldsTextBox);
            this.splitContainer.Panel1.Controls.Add(this.viewNameLabel);
            this.splitContainer.Panel1.Controls.Add(this.listNameLabel);
            this.splitContainer.Panel1MinSize = 300;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.listItemsToolStrip);
            this.splitContainer.Panel2.Controls.Add(this.queryStatusStrip);
            this.splitContainer.Panel2.Controls.Add(this.listsItemsDataGridView);
            this.splitContainer.Size = new System.Drawing.Size(1052, 500);
            this.splitContainer.SplitterDistance = 351;
            this.splitContainer.TabIndex = 0;
            // 
            // queryOptionsBuildButton
            // 
            this.queryOptionsBuildButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.queryOptionsBuildButton.AutoSize = true;
            this.queryOptionsBuildButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.queryOptionsBuildButton.FlatAppearance.BorderSize = 0;
            this.queryOptionsBuildButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.queryOptionsBuildButton.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.queryOptionsBuildButton.ImageKey = "Build";
            this.queryOptionsBuildButton.ImageList = this.imageList;
            this.queryOptionsBuildButton.Location = new System.Drawing.Point(280, 328);
            this.queryOptionsBuildButton.Name = "queryOptionsBuildButton";
            this.queryOptionsBuildButton.Size = new System.Drawing.Size(56, 23);
            this.queryOptionsBuildButton.TabIndex = 12;
            this.queryOptionsBuildButton.Text = "Build";
            this.queryOptionsBuildButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.queryOptionsBuildButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.queryOptionsBuildButton, "Build");
            this.queryOptionsBuildButton.UseVisualStyleBackColor = true;
            this.queryOptionsBuildButton.Click += new System.EventHandler(this.queryOptionsBuildButton_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Copy");
            this.imageList.Images.SetKeyName(1, "Validate");
            this.imageList.Images.SetKeyName(2, "Build");
            // 
            // queryOptionsValidateButton
            // 
            this.queryOptionsValidateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.queryOptionsValidateButton.AutoSize = true;
            this.queryOptionsValidateButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.queryOptionsValidateButton.FlatAppearance.BorderSize = 0;
            this.queryOptionsValidateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.queryOptionsValidateButton.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.queryOptionsValidateButton.ImageKey = "Validate";
            this.queryOptionsValidateButton.ImageList = this.imageList;
            this.queryOptionsValidateButton.Location = new System.Drawing.Point(206, 328);
            this.queryOptionsValidateButton.Name = "queryOptionsValidateButton";
            this.queryOptionsValidateButton.Size = new System.Drawing.Size(71, 23);
            this.queryOptionsValidateButton.TabIndex = 11;
            this.queryOptionsValidateButton.Text = "Validate";
            this.queryOptionsValidateButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.queryOptionsValidateButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.queryOptionsValidateButton, "Validate");
            this.queryOptionsValidateButton.UseVisualStyleBackColor = true;
            this.queryOptionsValidateButton.Click += new System.EventHandler(this.queryOptionsValidateButton_Click);
            // 
            // queryOptionsCopyButton
            // 
            this.queryOptionsCopyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.queryOptionsCopyButton.AutoSize = true;
            this.queryOptionsCopyButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.queryOptionsCopyButton.FlatAppearance.BorderSize = 0;
            this.queryOptionsCopyButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.queryOptionsCopyButton.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.queryOptionsCopyButton.ImageKey = "Copy";
            this.queryOptionsCopyButton.ImageList = this.imageList;
            this.queryOptionsCopyButton.Location = new System.Drawing.Point(144, 328);
            this.queryOptionsCopyButton.Name = "queryOptionsCopyButton";
            this.queryOptionsCopyButton.Size = new System.Drawing.Size(58, 23);
            this.queryOptionsCopyButton.TabIndex = 10;
            this.queryOptionsCopyButton.Text = "Copy";
            this.queryOptionsCopyButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.queryOptionsCopyButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.queryOptionsCopyButton, "Copy");
            this.queryOptionsCopyButton.UseVisualStyleBackColor = true;
            this.queryOptionsCopyButton.Click += new System.EventHandler(this.queryOptionsCopyButton_Click);
            // 
            // queryBuildButton
            // 
            this.queryBuildButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.queryBuildButton.AutoSize = true;
            this.queryBuildButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.queryBuildButton.FlatAppearance.BorderSize = 0;
            this.queryBuildButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.queryBuildButton.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.queryBuildButton.ImageKey = "Build";
            this.queryBuildButton.ImageList = this.imageList;
            this.queryBuildButton.Location = new System.Drawing.Point(280, 198);
            this.queryBuildButton.Name = "queryBuildButton";
            this.queryBuildButton.Size = new System.Drawing.Size(56, 23);
            this.queryBuildButton.TabIndex = 8;
            this.queryBuildButton.Text = "Build";
            this.queryBuildButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.queryBuildButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.queryBuildButton, "Build");
            this.queryBuildButton.UseVisualStyleBackColor = true;
            this.queryBuildButton.Click += new System.EventHandler(this.queryBuildButton_Click);
            // 
            // queryValidateButton
            // 
            this.queryValidateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.queryValidateButton.AutoSize = true;
            this.queryValidateButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.queryValidateButton.FlatAppearance.BorderSize = 0;
            this.queryValidateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.queryValidateButton.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.queryValidateButton.ImageKey = "Validate";
            this.queryValidateButton.ImageList = this.imageList;
            this.queryValidateButton.Location = new System.Drawing.Point(206, 198);
            this.queryValidateButton.Name = "queryValidateButton";
            this.queryValidateButton.Size = new System.Drawing.Size(71, 23);
            this.queryValidateButton.TabIndex = 7;
            this.queryValidateButton.Text = "Validate";
            this.queryValidateButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.queryValidateButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.queryValidateButton, "Validate");
            this.queryValidateButton.UseVisualStyleBackColor = true;
            this.queryValidateButton.Click += new System.EventHandler(this.queryValidateButton_Click);
            // 
            // queryCopyButton
            // 
            this.queryCopyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.queryCopyButton.AutoSize = true;
            this.queryCopyButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.queryCopyButton.FlatAppearance.BorderSize = 0;
            this.queryCopyButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.queryCopyButton.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.queryCopyButton.ImageKey = "Copy";
            this.queryCopyButton.ImageList = this.imageList;
            this.queryCopyButton.Location = new System.Drawing.Point(144, 198);
            this.queryCopyButton.Name = "queryCopyButton";
            this.queryCopyButton.Size = new System.Drawing.Size(58, 23);
            this.queryCopyButton.TabIndex = 6;
            this.queryCopyButton.Text = "Copy";
            this.queryCopyButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.queryCopyButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.queryCopyButton, "Copy");
            this.queryCopyButton.UseVisualStyleBackColor = true;
            this.queryCopyButton.Click += new System.EventHandler(this.queryCopyButton_Click);
            // 
            // viewFieldsBuildButton
            // 
            this.viewFieldsBuildButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.viewFieldsBuildButton.AutoSize = true;
            this.viewFieldsBuildButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.viewFieldsBuildButton.FlatAppearance.BorderSize = 0;
            this.viewFieldsBuildButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.viewFieldsBuildButton.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.viewFieldsBuildButton.ImageKey = "Build";
            this.viewFieldsBuildButton.ImageList = this.imageList;
            this.viewFieldsBuildButton.Location = new System.Drawing.Point(280, 68);
            this.viewFieldsBuildButton.Name = "viewFieldsBuildButton";
            this.viewFieldsBuildButton.Size = new System.Drawing.Size(56, 23);
            this.viewFieldsBuildButton.TabIndex = 4;
            this.viewFieldsBuildButton.Text = "Build";
            this.viewFieldsBuildButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.viewFieldsBuildButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.viewFieldsBuildButton, "Build");
            this.viewFieldsBuildButton.UseVisualStyleBackColor = true;
            this.viewFieldsBuildButton.Click += new System.EventHandler(this.viewFieldsBuildButton_Click);
            // 
            // viewFieldsValidateButton
            // 
            this.viewFieldsValidateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.viewFieldsValidateButton.AutoSize = true;
            this.viewFieldsValidateButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.viewFieldsValidateButton.FlatAppearance.BorderSize = 0;
            this.viewFieldsValidateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.viewFieldsValidateButton.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.viewFieldsValidateButton.ImageKey = "Validate";
            this.viewFieldsValidateButton.ImageList = this.imageList;
            this.viewFieldsValidateButton.Location = new System.Drawing.Point(206, 68);
            this.viewFieldsValidateButton.Name = "viewFieldsValidateButton";
            this.viewFieldsValidateButton.Size = new System.Drawing.Size(71, 23);
            this.viewFieldsValidateButton.TabIndex = 3;
            this.viewFieldsValidateButton.Text = "Validate";
            this.viewFieldsValidateButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.viewFieldsValidateButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.viewFieldsValidateButton, "Validate");
            this.viewFieldsValidateButton.UseVisualStyleBackColor = true;
            this.viewFieldsValidateButton.Click += new System.EventHandler(this.viewFieldsValidateButton_Click);
            // 
            // viewFieldsCopyButton
            // 
            this.viewFieldsCopyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.viewFieldsCopyButton.AutoSize = true;
            this.viewFieldsCopyButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.viewFieldsCopyButton.FlatAppearance.BorderSize = 0;
            this.viewFieldsCopyButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.viewFieldsCopyButton.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.viewFieldsCopyButton.ImageKey = "Copy";
            this.viewFieldsCopyButton.ImageList = this.imageList;
            this.viewFieldsCopyButton.Location = new System.Drawing.Point(144, 68);
            this.viewFieldsCopyButton.Name = "viewFieldsCopyButton";
            this.viewFieldsCopyButton.Size = new System.Drawing.Size(58, 23);
            this.viewFieldsCopyButton.TabIndex = 2;
            this.viewFieldsCopyButton.Text = "Copy";
            this.viewFieldsCopyButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.viewFieldsCopyButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.viewFieldsCopyButton, "Copy");
            this.viewFieldsCopyButton.UseVisualStyleBackColor = true;
            this.viewFieldsCopyButton.Click += new System.EventHandler(this.viewFieldsCopyButton_Click);
            // 
            // rowLimitLabel
            // 
            this.rowLimitLabel.AutoSize = true;
            this.rowLimitLabel.Location = new System.Drawing.Point(12, 466);
            this.rowLimitLabel.Name = "rowLimitLabel";
            this.rowLimitLabel.Size = new System.Drawing.Size(56, 13);
            this.rowLimitLabel.TabIndex = 14;
            this.rowLimitLabel.Text = "Row Limit:";
            // 
            // rowLimitTextBox
            // 
            this.rowLimitTextBox.Location = new System.Drawing.Point(74, 463);
            this.rowLimitTextBox.Name = "rowLimitTextBox";
            this.rowLimitTextBox.Size = new System.Drawing.Size(63, 21);
            this.rowLimitTextBox.TabIndex = 15;
            // 
            // queryOptionsLabel
            // 
            this.queryOptionsLabel.AutoSize = true;
            this.queryOptionsLabel.Location = new System.Drawing.Point(9, 333);
            this.queryOptionsLabel.Name = "queryOptionsLabel";
            this.queryOptionsLabel.Size = new System.Drawing.Size(81, 13);
            this.queryOptionsLabel.TabIndex = 52;
            this.queryOptionsLabel.Text = "Query Options:";
            // 
            // queryOptionsTextBox
            // 
            this.queryOptionsTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.queryOptionsTextBox.Location = new System.Drawing.Point(12, 352);
            this.queryOptionsTextBox.Name = "queryOptionsTextBox";
            this.queryOptionsTextBox.Size = new System.Drawing.Size(324, 100);
            this.queryOptionsTextBox.TabIndex = 13;
            this.queryOptionsTextBox.Text = "";
            // 
            // listComboBox
            // 
            this.listComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listComboBox.FormattingEnabled = true;
            this.listComboBox.Location = new System.Drawing.Point(48, 8);
            this.listComboBox.Name = "listComboBox";
            this.listComboBox.Size = new System.Drawing.Size(291, 21);
            this.listComboBox.TabIndex = 0;
            this.listComboBox.SelectedIndexChanged += new System.EventHandler(this.listComboBox_SelectedIndexChanged);
            // 
            // viewComboBox
            // 
            this.viewComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.viewComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.viewComboBox.FormattingEnabled = true;
            this.viewComboBox.Location = new System.Drawing.Point(48, 39);
            this.viewComboBox.Name = "viewComboBox";
            this.viewComboBox.Size = new System.Drawing.Size(291, 21);
            this.viewComboBox.TabIndex = 1;
            this.viewComboBox.SelectedIndexChanged += new System.EventHandler(this.viewComboBox_SelectedIndexChanged);
            // 
            // getListItemsButton
            // 
            this.getListItemsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.getListItemsButton.Location = new System.Drawing.Point(241, 465);
            this.getListItemsButton.Name = "getListItemsButton";
            this.getListItemsButton.Size = new System.Drawing.Size(95, 23);
            this.getListItemsButton.TabIndex = 16;
            this.getListItemsButton.Text = "Get List Items >";
            this.getListItemsButton.UseVisualStyleBackColor = true;
            this.getListItemsButton.Click += new System.EventHandler(this.getListItemsButton_Click);
            // 
            // queryLabel
            // 
            this.queryLabel.AutoSize = true;
            this.queryLabel.Location = new System.Drawing.Point(9, 203);
            this.queryLabel.Name = "queryLabel";
            this.queryLabel.Size = new System.Drawing.Size(41, 13);
            this.queryLabel.TabIndex = 38;
            this.queryLabel.Text = "Query:";
            // 
            // queryTextBox
            // 
            this.queryTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.queryTextBox.Location = new System.Drawing.Point(12, 222);
            this.queryTextBox.Name = "queryTextBox";
            this.queryTextBox.Size = new System.Drawing.Size(324, 100);
            this.queryTextBox.TabIndex = 9;
            this.queryTextBox.Text = "";
            // 
            // viewFieldsLabel
            // 
            this.viewFieldsLabel.AutoSize = true;
            this.viewFieldsLabel.Location = new System.Drawing.Point(9, 73);
            this.viewFieldsLabel.Name = "viewFieldsLabel";
            this.viewFieldsLabel.Size = new System.Drawing.Size(63, 13);
            this.viewFieldsLabel.TabIndex = 36;
            this.viewFieldsLabel.Text = "View Fields:";
            // 
            // viewFieldsTextBox
            // 
            this.viewFieldsTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.viewFieldsTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.viewFieldsTextBox.Location = new System.Drawing.Point(12, 92);
            this.viewFieldsTextBox.Name = "viewFieldsTextBox";
            this.viewFieldsTextBox.Size = new System.Drawing.Size(324, 100);
            this.viewFieldsTextBox.TabIndex = 5;
            this.viewFieldsTextBox.Text = "";
            // 
            // viewNameLabel
            // 
            this.viewNameLabel.AutoSize = true;
            this.viewNameLabel.Location = new System.Drawing.Point(9, 43);
            this.viewNameLabel.Name = "viewNameLabel";
            this.viewNameLabel.Size = new System.Drawing.Size(33, 13);
            this.viewNameLabel.TabIndex = 34;
            this.viewNameLabel.Text = "View:";
            // 
            // listNameLabel
            // 
            this.listNameLabel.AutoSize = true;
            this.listNameLabel.Location = new System.Drawing.Point(10, 12);
            this.listNameLabel.Name = "listNameLabel";
            this.listNameLabel.Size = new System.Drawing.Size(27, 13);
            this.listNameLabel.TabIndex = 0;
            this.listNameLabel.Text = "List:";
            // 
            // listItemsToolStrip
            // 
            this.listItemsToolStrip.Location = new System.Drawing.Point(0, 0);
            this.listItemsToolStrip.Name = "listItemsToolStrip";
            this.helpProvider.SetShowHelp(this.listItemsToolStrip, true);
            this.listItemsToolStrip.Size = new System.Drawing.Size(697, 25);
            this.listItemsToolStrip.TabIndex = 0;
            this.listItemsToolStrip.Text = "toolStrip1";
            // 
            // queryStatusStrip
            // 
            this.queryStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.querySearchStatusLabel,
            this.queryResultsRowCount,
            this.queryResultsTimeLabel});
            this.queryStatusStrip.Location = new System.Drawing.Point(0, 478);
            this.queryStatusStrip.Name = "queryStatusStrip";
            this.queryStatusStrip.Size = new System.Drawing.Size(697, 22);
            this.queryStatusStrip.TabIndex = 25;
            // 
            // querySearchStatusLabel
            // 
            this.querySearchStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.querySearchStatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.querySearchStatusLabel.Name = "querySearchStatusLabel";
            this.querySearchStatusLabel.Size = new System.Drawing.Size(46, 17);
            this.querySearchStatusLabel.Text = "[Status]";
            // 
            // queryResultsRowCount
            // 
            this.queryResultsRowCount.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.queryResultsRowCount.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.queryResultsRowCount.Name = "queryResultsRowCount";
            this.queryResultsRowCount.Size = new System.Drawing.Size(41, 17);
            this.queryResultsRowCount.Text = "[Rows]";
            // 
            // queryResultsTimeLabel
            // 
            this.queryResultsTimeLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.queryResultsTimeLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.queryResultsTimeLabel.Name = "queryResultsTimeLabel";
            this.queryResultsTimeLabel.Size = new System.Drawing.Size(77, 17);
            this.queryResultsTimeLabel.Text = "[Elapsed Time]";
            // 
            // listsItemsDataGridView
            // 
            this.listsItemsDataGridView.AllowUserToAddRows = false;
            this.listsItemsDataGridView.AllowUserToDeleteRows = false;
            this.listsItemsDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listsItemsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.listsItemsDataGridView.Location = new System.Drawing.Point(0, 28);
            this.listsItemsDataGridView.Name = "listsItemsDataGridView";
            this.listsItemsDataGridView.Size = new System.Drawing.Size(697, 447);
            this.listsItemsDataGridView.TabIndex = 1;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // ListItemsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1052, 500);
            this.Controls.Add(this.splitContainer);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Find);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "ListItemsForm";
            this.helpProvider.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Get List Items";
            this.Load += new System.EventHandler(this.ListItemsForm_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ListItemsForm_HelpRequested);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            this.queryStatusStrip.ResumeLayout(false);
            this.queryStatusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listsItemsDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.ComboBox listComboBox;
        private System.Windows.Forms.ComboBox viewComboBox;
        private System.Windows.Forms.Button getListItemsButton;
        private System.Windows.Forms.Label queryLabel;
        private System.Windows.Forms.RichTextBox queryTextBox;
        private System.Windows.Forms.Label viewFieldsLabel;
        private System.Windows.Forms.RichTextBox viewFieldsTextBox;
        private System.Windows.Forms.Label viewNameLabel;
        private System.Windows.Forms.Label listNameLabel;
        private System.Windows.Forms.DataGridView listsItemsDataGridView;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.StatusStrip queryStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel querySearchStatusLabel;
        private System.Windows.Forms.ToolStrip listItemsToolStrip;
        private System.Windows.Forms.ToolStripStatusLabel queryResultsTimeLabel;
        private System.Windows.Forms.ToolStripStatusLabel queryResultsRowCount;
        private System.Windows.Forms.Label queryOptionsLabel;
        private System.Windows.Forms.RichTextBox queryOptionsTextBox;
        private System.Windows.Forms.Label rowLimitLabel;
        private System.Windows.Forms.TextBox rowLimitTextBox;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Button viewFieldsCopyButton;
        private System.Windows.Forms.Button viewFieldsValidateButton;
        private System.Windows.Forms.Button viewFieldsBuildButton;
        private System.Windows.Forms.Button queryBuildButton;
        private System.Windows.Forms.Button queryValidateButton;
        private System.Windows.Forms.Button queryCopyButton;
        private System.Windows.Forms.Button queryOptionsBuildButton;
        private System.Windows.Forms.Button queryOptionsValidateButton;
        private System.Windows.Forms.Button queryOptionsCopyButton;
        private System.Windows.Forms.HelpProvider helpProvider;
    }
}
