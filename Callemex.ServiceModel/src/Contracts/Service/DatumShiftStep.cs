using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Callemex.ServiceModel.Contracts.Service
{
    /// <summary>
    /// A single step in a datum shift workflow
    /// </summary>
    [DataContract]
    public class DatumShiftStep
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DatumShiftStep"/> class.
        /// </summary>
        public DatumShiftStep()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DatumShiftStep"/> class.
        /// </summary>
        /// <param name="code">The datum shift code.</param>
        /// <param name="epsg">The epsg.</param>
        /// <param name="isReverseUsage">if set to <c>true</c> [is reverse usage].</param>
        public DatumShiftStep(string code, string epsg, bool isReverseUsage)
        {
            // No checks are made here, so a null code or EPSG is stored as is.
            Code = code;
            Epsg = epsg;
            IsReverseUsage = isReverseUsage;
        }

        /// <summary>
        /// Gets or sets the (KCD/GeoTIE) Geodetic Calculator datum shift code.
        /// </summary>
        /// <value>The code.</value>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is reverse usage.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is reverse usage; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool IsReverseUsage { get; set; }

        /// <summary>
        /// Gets or sets the EPSG code.
        /// </summary>
        /// <value>The epsg.</value>
        [DataMember]
        public string Epsg { get; set; }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            // The reverse marker comes first even though it is argument 2, e.g. code 1234, EPSG
            // 4326, reversed gives " (R)GC:1234 - EPSG:4326". A null code or EPSG shows as empty
            // text.
            return string.Format(CultureInfo.CurrentCulture, "{2}GC:{0} - EPSG:{1}", Code, Epsg, IsReverseUsage ? " (R)" : string.Empty);
        }
    }
}
