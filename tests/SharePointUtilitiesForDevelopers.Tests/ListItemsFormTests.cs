/*
 * Drives ListItemsForm through MainForm against the shared stub site. Each test opens the site,
 * selects a tree node by a path of titles, clicks Get List Items and checks the dialog that opens
 * inside a callback. The starting node decides which list and view the dialog binds first.
 * FormDriver's Get looks up controls by name, WithDialog hands over a dialog that a click opens,
 * and AnsweringMessageBoxes answers prompts and counts them. The help test swaps the Mono help
 * viewer for a shell script that records the URL it receives.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using SharePointUtilitiesForDevelopers.Client.Forms;
using SharePointUtilitiesForDevelopers.Client.Properties;
using Xunit;

namespace SharePointUtilitiesForDevelopers.Tests
{
    /// <summary>
    /// The "stub" collection shares one StubSite with the other site-backed test classes, and xUnit
    /// runs the tests of one collection one after another.
    /// </summary>
    [Collection("stub")]
    public class ListItemsFormTests
    {
        private readonly StubSite site;

        /// <summary>
        /// xUnit passes in the collection's StubSite fixture.
        /// </summary>
        public ListItemsFormTests(StubSite site)
        {
            this.site = site;
        }

        /// <summary>
        /// Opens the site in the main window, selects the node at the path of titles below the
        /// site node, and runs handle on the ListItemsForm that Get List Items opens.
        /// </summary>
        private void FromMainForm(Action<ListItemsForm> handle, params string[] path)
        {
            // The main form is disposed once handle returns, so every assertion has to happen
            // inside the callback.
            using (var main = new MainForm())
            {
                main.Show();
                // Opening the site puts the site node at Nodes[0] of the tree, which the walk
                // below starts from.
                main.Get<TextBox>("siteUrlTextBox").Text = this.site.Url;
                main.Get<Button>("openButton").PerformClick();
                var node = main.Get<TreeView>("siteTreeView").Nodes[0];
                foreach (var title in path)
                {
                    // Each node is expanded before its children are searched. Single throws when a
                    // title is missing or appears twice, so a wrong path fails the test right
                    // here.
                    node.Expand();
                    node = node.Nodes.Cast<TreeNode>().Single(n => n.Text == title);
                }

                // The selected node is what Get List Items reads to pick the starting list and
                // view; with an empty path the site node itself is selected.
                main.Get<TreeView>("siteTreeView").SelectedNode = node;
                // The click opens the ListItemsForm, and WithDialog passes it to handle.
                FormDriver.WithDialog(() => main.Get<Button>("getListItemsButton").PerformClick(), handle);
            }
        }

        private static string[] FieldRefs(string viewFields)
        {
            // Returns each FieldRef's Name in document order; for example, <ViewFields><FieldRef
            // Name="Title" /><FieldRef Name="Status" /></ViewFields> gives ["Title", "Status"].
            return XElement.Parse(viewFields).Elements("FieldRef").Select(f => (string)f.Attribute("Name")).ToArray();
        }

        [Fact]
        public void TheSelectedViewIsBoundAndItsRowsFetched()
        {
            // Starting from the Open Tasks view node, the dialog preselects the Tasks list and
            // that view, and fills in the view's query, fields and row limit.
            this.FromMainForm(
                form =>
                    {
                        var lists = form.Get<ComboBox>("listComboBox");
                        // The combo begins with an "All Lists" entry; Workflow History, which
                        // RepositoryTests shows as hidden, is not offered.
                        Assert.Equal(new[] { "All Lists", "Tasks", "Contacts" }, lists.Items.Cast<SharePointList>().Select(l => l.Title));
                        Assert.Equal("Tasks", ((SharePointList)lists.SelectedItem).Title);
                        Assert.Equal("Open Tasks", ((SharePointListView)form.Get<ComboBox>("viewComboBox").SelectedItem).FormattedName);
                        Assert.Equal("Open", XElement.Parse(form.Get<RichTextBox>("queryTextBox").Text).Descendants("Value").Single().Value);
                        Assert.Equal(new[] { "Title", "Status" }, FieldRefs(form.Get<RichTextBox>("viewFieldsTextBox").Text));
                        Assert.Equal("2", form.Get<TextBox>("rowLimitTextBox").Text);

                        // The fetch uses the query, view fields and row limit currently in the
                        // boxes.
                        form.Get<Button>("getListItemsButton").PerformClick();

                        var table = (DataTable)form.Get<DataGridView>("listsItemsDataGridView").DataSource;
                        // Row limit 2 gives two rows, and the table's columns are exactly the
                        // view's two fields in view order.
                        Assert.Equal(new[] { "Order the servers", "Install the farm" }, table.Rows.Cast<DataRow>().Select(r => (string)r["Title"]));
                        Assert.Equal(new[] { "Title", "Status" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                        Assert.Equal("Total Rows: 2", form.Get<ToolStripStatusLabel>("queryResultsRowCount").Text);
                    },
                "Lists", "Tasks", "Views", "Open Tasks");
        }

        [Fact]
        public void PickingAListBindsItsDefaultView()
        {
            // With only the site node selected, the list combo starts at index 0, the All Lists
            // entry.
            this.FromMainForm(
                form =>
                    {
                        var lists = form.Get<ComboBox>("listComboBox");
                        Assert.Equal(0, lists.SelectedIndex);

                        // Index 2 is Contacts. Its default view, All Contacts, has no query, three
                        // fields and a row limit of 30, and all of these replace what was shown.
                        lists.SelectedIndex = 2;

                        Assert.Equal("All Contacts", ((SharePointListView)form.Get<ComboBox>("viewComboBox").SelectedItem).FormattedName);
                        Assert.Equal(string.Empty, form.Get<RichTextBox>("queryTextBox").Text);
                        Assert.Equal(new[] { "Title", "FirstName", "Team" }, FieldRefs(form.Get<RichTextBox>("viewFieldsTextBox").Text));
                        Assert.Equal("30", form.Get<TextBox>("rowLimitTextBox").Text);
                    });
        }

        [Fact]
        public void AnEditedQueryKeptWhenAnotherListIsPickedSurvivesTheSwitchToItsDefaultView()
        {
            this.FromMainForm(
                form =>
                    {
                        var query = form.Get<RichTextBox>("queryTextBox");
                        const string Edited = "<Where><IsNull><FieldRef Name=\"Status\" /></IsNull></Where>";
                        // The query box is edited by hand before the list changes.
                        query.Text = Edited;

                        // Answer No to the replace prompt, to keep the edited query.
                        var prompts = FormDriver.AnsweringMessageBoxes(DialogResult.No, () => form.Get<ComboBox>("listComboBox").SelectedIndex = 2);

                        // At least one prompt must appear; answering No keeps the edited text,
                        // even though the new list's default view has an empty query.
                        Assert.NotEqual(0, prompts);
                        Assert.Equal(Edited, query.Text);
                    },
                "Lists", "Tasks", "Views", "Open Tasks");
        }

        [Fact]
        public void ARowLimitThatIsNotANumberIsMarkedAndFetchesNothing()
        {
            this.FromMainForm(
                form =>
                    {
                        var rowLimit = form.Get<TextBox>("rowLimitTextBox");
                        // A row limit that does not parse as a number must block the fetch.
                        rowLimit.Text = "ten";

                        form.Get<Button>("getListItemsButton").PerformClick();

                        // The ErrorProvider holds a message for the row limit box, and the grid
                        // has no DataSource, so nothing was fetched.
                        Assert.NotEqual(string.Empty, form.Get<ErrorProvider>("errorProvider").GetError(rowLimit));
                        Assert.Null(form.Get<DataGridView>("listsItemsDataGridView").DataSource);
                    },
                "Lists", "Tasks");
        }

        [Fact]
        public void TheViewFieldsBuilderOffersTheListPickedInTheBox()
        {
            this.FromMainForm(
                form =>
                    {
                        // The tree points at Tasks, but the builder must follow the list picked in
                        // the combo, here Contacts at index 2.
                        form.Get<ComboBox>("listComboBox").SelectedIndex = 2;

                        FormDriver.WithDialog<BuildViewFieldsForm>(
                            () => form.Get<Button>("viewFieldsBuildButton").PerformClick(),
                            builder =>
                                {
                                    var fields = builder.Get<CheckedListBox>("fieldsCheckedListBox");
                                    // The builder lists all six Contacts fields, and those in the
                                    // current view fields (Title, FirstName, Team) come checked.
                                    Assert.Equal(new[] { "ID", "Title", "FirstName", "Team", "Author", "Order" }, fields.Items.Cast<SharePointField>().Select(f => f.StaticName));
                                    Assert.Equal(new[] { "Title", "FirstName", "Team" }, fields.CheckedItems.Cast<SharePointField>().Select(f => f.StaticName));

                                    // Index 3 is Team; unchecking it and pressing OK writes back
                                    // only Title and FirstName.
                                    fields.SetItemChecked(3, false);
                                    builder.Get<Button>("okButton").PerformClick();
                                });

                        Assert.Equal(new[] { "Title", "FirstName" }, FieldRefs(form.Get<RichTextBox>("viewFieldsTextBox").Text));
                    },
                "Lists", "Tasks");
        }

        [Fact]
        public void TheQueryBuildButtonShowsTheQueryInTheSqlFormAndTakesItBack()
        {
            this.FromMainForm(
                form =>
                    {
                        var query = form.Get<RichTextBox>("queryTextBox");
                        var shown = query.Text;
                        const string Changed = "<Where><IsNull><FieldRef Name=\"Status\" /></IsNull></Where>";

                        // Answer the warning that SqlForm_Load shows with OK; SqlForm is handed on once it is answered.
                        var warnings = FormDriver.AnsweringMessageBoxes(
                            DialogResult.OK,
                            () => FormDriver.WithDialog<SqlForm>(
                                () => form.Get<Button>("queryBuildButton").PerformClick(),
                                sql =>
                                    {
                                        // SqlForm receives the current query text; whatever Sql
                                        // holds when Close is clicked is copied back to the query
                                        // box.
                                        Assert.Equal(shown, sql.Sql);
                                        sql.Sql = Changed;
                                        sql.Get<Button>("closeButton").PerformClick();
                                    }));

                        // Exactly one warning is shown, and the changed query is the one left in
                        // the box.
                        Assert.Equal(1, warnings);
                        Assert.Equal(Changed, query.Text);
                    },
                "Lists", "Tasks", "Views", "Open Tasks");
        }

        [Fact]
        public void HelpOpensAWebSearchForTheFormsKeyword()
        {
            // A fresh folder per run keeps the recorded file from an earlier run from being read.
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var viewer = Path.Combine(folder, "viewer.sh");
            var recorded = Path.Combine(folder, "url.txt");
            // The script writes its first argument to a .part file and then renames it, so url.txt
            // only appears once it is complete and the wait below never reads a partial write.
            File.WriteAllText(viewer, "#!/bin/sh\nprintf '%s' \"$1\" > \"" + recorded + ".part\" && mv \"" + recorded + ".part\" \"" + recorded + "\"\n");
            // The script must be executable to be launched; this assumes a host with /bin/sh and
            // chmod.
            Process.Start("chmod", "+x \"" + viewer + "\"").WaitForExit();
            var before = Environment.GetEnvironmentVariable("MONO_HELP_VIEWER");
            // Mono starts the program named in MONO_HELP_VIEWER with the help URL. The previous
            // value is saved so that finally can restore it.
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            try
            {
                // Windows raises HelpRequested on F1; Mono does not, so raise it as Windows does.
                this.FromMainForm(
                    form => typeof(Control).GetMethod("OnHelpRequested", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new HelpEventArgs(Point.Empty) }),
                    "Lists", "Tasks");

                // The viewer runs as a separate process, so the test polls for up to 100 × 100 ms,
                // about 10 seconds.
                for (var wait = 0; wait < 100 && !File.Exists(recorded); wait++)
                {
                    System.Threading.Thread.Sleep(100);
                }

                // The URL is the HelpSearchUrl format with the Get List Items help keyword filled
                // in.
                Assert.Equal(string.Format(Resources.HelpSearchUrl, Resources.HelpKeywordGetListItems), File.ReadAllText(recorded));
            }
            finally
            {
                // Restoring the old value, which may be null and then removes the variable, and
                // deleting the folder happen even when the assertion fails.
                Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", before);
                Directory.Delete(folder, true);
            }
        }
    }
}
