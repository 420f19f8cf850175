namespace SharePointUtilitiesForDevelopers.Repository
{
    /// <summary>
    /// Reads a SharePoint site.
    /// </summary>
    public interface ISharePointWebRepository
    {
        /// <summary>
        /// Fills web.Lists with the site's lists.
        /// </summary>
        void LoadWebLists(SharePointWeb web);

        /// <summary>
        /// Fills web.ContentTypes with the site's content types.
        /// </summary>
        void LoadWebContentTypes(SharePointWeb web);

        /// <summary>
        /// Fills the Fields of a site content type.
        /// </summary>
        void LoadContentTypeFields(SharePointContentType contentType, string webUrl);
    }
}
