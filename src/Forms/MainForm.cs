/*
 * The main window: the user enters a site URL, and Open validates it, creates a SharePointWeb and
 * shows the site as a tree root built by TreeNodeStrategy. Children are loaded through the
 * strategy when a node is about to expand, always against the Web opened last. Selecting a node
 * puts its tag object in the property grid and enables Content Type only for content type nodes.
 * Get List Items opens ListItemsForm for the list and view found from the selection, while Content
 * Type loads the type and opens ContentTypeForm. Each handler reports exceptions through
 * ErrorReport instead of letting them escape.
 */
using System;
using System.Windows.Forms;
using SharePointUtilitiesForDevelopers.Client.Properties;
using SharePointUtilitiesForDevelopers.Client.Strategies;

namespace SharePointUtilitiesForDevelopers.Client.Forms
{
    /// <summary>
    /// The main window: opens a site by URL, shows it in a tree and opens the tools.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// A single strategy instance is shared by the open, expand and content type handlers.
        /// </summary>
        private readonly TreeNodeStrategy treeNodeStrategy;

        /// <summary>
        /// Main window constructor
        /// </summary>
        public MainForm()
        {
            this.InitializeComponent();
            this.Text = Resources.ApplicationName;
            this.treeNodeStrategy = new TreeNodeStrategy();
        }

        /// <summary>
        /// The site opened last; null until a site is opened.
        /// </summary>
        public SharePointWeb Web { get; private set; }

        private void openButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Returning here still runs the finally block, so the cursor is reset.
                if (!this.ValidateForm())
                {
                    return;
                }

                // Each Open builds a fresh SharePointWeb, so nothing loaded on the previous one is
                // reused.
                this.Web = new SharePointWeb { Url = this.siteUrlTextBox.Text };
                // The tree is cleared first so it only ever holds the newly opened site.
                this.siteTreeView.Nodes.Clear();
                var siteNode = this.treeNodeStrategy.CreateSiteNode(this.Web);
                this.siteTreeView.Nodes.Add(siteNode);
                // Expansion shows the root's children straight away; loading them is left to the
                // BeforeExpand handler.
                siteNode.Expand();
                // Enabled only once a site is open, since the dialog needs Web. It then stays
                // enabled across later opens.
                this.getListItemsButton.Enabled = true;
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void siteTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Called on every expansion; whether already loaded children are fetched again is
                // left to the strategy.
                this.treeNodeStrategy.LoadChildren(e.Node, this.Web);
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void siteTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Every node's Tag must be a TreeNodeInfo. Any other tag fails the cast, and a
                // null tag fails on info.Tag; both are reported through ErrorReport.
                var info = (TreeNodeInfo)e.Node.Tag;
                this.propertyGrid.SelectedObject = info.Tag;
                // Any selection other than a site or list content type disables the button again.
                this.contentTypeButton.Enabled = info.NodeType == TreeNodeType.SiteContentType
                                                 || info.NodeType == TreeNodeType.ListContentType;
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
        }

        private void getListItemsButton_Click(object sender, EventArgs e)
        {
            try
            {
                var node = this.siteTreeView.SelectedNode;
                // List and View are looked up from the selected node by node type.
                var form = new ListItemsForm
                               {
                                   Web = this.Web,
                                   List = TreeNodeStrategy.FindTag<SharePointList>(node, TreeNodeType.List),
                                   View = TreeNodeStrategy.FindTag<SharePointListView>(node, TreeNodeType.ListView)
                               };
                form.ShowDialog(this);
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here.
                form.Dispose();
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
        }

        private void contentTypeButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Loading runs under the wait cursor.
                var contentType = this.treeNodeStrategy.LoadContentType(this.siteTreeView.SelectedNode, this.Web);
                var form = new ContentTypeForm
                               {
                                   Web = this.Web,
                                   ContentTypeFields = contentType.Fields,
                                   ContentTypeName = contentType.Name,
                                   ContentTypeDescription = contentType.Description
                               };
                // The cursor is reset before the modal dialog opens; the finally block covers the
                // error path.
                this.Cursor = Cursors.Default;
                form.ShowDialog(this);
                form.Dispose();
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The site URL must be an absolute http or https URL; a refused URL is marked on its box.
        /// </summary>
        private bool ValidateForm()
        {
            // Old marks are cleared first, so a corrected URL loses its error icon.
            this.errorProvider.Clear();

            Uri url;
            if (string.IsNullOrEmpty(this.siteUrlTextBox.Text))
            {
                this.errorProvider.SetError(this.siteUrlTextBox, Resources.ValidationSiteUrlRequired);
                return false;
            }

            if (!Uri.TryCreate(this.siteUrlTextBox.Text, UriKind.Absolute, out url)
                || (url.Scheme != Uri.UriSchemeHttp && url.Scheme != Uri.UriSchemeHttps))
            {
                this.errorProvider.SetError(this.siteUrlTextBox, Resources.ValidationSiteUrlFormat);
                return false;
            }

            return true;
        }
    }
}
