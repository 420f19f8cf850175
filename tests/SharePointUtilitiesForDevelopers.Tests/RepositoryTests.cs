/*
 * Tests the web and list repositories directly against the stub site, with no forms involved.
 * Repositories come from ServiceLocator, and each load call fills collections on the SharePointWeb
 * or SharePointList object it is given. LoadList is the common first step: it loads a web's lists
 * and picks one by title, which later calls such as the views, fields and items loads build on.
 */
using System;
using System.Linq;
using SharePointUtilitiesForDevelopers.Repository;
using Xunit;

namespace SharePointUtilitiesForDevelopers.Tests
{
    [Collection("stub")]
    public class RepositoryTests
    {
        private readonly StubSite site;
        /// <summary>
        /// Resolved per test-class instance through ServiceLocator, so the tests use whatever
        /// implementation is registered there.
        /// </summary>
        private readonly ISharePointWebRepository webRepository = ServiceLocator.Resolve<ISharePointWebRepository>();
        private readonly ISharePointListRepository listRepository = ServiceLocator.Resolve<ISharePointListRepository>();

        public RepositoryTests(StubSite site)
        {
            this.site = site;
        }

        /// <summary>
        /// A web carrying only its URL is enough to load its lists; Single throws if the title is
        /// missing.
        /// </summary>
        private SharePointList LoadList(string title)
        {
            var web = new SharePointWeb { Url = this.site.Url };
            this.webRepository.LoadWebLists(web);
            return web.Lists.Single(l => l.Title == title);
        }

        [Fact]
        public void ListsCarryTheirHiddenFlag()
        {
            var web = new SharePointWeb { Url = this.site.Url };
            this.webRepository.LoadWebLists(web);

            Assert.Equal(new[] { "Tasks", "Contacts", "Workflow History" }, web.Lists.Select(l => l.Title));
            // The hidden flag is carried per list, and the ID keeps its braces.
            Assert.Equal(new[] { false, false, true }, web.Lists.Select(l => l.Hidden));
            Assert.Equal("{6a1f3b2e-1c4d-4e5f-8a9b-0c1d2e3f4a5b}", web.Lists[0].Id);
        }

        [Fact]
        public void ViewsCarryQueryViewFieldsAndRowLimitAndTheDefault()
        {
            var list = this.LoadList("Tasks");
            this.listRepository.LoadListViews(list, this.site.Url);

            Assert.Equal(new[] { "All Tasks", "Open Tasks" }, list.Views.Select(v => v.FormattedName));
            // DefaultView is the same instance as the first entry in Views, not an equal copy.
            Assert.Same(list.Views[0], list.DefaultView);
            var open = list.Views[1];
            // Name holds the view's braced ID, while FormattedName holds its title.
            Assert.Equal("{b1c2d3e4-f5a6-4b7c-9d8e-0f1a2b3c4d5e}", open.Name);
            Assert.Equal("<Query><Where><Eq><FieldRef Name=\"Status\" /><Value Type=\"Choice\">Open</Value></Eq></Where></Query>", open.QueryDefinition.ToString(System.Xml.Linq.SaveOptions.DisableFormatting));
            Assert.Equal(new[] { "Title", "Status" }, open.ViewFieldsDefinition.Elements("FieldRef").Select(f => (string)f.Attribute("Name")));
            Assert.Equal(2, open.RowLimit);
        }

        [Fact]
        public void FieldsAndContentTypesLoad()
        {
            var list = this.LoadList("Tasks");
            this.listRepository.LoadListFields(list, this.site.Url);
            this.listRepository.LoadListContentTypes(list, this.site.Url);
            // ContentTypes must be loaded first, because the fields call takes ContentTypes[0].
            this.listRepository.LoadListContentTypeFields(list, list.ContentTypes[0], this.site.Url);
            var web = new SharePointWeb { Url = this.site.Url };
            this.webRepository.LoadWebContentTypes(web);
            var contact = web.ContentTypes.Single(c => c.Name == "Contact");
            this.webRepository.LoadContentTypeFields(contact, this.site.Url);

            // All six fields load, including hidden and read-only ones.
            Assert.Equal(6, list.Fields.Count);
            var order = list.Fields.Single(f => f.StaticName == "Order");
            Assert.True(order.Hidden);
            Assert.False(order.ReadOnly);
            Assert.True(list.Fields.Single(f => f.StaticName == "Modified").ReadOnly);
            // Exactly one field has a SourceID other than the standard schema URI: the custom
            // Effort field.
            Assert.Equal("Effort (days)", list.Fields.Single(f => f.SourceID != "http://schemas.microsoft.com/sharepoint/v3").DisplayName);
            Assert.Equal("Task", list.ContentTypes.Single().Name);
            // Content type fields carry static names, so the same field appears here as "Effort"
            // rather than by its display name.
            Assert.Equal(new[] { "Title", "Status", "Effort" }, list.ContentTypes[0].Fields.Select(f => f.StaticName));
            Assert.Equal(new[] { "Item", "Document", "Contact", "Task" }, web.ContentTypes.Select(c => c.Name));
            Assert.Equal("Document Content Types", web.ContentTypes[1].Group);
            Assert.Equal(new[] { "Last Name", "First Name", "E-mail Address" }, contact.Fields.Select(f => f.DisplayName));
        }

        [Fact]
        public void ItemsHonourRowLimitViewFieldsAndQuery()
        {
            var list = this.LoadList("Tasks");

            // With every filter argument null, all six items come back.
            var all = this.listRepository.GetListItems(this.site.Url, list.Id, null, null, null, null, null, null);
            // The third argument is empty, followed by a Done-status query, ID and Title as view
            // fields, a row limit of 2, default query options and null.
            var limited = this.listRepository.GetListItems(
                this.site.Url, list.Id, string.Empty,
                "<Query><Where><Eq><FieldRef Name=\"Status\" /><Value Type=\"Choice\">Done</Value></Eq></Where></Query>",
                "<ViewFields><FieldRef Name=\"ID\" /><FieldRef Name=\"Title\" /></ViewFields>",
                2,
                new SharePointQueryOptions().ToQueryOptionsXElement().ToString(),
                null);
            // The table's columns follow the requested view fields.
            var table = limited.ToDataTable();

            Assert.Equal(6, all.Count);
            Assert.Equal(new[] { "ID", "Title" }, table.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
            // Only items 1 and 5 are returned, in that order, under the Done query and the row
            // limit of 2.
            Assert.Equal(new[] { "1", "5" }, table.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["ID"]));
        }

        [Fact]
        public void UnknownListRaisesSharePointsMessage()
        {
            // An unknown list makes the load throw InvalidOperationException carrying the server's
            // own message text.
            var ex = Assert.Throws<InvalidOperationException>(() => this.listRepository.LoadListFields(new SharePointList { Id = "{00000000-0000-0000-0000-000000000000}" }, this.site.Url));

            Assert.Equal("List does not exist.", ex.Message);
        }
    }
}
