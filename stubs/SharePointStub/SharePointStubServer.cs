// A stand-in for a SharePoint server: it is not SharePoint. It answers nine operations of
// SharePoint's SOAP web services (Lists.asmx, Views.asmx, Webs.asmx) from a site file, for any
// site path below http://localhost:{port}/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace SharePointStub
{
    /// <summary>
    /// The stand-in's HTTP server.
    /// </summary>
    public class SharePointStubServer : IDisposable
    {
        private static readonly XNamespace Soap = "http://schemas.microsoft.com/sharepoint/soap/";
        private static readonly XNamespace Envelope = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Rowset = "urn:schemas-microsoft-com:rowset";
        private static readonly XNamespace RowsetSchema = "#RowsetSchema";

        /// <summary>
        /// The service that answers each operation.
        /// </summary>
        private static readonly Dictionary<string, string> Services = new Dictionary<string, string>
        {
            { "GetListCollection", "lists" }, { "GetList", "lists" }, { "GetListContentTypes", "lists" },
            { "GetListContentType", "lists" }, { "GetListItems", "lists" }, { "GetViewCollection", "views" },
            { "GetView", "views" }, { "GetContentTypes", "webs" }, { "GetContentType", "webs" }
        };

        private readonly HttpListener listener = new HttpListener();
        private readonly XElement site;

        /// <summary>
        /// A server on localhost at the port, serving the site file (site.xml in the program
        /// folder when null).
        /// </summary>
        public SharePointStubServer(int port, string siteFile)
        {
            this.site = XElement.Load(siteFile ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site.xml"));
            this.listener.Prefixes.Add("http://localhost:" + port + "/");
        }

        public void Start()
        {
            this.listener.Start();
            new Thread(this.Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            this.listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = this.listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                ThreadPool.QueueUserWorkItem(_ => this.Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            XElement body;
            try
            {
                var call = XElement.Load(context.Request.InputStream).Element(Envelope + "Body").Elements().First();
                var operation = call.Name.LocalName;
                string service;
                if (!Services.TryGetValue(operation, out service)
                    || !context.Request.Url.AbsolutePath.EndsWith("/_vti_bin/" + service + ".asmx", StringComparison.OrdinalIgnoreCase))
                {
                    throw new InvalidOperationException("The operation " + operation + " is not served at " + context.Request.Url.AbsolutePath + ".");
                }

                body = new XElement(Soap + (operation + "Response"), new XElement(Soap + (operation + "Result"), this.Answer(operation, call)));
            }
            catch (Exception ex)
            {
                context.Response.StatusCode = 500;
                body = new XElement(
                    Envelope + "Fault",
                    new XElement("faultcode", "soap:Server"),
                    new XElement("faultstring", "The server could not complete the request."),
                    new XElement("detail", new XElement(Soap + "errorstring", ex.Message)));
            }

            var content = Encoding.UTF8.GetBytes(
                new XElement(Envelope + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Envelope), new XElement(Envelope + "Body", body)).ToString(SaveOptions.DisableFormatting));
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = content.Length;
            context.Response.OutputStream.Write(content, 0, content.Length);
            context.Response.Close();
        }

        private object Answer(string operation, XElement call)
        {
            switch (operation)
            {
                case "GetListCollection":
                    return new XElement(Soap + "Lists", this.site.Element("Lists").Elements("List").Select(Summary));
                case "GetList":
                    var list = this.FindList(call);
                    return new XElement(Soap + "List", list.Attributes(), InSoap(list.Element("Fields")));
                case "GetListContentTypes":
                    return new XElement(Soap + "ContentTypes", this.FindList(call).Element("ContentTypes").Elements().Select(Summary));
                case "GetListContentType":
                    return InSoap(FindContentType(this.FindList(call), call));
                case "GetListItems":
                    return this.GetListItems(call);
                case "GetViewCollection":
                    return new XElement(Soap + "Views", this.FindList(call).Element("Views").Elements().Select(Summary));
                case "GetView":
                    return InSoap(FindView(this.FindList(call), Parameter(call, "viewName")));
                case "GetContentTypes":
                    return new XElement(Soap + "ContentTypes", this.site.Element("ContentTypes").Elements().Select(Summary));
                default:
                    return InSoap(FindContentType(this.site, call));
            }
        }

        /// <summary>
        /// The list's items: viewName picks the view (the default view when empty), whose query,
        /// view fields and row limit apply where the call gives none. A Where of one Eq filters.
        /// </summary>
        private XElement GetListItems(XElement call)
        {
            // The call's queryOptions and webID are never read, so paging, folder and date options
            // have no effect in this stub, unlike SharePoint, which applies them.
            var list = this.FindList(call);
            var view = FindView(list, Parameter(call, "viewName"));
            var query = Child(Child(call, "query"), "Query") ?? Child(view, "Query");
            var viewFields = Child(Child(call, "viewFields"), "ViewFields") ?? Child(view, "ViewFields");
            var rowLimit = Parameter(call, "rowLimit") ?? (string)Child(view, "RowLimit");

            var rows = list.Element("Rows").Elements("Row");
            // Only an Eq placed directly under Where filters, comparing the row attribute's text
            // exactly with the value. Other operators, And/Or groups and OrderBy are ignored,
            // whereas SharePoint's GetListItems evaluates the whole CAML query.
            var eq = Child(Child(query, "Where"), "Eq");
            if (eq != null)
            {
                var fieldName = (string)Child(eq, "FieldRef").Attribute("Name");
                var value = (string)Child(eq, "Value");
                rows = rows.Where(r => (string)r.Attribute(fieldName) == value);
            }

            if (!string.IsNullOrEmpty(rowLimit))
            {
                rows = rows.Take(int.Parse(rowLimit));
            }

            var fieldNames = viewFields == null ? null : viewFields.Elements().Select(f => (string)f.Attribute("Name")).ToList();
            var zRows = rows
                .Select(r => new XElement(
                    RowsetSchema + "row",
                    r.Attributes()
                        .Where(a => fieldNames == null || fieldNames.Contains(a.Name.LocalName))
                        .Select(a => new XAttribute("ows_" + a.Name.LocalName, a.Value))))
                .ToList();

            return new XElement(
                Soap + "listitems",
                new XAttribute(XNamespace.Xmlns + "rs", Rowset),
                new XAttribute(XNamespace.Xmlns + "z", RowsetSchema),
                new XElement(Rowset + "data", new XAttribute("ItemCount", zRows.Count), zRows));
        }

        /// <summary>
        /// The list named by the call's listName, by ID or title.
        /// </summary>
        private XElement FindList(XElement call)
        {
            var name = Parameter(call, "listName") ?? string.Empty;
            var list = this.site.Element("Lists").Elements("List").FirstOrDefault(
                l => string.Equals((string)l.Attribute("ID"), name, StringComparison.OrdinalIgnoreCase)
                     || string.Equals((string)l.Attribute("Title"), name, StringComparison.OrdinalIgnoreCase));
            if (list == null)
            {
                throw new InvalidOperationException("List does not exist.");
            }

            return list;
        }

        private static XElement FindView(XElement list, string viewName)
        {
            var view = list.Element("Views").Elements().FirstOrDefault(
                v => string.IsNullOrEmpty(viewName)
                    ? (string)v.Attribute("DefaultView") == "TRUE"
                    : string.Equals((string)v.Attribute("Name"), viewName, StringComparison.OrdinalIgnoreCase));
            if (view == null)
            {
                throw new InvalidOperationException("The specified view is invalid.");
            }

            return view;
        }

        private static XElement FindContentType(XElement parent, XElement call)
        {
            var id = Parameter(call, "contentTypeId");
            var contentType = parent.Element("ContentTypes").Elements().FirstOrDefault(c => (string)c.Attribute("ID") == id);
            if (contentType == null)
            {
                throw new InvalidOperationException("Content type not found.");
            }

            return contentType;
        }

        /// <summary>
        /// The text of a call's parameter; null when it is not given.
        /// </summary>
        private static string Parameter(XElement call, string name)
        {
            var parameter = Child(call, name);
            return parameter == null ? null : parameter.Value;
        }

        /// <summary>
        /// The first child with the local name, whatever its namespace; null for a null parent.
        /// </summary>
        private static XElement Child(XElement parent, string localName)
        {
            return parent == null ? null : parent.Elements().FirstOrDefault(e => e.Name.LocalName == localName);
        }

        /// <summary>
        /// The element with its attributes only.
        /// </summary>
        private static XElement Summary(XElement element)
        {
            return new XElement(Soap + element.Name.LocalName, element.Attributes());
        }

        /// <summary>
        /// A copy of the element in SharePoint's namespace, as its services answer.
        /// </summary>
        private static XElement InSoap(XElement element)
        {
            return new XElement(Soap + element.Name.LocalName, element.Attributes(), element.Nodes().Select(n => n is XElement ? InSoap((XElement)n) : n));
        }
    }
}
