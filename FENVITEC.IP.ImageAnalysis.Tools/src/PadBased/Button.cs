/*
 * Models one button of a pad: its source curve and index, width, normalisation and offsets.
 * Fixup(ButtonCollection) links it back to its collection, and the labels, checks, depth offsets
 * and sort helpers all walk that link up through pad, arm, stage and tool, so the link must be set
 * before any of them runs. Depth offsets are built by adding up the stage, dynamic arm, arm, pad
 * and button vertical offsets. Per-sample angle and radius come from the button's horizontal
 * offset over the arm length.
 */
using System;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.API;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;

namespace FENVITEC.IP.ImageAnalysis.Tools.PadBased
{
    /// <summary>
    /// Represents an image tools button.
    /// </summary>
    [Serializable]
    public class Button : ToolBase
    {
        #region Public Properties
        /// <summary>
        /// The button collection that contains this button.
        /// </summary>
        public ButtonCollection Collection
        {
            get { return _collection; }
        }

        public CurveDefinition Source
        {
            get { return _source; }
            set { _source = value; }
        }

        public int SourceIndex
        {
            get { return _sourceIndex; }
            set { _sourceIndex = value; }
        }

        public float Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public float NormalisationOffset
        {
            get { return _normalisationOffset; }
            set { _normalisationOffset = value; }
        }

        public float NormalisationScale
        {
            get { return _normalisationScale; }
            set { _normalisationScale = value; }
        }

        public float VerticalOffset
        {
            get { return _verticalOffset; }
            set { _verticalOffset = value; }
        }

        public float HorizontalOffset
        {
            get { return _horizontalOffset; }
            set { _horizontalOffset = value; }
        }

        public bool Hidden
        {
            get { return _hidden; }
            set { _hidden = value; }
        }
        #endregion

        #region Constructor
        public Button()
        {
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Gets a label for the button.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return ToString(true);
        }

        /// <summary>
        /// Gets a label for the button, with or without its horizontal offset.
        /// </summary>
        /// <param name="includeOffset"></param>
        /// <returns></returns>
        public string ToString(bool includeOffset)
        {
            // The number is the button's zero-based position in its collection plus one, so the
            // first button reads "Button 1". In a ButtonRow a button that is not found gets index
            // -1 and reads "Button 0".
            string strValue = "Button " + (_collection.IndexOfButton(this) + 1);
            if (includeOffset)
            {
                // With a horizontal offset of 0.25, the label becomes Button 1 (0.25").
                strValue += " (" + HorizontalOffset + "\")";
            }
            return strValue;
        }
        #endregion

        #region Protected Fields
        protected const int paletteSize = 255;

        /// <summary>
        /// This back-reference is set only by Fixup(ButtonCollection) and stays null on a freshly
        /// created button until then.
        /// </summary>
        protected internal ButtonCollection _collection;
        protected CurveDefinition _source = new CurveDefinition();
        protected float _width = 0.1f;
        protected int _sourceIndex = 1;

        protected float _normalisationScale = 1.0f;
        protected float _normalisationOffset;
        protected float _verticalOffset;
        protected float _horizontalOffset;
        private bool _hidden;

	    internal int drawX;
        internal int drawWidth;
        #endregion

        internal void ResetSource(CurveDefinition source)
        {
        	_source = source;
        }

        #region Internal Methods
        internal virtual void Fixup(ButtonCollection buttonCollection)
        {
            _collection = buttonCollection;
        }

        internal virtual void Fixup(IWell well, bool initialFixup)
        {}

        internal virtual void Fixup(IWell well, bool initialFixup, ICurveSet curveSet, CurveFinderHelperFn toolCurveFixupHelper)
        {
            _source.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
        }

        /// <summary>
        /// A button passes if its source resolves on the well or if it is hidden. Otherwise it
        /// builds one message naming the arm, the collection and the data source, and reports
        /// INVALID. The message is appended, after whatever ReturnIfRequired yields, only if the
        /// same text is not already in error. This matters because buttons in a row share one
        /// source and would otherwise repeat an identical message.
        /// </summary>
        public virtual ToolValidity Check(IWell well, ref string error)
        {
            // Tools with non-array curve sources have a Hidden flag, which when added in the implicit B&W & RGB array tools, is used to determine if the source is required.
            if (_source.IsValid(well) || Hidden)
            {
                return ToolValidity.VALID;
            }

            string curveError;

            // A blank or whitespace-only name gets the "not specified" wording instead of quoting
            // an empty name.
            if (_source.Name.Trim() != "")
            {
                curveError = _collection.Pad.Arm.ToString(false) + " " +
                                _collection.ToString() + " "
                                + _collection.Pad.Arm.Stage.Tool.DataSourceName + " curve \"" + _source.Name + "\" not found - required to display.";
            }
            else
            {
                curveError = _collection.Pad.Arm.ToString(false) + " " +
                                _collection.ToString() + " "
                                + _collection.Pad.Arm.Stage.Tool.DataSourceName + " curve not specified - required to display.";
            }

            if (!error.Contains(curveError))
            {
                error += ReturnIfRequired(error) + curveError;
            }

            return ToolValidity.INVALID;
        }

        internal virtual void InitialiseDrawing()
        {
        }

        /// <summary>
        /// With an accelerometer helper, the offset comes from it at this depth, and the curve
        /// iterator is passed only when the dynamic offset is wanted (null otherwise). Without a
        /// helper, DepthShiftOnly yields 0 because all four terms are switched off. Any other shift
        /// type leaves out the stage offset and adds pad and button offsets only where the tool
        /// reports them as not aligned.
        /// </summary>
        internal virtual void CalcDepthOffset(ICurveDataIterator iterator, DepthInformation depthInformation,
                                                SampleSetInformation sampleSetInformation,
                                                SampleInformation sampleInformation,
                                                bool includeDynamicOffset, AccelerometerHelper accelerometerHelper,
                                                DepthShiftTypes depthShiftType)
        {
            // Calculate DepthOffset...
            if (accelerometerHelper != null)
            {
                if (includeDynamicOffset)
                    sampleInformation.DepthOffset = accelerometerHelper.GetShiftInInches(Collection.Pad.Arm.Stage.Tool, Collection.Pad.Arm, this, iterator, ((NumericMeasurement)depthInformation.Depth).Value);
                else
                    sampleInformation.DepthOffset = accelerometerHelper.GetShiftInInches(Collection.Pad.Arm.Stage.Tool, Collection.Pad.Arm, this, null, ((NumericMeasurement)depthInformation.Depth).Value);
            }
            else
            {
                if (depthShiftType == DepthShiftTypes.DepthShiftOnly)
                    sampleInformation.DepthOffset = GetTotalVerticalOffsetInches(false, false, false, false);
                else
                    sampleInformation.DepthOffset = GetTotalVerticalOffsetInches(false, includeDynamicOffset);
            }
        } 

        /// <summary>
        /// The pad and button flags are derived from the tool. When PadsAligned is true, the arm
        /// and pad offsets are skipped; when ButtonsAligned is true, this button's own offset is
        /// skipped.
        /// </summary>
        public double GetTotalVerticalOffsetInches(bool includeStageOffset, bool includeDynamicOffset)
        {
            return GetTotalVerticalOffsetInches(includeStageOffset, includeDynamicOffset,
                                                !Collection.Pad.Arm.Stage.Tool.PadsAligned,
                                                !Collection.Pad.Arm.Stage.Tool.ButtonsAligned);
        }

        /// <summary>
        /// Sums the selected terms in inches. Example: stage 2.0, dynamic 0.5, arm 0.1, pad 0.2 and
        /// button 0.05 with all flags true gives 2.85. All flags false gives 0.0.
        /// </summary>
        public double GetTotalVerticalOffsetInches(bool includeStageOffset, bool includeDynamicOffset, bool includePadOffset, bool includeButtonOffset)
        {
            double totalVerticalOffset = 0.0;
            if (includeStageOffset)
            {
                totalVerticalOffset += _collection.Pad.Arm.Stage.VerticalOffset;
            }

            if (includeDynamicOffset)
            {
                // TotalInches is the value cached by the arm's last ArmDynamicOffsets.Calculate
                // call. It is 0 until Calculate has run and is not recomputed here.
                totalVerticalOffset += _collection.Pad.Arm.DynamicOffsets.TotalInches;
            }

            if (includePadOffset)
            {
                totalVerticalOffset += _collection.Pad.Arm.VerticalOffset + _collection.Pad.VerticalOffset;
            }

            if (includeButtonOffset)
            {
                totalVerticalOffset += VerticalOffset;
            }

            return totalVerticalOffset;
        }

        internal virtual void StoreSampleInformation(RenderSettings settings, DepthInformation depthInformation,
                                                        SampleSetInformation sampleSetInformation, SampleInformation sampleInformation)
        {
            // Turns the button's sideways offset into an angle around the tool: atan(offset / arm
            // length), converted from radians to degrees. Example: a 1-inch offset on a 1-inch arm
            // gives atan(1), which is 45 degrees; this is added to the sample set's angle and then
            // normalised. A zero arm length with a non-zero offset makes the ratio infinite, so
            // the added angle is ±90 degrees.
            double tangent = Math.Atan(_horizontalOffset / sampleSetInformation.OriginalArmLengthInches);
            sampleInformation.OriginalAngle = Angle.NormaliseAngleInDegrees(sampleSetInformation.OriginalAngleDegrees + tangent * 57.29577951308232);

            // Calculate the Angle value for individual pad 
            sampleInformation.Angle = sampleInformation.OriginalAngle;
            // Only stages with centre offsets get a separate angle from the adjusted arm length
            // and angle. Otherwise Angle stays equal to OriginalAngle.
            if (Collection.Pad.Arm.Stage.HasCenterOffsets)
            {
                double tangent2 = Math.Atan(_horizontalOffset / sampleSetInformation.ArmLengthInches);
                sampleInformation.Angle = Angle.NormaliseAngleInDegrees(sampleSetInformation.AngleDegrees + tangent2 * 57.29577951308232);
            }

            sampleInformation.OriginalRadius = sampleSetInformation.OriginalArmLengthInches;
            sampleInformation.Radius = sampleSetInformation.ArmLengthInches;
            // Pixel density is taken from the adjusted radius, not the original one.
            sampleInformation.PixelsPerInch = Collection.Pad.Arm.Stage.Tool.CalculatePPIBasedOnRadius(settings, sampleInformation.Radius);
        }
        #endregion

        #region Public Static Methods
        /// <summary>
        /// Sort by horizontal offset.
        /// </summary>
        /// <param name="button1"></param>
        /// <param name="button2"></param>
        /// <returns></returns>
        public static int SortByHorizontalOffset(Button button1, Button button2)
        {
            return ToolBase.CompareDoubles(button1.HorizontalOffset, button2.HorizontalOffset);
        }

        /// <summary>
        /// Sort by total horizontal offset.
        /// </summary>
        /// <param name="button1"></param>
        /// <param name="button2"></param>
        /// <returns></returns>
        public static int SortByTotalHorizontalOffset(Button button1, Button button2)
        {
            double buttonTotalOffset1 = GetButtonTotalHorizontalOffset(button1);
            double buttonTotalOffset2 = GetButtonTotalHorizontalOffset(button2);
            return ToolBase.CompareDoubles(buttonTotalOffset1, buttonTotalOffset2);
        }

        /// <summary>
        /// Adds the button and pad offsets to the arm and stage angles, with the angles scaled by
        /// 100. Example: button 0.2, pad 0.5, arm angle 90 and stage angle 0 give 0.7 + 9000 =
        /// 9000.7. Here a one-degree difference in arm angle (100) outweighs these offsets in the
        /// sort.
        /// </summary>
        private static double GetButtonTotalHorizontalOffset(Button button)
        {
            double total = (button.HorizontalOffset + button._collection.Pad.HorizontalOffset);
            total += button._collection.Pad.Arm.Angle * 100;
            total += button._collection.Pad.Arm.Stage.Angle * 100;
            return total;
        }
        #endregion
    }
}
