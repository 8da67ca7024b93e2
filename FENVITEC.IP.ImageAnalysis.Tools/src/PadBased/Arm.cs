/*
 * Models one arm of a pad-based tool stage: it holds the arm's angle, its caliper and radius curve
 * definitions and an ordered list of pads, and it works out the arm's length at each depth sample.
 * After XML deserialisation, Fixup(Stage) must run before ToString, Check, InitialiseDepth or any
 * other member that uses Stage, because _stage is set only there. Curve fixups, checks, drawing
 * setup and curve replacement are handed down to every pad in turn. Arm length comes from the
 * radius curve, else half the caliper, else half the bit size, and can be re-projected for a
 * centre offset. Pads can be swapped for new or externally referenced definitions while keeping
 * their ID, arm link and offsets.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Xml.Serialization;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;
using FENVITEC.IP.Units;
using FENVITEC.IP.Utils;

#endregion

namespace FENVITEC.IP.ImageAnalysis.Tools.PadBased
{
    [Serializable]
    public class Arm : ToolBase
    {
        #region Fields

        /// <summary>
        /// Pads in order. SortContents re-sorts them by horizontal offset and DereferencePads by
        /// rotational shift.
        /// </summary>
        private List<Pad> _pads = new List<Pad>();
        private CurveDefinition _caliper = new CurveDefinition();
        private CurveDefinition _radius = new CurveDefinition();

        /// <summary>
        /// The arm's angle relative to its stage. SortByTotalHorizontalOffset adds Stage.Angle to
        /// get the absolute angle.
        /// </summary>
        private float _angleDegrees;
        protected internal Stage _stage;
        /// <summary>
        /// Recomputed by InitialiseDepth from the current arm length when swing-arm offsets are
        /// enabled in the render settings.
        /// </summary>
        protected internal ArmDynamicOffsets _dynamicOffsets = new ArmDynamicOffsets();
        private float _verticalOffsetInches;

        #endregion

        #region Properties

        /// <summary>
        /// Back-reference set only by Fixup(Stage). It has no setter, so it is not read from XML
        /// and stays null until Fixup runs.
        /// </summary>
        public Stage Stage
        {
            get { return _stage; }
        }

        [XmlAttribute]
        public float Angle
        {
            get { return _angleDegrees; }
            set { _angleDegrees = value; }
        }

        [XmlAttribute]
        public float VerticalOffset
        {
            get { return _verticalOffsetInches; }
            set { _verticalOffsetInches = value; }
        }

        public ArmDynamicOffsets DynamicOffsets
        {
            get { return _dynamicOffsets; }
            set { _dynamicOffsets = value; }
        }

        [XmlElement("CaliperCurve")]
        public CurveDefinition Caliper
        {
            get { return _caliper; }
            set { _caliper = value; }
        }

        [XmlElement("RadiusCurve")]
        public CurveDefinition Radius
        {
            get { return _radius; }
            set { _radius = value; }
        }

        public List<Pad> Pads
        {
            get { return _pads; }
        }

        #endregion

        #region Methods

        #region Core Logic

        public override string ToString()
        {
            return ToString(true, true);
        }

        public string ToString(bool includeAngle)
        {
            return ToString(includeAngle, false);
        }

        /// <summary>
        /// The arm number is this arm's 1-based position in Stage.Arms, so Stage must already be
        /// fixed up. A forced plus sign is added only when the indicator is requested and the tool
        /// has more than one stage; negative angles already carry a minus. For the second arm at
        /// angle 30 with two stages this gives "Arm 2 (+30°)", with one stage "Arm 2 (30°)", and at
        /// -12.5 "Arm 2 (-12.5°)".
        /// </summary>
        public string ToString(bool includeAngle, bool includeStageOffsetIndicator)
        {
            string result = string.Format("Arm {0}", Stage.Arms.IndexOf(this) + 1);
            if (includeAngle)
            {
                if (includeStageOffsetIndicator && Stage.Tool.Stages.Count > 1)
                {
                    if (Angle >= 0)
                    {
                        result += string.Format(" (+{0:0.##}°)", Angle);
                    }
                    else
                    {
                        result += string.Format(" ({0:0.##}°)", Angle);
                    }
                }
                else
                {
                    result += string.Format(" ({0:0.##}°)", Angle);
                }
            }
            return result;
        }

        /// <summary>
        /// Sum of the button counts of all pads; zero when the arm has no pads.
        /// </summary>
        public int ButtonCount
        {
            get
            {
                int result = 0;
                foreach (Pad pad in _pads)
                {
                    result += pad.ButtonCount;
                }
                return result;
            }
        }

        internal void SortContents()
        {
            if (Pads.Count > 1)
            {
                // sort in case horizontal offsets are now swapped
                Pads.Sort(Pad.SortByHorizontalOffset);
            }
        }

        /// <summary>
        /// Restores parent links from the top down after deserialisation: first this arm's _stage,
        /// then each pad's link back to this arm.
        /// </summary>
        public virtual void Fixup(Stage stage)
        {
            _stage = stage;
            foreach (Pad pad in Pads)
            {
                pad.Fixup(this);
            }
        }

        internal virtual void Fixup(IWell well, bool initialFixup)
        {
            Fixup(well, initialFixup, null, null);
        }

        /// <summary>
        /// Resolves the caliper and radius definitions against the well, then every pad's curves,
        /// all with the same flag, curve set and helper. The two-argument overload passes null for
        /// the last two.
        /// </summary>
        internal virtual void Fixup(IWell well, bool initialFixup, ICurveSet curveSet, CurveFinderHelperFn toolCurveFixupHelper)
        {
            Caliper.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            Radius.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);

            foreach (Pad pad in Pads)
            {
                pad.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            }
        }

        /// <summary>
        /// Starts from the caliper/radius pair check and folds in each pad's result with
        /// MinValidity, so the arm reports the lowest validity found. The same error string is
        /// passed by reference to every check.
        /// </summary>
        public virtual ToolValidity Check(IWell well, ref string error)
        {
            ToolValidity result = Stage.Tool.CheckCurvePairEither(well, ToString(false), Caliper, "Caliper",
                                                 Radius, "Radius", ref error, false);

            foreach (Pad pad in Pads)
            {
                result = MinValidity(pad.Check(well, ref error), result);
            }
            return result;
        }

        private string BuildMessage(string curveType, string curveName)
        {
            string result = "";
            if (curveName.Trim() != "")
            {
                result = ToString(false) + " " + curveType + " curve \"" + curveName + "\" not found.";
            }
            else
            {
                result = ToString(false) + " " + curveType + " curve not specified.";
            }
            return result;
        }

        public void ResetButtonSources()
        {
            foreach (Pad pad in Pads)
            {
                pad.ResetButtonSources();
            }
        }

        internal virtual void InitialiseDrawing()
        {
            foreach (Pad pad in Pads)
            {
                pad.InitialiseDrawing();
            }
        }

        /// <summary>
        /// Order matters here. Centre offsets are loaded into sampleSetInformation first, and the
        /// unadjusted length is stored as the original. ArmLengthInches is replaced by the
        /// re-projected length only when the stage has centre offset curves and the settings enable
        /// them. Dynamic offsets are then computed from that final length.
        /// </summary>
        internal void InitialiseDepth(ICurveDataIterator iterator, RenderSettings settings, DepthInformation depthInformation, SampleSetInformation sampleSetInformation)
        {
            sampleSetInformation.SetCenterOffsets(iterator, Stage.CenterOffsetX.Curve, Stage.CenterOffsetY.Curve);
            
            sampleSetInformation.OriginalArmLengthInches = CalculateArmLength(iterator,
                              settings.DefaultCaliperUnit).Value;

            sampleSetInformation.ArmLengthInches = sampleSetInformation.OriginalArmLengthInches;
            
            if (Stage.HasCenterOffsets && settings.UseCenterOffsets)
            {
                sampleSetInformation.ArmLengthInches = CalculateArmLength(iterator, settings.DefaultCaliperUnit, true).Value;
            }

            if (settings.IncludeSwingArmOffsets)
            {
                DynamicOffsets.Calculate(sampleSetInformation.ArmLengthInches);
            }
        }

        public Scalar CalculateArmLength(ICurveDataIterator iterator, Unit defaultUnit)
        {
            return CalculateArmLength(iterator, defaultUnit, false);
        }

        /// <summary>
        /// Falls back through three sources: the radius if it is positive, else half of a positive
        /// caliper value, else half the bit size. Example: with no radius and a caliper of 8.5 the
        /// result is 4.25, and with neither curve usable an 8.5 bit size also gives 4.25. When
        /// re-projection is requested and the stage has centre offsets, the value is replaced by
        /// the re-projected radius.
        /// </summary>
        private Scalar CalculateArmLength(ICurveDataIterator iterator, Unit defaultUnit, bool adjustForCenterReProjection)
        {
            Scalar toolAccLength = null;
            toolAccLength = Tool.GetLengthFromCurve(iterator, Radius.Curve, true, float.NaN, defaultUnit);
            if (toolAccLength == null || toolAccLength.Value <= 0)
            {
                toolAccLength = Tool.GetLengthFromCurve(iterator, Caliper.Curve, true, float.NaN, defaultUnit);
                if (toolAccLength != null && toolAccLength.Value > 0)
                {
                    toolAccLength.Value = toolAccLength.Value/2.0;
                }
                else
                {
                    toolAccLength = new Scalar(Inches,
                                               Stage.Tool.GetBitSizeInches(iterator, defaultUnit));
                    toolAccLength.Value = toolAccLength.Value/2.0;
                }
            }

            // this line is needed in case caliper provides the toolAccLength
            toolAccLength.Unit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches);

            if (adjustForCenterReProjection && Stage.HasCenterOffsets)
            {
                toolAccLength.Value = GetArmLengthAfterCenterReProjection(iterator, toolAccLength.Value);
            }
            return toolAccLength;
        }

        /// <summary>
        /// Gives the span from the lowest to the highest button offset across non-flapper pads,
        /// each pad's offsets shifted by its HorizontalOffset, plus one button width taken from the
        /// first pad's first button. Example: pad A spans -0.5 to 0.5 at offset 0 and pad B the
        /// same at offset 2, so 1.5 to 2.5. That is a span of 3.0, plus a 0.2 button, giving 3.2.
        /// </summary>
        internal double GetTotalDirectlyConnectedPadWidthInInches()
        {
            double minOffset = Double.MaxValue;
            double maxOffset = Double.MinValue;
            double padMinOffset = 0;
            double padMaxOffset = 0;

            foreach (Pad pad in Pads)
            {
                if (pad.PadType != Pad.PadTypes.Flapper)
                {
                    // find min and max offsets for pad
                    pad.GetMinAndMaxOffsetsInches(ref padMinOffset, ref padMaxOffset);

                    // adjust for pad offset
                    padMinOffset += pad.HorizontalOffset;
                    padMaxOffset += pad.HorizontalOffset;

                    // compare with overall min and max offsets
                    if (padMinOffset < minOffset)
                        minOffset = padMinOffset;

                    if (padMaxOffset > maxOffset)
                        maxOffset = padMaxOffset;
                }
            }
            return maxOffset - minOffset + ((Pads[0] as DefinedPad).Buttons[0].Width); // buttons are the same width as one another
        }

        /// <summary>
        /// Replaces oldPad in place with newPad, or a clone of it, and returns the pad now in the
        /// list. It returns null and changes nothing if oldPad is not on this arm. The new pad
        /// takes over the old pad's ID, arm link, pad type, offsets and, for a defined pad, its
        /// reference name. The old pad gets a fresh GUID and no arm.
        /// </summary>
        public DefinedPad SwapPads(Pad oldPad, DefinedPad newPad, bool cloneNewPadFirst)
        {
            string originalOldPadID = oldPad.ID;
            Arm originalOldPadArm = oldPad.Arm;
            
            int index = Pads.IndexOf(oldPad);
            if (index != -1)
            {
                //store source curves in the old pad in case we fail to point the new pad at them
                try
                {
                    if (cloneNewPadFirst)
                    {
                        newPad = newPad.Clone() as DefinedPad;
                    }

                    // Read before the IDs and arm links change, because the new pad's button-row
                    // sources are resolved against these names.
                    ReadOnlyCollection<string> sourceCurveNames = oldPad.GetSourceCurveNames();

                    //use IDs of old pads to make sure they stay separate and can be dealt with on different render threads
                    newPad.ID = oldPad.ID;
                    oldPad.ID = System.Guid.NewGuid().ToString();

                    newPad._arm = oldPad.Arm;
                    oldPad._arm = null;

                    newPad.PadType = oldPad.PadType;
                    newPad.VerticalOffset = oldPad.VerticalOffset;
                    newPad.HorizontalOffset = oldPad.HorizontalOffset;

                    DefinedPad oldDefinedPad = oldPad as DefinedPad;
                    if (oldDefinedPad != null)
                    {
                        newPad.ReferenceName = oldDefinedPad.ReferenceName;
                    }

                    //point to the corrent existing curves for each button collection (note that buttonsources are Catalogue curves, not ICurves)
                    foreach (ButtonCollection bc in newPad.ButtonCollections)
                    {
                        if (bc is ButtonRow)
                        {
                            ButtonRow br = bc as ButtonRow;
                            // Button-row sources in the new pad are 1-based indexes into the old
                            // pad's source curves, optionally in brackets. Example: "[2]" becomes
                            // "2" and is replaced by sourceCurveNames[1]. "[0]", an index past the
                            // count or a non-number throws.
                            string existingSourceName = br.Source.Name.Replace("[", "").Replace("]", "");

                            int existingSourceCurveIndex = -1;
                            if (int.TryParse(existingSourceName, out existingSourceCurveIndex))
                            {
                                if (existingSourceCurveIndex >= 1 && existingSourceCurveIndex <= sourceCurveNames.Count)
                                {
                                    br.Source.Name = sourceCurveNames[existingSourceCurveIndex - 1];
                                }
                                else
                                {
                                    throw new ToolException("Could not swap pads. The new pad contains invalid SourceCurve index (" + br.Source.Name + ").");
                                }
                            }
                            else
                            {
                                throw new ToolException("Could not swap pads. The new pad contains invalid SourceCurve index (" + br.Source.Name + ").");
                            }
                        }
                        else
                        {
                            throw new ToolException("Could not swap pads. The new pad contains ButtonCollections that are not ButtonRows.");
                        }
                    }

                    // The list changes only after every button row has been resolved, so a failure
                    // leaves the old pad in Pads.
                    Pads[index] = newPad;
                    return newPad;
                }
                catch (ToolException)
                {
                    //restore the old pad's properties
                    //hopefully everything else is unchanged
                    oldPad.ID = originalOldPadID;
                    oldPad._arm = originalOldPadArm;

                    // Only the old pad's ID and arm link are rolled back before rethrowing. newPad
                    // keeps the ID, arm link, offsets and any source names already assigned to it.
                    throw;
                }
            }
            return null;
        }

        public bool AnyReferencedPads()
        {
            foreach (Pad pad in Pads)
            {
                if (pad is ReferencedPad)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Replaces each ReferencedPad with a clone of the DefinedPad that padManager holds under
        /// its ExternalPadID, and carries the referenced pad's Name into ReferenceName. A missing
        /// definition throws ToolException, and pads already replaced stay replaced. The list is
        /// then re-sorted by rotational shift.
        /// </summary>
        public void DereferencePads(PadManager padManager)
        {
            for (int i = Pads.Count - 1; i >= 0; i--)
            {
                if (Pads[i] is ReferencedPad)
                {
                    ReferencedPad referencedPad = Pads[i] as ReferencedPad;
                    DefinedPad definedPad = padManager.FindPadByID(referencedPad.ExternalPadID);
                    if (definedPad != null)
                    {
                        definedPad = definedPad.Clone(true);
                        definedPad.ReferenceName = referencedPad.Name;
                        SwapPads(referencedPad, definedPad, true);
                    }
                    else
                    {
                        string error = "Could not load pad \"" + referencedPad.Name + "\" (ID = " + referencedPad.ID + ").\r\n";
                        error += "Could not find external definition for pad with ID = " + referencedPad.ExternalPadID + ".";
                        throw new ToolException(error);
                    }
                }
            }

            // shift may be different if changed with ref pads leading to a different order
            if (Pads.Count > 1)
            {
                Pads.Sort(DefinedPad.SortByRotationalShift);
            }
        }

        #endregion

        #region Sorting

        /// <summary>
        /// Orders arms by their own Angle only, without adding the stage angle.
        /// </summary>
        public static int SortByHorizontalOffset(Arm arm1, Arm arm2)
        {
            return CompareDoubles(arm1.Angle, arm2.Angle);
        }
        
        /// <summary>
        /// Compares the absolute arm angles including their stages' angles.
        /// </summary>
        public static int SortByTotalHorizontalOffset(Arm arm1, Arm arm2)
        {
            return CompareDoubles(arm1.Angle + arm1.Stage.Angle, arm2.Angle + arm2.Stage.Angle);
        }

        #endregion

        /// <summary>
        /// Updates the curve references for the arm, including all child items.
        /// </summary>
        /// <param name="curves">A collection of (old, new) curve pairs.</param>
        public void ReplaceCurves(Dictionary<ICurve, ICurve> curves)
        {
            ReplaceCurve(Caliper, curves);
            ReplaceCurve(Radius, curves);

            // The foreach casts every pad to DefinedPad, so this expects referenced pads to have
            // been dereferenced first.
            foreach (DefinedPad pad in Pads)
            {
                pad.ReplaceCurves(curves);
            }
        }

        /// <summary>
        /// Finds the arm with the same ID on another tool. Returns null if that tool is not a
        /// PadBasedTool or has no such arm.
        /// </summary>
        public Arm FindEquivalent(Tool tool)
        {
            PadBasedTool swaTool = tool as PadBasedTool;
            if (swaTool != null)
            {
                foreach (Arm arm in swaTool.Arms)
                {
                    if (arm.ID == ID)
                    {
                        return arm;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// A zero centre offset (PointF.Empty) leaves the arm angle unchanged. Otherwise the angle
        /// is recomputed from the offset centre, using the original unadjusted arm length.
        /// </summary>
        internal double GetAngleAfterCenterReProjection(SampleSetInformation sampleSetInformation, double originalArmLengthInInches)
        {
            if (sampleSetInformation.CenterOffset != PointF.Empty)
            {
                CenterOffset centerOffset = new CenterOffset(sampleSetInformation, Angle, originalArmLengthInInches);
                return centerOffset.OffsetAngle;
            }
            else
            {
                return Angle;
            }
        }
        
        private object centerOffsetsThreadLock = new object();

        /// <summary>
        /// Builds a CenterOffset from the stage's X and Y offset curves at the iterator's current
        /// sample and returns its radius. Without centre offsets the length is returned unchanged.
        /// </summary>
        private double GetArmLengthAfterCenterReProjection(ICurveDataIterator iterator, double originalArmLengthInInches)
        {
            if (Stage.HasCenterOffsets)
            {
                CenterOffset centerOffset = new CenterOffset(iterator, Stage.CenterOffsetX.Curve, Stage.CenterOffsetY.Curve, Angle, originalArmLengthInInches);
                return centerOffset.OffsetRadius;
            }
            else
            {
                return originalArmLengthInInches;
            }
        }
        #endregion
    }
}
