using System;
using System.Collections.Generic;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;
using System.Xml.Serialization;

namespace FENVITEC.IP.ImageAnalysis.Data.DataTypes
{
    /// <summary> 
    /// Multi Trace Base class.
    /// </summary>
	[Serializable]
    public abstract class MultiTraceBase : PickBase
    {
        /// <summary>
        /// traces
        /// </summary>
        private List<Trace> traces = new List<Trace>();
        /// <summary>
        /// selected traces
        /// </summary>
        private List<Trace> selectedTraces = new List<Trace>();

        #region PickBase Overrides 

        /// <summary>
        /// Constructor.
        /// </summary>
        public MultiTraceBase(FENVITEC.IP.ImageAnalysis.Data.DataTypes.DataTypes dataType, ImagePickSet pickSet)
            : base(dataType, pickSet)
        {
        }

        /// <summary>
        /// Gets the traces.
        /// </summary>
        public List<Trace> Traces
        {
            get { return this.traces; }
        }

        /// <summary>
        /// Selection is kept out of XML serialization, so it is lost when the pick set is saved and
        /// reloaded.
        /// </summary>
        [XmlIgnore]
        public List<Trace> SelectedTraces
        {
            get { return this.selectedTraces; }
        }
        
        /// <summary>
        /// Rotate the traces.
        /// </summary>
        /// <param name="offset">the angle to increment the trace</param>
        public override void Rotate(Angle offset)
        {
            // Each trace is turned by the same offset. With no traces this does nothing.
            foreach (Trace trace in this.traces)
            {
                trace.Rotate(offset);
            }
        }

        /// <summary>
        /// Rotates the trace.
        /// </summary>
        /// <param name="oldTool">The old tool.</param>
        /// <param name="newTool">The new tool.</param>
        /// <param name="offset">The offset.</param>
        public override void Rotate(ITool oldTool, ITool newTool, Angle offset)
        {
            // Unlike SurfaceType, nothing is recomputed here, because traces have no dip angle to
            // rescale. Every trace only turns by the declination change plus the offset.
            if (oldTool != null && newTool != null)
            {
                Unit depthUnit = this.PickSet.Well.DefaultCurveSet.DepthCurve.MeasurementUnit;
                Unit angleUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Degree);
                Unit lengthUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inch);

                // Change it back to the App dip original before the change
                double oldToolMagDec = oldTool.GetMagneticDeclination().GetValue(angleUnit);
                double newToolMagDec = newTool.GetMagneticDeclination().GetValue(angleUnit);
                double magneticDeclination = newToolMagDec - oldToolMagDec;
                // The declination change and the offset are combined into one rotation, so each
                // trace is turned only once.
                Angle angleOfRotation = new Angle(magneticDeclination + offset.GetValue(angleUnit));

                foreach (Trace trace in this.traces)
                {
                    trace.Rotate(angleOfRotation);
                }
            }
        }

        protected override bool FixBadTrueDips(double wellMagneticDeclinationDegrees, double holeAzimuthDegrees, double holeAngleDegrees)
        {
            // Traces are corrected as a whole list, and the result says whether any trace changed
            // significantly.
            return FixBadTracesTrueDips(this.Traces, wellMagneticDeclinationDegrees, holeAzimuthDegrees, holeAngleDegrees);
        }

        #endregion
    }
}
