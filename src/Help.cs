using System.Collections.Generic;
using System.Windows.Forms;
using SharePointUtilitiesForDevelopers.Client.Properties;
using SharePointUtilitiesForDevelopers.Client.Strategies;
using SharePointUtilitiesForDevelopers.Client.Forms;

namespace SharePointUtilitiesForDevelopers.Client
{
    /// <summary>
    /// The explicit values fix each kind's number, so reordering members keeps existing numbers.
    /// </summary>
    public enum TreeNodeType
    {
        Site = 0,
        SiteContentTypes = 1,
        SiteContentType = 2,
        SiteLists = 3,
        List = 4,
        ListViews = 5,
        ListView = 6,
        ListFields = 7,
        ListField = 8,
        ListCustomFields = 9,
        ListAllFields = 10,
        ListContentTypes = 11,
        ListContentType = 12,
        ListContentTypeFields = 13,
        ListContentTypeField = 14
    }

    public static class Help
    {
        public static void Search(System.Windows.Forms.Control owner, string search)
        {
            // Resources.HelpSearchUrl is a format string whose {0} receives the search text
            // escaped for a URL; braces inside that resource would make Format throw.
            System.Windows.Forms.Help.ShowHelp(owner, string.Format(Resources.HelpSearchUrl, System.Uri.EscapeDataString(search)));
        }
    }
}
