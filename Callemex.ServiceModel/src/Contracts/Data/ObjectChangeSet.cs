using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace Callemex.ServiceModel.Contracts.Data
{
    /// <summary>
    /// A data set that represents and a change to a type of object.
    /// </summary>
    [DataContract]
    public class ObjectChangeSet
    {
        /// <summary>
        /// Created lazily by the Ids getter. Deserialization can bypass the constructor, so the
        /// getter still hands back a collection then.
        /// </summary>
        private Collection<int> _ids;

        /// <summary>
        /// Gets or sets the object name displayed in Kingdom software. e.g. Wells, BoreholeSeismics.
        /// </summary>
        /// <value>The name of the object.</value>
        [DataMember]
        public string FriendlyName { get; set; }

        /// <summary>
        /// Gets or sets the object unique guid identifier.
        /// </summary>
        /// <value>The object guid.</value>
        [DataMember]
        public Guid ObjectGuid { get; set; }

        /// <summary>
        /// Gets or sets the refresh operation.
        /// </summary>
        /// <value>The operation.</value>
        [DataMember]
        public DataOperation RefreshOperation { get; set; }

        /// <summary>
        /// Gets or sets the ids.
        /// </summary>
        /// <value>The ids.</value>
        [DataMember]
        public Collection<int> Ids
        {
            get
            {
                // Setting Ids to null is undone on the next read, which gives a fresh empty
                // collection. Callers therefore never see null.
                return _ids ?? (_ids = new Collection<int>());
            }

            set
            {
                _ids = value;
            }
        }
        /// <summary>
        /// Determines whether the specified change set is null or empty.
        /// </summary>
        /// <param name="changeSet">The change set.</param>
        /// <returns>
        /// 	<c>true</c> if the specified change set is null or empty; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsNullOrEmpty(ObjectChangeSet changeSet)
        {
            if (changeSet == null)
            {
                return true;
            }

            // Only the ids decide emptiness. A set with a name and a guid but no ids is still
            // empty.
            return changeSet.Ids.Count == 0;
        }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendLine("Name = " + FriendlyName);
            // "B" gives the braced guid form, e.g. {00000000-0000-0000-0000-000000000000}.
            sb.AppendLine("Guid = " + ObjectGuid.ToString("B"));
            sb.AppendLine("Operation = " + RefreshOperation.ToString());
            sb.Append("Ids = {");
            foreach (var id in Ids)
            {
                // Ids are written with the invariant culture so the output does not depend on
                // regional settings. Order is kept and duplicates are shown.
                sb.Append(" " + id.ToString(CultureInfo.InvariantCulture));
            }

            sb.AppendLine(" }");

            return sb.ToString();
        }
    }
}
