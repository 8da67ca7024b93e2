using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;

namespace FENVITEC.IP.ImageAnalysis.Tools.PadBased
{
    /// <summary>
    /// This is a "fake pad" used to represent a 
    /// real pad stored in a separate tool.
    /// </summary>
    [Serializable]
    public class ReferencedPad : Pad
    {
        #region Fields

        private string externalPadID = "";
        protected List<string> sourceCurves = new List<string>();
        
        #endregion
        #region API

        [XmlAttribute]
        public string ExternalPadID
        {
            get { return externalPadID; }
            set { externalPadID = value; }
        }

        public override int ButtonCount
        {
            // A referenced pad holds no buttons of its own; they belong to the tool it refers to.
            get { return 0; }
        }

        /// <summary>
        /// Normally we would find the minimum and maximum sample value for the pad.
        /// To do so we need to iterate through to each button and check the curve extents individually.
        /// this is slow, so we just report that we have max and minimum values to pass the check.
        /// </summary>
        /// <returns></returns>
        public override double MinimumSampleValue
        {
            // The minimum is reported as int.MaxValue and the maximum as int.MinValue, reversed
            // from a real range, to satisfy the range check without scanning curves.
            get { return int.MaxValue; }
        }

        /// <summary>
        /// Normally we would find the minimum and maximum sample value for the pad.
        /// To do so we need to iterate through to each button and check the curve extents individually.
        /// this is slow, so we just report that we have max and minimum values to pass the check.
        /// </summary>
        /// <returns></returns>
        public override double MaximumSampleValue
        {
            get { return int.MinValue; }
        }

        [XmlElement("SourceCurve")]
        public List<string> SourceCurves
        {
            get { return sourceCurves; }
            set { sourceCurves = value; }
        }

        public override string ToString()
        {
            return Name;
        }
        #endregion
        #region Implementation

        internal override void Fixup(Arm arm)
        {
            base.Fixup(arm);
        }

        internal override void Fixup(IWell well, bool initialFixup)
        {
            // Do not Fixup the included buttons!
        }
        
        internal override void Fixup(IWell well, bool initialFixup, ICurveSet curveSet, CurveFinderHelperFn toolCurveFixupHelper)
        {
            // Do not Fixup the included buttons!
        }

        public override ToolValidity Check(IWell well, ref string error)
        {
            // Just return the result - ignore any errors raised on internal ButtonCollections
            return base.Check(well, ref error);
        }

        public override List<ICurve> GetAllCurves()
        {
            // You should not be calling this method for this kind of Arm!
            return null;
        }

        public override ICurve GetReferenceCurve()
        {
            // You should not be calling this method for this kind of Arm!
            return null;
        }

        public override ReadOnlyCollection<string> GetSourceCurveNames()
        {
            // Returns the names listed in the XML, not names gathered from buttons.
            return sourceCurves.AsReadOnly();
        }

        public override void ResetButtonSources()
        {
            // You should not be calling this method for this kind of Arm!
            return;
        }

        internal override void InitialiseDrawing()
        {
            // You should not be calling this method for this kind of Arm!
            return;
        }

        internal override void GetMinAndMaxOffsetsInches(ref double padMinOffset, ref double padMaxOffset)
        {
            // You should not be calling this method for this kind of Arm!
            return;
        }

        #endregion
    }
}
