/*
 * Event payload for a change to a wellbore list. To IDataChangedEvent it adds the change type as a
 * raw Int32, the affected bore, and both bundled as a WellBoreListChange.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace com.ixtevio
{
    [Description("Provides methods to access data in a data changed event.")]
    public interface IWellBoreListDataChangedEvent : IDataChangedEvent
    {
        [Description("Returns the change type of the event.")]
        Int32 getChangeType();

        [Description("Returns the well bore in the event.")]
        WellBore getBore();

        [Description("Returns the data of this Wellbore List Data Changed Event.")]
        WellBoreListChange getWellBoreListChange();
    }
}
