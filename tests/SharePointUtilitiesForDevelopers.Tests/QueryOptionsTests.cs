/*
 * Tests the conversion between QueryOptions XML and SharePointQueryOptions in both directions, and
 * BuildQueryOptionsForm. ToSharePointQueryOptions parses the XML, and ToQueryOptionsXElement
 * writes it back in a fixed element order, so the round trips compare the serialized strings. The
 * form test sets a definition before Show, edits a checkbox and expects the rewritten XML back
 * after OK.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using SharePointUtilitiesForDevelopers.Client.Forms;
using Xunit;

namespace SharePointUtilitiesForDevelopers.Tests
{
    public class QueryOptionsTests
    {
        /// <summary>
        /// The &amp;amp; is XML escaping inside the attribute, so the parsed paging value contains
        /// a plain &amp;.
        /// </summary>
        private const string AllOptions =
            "<QueryOptions><DateInUtc>TRUE</DateInUtc><IncludeMandatoryColumns>TRUE</IncludeMandatoryColumns>"
            + "<ViewAttributes Scope=\"Recursive\" /><Paging ListItemCollectionPositionNext=\"Paged=TRUE&amp;p_ID=5\" />"
            + "<Folder>Shared Documents/Plans</Folder><MeetingInstanceID>3</MeetingInstanceID></QueryOptions>";

        [Fact]
        public void EveryOptionSurvivesTheRoundTrip()
        {
            var options = XElement.Parse(AllOptions).ToSharePointQueryOptions();

            Assert.True(options.DateInUtc);
            Assert.True(options.IncludeMandatoryColumns);
            Assert.True(options.ViewAttributesScopeRecursive);
            Assert.Equal("Paged=TRUE&p_ID=5", options.PagingListItemCollectionPositionNext);
            Assert.Equal("Shared Documents/Plans", options.Folder);
            Assert.Equal(3, options.MeetingInstanceID);
            // Comparing strings checks the element order and attribute form as well as the values,
            // so the writer must emit options in this order.
            Assert.Equal(XElement.Parse(AllOptions).ToString(), options.ToQueryOptionsXElement().ToString());
        }

        [Fact]
        public void DefaultsWriteOnlyTheTwoFlags()
        {
            var xml = new SharePointQueryOptions().ToQueryOptionsXElement();

            // Defaults write only the two flags, as FALSE; unset optional options produce no
            // element.
            Assert.Equal("<QueryOptions><DateInUtc>FALSE</DateInUtc><IncludeMandatoryColumns>FALSE</IncludeMandatoryColumns></QueryOptions>", xml.ToString(SaveOptions.DisableFormatting));
            Assert.Equal(xml.ToString(), xml.ToSharePointQueryOptions().ToQueryOptionsXElement().ToString());
            // An empty string gives null rather than an exception.
            Assert.Null(string.Empty.ToQueryOptionsXElement());
        }

        [Theory]
        [InlineData("<QueryOptions><MeetingInstanceID>first</MeetingInstanceID></QueryOptions>")]
        [InlineData("<QueryOptions><DateInUtc>maybe</DateInUtc></QueryOptions>")]
        [InlineData("<Query><Where /></Query>")]
        public void InvalidOptionsThrow(string xml)
        {
            // A non-numeric meeting ID, a flag that is not TRUE or FALSE, and a root other than
            // QueryOptions are all rejected with FormatException or a subtype.
            Assert.ThrowsAny<FormatException>(() => XElement.Parse(xml).ToSharePointQueryOptions());
        }

        [Fact]
        public void BuilderShowsTheDefinitionRewritesItAndHandsItBack()
        {
            // The definition is set before Show, so loading the form fills the controls from it.
            var form = new BuildQueryOptionsForm
                           {
                               QueryOptionsDefinition = XElement.Parse("<QueryOptions><DateInUtc>TRUE</DateInUtc><IncludeMandatoryColumns>FALSE</IncludeMandatoryColumns><Folder>Plans</Folder></QueryOptions>")
                           };
            form.Show();
            try
            {
                Assert.True(form.Get<CheckBox>("datesInUtcCheckBox").Checked);
                Assert.False(form.Get<CheckBox>("includeMandatoryCheckBox").Checked);
                Assert.Equal("Plans", form.Get<TextBox>("folderTextBox").Text);

                // Ticking a checkbox rewrites the XML editor at once, without pressing OK.
                form.Get<CheckBox>("recursiveScopeCheckBox").Checked = true;
                var editor = XElement.Parse(form.Get<RichTextBox>("queryOptionsXmlTextBox").Text);
                Assert.Equal("Recursive", (string)editor.Element("ViewAttributes").Attribute("Scope"));

                form.Get<Button>("okButton").PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                // After OK, the definition handed back is the XML shown in the editor.
                Assert.Equal(editor.ToString(), form.QueryOptionsDefinition.ToString());
            }
            finally
            {
                // The form was created without a using block, so it is disposed here even when an
                // assertion fails.
                form.Dispose();
            }
        }
    }
}
