using System;

namespace Callemex
{
    /// <summary>
    /// Represents a single catalog object using minimal footprint
    /// </summary>
    [Serializable]
    public class TreeItemFlyweight : IEquatable<TreeItemFlyweight>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">The item's id</param>
        /// <param name="objectType">The TreeItemType of the item.</param>
        /// <param name="projectId">The project id as a string.</param>
        public TreeItemFlyweight(int id, TreeItemType objectType, string projectId)
        {
            Id = id;
            ObjectType = objectType;
            ProjectId = projectId;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">The item's id</param>
        /// <param name="objectType">The TreeItemType of the item.</param>
        /// <param name="properties">The properties bitmask.</param>
        /// <param name="projectId">The project id as a string.</param>
        public TreeItemFlyweight(int id, TreeItemType objectType, int properties, string projectId)
            : this(id, objectType, projectId)
        {
            // Properties stays 0 when the three-argument constructor is used.
            Properties = properties;
        }


        /// <summary>
        /// Get or set the Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Get or set the ObjectType
        /// </summary>
        public TreeItemType ObjectType { get; set; }

        /// <summary>
        /// Get or set the properties
        /// </summary>
        public int Properties { get; set; }

        /// <summary>
        /// Get or set the ProjectId
        /// </summary>
        public string ProjectId { get; set; }
        
        /// <summary>
        /// Determine if this instance is a folder
        /// </summary>
        public bool IsFolder { get; set; }

        /// <summary>
        /// Semantically evaluates for equality with the current instance.
        /// </summary>
        /// <param name="other">The TreeItemFlyweight to compare to.</param>
        /// <returns>A value that indicates equality.</returns>
        public bool Equals(TreeItemFlyweight other)
        {
            // Only Id, ObjectType and ProjectId decide equality; every other property is ignored.
            if (other == null) return false;

            // ProjectId is compared without regard to case. A null ProjectId on either side throws
            // NullReferenceException.
            return this.Id == other.Id
                && this.ObjectType == other.ObjectType
                && this.ProjectId.ToUpperInvariant().Equals(other.ProjectId.ToUpperInvariant());
        }

        /// <summary>
        /// Get or set the FullPath
        /// </summary>
        public string FullPath { get; set; }

        /// <summary>
        /// Gets or sets the index of the image in the imageList that is displayed when the 
        /// node is in the unselected state.
        /// </summary>
        public int IconIndex { get; set; }

        /// <summary>
        /// Get or set the AuthorId
        /// </summary>
        public int AuthorId { get; set; }

        /// <summary>
        /// Get or set the original parent - this is used during serialization
        /// </summary>
        [NonSerialized]
        public object OriginalParent;

        /// <summary>
        /// Get or set the parent item
        /// </summary>
        public TreeItemFlyweight Parent { get; set; }

        /// <summary>
        /// Gets the name of the item - the last segment of the full path.
        /// </summary>
        public string Name
        {
            get
            {
                if (string.IsNullOrWhiteSpace(FullPath)) return string.Empty;
                
                // Only a backslash separates segments.
                int lastPosition = FullPath.LastIndexOf("\\", StringComparison.Ordinal);
                string value = string.Empty;
                // A path with no backslash gives an empty name, not the whole path. For example
                // "a\b\c" gives "c", while "c" gives "".
                if (lastPosition != -1)
                    value = FullPath.Substring(lastPosition + 1);

                return value;
            }
        }
    }
}
