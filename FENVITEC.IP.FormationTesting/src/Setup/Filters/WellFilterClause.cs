/*
 * Keeps a set of wells as a filter clause and saves each well by its database number under the
 * keys "Well0", "Well1" and so on. On load, each stored number is looked up again, and the well is
 * added when the lookup returns it. AddWell and RemoveWell change the list, then publish a
 * WellFilterUpdatedEvent that carries the well and a flag: true for an add, false for a remove.
 */
namespace FENVITEC.IP.FormationTesting.Setup.Filters
{
    using FENVITEC.IP.API;
    using FENVITEC.IP.API.Services;
    using FENVITEC.IP.Core.Curves;
    using FENVITEC.IP.FormationTesting.Events;
    using FENVITEC.IP.Services;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [Serializable]
    public class WellFilterClause : FilterClause, ISerializable
    {
        private List<IWell> _wells = new List<IWell>();

        // Methods
        public WellFilterClause()
        {
            this._wells = new List<IWell>();
        }

        protected WellFilterClause(SerializationInfo info, StreamingContext context)
        {
            this._wells = new List<IWell>();
            foreach (SerializationEntry entry in info)
            {
                // Only entries whose names start with "Well" are read, and the int cast expects
                // the database number written by GetObjectData.
                if (entry.Name.StartsWith("Well"))
                {
                    int databaseNumber = (int)entry.Value;
                    IWell item = CurvesGlobalMethods.GetWellByDBNum(databaseNumber);
                    // Numbers that no longer resolve to a well are skipped, so the restored list
                    // can be shorter than the saved one.
                    if (item != null)
                    {
                        this._wells.Add(item);
                    }
                }
            }
        }

        public void AddWell(IWell well)
        {
            if (!this._wells.Contains(well))
            {
                this._wells.Add(well);
            }
            // The event is published even when the well was already in the list.
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<WellFilterUpdatedEvent>().Publish(new WellFilterEventArgs(well, true));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            int index = 0;
            foreach (IWell well in this._wells)
            {
                // Keys follow list order, so three wells give Well0, Well1 and Well2.
                info.AddValue("Well" + index, well.DatabaseNumber);
                index++;
            }
        }

        public void RemoveWell(IWell well)
        {
            if (this._wells.Contains(well))
            {
                this._wells.Remove(well);
            }
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<WellFilterUpdatedEvent>().Publish(new WellFilterEventArgs(well, false));
        }

        // Properties
        public List<IWell> Wells
        {
            get
            {
                return this._wells;
            }
            set
            {
                // Replacing the list this way publishes no event.
                this._wells = value;
            }
        }
    }
}
