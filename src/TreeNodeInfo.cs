/*
 * Holds the data behind a tree node: its title, which ToString returns for display, its node type,
 * an attached tag object and a ChildrenLoaded flag. Browsable(false) hides the bookkeeping
 * properties from a property grid, while Title and Description are shown read-only with
 * descriptions.
 */
using System.ComponentModel;

namespace SharePointUtilitiesForDevelopers.Client
{
    public class TreeNodeInfo
    {
        public TreeNodeInfo(string title, TreeNodeType nodeType, object tag)
        {
            this.Title = title;
            this.NodeType = nodeType;
            // A null tag is replaced by the instance itself, so Tag is never null after
            // construction, although the setter can still clear it.
            this.Tag = tag ?? this;
        }

        public TreeNodeInfo(string title, string description, TreeNodeType nodeType, object tag)
            : this(title, nodeType, tag)
        {
            this.Description = description;
        }

        #region Properties

        /// <summary>
        /// Starts false; nothing in this class sets it.
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        public bool ChildrenLoaded { get; set; }

        [Browsable(false)]
        [ReadOnly(true)]
        public TreeNodeType NodeType { get; set; }

        [Browsable(false)]
        [ReadOnly(true)]
        public object Tag { get; set; }

        [ReadOnly(true)]
        [Description("The node title.")]
        public string Title { get; set; }

        [ReadOnly(true)]
        [Description("The node description.")]
        public string Description { get; set; }

        #endregion

        public override string ToString()
        {
            return this.Title;
        }
    }
}
