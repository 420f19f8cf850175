using System.Collections.Generic;
using System.Xml.Linq;

namespace SharePointUtilitiesForDevelopers.Repository
{
    /// <summary>
    /// Reads the lists of a SharePoint site.
    /// </summary>
    public interface ISharePointListRepository
    {
        /// <summary>
        /// Fills list.Views, with their query, view fields and row limit, and list.DefaultView.
        /// </summary>
        void LoadListViews(SharePointList list, string webUrl);

        /// <summary>
        /// Fills list.Fields.
        /// </summary>
        void LoadListFields(SharePointList list, string webUrl);

        /// <summary>
        /// Fills list.ContentTypes.
        /// </summary>
        void LoadListContentTypes(SharePointList list, string webUrl);

        /// <summary>
        /// Fills the Fields of one of the list's content types.
        /// </summary>
        void LoadListContentTypeFields(SharePointList list, SharePointContentType contentType, string webUrl);

        /// <summary>
        /// Gets the z:row elements of a list's items. Query, view fields and query options are
        /// XML text; empty text is not sent.
        /// </summary>
        List<XElement> GetListItems(string webUrl, string listName, string viewName, string query, string viewFields, int? rowLimit, string queryOptions, string webId);
    }
}
