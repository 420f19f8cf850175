using System.Collections.Generic;
using System.Xml.Linq;

namespace SharePointUtilitiesForDevelopers
{
    /// <summary>
    /// A SharePoint site, addressed by its URL.
    /// </summary>
    public class SharePointWeb
    {
        /// <summary>
        /// The site URL, e.g. http://server/sites/site.
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// The site's lists; null until loaded.
        /// </summary>
        public List<SharePointList> Lists { get; set; }

        /// <summary>
        /// The site's content types; null until loaded.
        /// </summary>
        public List<SharePointContentType> ContentTypes { get; set; }
    }

    /// <summary>
    /// A SharePoint list.
    /// </summary>
    public class SharePointList
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Title { get; set; }

        public bool Hidden { get; set; }

        /// <summary>
        /// The list's views; null until loaded.
        /// </summary>
        public List<SharePointListView> Views { get; set; }

        /// <summary>
        /// The instance among Views that is the list's default view.
        /// </summary>
        public SharePointListView DefaultView { get; set; }

        /// <summary>
        /// The list's fields; null until loaded.
        /// </summary>
        public List<SharePointField> Fields { get; set; }

        /// <summary>
        /// The list's content types; null until loaded.
        /// </summary>
        public List<SharePointContentType> ContentTypes { get; set; }
    }

    /// <summary>
    /// A view of a SharePoint list.
    /// </summary>
    public class SharePointListView
    {
        /// <summary>
        /// The view's name, which GetListItems takes as viewName.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The text shown for the view.
        /// </summary>
        public string FormattedName { get; set; }

        public XElement QueryDefinition { get; set; }

        public XElement ViewFieldsDefinition { get; set; }

        public int? RowLimit { get; set; }
    }

    /// <summary>
    /// A field of a SharePoint list or content type.
    /// </summary>
    public class SharePointField
    {
        public string DisplayName { get; set; }

        public string StaticName { get; set; }

        public bool Hidden { get; set; }

        public bool ReadOnly { get; set; }

        /// <summary>
        /// Where the field comes from; SharePoint's own fields name http://schemas.microsoft.com/sharepoint/v3.
        /// </summary>
        public string SourceID { get; set; }
    }

    /// <summary>
    /// A SharePoint content type of a site or a list.
    /// </summary>
    public class SharePointContentType
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Group { get; set; }

        /// <summary>
        /// The content type's fields; null until loaded.
        /// </summary>
        public List<SharePointField> Fields { get; set; }
    }
}
