/*
 * Decides whether a formation test passes a zone filter. It finds the zone set on the test's well
 * whose display name equals ZoneSetName, then looks up each selected zone by display name. The
 * test passes when its measured depth lies within any of those zones, with both the top and bottom
 * depths counted as inside. If no zone set name is given or no zones are selected, the filter is
 * treated as empty and every test passes.
 */
namespace FENVITEC.IP.FormationTesting.Setup.Filters
{
    using FENVITEC.IP.API;
    using FENVITEC.IP.FormationTesting.Analysis.Data;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class ZoneFilterClause : FilterClause
    {
        private List<string> _selectedZoneNames;
        private string _zoneSetName;

        // Methods
        public ZoneFilterClause()
        {
            this._selectedZoneNames = new List<string>();
        }

        public bool CheckTest(FormationTest test)
        {
            IZone zone;
            // An empty filter places no limit, so the test is accepted before any zone lookup.
            if (string.IsNullOrEmpty(this._zoneSetName) || (this._selectedZoneNames.Count == 0))
            {
                return true;
            }
            // If the test's well has no zone set with this name, the loop is skipped and the test
            // is rejected.
            IZoneSet zoneSet = this.GetZoneSet(test);
            if (zoneSet != null)
            {
                foreach (string zoneName in this._selectedZoneNames)
                {
                    zone = this.GetZone(zoneSet, zoneName);
                    // Both bounds are inclusive: with a zone from 1000 to 1200, a test at 1200
                    // passes and one at 1200.5 does not.
                    if (((zone != null) && (test.MeasuredDepth.Value >= zone.TopDepth)) && (test.MeasuredDepth.Value <= zone.BottomDepth))
                    {
                        return true;
                    }
                }
            }
            // Reached when the zone set is missing or when no selected zone both exists and
            // contains the test's depth.
            return false;
        }

        /// <summary>
        /// Returns the first zone whose display name matches exactly, or null, which the caller
        /// skips.
        /// </summary>
        private IZone GetZone(IZoneSet zoneSet, string zoneName)
        {
            foreach (IZone zone in zoneSet.Zones)
            {
                if (zone.DisplayName == zoneName)
                {
                    return zone;
                }
            }
            return null;
        }

        private IZoneSet GetZoneSet(FormationTest test)
        {
            if (!string.IsNullOrEmpty(this._zoneSetName))
            {
                // When several zone sets share the name, the first one in the well's list is used.
                foreach (IZoneSet zoneSet in test.Well.ZoneSets)
                {
                    if (zoneSet.DisplayName == this._zoneSetName)
                    {
                        return zoneSet;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Keeps the names in the same order as the zones.
        /// </summary>
        private List<string> ZonesToNames(List<IZone> zones)
        {
            List<string> list = new List<string>();
            foreach (IZone zone in zones)
            {
                list.Add(zone.DisplayName);
            }
            return list;
        }

        // Properties
        public List<string> SelectedZoneNames
        {
            get
            {
                return this._selectedZoneNames;
            }
            set
            {
                this._selectedZoneNames = value;
            }
        }

        public string ZoneSetName
        {
            get
            {
                return this._zoneSetName;
            }
            set
            {
                this._zoneSetName = value;
            }
        }
    }
}
