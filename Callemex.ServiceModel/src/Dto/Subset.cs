namespace Callemex.ServiceModel.Dto
{
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// A named subset of a point set's events, kept as the events' positions (EventPointIds); older
    /// subsets kept copies of the rows (EventPointRows).
    /// </summary>
    [DataContract]
    public class Subset
    {
        public Subset()
        {
            EventPointRows = new Collection<EventPointRow>();
            EventPointIds = new Collection<int>();
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public Collection<EventPointRow> EventPointRows { get; set; }

        [DataMember]
        public Collection<int> EventPointIds { get; set; }
    }
}
