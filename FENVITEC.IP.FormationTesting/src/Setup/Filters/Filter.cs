/*
 * Holds a named, serializable filter made of a zone clause, a discriminator clause and an on/off
 * switch. Switching it publishes a filter-updated event through the shared service container.
 */
using System;
using FENVITEC.IP.FormationTesting.Analysis.Data;
using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.Discriminator;
using FENVITEC.IP.Units;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;

namespace FENVITEC.IP.FormationTesting.Setup.Filters
{
    [Serializable]
    public class Filter
    {
        private string _name;
        private ZoneFilterClause _zoneFilter;
        private DiscriminatorFilterClause _discriminatorFilter;
        private bool _isOn;

        public Filter()
        {
            _zoneFilter = new ZoneFilterClause();
            _discriminatorFilter = new DiscriminatorFilterClause();
            _isOn = false;
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public ZoneFilterClause ZoneFilter
        {
            get { return _zoneFilter; }
            set { _zoneFilter = value; }
        }

        public bool IsOn
        {
            get { return _isOn; }
            // Publishes FilterUpdatedEvent on every set, even when the value is unchanged. The
            // constructor assigns the field directly, so creating a filter raises no event.
            set { 
                    _isOn = value;
                    ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<FilterUpdatedEvent>().Publish(new FilterEventArgs(this, value));
                }
        }

        public DiscriminatorFilterClause DiscriminatorFilter
        {
            get { return _discriminatorFilter; }
            set { _discriminatorFilter = value; }
        }

        /// <summary>
        /// Returns Name, which stays null until assigned.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
