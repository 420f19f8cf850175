using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SharePointUtilitiesForDevelopers.Repository
{
    /// <summary>
    /// Reads the model out of the XML that SharePoint's web services answer.
    /// </summary>
    internal static class SharePointXml
    {
        /// <summary>
        /// The descendants with the given local name, whatever their namespace.
        /// </summary>
        public static IEnumerable<XElement> Children(XElement parent, string localName)
        {
            return parent.Descendants().Where(e => e.Name.LocalName == localName);
        }

        /// <summary>
        /// True when the attribute reads TRUE, in any case.
        /// </summary>
        public static bool Flag(XElement element, string attributeName)
        {
            return string.Equals((string)element.Attribute(attributeName), "TRUE", StringComparison.OrdinalIgnoreCase);
        }

        public static List<SharePointField> Fields(XElement parent)
        {
            return Children(parent, "Field")
                .Select(f => new SharePointField
                                 {
                                     DisplayName = (string)f.Attribute("DisplayName"),
                                     StaticName = (string)f.Attribute("StaticName"),
                                     Hidden = Flag(f, "Hidden"),
                                     ReadOnly = Flag(f, "ReadOnly"),
                                     SourceID = (string)f.Attribute("SourceID")
                                 })
                .ToList();
        }

        public static SharePointContentType ToContentType(XElement contentType)
        {
            return new SharePointContentType
                       {
                           Id = (string)contentType.Attribute("ID"),
                           Name = (string)contentType.Attribute("Name"),
                           Description = (string)contentType.Attribute("Description"),
                           Group = (string)contentType.Attribute("Group")
                       };
        }

        /// <summary>
        /// A copy of the element with every name in no namespace, as the query boxes show CAML.
        /// </summary>
        public static XElement WithoutNamespace(XElement element)
        {
            return new XElement(
                element.Name.LocalName,
                element.Attributes().Where(a => !a.IsNamespaceDeclaration).Select(a => new XAttribute(a.Name.LocalName, a.Value)),
                element.Nodes().Select(n => n is XElement ? WithoutNamespace((XElement)n) : n));
        }
    }
}
