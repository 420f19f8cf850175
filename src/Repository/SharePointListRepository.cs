/*
 * Fills the model objects of one SharePoint list by calling Lists.asmx and Views.asmx through
 * SharePointSoapClient and reading the answers with SharePointXml. Each Load method replaces one
 * collection on the list or content type it is given, always addressing the list by list.Id as
 * listName. GetListItems instead hands back the raw row elements.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SharePointUtilitiesForDevelopers.Repository
{
    /// <summary>
    /// Reads SharePoint lists through Lists.asmx and Views.asmx.
    /// </summary>
    public class SharePointListRepository : ISharePointListRepository
    {
        public void LoadListViews(SharePointList list, string webUrl)
        {
            var collection = SharePointSoapClient.Call(webUrl, "Views", "GetViewCollection", "listName", list.Id);
            var views = new List<SharePointListView>();
            foreach (var summary in SharePointXml.Children(collection, "View"))
            {
                var name = (string)summary.Attribute("Name");
                // The summary supplies only Name, DisplayName and DefaultView; the query, view
                // fields and row limit come from a separate GetView call per view, so a list with
                // 5 views costs 6 requests.
                var view = SharePointSoapClient.Call(webUrl, "Views", "GetView", "listName", list.Id, "viewName", name);
                // Children searches every descendant by local name, so this takes the first Query
                // anywhere in the answer; a view without one gets a null QueryDefinition.
                var query = SharePointXml.Children(view, "Query").FirstOrDefault();
                var viewFields = SharePointXml.Children(view, "ViewFields").FirstOrDefault();
                var rowLimit = SharePointXml.Children(view, "RowLimit").FirstOrDefault();
                var listView = new SharePointListView
                                   {
                                       Name = name,
                                       FormattedName = (string)summary.Attribute("DisplayName"),
                                       QueryDefinition = query == null ? null : SharePointXml.WithoutNamespace(query),
                                       ViewFieldsDefinition = viewFields == null ? null : SharePointXml.WithoutNamespace(viewFields),
                                       RowLimit = rowLimit == null ? (int?)null : int.Parse(rowLimit.Value)
                                   };
                views.Add(listView);
                // If several summaries carry the flag, the last one wins; if none does,
                // DefaultView keeps whatever it held before.
                if (SharePointXml.Flag(summary, "DefaultView"))
                {
                    list.DefaultView = listView;
                }
            }

            // Assigned only after every view has loaded, so a failure partway through leaves the
            // list's previous Views in place.
            list.Views = views;
        }

        public void LoadListFields(SharePointList list, string webUrl)
        {
            var result = SharePointSoapClient.Call(webUrl, "Lists", "GetList", "listName", list.Id);
            list.Fields = SharePointXml.Fields(result);
        }

        public void LoadListContentTypes(SharePointList list, string webUrl)
        {
            var result = SharePointSoapClient.Call(webUrl, "Lists", "GetListContentTypes", "listName", list.Id);
            list.ContentTypes = SharePointXml.Children(result, "ContentType").Select(SharePointXml.ToContentType).ToList();
        }

        public void LoadListContentTypeFields(SharePointList list, SharePointContentType contentType, string webUrl)
        {
            var result = SharePointSoapClient.Call(webUrl, "Lists", "GetListContentType", "listName", list.Id, "contentTypeId", contentType.Id);
            contentType.Fields = SharePointXml.Fields(result);
        }

        public List<XElement> GetListItems(string webUrl, string listName, string viewName, string query, string viewFields, int? rowLimit, string queryOptions, string webId)
        {
            // Call leaves out null values, so the nulls that Parse returns for empty query, view
            // fields or options are not sent, and neither is a missing row limit.
            var result = SharePointSoapClient.Call(
                webUrl,
                "Lists",
                "GetListItems",
                "listName", listName,
                "viewName", viewName,
                "query", Parse(query),
                "viewFields", Parse(viewFields),
                "rowLimit", rowLimit.HasValue ? rowLimit.ToString() : null,
                "queryOptions", Parse(queryOptions),
                "webID", webId);
            // Matching the local name "row" anywhere under the result finds the z:row elements
            // without naming their namespace.
            return SharePointXml.Children(result, "row").ToList();
        }

        private static XElement Parse(string xml)
        {
            // XElement.Parse throws XmlException on malformed text, and that happens before any
            // request is sent.
            return string.IsNullOrEmpty(xml) ? null : XElement.Parse(xml);
        }
    }
}
