namespace SharePointUtilitiesForDevelopers.Client.Forms
{
    partial class MainForm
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
            this.siteUrlLabel = new System.Windows.Forms.Label();
            this.siteUrlTextBox = new System.Windows.Forms.TextBox();
            this.openButton = new System.Windows.Forms.Button();
            this.getListItemsButton = new System.Windows.Forms.Button();
            this.contentTypeButton = new System.Windows.Forms.Button();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.siteTreeView = new System.Windows.Forms.TreeView();
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // siteUrlLabel
            // 
            this.siteUrlLabel.AutoSize = true;
            this.siteUrlLabel.Location = new System.Drawing.Point(9, 12);
            this.siteUrlLabel.Name = "siteUrlLabel";
            this.siteUrlLabel.Size = new System.Drawing.Size(51, 13);
            this.siteUrlLabel.TabIndex = 0;
            this.siteUrlLabel.Text = "Site URL:";
            // 
            // siteUrlTextBox
            // 
            this.siteUrlTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.siteUrlTextBox.Location = new System.Drawing.Point(66, 9);
            this.siteUrlTextBox.Name = "siteUrlTextBox";
            this.siteUrlTextBox.Size = new System.Drawing.Size(420, 21);
            this.siteUrlTextBox.TabIndex = 1;
            // 
            // openButton
            // 
            this.openButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.openButton.Location = new System.Drawing.Point(504, 7);
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(75, 23);
            this.openButton.TabIndex = 2;
            this.openButton.Text = "&Open";
            this.openButton.UseVisualStyleBackColor = true;
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // getListItemsButton
            // 
            this.getListItemsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.getListItemsButton.Enabled = false;
            this.getListItemsButton.Location = new System.Drawing.Point(585, 7);
            this.getListItemsButton.Name = "getListItemsButton";
            this.getListItemsButton.Size = new System.Drawing.Size(95, 23);
            this.getListItemsButton.TabIndex = 3;
            this.getListItemsButton.Text = "Get &List Items";
            this.getListItemsButton.UseVisualStyleBackColor = true;
            this.getListItemsButton.Click += new System.EventHandler(this.getListItemsButton_Click);
            // 
            // contentTypeButton
            // 
            this.contentTypeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.contentTypeButton.Enabled = false;
            this.contentTypeButton.Location = new System.Drawing.Point(686, 7);
            this.contentTypeButton.Name = "contentTypeButton";
            this.contentTypeButton.Size = new System.Drawing.Size(95, 23);
            this.contentTypeButton.TabIndex = 4;
            this.contentTypeButton.Text = "&Content Type";
            this.contentTypeButton.UseVisualStyleBackColor = true;
            this.contentTypeButton.Click += new System.EventHandler(this.contentTypeButton_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer.Location = new System.Drawing.Point(0, 38);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.siteTreeView);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.propertyGrid);
            this.splitContainer.Size = new System.Drawing.Size(792, 528);
            this.splitContainer.SplitterDistance = 360;
            this.splitContainer.TabIndex = 5;
            // 
            // siteTreeView
            // 
            this.siteTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.siteTreeView.HideSelection = false;
            this.siteTreeView.Location = new System.Drawing.Point(0, 0);
            this.siteTreeView.Name = "siteTreeView";
            this.siteTreeView.Size = new System.Drawing.Size(360, 528);
            this.siteTreeView.TabIndex = 0;
            this.siteTreeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.siteTreeView_BeforeExpand);
            this.siteTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.siteTreeView_AfterSelect);
            // 
            // propertyGrid
            // 
            this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new System.Drawing.Size(428, 528);
            this.propertyGrid.TabIndex = 0;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // MainForm
            // 
            this.AcceptButton = this.openButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.contentTypeButton);
            this.Controls.Add(this.getListItemsButton);
            this.Controls.Add(this.openButton);
            this.Controls.Add(this.siteUrlTextBox);
            this.Controls.Add(this.siteUrlLabel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label siteUrlLabel;
        private System.Windows.Forms.TextBox siteUrlTextBox;
        private System.Windows.Forms.Button openButton;
        private System.Windows.Forms.Button getListItemsButton;
        private System.Windows.Forms.Button contentTypeButton;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.TreeView siteTreeView;
        private System.Windows.Forms.PropertyGrid propertyGrid;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
