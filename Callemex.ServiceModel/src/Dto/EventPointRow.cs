namespace Callemex.ServiceModel.Dto
{
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    /// One event of a point set: a value per attribute. EventPointAttributes holds the values with
    /// null for a missing one; AttributeValues, the older form, holds NaN instead.
    /// </summary>
    [DataContract]
    public class EventPointRow
    {
        [DataMember]
        public Collection<double?> EventPointAttributes { get; set; }

        [DataMember]
        public Collection<double> AttributeValues { get; set; }

        /// <summary>
        /// Sets the values in both forms.
        /// </summary>
        public void SetEventPointAttributes(Collection<double?> attributes)
        {
            EventPointAttributes = attributes;
            AttributeValues = new Collection<double>(attributes.Select(value => value ?? double.NaN).ToList());
        }

        internal Collection<double?> GetValues()
        {
            if (EventPointAttributes != null && EventPointAttributes.Count > 0)
            {
                return EventPointAttributes;
            }

            return new Collection<double?>((AttributeValues ?? new Collection<double>())
                .Select(value => double.IsNaN(value) ? (double?)null : value).ToList());
        }
    }
}
