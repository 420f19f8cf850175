using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;

namespace SharePointUtilitiesForDevelopers
{
    /// <summary>
    /// Conversions between the model and the XML that SharePoint's web services take and give.
    /// </summary>
    public static class SharePointExtensions
    {
        /// <summary>
        /// Reads a CAML QueryOptions element. Throws FormatException for another element or a
        /// value that does not parse.
        /// </summary>
        public static SharePointQueryOptions ToSharePointQueryOptions(this XElement queryOptions)
        {
            if (queryOptions.Name.LocalName != "QueryOptions")
            {
                throw new FormatException("The root element must be QueryOptions, not " + queryOptions.Name.LocalName + ".");
            }

            var result = new SharePointQueryOptions();
            var element = queryOptions.Element("DateInUtc");
            if (element != null)
            {
                result.DateInUtc = bool.Parse(element.Value);
            }

            element = queryOptions.Element("IncludeMandatoryColumns");
            if (element != null)
            {
                result.IncludeMandatoryColumns = bool.Parse(element.Value);
            }

            element = queryOptions.Element("ViewAttributes");
            result.ViewAttributesScopeRecursive = element != null && (string)element.Attribute("Scope") == "Recursive";

            element = queryOptions.Element("Paging");
            if (element != null)
            {
                result.PagingListItemCollectionPositionNext = (string)element.Attribute("ListItemCollectionPositionNext");
            }

            element = queryOptions.Element("Folder");
            if (element != null)
            {
                result.Folder = element.Value;
            }

            element = queryOptions.Element("MeetingInstanceID");
            if (element != null)
            {
                result.MeetingInstanceID = int.Parse(element.Value);
            }

            return result;
        }

        /// <summary>
        /// Writes the options as a CAML QueryOptions element. The two flags are always written;
        /// the other options only when set.
        /// </summary>
        public static XElement ToQueryOptionsXElement(this SharePointQueryOptions options)
        {
            var result = new XElement(
                "QueryOptions",
                new XElement("DateInUtc", options.DateInUtc ? "TRUE" : "FALSE"),
                new XElement("IncludeMandatoryColumns", options.IncludeMandatoryColumns ? "TRUE" : "FALSE"));

            if (options.ViewAttributesScopeRecursive)
            {
                result.Add(new XElement("ViewAttributes", new XAttribute("Scope", "Recursive")));
            }

            if (!string.IsNullOrEmpty(options.PagingListItemCollectionPositionNext))
            {
                result.Add(new XElement("Paging", new XAttribute("ListItemCollectionPositionNext", options.PagingListItemCollectionPositionNext)));
            }

            if (!string.IsNullOrEmpty(options.Folder))
            {
                result.Add(new XElement("Folder", options.Folder));
            }

            if (options.MeetingInstanceID != 0)
            {
                result.Add(new XElement("MeetingInstanceID", options.MeetingInstanceID));
            }

            return result;
        }

        /// <summary>
        /// Parses query options text; empty text gives null.
        /// </summary>
        public static XElement ToQueryOptionsXElement(this string queryOptions)
        {
            return string.IsNullOrEmpty(queryOptions) ? null : XElement.Parse(queryOptions);
        }

        /// <summary>
        /// Turns the z:row elements of a GetListItems answer into a table with one text column
        /// per ows_ attribute, named without the prefix.
        /// </summary>
        public static DataTable ToDataTable(this IEnumerable<XElement> rows)
        {
            var table = new DataTable();
            var owsRows = rows
                .Select(r => r.Attributes().Where(a => a.Name.LocalName.StartsWith("ows_", StringComparison.Ordinal)).ToList())
                .ToList();
            foreach (var attribute in owsRows.SelectMany(r => r))
            {
                var column = attribute.Name.LocalName.Substring(4);
                if (!table.Columns.Contains(column))
                {
                    table.Columns.Add(column);
                }
            }

            foreach (var row in owsRows)
            {
                var dataRow = table.NewRow();
                foreach (var attribute in row)
                {
                    dataRow[attribute.Name.LocalName.Substring(4)] = attribute.Value;
                }

                table.Rows.Add(dataRow);
            }

            return table;
        }
    }
}
