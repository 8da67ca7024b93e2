using System.Runtime.Serialization;

namespace Callemex
{
    /// <summary>
    /// Represents both physical dimension information (Survey3DGeometry) and line/crossline to utm
    /// coordinate mapping for a 3D seismic amplitude survey (Survey3DMappingBase).
    /// </summary>
    [DataContract(IsReference = true)]
    public class SeismicSurvey3DGeometry
    {
        /// <summary>
        /// Physical survey dimensions for a 3D seismic survey.
        /// </summary>
        [DataMember]
        public Survey3DGeometry Geometry { get; internal set; }

        /// <summary>
        /// Metat data required to map line/cross line index values to to UTM domain and vice versa.
        /// </summary>
        [DataMember]
        public Survey3DMappingBase Mapping { get; internal set; }
    }
}
