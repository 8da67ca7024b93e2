using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace Callemex.ServiceModel.Contracts.Data
{
    /// <summary>
    /// A data set that represents a list of ids that have been requested.
    /// </summary>
    [DataContract]
    public class RequestedIdList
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
        /// Gets or sets the request type.
        /// </summary>
        /// <value>The request type.</value>
        [DataMember]
        public DataRequestType RequestType { get; set; }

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
        /// <param name="requestedList">The change set.</param>
        /// <returns>
        /// 	<c>true</c> if the specified change set is null or empty; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsNullOrEmpty(RequestedIdList requestedList)
        {
            if (requestedList == null)
            {
                return true;
            }

            // Only the ids decide emptiness. A list with a name, guid and request type but no ids
            // is still empty.
            return requestedList.Ids.Count == 0;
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
            // The request type is written by its enum name, e.g. "VisibleWellIds".
            sb.AppendLine("RequestType = " + RequestType);
            sb.Append("Ids = {");
            foreach (var id in Ids)
            {
                // Ids are written with the invariant culture, on one line. Order is kept and
                // duplicates are shown.
                sb.Append(" " + id.ToString(CultureInfo.InvariantCulture));
            }

            sb.AppendLine(" }");

            return sb.ToString();
        }
    }
}
