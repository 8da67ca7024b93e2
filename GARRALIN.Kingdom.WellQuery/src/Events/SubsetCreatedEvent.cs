/*
 * Three event payloads for subset changes with get-only properties set once by the constructor. A
 * deletion carries only the subset id, while creation and update carry the WellSubset object
 * itself.
 */
namespace GARRALIN.Kingdom.WellQuery.Events
{
    public class SubsetDeletedEvent
    {

        public int DeletedWellSubsetId { get; }

/// <summary>
/// A receiver gets only the id here, so any other data about the deleted subset has to come from
/// somewhere other than this event.
/// </summary>
public SubsetDeletedEvent(int wellSubset)
        {
            this.DeletedWellSubsetId = wellSubset;
        }
    }

    public class SubsetCreatedEvent
    {
        public WellSubset WellSubset { get; }

        public SubsetCreatedEvent(WellSubset wellSubset)
        {
            WellSubset = wellSubset;
        }
    }

    public class SubsetUpdatedEvent
    {
        public WellSubset WellSubset { get; }

        public SubsetUpdatedEvent(WellSubset wellSubset)
        {
            WellSubset = wellSubset;
        }
    }
}
