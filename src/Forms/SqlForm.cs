/*
 * Shows SQL text in an editable box that can be copied to the clipboard. The Sql property reads
 * and writes the text box directly, so edits made by the user appear in the getter. Before the
 * form appears, Load asks the user to confirm a warning and closes the form if they do not choose
 * OK.
 */
using System;
using System.Windows.Forms;
using SharePointUtilitiesForDevelopers.Client.Properties;

namespace SharePointUtilitiesForDevelopers.Client.Forms
{
    public partial class SqlForm : Form
    {
        public SqlForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The text box is the only store for the SQL. It exists once the constructor has run, so
        /// the value can be set any time before showing.
        /// </summary>
        public string Sql
        {
            get
            {
                return this.sqlTextBox.Text;
            }
            set
            {
                this.sqlTextBox.Text = value;
            }
        }

        private void copyClipboardButton_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(this.sqlTextBox.Text);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SqlForm_Load(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show(
                Resources.SqlWarningText,
                Resources.SqlWarningCaption,
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Exclamation);

            // Any answer other than OK, including closing the message box, closes the form from
            // its own Load handler, so the SQL is never displayed.
            if (dr != DialogResult.OK)
            {
                this.Close();
            }
        }
    }
}
