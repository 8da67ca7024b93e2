using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace Callemex.ServiceModel.Contracts.Data
{
    /// <summary>
    /// Defines a collection of <see cref="ObjectChangeSet"/>s.
    /// </summary>
    [DataContract]
    public class ChangeSet
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChangeSet"/> class.
        /// </summary>
        public ChangeSet()
        {
            // Set here so a new instance can be filled at once. The setter is public, so
            // ObjectSets can still be replaced with null.
            ObjectSets = new Collection<ObjectChangeSet>();
        }

        /// <summary>
        /// Gets or sets the collection of change sets.
        /// </summary>
        /// <value>The object sets.</value>
        [DataMember]
        public Collection<ObjectChangeSet> ObjectSets { get; set; }
        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            // This throws if ObjectSets has been set to null.
            foreach (var objectSet in ObjectSets)
            {
                sb.AppendLine("Object type: " + objectSet.FriendlyName);
                sb.AppendLine("Object guid: " + objectSet.ObjectGuid);
                sb.AppendLine("Operation: " + objectSet.RefreshOperation.ToString());
                int count = 0;
                foreach (var id in objectSet.Ids)
                {
                    // Ids go fifteen to a line. Ids after the first on a line are added with a
                    // leading ", ".
                    if (count % 15 > 0)
                    {
                        sb.Append(", " + id.ToString(CultureInfo.InvariantCulture));
                    }
                    else if (count > 0)
                    {
                        sb.Append(",");
                        sb.AppendLine();
                    }

                    if (count % 15 == 0)
                    {
                        // This is the first id on a line. Unlike the other ids, it is formatted
                        // with the current culture.
                        sb.Append(id);
                    }
                    count++;
                }

                sb.AppendLine();
            }

            return sb.ToString();
        }

        /// <summary>
        /// Determines whether the specified change set is null or empty.
        /// </summary>
        /// <param name="changeSet">The change set.</param>
        /// <returns>
        /// 	<c>true</c> if the specified change set is null or empty; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsNullOrEmpty(ChangeSet changeSet)
        {
            if (changeSet == null)
            {
                return true;
            }

            // The set counts as empty when every object set is null or has no ids. This includes a
            // set with no object sets at all.
            foreach (var objectChangeSet in changeSet.ObjectSets)
            {
                if (!ObjectChangeSet.IsNullOrEmpty(objectChangeSet))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
