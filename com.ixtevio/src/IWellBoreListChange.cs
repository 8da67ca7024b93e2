/*
 * A read-only pair describing one membership change of a wellbore list: which kind of change it
 * was and which bore it concerned.
 */
using System.ComponentModel;

namespace com.ixtevio
{
    [Description("Contains data used in data changed events generated when a well bore is added to/removed from the list.")]
    public interface IWellBoreListChange
    {
        /// <summary>
        /// Typed as WellBoreListChangeType, whereas IWellBoreListDataChangedEvent.getChangeType
        /// reports the change type as a plain Int32.
        /// </summary>
        [Description("Describes the type of change to the wellbore list.")]
        WellBoreListChangeType changeType
        {
            get;
        }

        [Description("The well bore added to/removed from the list.")]
        WellBore bore
        {
            get;
        }
    }
}
