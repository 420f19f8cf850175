/*
 * Turns a SharePointWeb into a tree that fills in as it is opened. CreateSiteNode makes the root,
 * and LoadChildren swaps a node's placeholder child for real children chosen by its TreeNodeType.
 * Each node's Tag holds a TreeNodeInfo with its type, its model object and whether its children
 * are loaded; nodes below a list find their SharePointList by climbing with FindTag. Collections
 * are fetched through the repositories only while they are still null, so the model objects serve
 * as a cache shared by every node of the site.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SharePointUtilitiesForDevelopers.Client.Properties;
using SharePointUtilitiesForDevelopers.Repository;

namespace SharePointUtilitiesForDevelopers.Client.Strategies
{
    /// <summary>
    /// Builds the site tree: gives each node its children by its TreeNodeType, loading what they
    /// show through the repositories.
    /// </summary>
    public class TreeNodeStrategy
    {
        /// <summary>
        /// Fields that SharePoint itself supplies carry this SourceID.
        /// </summary>
        private const string SharePointFieldSource = "http://schemas.microsoft.com/sharepoint/v3";

        private readonly ISharePointWebRepository webRepository;
        private readonly ISharePointListRepository listRepository;

        public TreeNodeStrategy()
        {
            // A missing ServiceLocator registration throws here, when the strategy is constructed.
            this.webRepository = ServiceLocator.Resolve<ISharePointWebRepository>();
            this.listRepository = ServiceLocator.Resolve<ISharePointListRepository>();
        }

        /// <summary>
        /// The root node of a site, titled with its URL.
        /// </summary>
        public TreeNode CreateSiteNode(SharePointWeb web)
        {
            // The root's tag is the web itself, and its children are two fixed folder nodes, so
            // loading them makes no request.
            return CreateNode(new TreeNodeInfo(web.Url, TreeNodeType.Site, web));
        }

        /// <summary>
        /// Replaces the node's placeholder with its children, once.
        /// </summary>
        public void LoadChildren(TreeNode node, SharePointWeb web)
        {
            // The placeholder nodes made by CreateNode have no tag, so passing one makes info
            // null, and reading ChildrenLoaded throws NullReferenceException.
            var info = (TreeNodeInfo)node.Tag;
            if (info.ChildrenLoaded)
            {
                return;
            }

            // ToArray runs the lazy query and any repository calls before the placeholder is
            // removed. If loading fails, the node keeps its placeholder and ChildrenLoaded stays
            // false, so a later call tries again.
            var children = this.GetChildren(node, info, web).Select(CreateNode).ToArray();
            node.Nodes.Clear();
            node.Nodes.AddRange(children);
            info.ChildrenLoaded = true;
        }

        /// <summary>
        /// The content type of a site or list content type node, with its fields and the web's
        /// content types loaded.
        /// </summary>
        public SharePointContentType LoadContentType(TreeNode node, SharePointWeb web)
        {
            // web.ContentTypes is filled here whatever kind of node is passed, list content types
            // included, so it is available afterwards.
            if (web.ContentTypes == null)
            {
                this.webRepository.LoadWebContentTypes(web);
            }

            return this.LoadContentTypeFields(node, web);
        }

        /// <summary>
        /// The tag of the node, or of the nearest node above it, of the given type; null when
        /// there is none.
        /// </summary>
        public static T FindTag<T>(TreeNode node, TreeNodeType nodeType) where T : class
        {
            // The search starts at the node itself, so a List node finds its own list, and it
            // climbs Parent until it passes the root, whose Parent is null.
            for (; node != null; node = node.Parent)
            {
                var info = (TreeNodeInfo)node.Tag;
                if (info.NodeType == nodeType)
                {
                    // The cast throws InvalidCastException if a node of this type carries a tag
                    // that is not a T.
                    return (T)info.Tag;
                }
            }

            return null;
        }

        private IEnumerable<TreeNodeInfo> GetChildren(TreeNode node, TreeNodeInfo info, SharePointWeb web)
        {
            // This lookup runs for every node type and gives null at and above a List node; only
            // the list folder cases use it, and CreateNode puts those folders only under a List
            // node, so there it is always found.
            var list = FindTag<SharePointList>(node, TreeNodeType.List);
            switch (info.NodeType)
            {
                case TreeNodeType.Site:
                    return new[]
                               {
                                   new TreeNodeInfo(Resources.NodeSiteContentTypes, Resources.NodeSiteContentTypesDescription, TreeNodeType.SiteContentTypes, null),
                                   new TreeNodeInfo(Resources.NodeSiteLists, Resources.NodeSiteListsDescription, TreeNodeType.SiteLists, null)
                               };
                case TreeNodeType.SiteContentTypes:
                    // Once loaded, the web keeps its content types, so reopening this folder or
                    // calling LoadContentType makes no second request.
                    if (web.ContentTypes == null)
                    {
                        this.webRepository.LoadWebContentTypes(web);
                    }

                    return web.ContentTypes.Select(c => new TreeNodeInfo(c.Name, TreeNodeType.SiteContentType, c));
                case TreeNodeType.SiteLists:
                    if (web.Lists == null)
                    {
                        this.webRepository.LoadWebLists(web);
                    }

                    return web.Lists.Select(l => new TreeNodeInfo(l.Title, TreeNodeType.List, l));
                case TreeNodeType.List:
                    return new[]
                               {
                                   new TreeNodeInfo(Resources.NodeListViews, Resources.NodeListViewsDescription, TreeNodeType.ListViews, null),
                                   new TreeNodeInfo(Resources.NodeListFields, Resources.NodeListFieldsDescription, TreeNodeType.ListFields, null),
                                   new TreeNodeInfo(Resources.NodeListCustomFields, Resources.NodeListCustomFieldsDescription, TreeNodeType.ListCustomFields, null),
                                   new TreeNodeInfo(Resources.NodeListAllFields, Resources.NodeListAllFieldsDescription, TreeNodeType.ListAllFields, null),
                                   new TreeNodeInfo(Resources.NodeListContentTypes, Resources.NodeListContentTypesDescription, TreeNodeType.ListContentTypes, null)
                               };
                case TreeNodeType.ListViews:
                    if (list.Views == null)
                    {
                        this.listRepository.LoadListViews(list, web.Url);
                    }

                    return list.Views.Select(v => new TreeNodeInfo(v.FormattedName, TreeNodeType.ListView, v));
                case TreeNodeType.ListFields:
                    // The three field folders share list.Fields, which FieldNodes fetches once,
                    // and differ only in the filter: visible and writable fields, fields whose
                    // SourceID is not SharePoint's own schema, or all fields.
                    return this.FieldNodes(list, web, f => !f.Hidden && !f.ReadOnly);
                case TreeNodeType.ListCustomFields:
                    // A field with a null SourceID differs from the constant, so it counts as
                    // custom.
                    return this.FieldNodes(list, web, f => f.SourceID != SharePointFieldSource);
                case TreeNodeType.ListAllFields:
                    return this.FieldNodes(list, web, f => true);
                case TreeNodeType.ListContentTypes:
                    if (list.ContentTypes == null)
                    {
                        this.listRepository.LoadListContentTypes(list, web.Url);
                    }

                    return list.ContentTypes.Select(c => new TreeNodeInfo(c.Name, TreeNodeType.ListContentType, c));
                case TreeNodeType.ListContentType:
                    return new[]
                               {
                                   new TreeNodeInfo(Resources.NodeListContentTypeFields, Resources.NodeListContentTypeFieldsDescription, TreeNodeType.ListContentTypeFields, null)
                               };
                case TreeNodeType.ListContentTypeFields:
                    // The fields folder is a direct child of its content type node, so node.Parent
                    // is that node, and from there LoadContentTypeFields finds the list above it.
                    var contentType = this.LoadContentTypeFields(node.Parent, web);
                    return contentType.Fields.Select(f => new TreeNodeInfo(f.DisplayName, TreeNodeType.ListContentTypeField, f));
                default:
                    return Enumerable.Empty<TreeNodeInfo>();
            }
        }

        private SharePointContentType LoadContentTypeFields(TreeNode node, SharePointWeb web)
        {
            var info = (TreeNodeInfo)node.Tag;
            var contentType = (SharePointContentType)info.Tag;
            // Null means the fields are not loaded yet; an empty list that has been loaded stays
            // cached and is not fetched again.
            if (contentType.Fields == null)
            {
                // Site content types are read through the web repository. Every other node type
                // takes the list path, with the list found by climbing from the node.
                if (info.NodeType == TreeNodeType.SiteContentType)
                {
                    this.webRepository.LoadContentTypeFields(contentType, web.Url);
                }
                else
                {
                    this.listRepository.LoadListContentTypeFields(FindTag<SharePointList>(node, TreeNodeType.List), contentType, web.Url);
                }
            }

            return contentType;
        }

        private IEnumerable<TreeNodeInfo> FieldNodes(SharePointList list, SharePointWeb web, System.Func<SharePointField, bool> rule)
        {
            if (list.Fields == null)
            {
                this.listRepository.LoadListFields(list, web.Url);
            }

            return list.Fields.Where(rule).Select(f => new TreeNodeInfo(f.DisplayName, TreeNodeType.ListField, f));
        }

        /// <summary>
        /// A tree node for the info; nodes that can have children get a placeholder child so
        /// that they show as expandable until their children are loaded.
        /// </summary>
        private static TreeNode CreateNode(TreeNodeInfo info)
        {
            var node = new TreeNode(info.Title) { Tag = info };
            // These four types are leaves and get no placeholder, so they show no expander.
            // SiteContentType is one of them, even though LoadContentType can load its fields.
            // Every other type gets an empty, untagged child that LoadChildren later removes.
            if (info.NodeType != TreeNodeType.SiteContentType
                && info.NodeType != TreeNodeType.ListView
                && info.NodeType != TreeNodeType.ListField
                && info.NodeType != TreeNodeType.ListContentTypeField)
            {
                node.Nodes.Add(new TreeNode());
            }

            return node;
        }
    }
}
