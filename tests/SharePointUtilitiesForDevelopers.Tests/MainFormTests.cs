/*
 * Tests MainForm's site tree against the stub site: opening a URL, the folders under the site and
 * each list, the details shown for a selected node, refused URLs and the content-type dialog.
 * xUnit creates a new instance for each test, so each test gets its own MainForm, shown in the
 * constructor and disposed afterwards. Open fills the URL box and clicks Open, and Expand walks a
 * path of node titles from the site node; most tests start with Open and then Expand.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SharePointUtilitiesForDevelopers.Client.Forms;
using Xunit;

namespace SharePointUtilitiesForDevelopers.Tests
{
    /// <summary>
    /// Part of the "stub" collection, so the stub site is shared and these tests do not run
    /// alongside the other site-backed classes.
    /// </summary>
    [Collection("stub")]
    public sealed class MainFormTests : IDisposable
    {
        private readonly StubSite site;
        private readonly MainForm form = new MainForm();

        public MainFormTests(StubSite site)
        {
            this.site = site;
            this.form.Show();
        }

        public void Dispose()
        {
            this.form.Dispose();
        }

        /// <summary>
        /// Looked up by name on each use.
        /// </summary>
        private TreeView Tree
        {
            get { return this.form.Get<TreeView>("siteTreeView"); }
        }

        private void Open(string url)
        {
            this.form.Get<TextBox>("siteUrlTextBox").Text = url;
            this.form.Get<Button>("openButton").PerformClick();
        }

        /// <summary>
        /// Expands the path of node titles from the site node and returns the last node.
        /// </summary>
        private TreeNode Expand(params string[] path)
        {
            // Starts at the site node; Single throws when a title is missing or repeated, so a
            // wrong path fails here.
            var node = this.Tree.Nodes[0];
            foreach (var title in path)
            {
                node.Expand();
                node = node.Nodes.Cast<TreeNode>().Single(n => n.Text == title);
            }

            // The last node is expanded too, so its children are present before the caller reads
            // them.
            node.Expand();
            return node;
        }

        private static string[] Titles(TreeNode node)
        {
            return node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        [Fact]
        public void OpeningASiteShowsItsNodeWithTwoFolders()
        {
            // After opening, the tree holds only the site node, titled with the URL and already
            // expanded.
            this.Open(this.site.Url);

            var siteNode = this.Tree.Nodes.Cast<TreeNode>().Single();
            Assert.Equal(this.site.Url, siteNode.Text);
            Assert.True(siteNode.IsExpanded);
            Assert.Equal(new[] { "Content Types", "Lists" }, Titles(siteNode));
            Assert.Equal(new[] { "Item", "Document", "Contact", "Task" }, Titles(this.Expand("Content Types")));
            Assert.Equal(new[] { "Tasks", "Contacts", "Workflow History" }, Titles(this.Expand("Lists")));
        }

        [Fact]
        public void AListHoldsFiveFoldersWhoseFieldsFollowTheirRules()
        {
            this.Open(this.site.Url);

            // Every list node has the same five folders in this order.
            Assert.Equal(new[] { "Views", "Fields", "Custom Fields", "All Fields", "Content Types" }, Titles(this.Expand("Lists", "Tasks")));
            Assert.Equal(new[] { "All Tasks", "Open Tasks" }, Titles(this.Expand("Lists", "Tasks", "Views")));
            // Fields drops ID, Modified and Order, which appear under All Fields. Custom Fields
            // keeps only Effort (days), the field RepositoryTests finds with a non-standard
            // SourceID.
            Assert.Equal(new[] { "Title", "Status", "Effort (days)" }, Titles(this.Expand("Lists", "Tasks", "Fields")));
            Assert.Equal(new[] { "Effort (days)" }, Titles(this.Expand("Lists", "Tasks", "Custom Fields")));
            Assert.Equal(new[] { "ID", "Title", "Status", "Effort (days)", "Modified", "Order" }, Titles(this.Expand("Lists", "Tasks", "All Fields")));
            // Content type fields are shown by display name, although RepositoryTests shows the
            // static name as "Effort".
            Assert.Equal(new[] { "Title", "Status", "Effort (days)" }, Titles(this.Expand("Lists", "Tasks", "Content Types", "Task", "Content Type Fields")));
        }

        [Fact]
        public void SelectingANodeShowsItsDetails()
        {
            this.Open(this.site.Url);
            var folder = this.Expand("Lists", "Contacts", "Fields");
            var grid = this.form.Get<PropertyGrid>("propertyGrid");

            // A folder node shows its TreeNodeInfo in the property grid, while a field node shows
            // the SharePointField itself. The content type button stays disabled for a field.
            this.Tree.SelectedNode = folder;
            Assert.Equal("Fields of the list", ((Client.TreeNodeInfo)grid.SelectedObject).Description);

            this.Tree.SelectedNode = folder.Nodes[0];
            Assert.Equal("Last Name", ((SharePointField)grid.SelectedObject).DisplayName);
            Assert.False(this.form.Get<Button>("contentTypeButton").Enabled);
        }

        /// <summary>
        /// An empty URL, a URL without a scheme and a non-HTTP scheme are all refused.
        /// </summary>
        [Theory]
        [InlineData("")]
        [InlineData("localhost/sites/demo")]
        [InlineData("ftp://localhost/sites/demo")]
        public void ARefusedUrlIsMarkedAndOpensNothing(string url)
        {
            this.Open(url);

            var box = this.form.Get<TextBox>("siteUrlTextBox");
            Assert.NotEqual(string.Empty, this.form.Get<ErrorProvider>("errorProvider").GetError(box));
            Assert.Empty(this.Tree.Nodes);
            // A refused URL loads nothing, so the Web property stays null.
            Assert.Null(this.form.Web);
        }

        [Fact]
        public void ContentTypeDialogListsTheFieldsAndFillsBothCombos()
        {
            this.Open(this.site.Url);
            this.Tree.SelectedNode = this.Expand("Content Types", "Contact");
            // The button is enabled only once a content type node is selected.
            Assert.True(this.form.Get<Button>("contentTypeButton").Enabled);

            FormDriver.WithDialog<ContentTypeForm>(
                () => this.form.Get<Button>("contentTypeButton").PerformClick(),
                dialog =>
                    {
                        Assert.Equal("Contact", dialog.ContentTypeName);
                        var fields = dialog.Get<ListView>("contentTypeFieldsListView").Items.Cast<ListViewItem>();
                        Assert.Equal(new[] { "Last Name", "First Name", "E-mail Address" }, fields.Select(i => i.Text));
                        Assert.Equal(new[] { "Title", "FirstName", "Email" }, fields.Select(i => i.SubItems[1].Text));
                        // The parent combo lists every site content type by name; the group combo
                        // holds two group names, even though there are four content types.
                        Assert.Equal(new[] { "Item", "Document", "Contact", "Task" }, dialog.Get<ComboBox>("parentContentTypeComboBox").Items.Cast<string>());
                        Assert.Equal(new[] { "List Content Types", "Document Content Types" }, dialog.Get<ComboBox>("contentTypeGroupCombo").Items.Cast<string>());
                    });
        }
    }
}
