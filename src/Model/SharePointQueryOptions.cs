/*
 * Holds the query options of a list item request as bindable properties. Each setter goes through
 * Set, which stores the new value and raises PropertyChanged with the property's name only when
 * the value really changed, so listeners are not told about assignments that change nothing.
 */
using System.ComponentModel;

namespace SharePointUtilitiesForDevelopers
{
    /// <summary>
    /// The options of a GetListItems call, as the CAML QueryOptions element holds them.
    /// </summary>
    public class SharePointQueryOptions : INotifyPropertyChanged
    {
        private bool dateInUtc;
        private bool includeMandatoryColumns;
        private bool viewAttributesScopeRecursive;
        private string pagingListItemCollectionPositionNext;
        private string folder;
        private int meetingInstanceID;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool DateInUtc
        {
            get { return this.dateInUtc; }
            // The string passed must match the property's own name exactly, because listeners
            // compare it with property names; renaming a property means updating its string too.
            set { this.Set(ref this.dateInUtc, value, "DateInUtc"); }
        }

        public bool IncludeMandatoryColumns
        {
            get { return this.includeMandatoryColumns; }
            set { this.Set(ref this.includeMandatoryColumns, value, "IncludeMandatoryColumns"); }
        }

        public bool ViewAttributesScopeRecursive
        {
            get { return this.viewAttributesScopeRecursive; }
            set { this.Set(ref this.viewAttributesScopeRecursive, value, "ViewAttributesScopeRecursive"); }
        }

        public string PagingListItemCollectionPositionNext
        {
            get { return this.pagingListItemCollectionPositionNext; }
            set { this.Set(ref this.pagingListItemCollectionPositionNext, value, "PagingListItemCollectionPositionNext"); }
        }

        public string Folder
        {
            get { return this.folder; }
            set { this.Set(ref this.folder, value, "Folder"); }
        }

        public int MeetingInstanceID
        {
            get { return this.meetingInstanceID; }
            set { this.Set(ref this.meetingInstanceID, value, "MeetingInstanceID"); }
        }

        /// <summary>
        /// Stores the value and raises PropertyChanged when it differs from the old one.
        /// </summary>
        private void Set<T>(ref T field, T value, string propertyName)
        {
            // This is the static object.Equals, so two nulls count as equal and a null old value
            // does not throw. Changing Folder from null to an empty string still raises, since the
            // two differ.
            if (Equals(field, value))
            {
                return;
            }

            field = value;
            // With no subscribers the event field is null, and this check keeps the call from
            // throwing.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
