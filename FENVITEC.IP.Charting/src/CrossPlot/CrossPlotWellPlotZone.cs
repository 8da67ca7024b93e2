/*
 * Holds the set of zone numbers picked for plotting, reachable both as a raw list and through a
 * boolean indexer per zone that adds or removes that zone. The list is recreated on demand if it
 * is ever null.
 */
using System;
using FENVITEC.Utils;

namespace FENVITEC.IP.Charting.CrossPlot
{
    /// <summary>
    /// Class to hold plot zone collection.
    /// </summary>
    public class CrossPlotWellPlotZone : ICloneable
    {
        IntegerList _plotZones = new IntegerList();

        public IntegerList PlotZonesCollection
        {
            get
            {
                if (_plotZones == null)
                    _plotZones = new IntegerList();
                return _plotZones;
            }
        }

        public bool this[int zone]
        {
            // Reports false for a null list without creating one, unlike the setter.
            get { return _plotZones != null && _plotZones.Contains(zone); }
            set
            {
                if (_plotZones == null)
                    _plotZones = new IntegerList();

                if (value)
                {
                    // The indexer adds a zone only once; setting zone 3 true twice leaves a single
                    // entry.
                    if (!_plotZones.Contains(zone))
                    {
                        _plotZones.Add(zone);
                    }
                }
                else
                {
                    _plotZones.Remove(zone);
                }
            }
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            var clone = MemberwiseClone() as CrossPlotWellPlotZone;
            // MemberwiseClone shares the list reference, so the list's own Clone result replaces
            // it.
            clone._plotZones = (IntegerList)_plotZones.Clone();
            return clone;
        }
    }
}
