/*
 * Defines the abstract surface used for zones: the id and GUID of the defining object, a depth
 * with an offset and depth type, and a name. Each setter skips unchanged values and raises
 * PropertyChanged otherwise. Subclasses supply SurfaceType. The borehole classes build on
 * ZoneDepthSurface with fixed constructor arguments and give the top and bottom surfaces their
 * names. ZoneAttributeValues holds an optional double, string and date value.
 */
using System;
using System.ComponentModel;

using Callemex;

namespace Callemex.Entities
{
    public abstract class ZoneAbstractSurface
    {
        private int _definingObjectId;
        internal int SurfaceDefinitionNumberOfPoints;

        private double _depth;
        private double _depthOffset;
        private DepthType _depthType;

        public abstract SurfaceType SurfaceType { get; }


        internal int DefiningObjectId
        {
            get { return _definingObjectId; }
            set
            {
                if (_definingObjectId == value)
                {
                    return;
                }
                _definingObjectId = value;
                OnPropertyChanged("DefiningObjectId");
            }
        }

        internal double Depth
        {
            get { return _depth; }
            set
            {
                // double.Equals treats NaN as equal to NaN, so assigning NaN twice raises only one
                // change, which comparing with == would not do.
                if (_depth.Equals(value))
                {
                    return;
                }
                _depth = value;
                OnPropertyChanged("Depth");
            }
        }

        internal double DepthOffset
        {
            get { return _depthOffset; }
            set
            {
                if (_depthOffset.Equals(value))
                {
                    return;
                }
                _depthOffset = value;
                // Listeners receive VerticalOffset as the property name for this change, not
                // DepthOffset.
                OnPropertyChanged("VerticalOffset");
            }
        }

        internal DepthType DepthType
        {
            get { return _depthType; }
            set
            {
                if (_depthType == value)
                {
                    return;
                }
                _depthType = value;
                OnPropertyChanged("DepthType");
            }
        }

        internal string SurfaceName
        {
            get { return _surfaceName; }
            set
            {
                if (_surfaceName == value)
                {
                    return;
                }
                _surfaceName = value;
                // Raised under the name SurfaceLabel, so handlers must match that string rather
                // than SurfaceName.
                OnPropertyChanged("SurfaceLabel");
            }
        }

        private string _surfaceName = string.Empty;
        internal string DefiningObjectGuid = string.Empty;

        internal event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            if (PropertyChanged.IsNotNull())
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }

    internal struct ZoneAttributeValues
    {
        public double? DoubleValue { get; set; }
        public string StringValue { get; set; }
        public DateTime? DateTimeValue { get; set; }
    }

    internal class ZoneBoreholeSurface : ZoneDepthSurface
    {

        /// <summary>
        /// Passes 0 and DepthType.MD to the ZoneDepthSurface constructor.
        /// </summary>
        internal ZoneBoreholeSurface()
            : base(0, Callemex.DepthType.MD)
        { }
    }

    internal class ZoneBoreholeTopSurface : ZoneBoreholeSurface
    {
        internal ZoneBoreholeTopSurface()
            : base()
        {
            // The fixed name tells this surface apart from ZoneBoreholeBottomSurface, which uses
            // BottomDepth.
            SurfaceName = "TopDepth";
        }
    }

    internal class ZoneBoreholeBottomSurface : ZoneBoreholeSurface
    {
        internal ZoneBoreholeBottomSurface()
            : base()
        {
            SurfaceName = "BottomDepth";
        }
    }
}
