/*
 * Loads site-level data through SharePointSoapClient: the list collection from Lists.asmx, and the
 * content types and their fields from Webs.asmx. Each method makes one call, and its result
 * replaces the target collection on the web or content type.
 */
using System.Linq;

namespace SharePointUtilitiesForDevelopers.Repository
{
    /// <summary>
    /// Reads a SharePoint site through Lists.asmx and Webs.asmx.
    /// </summary>
    public class SharePointWebRepository : ISharePointWebRepository
    {
        public void LoadWebLists(SharePointWeb web)
        {
            var result = SharePointSoapClient.Call(web.Url, "Lists", "GetListCollection");
            // Only ID, Name, Title and Hidden are read here; a list's views, fields and content
            // types are left for SharePointListRepository to load later.
            web.Lists = SharePointXml.Children(result, "List")
                .Select(l => new SharePointList
                                 {
                                     Id = (string)l.Attribute("ID"),
                                     Name = (string)l.Attribute("Name"),
                                     Title = (string)l.Attribute("Title"),
                                     Hidden = SharePointXml.Flag(l, "Hidden")
                                 })
                .ToList();
        }

        public void LoadWebContentTypes(SharePointWeb web)
        {
            var result = SharePointSoapClient.Call(web.Url, "Webs", "GetContentTypes");
            web.ContentTypes = SharePointXml.Children(result, "ContentType").Select(SharePointXml.ToContentType).ToList();
        }

        public void LoadContentTypeFields(SharePointContentType contentType, string webUrl)
        {
            var result = SharePointSoapClient.Call(webUrl, "Webs", "GetContentType", "contentTypeId", contentType.Id);
            contentType.Fields = SharePointXml.Fields(result);
        }
    }
}
