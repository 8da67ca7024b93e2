/*
 * Immutable value holding a well's id, name, loaded flag and UTM zone and position strings,
 * exposed through the map and well data interfaces. Wells built without a position get empty
 * strings.
 */
using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.UI.Services.Interfaces;

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel
{
    public struct WellMapData : IWellMapData, IWellData
    {
        private readonly int _wellId;
        private readonly string _wellName;
        private readonly bool _isLoaded;
        private readonly string _utmZone;
        private readonly string _positionX;
        private readonly string _positionY;

        /// <summary>
        /// Chains to the full constructor with empty strings for zone and both positions.
        /// </summary>
        public WellMapData(int wellId, string wellName, bool isLoaded) : this (wellId, wellName, isLoaded, string.Empty, string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// A default struct value skips both constructors, so its strings are null rather than
        /// empty.
        /// </summary>
        public WellMapData(int wellId, string wellName, bool isLoaded, string utmZone, string positionX, string positionY)
        {
            _wellId = wellId;
            _wellName = wellName;
            _isLoaded = isLoaded;
            _utmZone = utmZone;
            _positionX = positionX;
            _positionY = positionY;
        }

        public string UtmZone { get { return _utmZone; } }
        public string PositionX { get { return _positionX; } }
        public string PositionY { get { return _positionY; } }
        public int WellId { get { return _wellId; } }
        public string WellName { get { return _wellName; } }
        public bool IsLoaded { get { return _isLoaded; } }

        public IEnumerable<string> WellListNames
        {
            get
            {
                // Always an empty sequence; this value holds no list names.
                return Enumerable.Empty<string>();
            }
        }
    }
}
