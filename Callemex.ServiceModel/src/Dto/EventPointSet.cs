namespace Callemex.ServiceModel.Dto
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    /// A micro-seismic point set with the settings it was loaded with, its attributes, events and
    /// subsets, and the pressure curve recorded with it (a point set of the same shape).
    /// </summary>
    [DataContract]
    public class EventPointSet : ILoadSettings
    {
        public EventPointSet()
        {
            AttributeNameRecords = new Collection<NameHistory>();
            EventPointAttributeMetadata = new Collection<EventPointAttributeMetadata>();
            EventPointRows = new Collection<EventPointRow>();
            Subsets = new Collection<Subset>();
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public EventPointSetType EventPointSetType { get; set; }

        [DataMember]
        public int? TDCurveWellId { get; set; }

        [DataMember]
        public EventPointSet PressureCurve { get; set; }

        [DataMember]
        public Collection<EventPointAttributeMetadata> EventPointAttributeMetadata { get; set; }

        [DataMember]
        public Collection<EventPointRow> EventPointRows { get; set; }

        [DataMember]
        public Collection<Subset> Subsets { get; set; }

        [DataMember]
        public Collection<NameHistory> AttributeNameRecords { get; private set; }

        [DataMember]
        public int DateColumnIndex { get; set; }

        [DataMember]
        public DateTimeFormatType DateFormatType { get; set; }

        [DataMember]
        public DateTimeFormatType DateTimeFormatType { get; set; }

        [DataMember]
        public LocationFormatType IsProjectXY { get; set; }

        [DataMember]
        public bool IsDepthTypeSubsea { get; set; }

        [DataMember]
        public int StageColumnIndex { get; set; }

        [DataMember]
        public DataColumnType StageColumnType { get; set; }

        [DataMember]
        public int StageNumber { get; set; }

        [DataMember]
        public DateTime StartDateTime { get; set; }

        [DataMember]
        public int TimeColumnIndex { get; set; }

        [DataMember]
        public DataColumnType TimeColumnType { get; set; }

        [DataMember]
        public DateTimeFormatType TimeFormatType { get; set; }

        [DataMember]
        public int TimeIncrement { get; set; }

        [DataMember]
        public int TimeIncrementColumnIndex { get; set; }

        [DataMember]
        public DataColumnType TimeIncrementColumnType { get; set; }

        [DataMember]
        public TimeIncrementType TimeIncrementType { get; set; }

        [DataMember]
        public int XIndex { get; set; }

        [DataMember]
        public int YIndex { get; set; }

        [DataMember]
        public int ZIndex { get; set; }

        [DataMember]
        public int TimeIndex { get; set; }

        /// <summary>
        /// True when a subset still keeps copies of rows rather than their positions.
        /// </summary>
        public bool IsNeedSubsetConversionFromRowsToIds()
        {
            return Subsets.Any(subset => subset.EventPointRows.Count > 0 && subset.EventPointIds.Count == 0);
        }

        /// <summary>
        /// Replaces each subset's row copies by the positions of the equal rows of the point set.
        /// </summary>
        public void ConvertSubsetRowsToIds()
        {
            var rows = EventPointRows.Select(row => row.GetValues()).ToList();
            foreach (var subset in Subsets.Where(s => s.EventPointRows.Count > 0 && s.EventPointIds.Count == 0))
            {
                foreach (var values in subset.EventPointRows.Select(row => row.GetValues()))
                {
                    int id = rows.FindIndex(row => row.SequenceEqual(values));
                    if (id >= 0)
                    {
                        subset.EventPointIds.Add(id);
                    }
                }

                subset.EventPointRows.Clear();
            }
        }

        /// <summary>
        /// True when a row holds only the older NaN form of its values.
        /// </summary>
        public bool IsNeedEventPointRowConversion()
        {
            return EventPointRows.Any(row => (row.EventPointAttributes == null || row.EventPointAttributes.Count == 0)
                && row.AttributeValues != null && row.AttributeValues.Count > 0);
        }

        /// <summary>
        /// Gives every row its values in the nullable form as well.
        /// </summary>
        public void ConvertEventPointRowAttributes()
        {
            foreach (var row in EventPointRows)
            {
                row.SetEventPointAttributes(row.GetValues());
            }
        }
    }
}
