/*
 * Describes one fault segment as two readable and writable members: the connected points of the
 * segment, and the origin properties telling where it was picked.
 */
namespace com.ixtevio {
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    
    /// <summary>
    ///A fault segment is defined as a set of connected points.
    ///@see com.ixtevio.PointSequence
    ///</summary>
    [System.ComponentModel.Description(@"A fault segment is defined as a set of connected points.")]
    public interface IFaultSegment {
        
        /// <summary>
        /// Holds only the segment's point data; where it was picked is kept apart in origin.
        /// </summary>
        com.ixtevio.PolylineData polyline {
            get;
            set;
        }
        
        
        /// <summary>
        /// Each property in the list below is one entry of this array, so an origin giving a
        /// seismic geometry, an axis name and an axis index has three entries.
        /// </summary>
        [System.ComponentModel.Description(@"Fault segment origin is a sequence of properties:<ul> <li> SEISMIC_GEOMETRY_KIND constant defines the seismic geometry this fault segment was picked on <li> AXIS_NAME_KIND constant defines the name of the axis of the BinGrid system that this fault segment was picked on. Valid values for this property are the strings: galrinia_SeismicTypes::INLINE, galrinia_SeismicTypes::XLINE, galrinia_SeismicTypes::TIME, or galrinia_SeismicTypes::DEPTH <li> AXIS_INDEX_KIND constant defines the index of the plane along the 'AxisName' axis on which this fault segment was picked.  Value of this property is a double.  The coordinates will either be an Inline, Xline, Time, or Depth value.  Since the Depth values are from the BinGrid system then zPositiveUp attribute is false which means the Depth values will always be positive. </ul>")]
        com.ixtevio.StringPair[] origin {
            get;
            set;
        }
    }
}
