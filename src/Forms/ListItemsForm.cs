/*
 * Lets the user pick a list and view from a SharePoint web, edit view fields, query and query
 * options as XML text, and load the matching items into a grid. Loading binds the web's visible
 * lists, selecting a list binds its views, and selecting a view refills the query, view fields and
 * row limit from that view. Web must be set before the form is shown, while List and View are
 * optional initial selections. Each XML box is parsed only to check it, and the raw text is what
 * goes to the list repository. _querySnapshot links BindQuery to the query box so an edited query
 * is not overwritten without asking.
 */
using System;
using System.Data;
using System.Linq;
using System.Diagnostics;
using System.Xml.Linq;
using System.Windows.Forms;
using SharePointUtilitiesForDevelopers.Repository;
using SharePointUtilitiesForDevelopers.Client.Properties;

namespace SharePointUtilitiesForDevelopers.Client.Forms
{
    /// <summary>
    /// Get SharePoint list items
    /// </summary>
    public partial class ListItemsForm : Form
    {
        // Initialize
        private readonly ISharePointListRepository _listRepository;
        /// <summary>
        /// Both repositories are resolved once in the constructor and used for lazy loading of
        /// lists and views and for fetching items.
        /// </summary>
        private readonly ISharePointWebRepository _webRepository;
        /// <summary>
        /// Track previous query value so confirmation can be made before replacing it
        /// </summary>
        private string _querySnapshot = string.Empty;

        /// <summary>
        /// Get SharePoint list items constructor
        /// </summary>
        public ListItemsForm()
        {
            // Initialize Form designer objects
            this.InitializeComponent();
            
            // Dependency injection
            _listRepository = ServiceLocator.Resolve<ISharePointListRepository>();
            _webRepository = ServiceLocator.Resolve<ISharePointWebRepository>();
        }

        /// <summary>
        /// SharePoint web for query 
        /// </summary>
        public SharePointWeb Web { get; set; }

        /// <summary>
        /// SharePoint view query list
        /// </summary>
        public SharePointList List { get; set; }

        /// <summary>
        /// SharePoint list view for query
        /// </summary>
        public SharePointListView View { get; set; }

        /// <summary>
        /// Starts the binding chain. BindLists fills the list box, and the selection changes that
        /// binding can raise lead through BindListViews to the view handler. Web must be set before
        /// the form loads, because BindLists reads Web.Lists without a null check. There is no
        /// catch here, so a failure while loading lists propagates out of this handler.
        /// </summary>
        private void ListItemsForm_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                BindLists();
                BindQueryOptions();

                if (List != null)
                {
                    // Takes effect only if List is among the bound items. BindLists filters out
                    // hidden lists, so a hidden List leaves the selection where binding put it.
                    this.listComboBox.SelectedItem = List;
                }

                if (View != null)
                {
                    // Set after List, because selecting the list rebinds the view box and would
                    // replace an earlier view selection.
                    this.viewComboBox.SelectedItem = View;
                }

                // Replaces the designer placeholder texts, such as [Status], with empty text
                // before any query runs.
                this.ResetStatusBar();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void getListItemsButton_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // The fetch runs synchronously on the UI thread. The button stays disabled for
                // that time and is re-enabled in finally, whether the fetch succeeds or throws.
                getListItemsButton.Enabled = false;

                GetListItems();
            }
            catch (Exception ex)
            {
                // Exceptions from GetListItems, including repository failures, end here. Input
                // errors do not, since ValidateForm reports them through the error provider.
                ErrorReport.HandleException(this, ex);
            }
            finally
            {
                getListItemsButton.Enabled = true;
                Cursor = Cursors.Default;
            }
        }

        private void listComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                BindListViews();
                // Removes validation marks left by an earlier fetch, since they refer to the
                // previous list's inputs.
                this.errorProvider.Clear();
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void viewComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // BindQuery runs first and may ask before replacing an edited query. If the user
                // declines, only the query is kept, and the view fields and row limit below are
                // still replaced from the new view.
                BindQuery();
                BindViewFields();
                BindRowLimit();
                this.errorProvider.Clear();
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void viewFieldsBuildButton_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // Passing false shows a message only on a parse error. Valid or empty text goes
                // straight to the builder, and malformed text stops here.
                if (ValidateViewFieldsXml(false))
                {
                    // Null when the box is empty, so the builder opens with no definition.
                    var viewFields = GetViewFieldsTextAsXml();

                    var form = new BuildViewFieldsForm
                                   {
                                       List = this.listComboBox.SelectedItem as SharePointList,
                                       Web = Web, 
                                       ViewFieldsDefinition = viewFields
                                   };

                    var dialogResult = form.ShowDialog(this);
                    if (dialogResult == DialogResult.OK)
                    {
                        // Cleared first so that OK with a null definition leaves the box empty.
                        // Any other dialog result leaves the text untouched.
                        viewFieldsTextBox.Text = string.Empty;
                        if (form.ViewFieldsDefinition != null)
                        {
                            this.viewFieldsTextBox.Text = form.ViewFieldsDefinition.ToString();
                        }
                    }

                    form.Dispose();
                }
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void viewFieldsValidateButton_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                ValidateViewFieldsXml(true);
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void viewFieldsCopyButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the box text as it stands, without parsing or reformatting it.
                Clipboard.SetDataObject(viewFieldsTextBox.Text);
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
        }

        private void queryCopyButton_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetDataObject(queryTextBox.Text);
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
        }

        private void queryOptionsCopyButton_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetDataObject(queryOptionsTextBox.Text);
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
        }

        private void queryOptionsValidateButton_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                ValidateQueryOptionsXml(true);
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void queryValidateButton_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                ValidateQueryXml(true);
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void queryBuildButton_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                if (ValidateQueryXml(false))
                {
                    // The query box content is handed to SqlForm as Sql and read back from the
                    // same property.
                    var form = new SqlForm { Sql = this.queryTextBox.Text };
                    form.ShowDialog(this);
                    // Written back whatever the dialog result. _querySnapshot is not updated, so
                    // if this changes the text, the next view change asks before replacing it.
                    this.queryTextBox.Text = form.Sql;
                    form.Dispose();
                }
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void queryOptionsBuildButton_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // Same flow as the view fields builder: only parseable or empty text opens the
                // dialog, and OK with a null definition empties the box.
                if (ValidateQueryOptionsXml(false))
                {
                    var queryOptions = GetQueryOptionsTextAsXml();

                    var form = new BuildQueryOptionsForm
                                   {
                                       QueryOptionsDefinition = queryOptions
                                   };

                    var dialogResult = form.ShowDialog(this);
                    if (dialogResult == DialogResult.OK)
                    {
                        this.queryOptionsTextBox.Text = string.Empty;
                        if (form.QueryOptionsDefinition != null)
                        {
                            this.queryOptionsTextBox.Text = form.QueryOptionsDefinition.ToString();
                        }
                    }

                    form.Dispose();
                }
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void ListItemsForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            try
            {
                // Searches help with the resource keyword rather than opening a fixed topic, which
                // fits the Find navigator set on the form.
                Help.Search(this, Resources.HelpKeywordGetListItems);
            }
            catch (Exception ex)
            {
                ErrorReport.HandleException(this, ex);
            }
        }

        #region members

        private void ResetStatusBar()
        {
            // These labels stay empty until GetListItems fills in status, row count and elapsed
            // time.
            this.querySearchStatusLabel.Text = string.Empty;
            this.queryResultsTimeLabel.Text = string.Empty;
            this.queryResultsRowCount.Text = string.Empty;
        }

        /// <summary>
        /// Parses through GetViewFieldsTextAsXml and turns any exception into a false return with
        /// an error box, so callers need no try block. The error text includes the whole exception,
        /// while ValidateQueryOptionsXml shows only its Message.
        /// </summary>
        private bool ValidateViewFieldsXml(bool showMessageIfValid)
        {
            try
            {
                GetViewFieldsTextAsXml();

                if (showMessageIfValid)
                {
                    MessageBox.Show(
                        this,
                        Resources.ValidationViewFieldsFormatValid,
                        Resources.ValidationViewFieldsCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    this,
                    string.Format(Resources.ValidationViewFieldsFormat, ex),
                    Resources.ValidationViewFieldsCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return false;
            }
        }

        private bool ValidateQueryXml(bool showMessageIfValid)
        {
            try
            {
                // An empty box returns null without throwing, so it counts as valid.
                GetQueryTextAsXml();

                if (showMessageIfValid)
                {
                    MessageBox.Show(
                        this,
                        Resources.ValidationQueryFormatValid,
                        Resources.ValidationQueryCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    this,
                    string.Format(Resources.ValidationQueryFormat, ex),
                    Resources.ValidationQueryCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return false;
            }
        }

        private bool ValidateQueryOptionsXml(bool showMessageIfValid)
        {
            try
            {
                GetQueryOptionsTextAsXml();

                if (showMessageIfValid)
                {
                    MessageBox.Show(
                        this,
                        Resources.ValidationQueryOptionsFormatValid,
                        Resources.ValidationQueryOptionsCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    this,
                    string.Format(Resources.ValidationQueryOptionsFormat, ex.Message),
                    Resources.ValidationQueryOptionsCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return false;
            }
        }

        /// <summary>
        /// Get view field definition from text box
        /// </summary>
        /// <returns></returns>
        /// <exception cref="XmlException"></exception>
        private XElement GetViewFieldsTextAsXml()
        {
            // Only a truly empty box returns null. Whitespace-only text still reaches
            // XElement.Parse and fails there, as does text with two root elements, for example
            // <FieldRef/><FieldRef/>.
            if (!string.IsNullOrEmpty(this.viewFieldsTextBox.Text))
            {
                return XElement.Parse(this.viewFieldsTextBox.Text);
            }

            return null;
        }

        /// <summary>
        /// Get query definition from the text box
        /// </summary>
        /// <returns></returns>
        /// <exception cref="XmlException"></exception>
        private XElement GetQueryTextAsXml()
        {
            if (!string.IsNullOrEmpty(this.queryTextBox.Text))
            {
                return XElement.Parse(this.queryTextBox.Text);
            }

            return null;
        }

        /// <summary>
        /// Get query options definition from the text box
        /// </summary>
        /// <returns></returns>
        /// <exception cref="XmlException"></exception>
        private XElement GetQueryOptionsTextAsXml()
        {
            if (!string.IsNullOrEmpty(this.queryOptionsTextBox.Text))
            {
                return XElement.Parse(this.queryOptionsTextBox.Text);
            }

            return null;
        }

        /// <summary>
        /// Checks each input on its own and marks every failure at once rather than stopping at the
        /// first, returning false if any check failed. Unlike the Validate*Xml methods it shows no
        /// message box. Errors appear beside the labels, or beside the row limit box itself.
        /// </summary>
        private bool ValidateForm()
        {
            // Cleared first so marks from an earlier failed run disappear once the input is fixed.
            this.errorProvider.Clear();

            var result = true;

            try
            {
                GetQueryTextAsXml();
            }
            catch(Exception)
            {
                this.errorProvider.SetError(this.queryLabel, Resources.ValidationQueryFormat);
                result = false;
            }

            try
            {
                GetQueryOptionsTextAsXml();
            }
            catch (Exception)
            {
                this.errorProvider.SetError(this.queryOptionsLabel, Resources.ValidationQueryOptionsFormat);
                result = false;
            }

            try
            {
                GetViewFieldsTextAsXml();
            }
            catch (Exception)
            {
                this.errorProvider.SetError(this.viewFieldsLabel, Resources.ValidationViewFieldsFormat);
                result = false;
            }

            // An empty row limit is allowed and means no limit. Otherwise the text must pass
            // int.TryParse: "50" and even "-5" pass, while "abc" fails, and so does "3000000000"
            // because it overflows int.
            if (!string.IsNullOrEmpty(this.rowLimitTextBox.Text))
            {
                int temp;
                if (!int.TryParse(this.rowLimitTextBox.Text, out temp))
                {
                    this.errorProvider.SetError(this.rowLimitTextBox, Resources.ValidationRowLimitFormat);
                    result = false;
                }
            }

            return result;
        }

        private void GetListItems()
        {
            // Created outside the try so the finally block can report its elapsed time on every
            // path.
            var stopwatch = new Stopwatch();
            try
            {
                if (!ValidateForm())
                {
                    // This return still runs the finally block. The status then shows completed,
                    // and the elapsed time is zero because the stopwatch never started.
                    return;
                }

                stopwatch.Start();

                this.queryResultsRowCount.Text = string.Empty;
                this.querySearchStatusLabel.Text = Resources.GetListItemsSearchStatusLabelExecuting;

                // These values come from the ValueMember settings in BindLists and BindListViews,
                // Id and Name. The as cast yields null when a value is not a string.
                var listId = this.listComboBox.SelectedValue as string;
                var viewName = this.viewComboBox.SelectedValue as string;
                int temp;

                // Parsed again after ValidateForm. An empty box gives null, which is passed on as
                // no row limit.
                int? rowLimit = null;
                if (int.TryParse(this.rowLimitTextBox.Text, out temp))
                {
                    rowLimit = temp;
                }

                // The raw texts of the three XML boxes are passed, not parsed elements; the
                // earlier parsing only checks them.
                var items = _listRepository.GetListItems(Web.Url, listId, viewName, this.queryTextBox.Text, this.viewFieldsTextBox.Text, rowLimit, this.queryOptionsTextBox.Text, null);
                // The row count is set only after a successful call. On an exception it stays
                // empty, the finally block still reports completion and elapsed time, and the
                // exception goes on to the click handler.
                this.listsItemsDataGridView.DataSource = items.ToDataTable();
                this.queryResultsRowCount.Text = 
                    string.Format(Resources.GetListItemsRowCountFormatString, items.Count);
            }
            finally
            {
                this.querySearchStatusLabel.Text = Resources.GetListItemsSearchStatusLabelCompleted;
                this.queryResultsTimeLabel.Text = 
                    string.Format(Resources.GetListItemsSearchElapsedFormatString, stopwatch.Elapsed);
            }
        }
        
        private void BindViewFields()
        {
            // Cleared first so that a view without a view fields definition, or no selected view,
            // leaves the box empty instead of keeping the previous view's fields.
            this.viewFieldsTextBox.Text = string.Empty;

            var view = this.viewComboBox.SelectedItem as SharePointListView;
            if (view != null && view.ViewFieldsDefinition != null)
            {
                this.viewFieldsTextBox.Text = view.ViewFieldsDefinition.ToString();
            }
        }
        
        private void BindQueryOptions()
        {
            // Called only from Load, so query options start as a fresh default once and are kept
            // through later list and view changes.
            this.queryOptionsTextBox.Text = new SharePointQueryOptions().ToQueryOptionsXElement().ToString();
        }

        private void BindQuery()
        {
            // If the query box differs from the last bound query, the user has edited it, so ask
            // before overwriting. Any answer other than Yes keeps the edited text and leaves the
            // snapshot as it was, so a later view change, such as the default view selected in
            // the same list switch, asks again instead of replacing it.
            if (_querySnapshot != this.queryTextBox.Text)
            {
                var dialogResult = MessageBox.Show(
                    this,
                    Resources.GetListItemsQueryReplacePrompt,
                    Resources.GetListItemsQueryReplaceCaption,
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button3);

                if (dialogResult != DialogResult.Yes)
                {
                    return;
                }
            }

            this.queryTextBox.Text = string.Empty;

            var view = this.viewComboBox.SelectedItem as SharePointListView;
            if (view != null && view.QueryDefinition != null)
            {
                this.queryTextBox.Text = view.QueryDefinition.ToString();
            }

            // Recording the bound text makes an untouched box compare equal, so the next view
            // change replaces it without asking.
            _querySnapshot = this.queryTextBox.Text;
        }

        private void BindRowLimit()
        {
            // Empty means no row limit, which matches how GetListItems treats an empty box.
            this.rowLimitTextBox.Text = string.Empty;

            var view = this.viewComboBox.SelectedItem as SharePointListView;
            if (view != null && view.RowLimit.HasValue)
            {
                this.rowLimitTextBox.Text = view.RowLimit.ToString() ?? string.Empty;
            }
        }

        /// <summary>
        /// Bind list views
        /// </summary>
        private void BindListViews()
        {
            // Cleared before rebinding so the previous list's views never remain when the new list
            // has none.
            this.viewComboBox.DataSource = null;
            var currentList = this.listComboBox.SelectedItem as SharePointList;

            if (currentList != null)
            {
                // Views are loaded once per list object and kept on it, so selecting the same list
                // again reuses them. A list without a Name is not loaded; the placeholder
                // BindLists inserts sets only Title.
                if (currentList.Views == null && !string.IsNullOrEmpty(currentList.Name))
                {
                    // Expected to fill currentList.Views, which is read again below.
                    _listRepository.LoadListViews(currentList, Web.Url);
                }

                if (currentList.Views != null)
                {
                    var viewItems = currentList.Views.ToList();

                    this.viewComboBox.BeginUpdate();
                    this.viewComboBox.DisplayMember = "FormattedName";
                    this.viewComboBox.ValueMember = "Name";
                    this.viewComboBox.DataSource = viewItems;
                    this.viewComboBox.EndUpdate();
                    // Replaces the first-item selection that binding makes. If DefaultView is not
                    // among the views, the selection stays on the first one.
                    this.viewComboBox.SelectedItem = currentList.DefaultView;
                }
            }
        }

        /// <summary>
        /// Bind lists
        /// </summary>
        private void BindLists()
        {
            this.listComboBox.DataSource = null;

            // Lists are loaded lazily into Web and kept there, so opening the form again for the
            // same Web object skips the load.
            if (Web.Lists == null)
            {
                _webRepository.LoadWebLists(Web);
            }

            if (Web.Lists != null)
            {
                var listItems = Web.Lists.Where(l => l.Hidden == false).ToList();
                // Hidden lists were dropped above. The placeholder goes to index 0, so binding
                // selects it first, and its views are loaded only if it has a Name.
                listItems.Insert(0, new SharePointList { Title = Resources.AllListsDropDownTitle });

                this.listComboBox.BeginUpdate();
                // Title is shown and Id becomes SelectedValue, which GetListItems sends as the
                // list identifier.
                this.listComboBox.DisplayMember = "Title";
                this.listComboBox.ValueMember = "Id";
                this.listComboBox.DataSource = listItems;
                this.listComboBox.EndUpdate();
            }
        }
        #endregion
    }
}
