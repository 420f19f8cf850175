/*
 * Builds a SOAP 1.1 envelope for one operation and POSTs it to the site's _vti_bin/{service}.asmx
 * endpoint with the running process's default credentials. It returns the single {operation}Result
 * element of the answer. An error that comes back as an XML body is turned into an
 * InvalidOperationException carrying the message from the fault.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace SharePointUtilitiesForDevelopers.Repository
{
    /// <summary>
    /// Calls SharePoint's SOAP web services (_vti_bin/*.asmx) with the current user's credentials.
    /// </summary>
    internal static class SharePointSoapClient
    {
        public static readonly XNamespace Soap = "http://schemas.microsoft.com/sharepoint/soap/";
        private static readonly XNamespace Envelope = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>
        /// Calls an operation and returns its {operation}Result element. Parameters come as name
        /// and value pairs; a value is text or an XElement, and a null or empty one is not sent.
        /// A soap:Fault becomes an InvalidOperationException with the fault's errorstring.
        /// </summary>
        public static XElement Call(string webUrl, string service, string operation, params object[] parameters)
        {
            var body = new XElement(Soap + operation);
            // Parameters are read in pairs: index i is the name and i + 1 the value. For example
            // ("listName", "Docs", "viewName", "") sends only listName. An odd count makes
            // parameters[i + 1] throw IndexOutOfRangeException.
            for (var i = 0; i < parameters.Length; i += 2)
            {
                // The as-string test drops only empty strings and lets XElement values through; an
                // XElement becomes a child element, and text becomes the element's content.
                if (parameters[i + 1] != null && parameters[i + 1] as string != string.Empty)
                {
                    body.Add(new XElement(Soap + (string)parameters[i], parameters[i + 1]));
                }
            }

            var envelope = new XElement(Envelope + "Envelope", new XElement(Envelope + "Body", body));
            var content = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));

            var request = (HttpWebRequest)WebRequest.Create(webUrl.TrimEnd('/') + "/_vti_bin/" + service + ".asmx");
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            request.Headers.Add("SOAPAction", "\"" + Soap.NamespaceName + operation + "\"");
            request.UseDefaultCredentials = true;
            request.ContentLength = content.Length;
            using (var stream = request.GetRequestStream())
            {
                stream.Write(content, 0, content.Length);
            }

            try
            {
                using (var response = request.GetResponse())
                {
                    // Single throws InvalidOperationException when the answer holds no Result
                    // element, or more than one.
                    return Load(response).Descendants(Soap + (operation + "Result")).Single();
                }
            }
            catch (WebException ex) when (ex.Response != null && ex.Response.ContentType != null && ex.Response.ContentType.Contains("xml"))
            {
                // Only WebExceptions with an XML body reach this handler; others, such as a
                // timeout with no response, pass through unchanged. The errorstring in the fault
                // detail is preferred, with faultstring as the fallback.
                var fault = Load(ex.Response).Descendants().First(e => e.Name.LocalName == "Fault");
                var message = fault.Descendants().FirstOrDefault(e => e.Name.LocalName == "errorstring")
                              ?? fault.Element("faultstring");
                throw new InvalidOperationException(message.Value.Trim(), ex);
            }
        }

        private static XDocument Load(WebResponse response)
        {
            using (var stream = response.GetResponseStream())
            {
                return XDocument.Load(stream);
            }
        }
    }
}
