/*
 * Abstract surface pick that adds a single Trace to what SurfaceType provides. The trace is
 * created with the object and exposed read-only, so callers edit it in place.
 */
using System;
using System.Xml.Serialization;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes.Fields;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.IP.ImageAnalysis.Data.Statistics;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Data.Utils;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using SysMath = System.Math;

namespace FENVITEC.IP.ImageAnalysis.Data.DataTypes
{
	/// <summary>A Dip Trace with surface picks</summary>
	[Serializable]
	public abstract class TraceBase : SurfaceType
    {
		#region Instance Fields

		/// <summary>trace</summary>
		private Trace trace = new Trace();

		#endregion

		#region Constructors

        /// <summary>
        /// Passes both arguments straight to SurfaceType; the trace is already created by its field
        /// initializer.
        /// </summary>
        public TraceBase(DataTypes dataType, ImagePickSet pickSet) : base(dataType, pickSet)
        {
        }

		#endregion
        #region Instance Properties
        /// <summary>Get trace</summary>
        public Trace Trace
        {
            get
            {
                // Returns the same instance for the object's lifetime.
                return this.trace;
            }
        }
        #endregion
    }
}
