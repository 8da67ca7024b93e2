/*
 * Models an imaging tool as stages holding arms, arms holding pads and pads holding buttons, and
 * turns that hierarchy into counts, curve lists, sample ranges and per-depth drawing data. Most
 * members walk the arms through the Arms property, which caches them sorted by total horizontal
 * offset, so traversal order and the index of each pad's sample set stay the same across passes.
 * Rendering calls InitialiseDrawing first to size the image from the caliper stage's pad widths,
 * then InitialiseDepth once per depth to fill arm, pad and button sample information and place it
 * on the bitmap. Alignment flags combine stored values with the list of applied correction IDs,
 * and Clone detaches curves before the base copy and reattaches them afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.ImageAnalysis.Tools.PadBased
{
    /// <summary>
    /// Marked serializable; properties tagged XmlIgnore are derived from other state or from
    /// applied corrections and are left out of the XML.
    /// </summary>
    [Serializable]
    public class PadBasedTool : Tool
    {
        /// <summary>
        /// Kind of electrical value the source data holds; SourceDataType stores it, and the XML
        /// notes describe it as controlling how gain corrections are applied.
        /// </summary>
        public enum ElectricalDataTypes
        {
            Resistivity,
            Conductivity
        }

        /// <summary>
        /// Label returned by StageVerticalOffsetName when no stage matches ReferenceStage by name.
        /// </summary>
        private const string defaultStageVerticalOffsetName = "Tool Zero";

        /// <summary>
        /// Owned stage list; Stages exposes this same list, so callers that add or remove stages
        /// change the tool directly.
        /// </summary>
        private List<Stage> _stages = new List<Stage>();
        /// <summary>
        /// Flattened, sorted cache of every stage's arms; null until Arms is first read, and set
        /// back to null by Clone.
        /// </summary>
        private List<Arm> _allArms = null;

        private CurveDefinition _emexCurrent = new CurveDefinition();
        private CurveDefinition _gainFactor = new CurveDefinition();

        /// <summary>
        /// Stored flags; ButtonsAligned, PadsAligned and SwingArmCorrected also report true when a
        /// matching correction ID has been applied, whatever is stored here.
        /// </summary>
        private bool _buttonsAligned = false;
        private bool _padsAligned = false;
        private bool _stagesAligned = false;
        private bool _navigationAligned = true;
        private bool _swingArmCorrected = false;

        private ElectricalDataTypes _sourceDataType = ElectricalDataTypes.Conductivity;

        /// <summary>
        /// Extra navigation offset, created as zero inches in the constructor;
        /// ApplyAdditionalNavigation is a separate switch kept beside it.
        /// </summary>
        private ScalarDefinition _additionalNavigationOffset;
        private bool _applyAdditionalNavigation = false;

        /// <summary>
        /// Name that GetReferenceStage looks for; the match is exact and case-sensitive.
        /// </summary>
        private string _referenceStage = "";
        private string _caliperPreference = "";


        /// <summary>
        /// Cached count of visible buttons for SampleCount; -1 means not yet counted, and only
        /// SampleCount writes it in this class.
        /// </summary>
        private int buttonCount = -1;

        public PadBasedTool()
            : base()
        {
            _additionalNavigationOffset = new ScalarDefinition(Inches, 0);
        }

        public ElectricalDataTypes SourceDataType
        {
            get { return _sourceDataType; }
            set { _sourceDataType = value; }
        }
        /// <summary>
        /// XmlElement gives these two definitions the element names EmexCurrentCurve and
        /// GainFactorCurve in the XML, while the property names stay as they are.
        /// </summary>
        [XmlElement("EmexCurrentCurve")]
        public CurveDefinition EmexCurrent
        {
            get { return _emexCurrent; }
            set { _emexCurrent = value; }
        }
        [XmlElement("GainFactorCurve")]
        public CurveDefinition GainFactor
        {
            get { return _gainFactor; }
            set { _gainFactor = value; }
        }
        /// <summary>
        /// Returns the Stage instances configured for this tool.
        /// </summary>
        public List<Stage> Stages
        {
            get { return _stages; }
        }
        /// <summary>
        /// Returns the Arm instances configured for this tool. Arms are presented in horizontal order around the wellbore.
        /// </summary>
        public IEnumerable Arms
        {
            get
            {
                // Rebuilds only when there is no cache or the total from ArmCount differs from the
                // cached length, e.g. six cached arms and a stage gaining one gives seven and
                // triggers a rebuild; swapping one arm for another keeps the count and so keeps
                // the cached list.
                if (_allArms == null || _allArms.Count != ArmCount)
                {
                    if (_allArms != null)
                    {
                        // The existing list is cleared and refilled rather than replaced, so the
                        // same list object is returned across rebuilds.
                        _allArms.Clear();
                    }
                    else
                    {
                        _allArms = new List<Arm>();
                    }

                    foreach (Stage stage in Stages)
                    {
                        foreach (Arm arm in stage.Arms)
                        {
                            _allArms.Add(arm);
                        }
                    }

                    // Sorting by total horizontal offset interleaves arms from all stages by their
                    // position around the hole, and every loop over Arms relies on this order.
                    _allArms.Sort(Arm.SortByTotalHorizontalOffset);
                }

                return _allArms;
            }
        }
        /// <summary>
        /// Returns the number of arms configured for this tool.
        /// </summary>
        public int ArmCount
        {
            get
            {
                // Sums arms over all stages on every read with no caching; Arms compares its cache
                // against this total to notice a changed configuration.
                int count = 0;
                foreach (Stage stage in Stages)
                {
                    count += stage.Arms.Count;
                }

                return count;
            }
        }
        /// <summary>
        /// Returns the number of pads configured for this tool.
        /// </summary>
        public int PadCount
        {
            get
            {
                int count = 0;
                foreach (Stage stage in Stages)
                {
                    count += stage.PadCount;
                }

                return count;
            }
        }
        /// <summary>
        /// Returns the number of buttons configured for this tool.
        /// </summary>
        public int ButtonCount
        {
            get
            {
                int count = 0;
                foreach (Stage stage in Stages)
                {
                    count += stage.ButtonCount;
                }

                return count;
            }
        }
        /// <summary>
        /// Return the number of stages of slippage correction required for this data. (Will be 1 if speed corrected or depth corrected)
        /// </summary>
        public override int SlipiStageCount
        {
            get
            {
                // Speed or depth correction already removes the need for staged slippage
                // correction, so a single stage is reported.
                if (SpeedCorrected || AppliedCorrectionIDs.Contains(DepthID))
                {
                    return 1;
                }

                List<float> stageOffsets = new List<float>();
                List<float> padOffsets = new List<float>();

                foreach (Arm arm in Arms)
                {
                    // Each arm's shift is its stage offset plus its own offset, and only positive,
                    // distinct shifts count. Example: shifts 0, 10, 10 and 20 with pad offsets 0
                    // and 5 give stage shifts {10, 20} and pad shifts {5}, so the result is 1 + 2
                    // + 1 = 4.
                    float shift = arm.Stage.VerticalOffset + arm.VerticalOffset;
                    if (shift > 0 && !stageOffsets.Contains(shift))
                    {
                        stageOffsets.Add(shift);
                    }
                    foreach (Pad pad in arm.Pads)
                    {
                        if (pad.VerticalOffset > 0 && !padOffsets.Contains(pad.VerticalOffset))
                        {
                            padOffsets.Add(pad.VerticalOffset);
                        }
                    }
                }

                return 1 + stageOffsets.Count + padOffsets.Count;
            }
        }
        /// <summary>
        /// Returns the minimum value from all samples obtained by this tool.
        /// </summary>
        public override double MinimumSampleValue
        {
            get
            {
                // The foundPad flag lets the first pad's minimum become the starting point, so an
                // all-positive tool does not report the 0 seed; with no pads at all the result is
                // 0.
                bool foundPad = false;
                double min = 0;
                foreach (Arm arm in Arms)
                {
                    foreach (Pad pad in arm.Pads)
                    {
                        if (pad.MinimumSampleValue < min || !foundPad)
                        {
                            min = pad.MinimumSampleValue;
                            foundPad = true;
                        }
                    }
                }

                return min;
            }
        }
        /// <summary>
        /// Returns the maximum value from all samples obtained by this tool.
        /// </summary>
        public override double MaximumSampleValue
        {
            get
            {
                // Mirrors MinimumSampleValue: the first pad seeds the maximum, and a tool with no
                // pads returns 0.
                bool foundPad = false;
                double max = 0;
                foreach (Arm arm in Arms)
                {
                    foreach (Pad pad in arm.Pads)
                    {
                        if (pad.MaximumSampleValue > max || !foundPad)
                        {
                            max = pad.MaximumSampleValue;
                            foundPad = true;
                        }
                    }
                }

                return max;
            }
        }
        /// <summary>
        /// Fallback percentile calculation over the reference curve alone: it collects every non-NA
        /// sample between the curve's top and bottom depth, sorts them, picks the 1% and 99%
        /// entries, stores them as Percent_1 and Percent_99 attributes on that curve and returns
        /// true. It returns false, leaving the ref arguments untouched, when there is no reference
        /// curve or no usable sample.
        /// </summary>
        private bool GetPercentiles(ref double percent1, ref double percent99)
        {
            ICurve referenceCurve = GetReferenceCurve();

            if (referenceCurve != null)
            {
                ICurveDataIterator iter = referenceCurve.CurveSet.Well.GetCurveDataIterator();
                iter.Add(referenceCurve);
                // Array curves drive the iterator through their array positions, other curves
                // through their curve set's depths; the same choice is made wherever this class
                // sets up an iterator.
                if (referenceCurve.YDimension > 1)
                {
                    iter.SetArrayReferenceCurve(referenceCurve);
                }
                else
                {
                    iter.SetReferenceCurveSet(referenceCurve);
                }

                List<double> values = new List<double>();
                values.Clear();
                iter.Reset();
                // Positions at the top depth, then MoveNext advances; the loop stops at the first
                // step past the bottom depth or when the iterator runs out.
                iter.MoveToDepth(referenceCurve.TopDepth, false);
                while (iter.MoveNext() && iter.Depth <= referenceCurve.BottomDepth)
                {
                    // The iterator depth is converted to a row index of the curve's own depth
                    // curve before reading that row's values at the current array position.
                    int index = referenceCurve.CurveSet.DepthCurve.GetIndex(iter.Depth);
                    foreach (double sample in referenceCurve.GetXValues(index, iter.ArrayIndex, referenceCurve.CurveSet))
                    {
                        if (sample != ToolBase.NA)
                        {
                            values.Add(sample);
                        }
                    }
                }

                if (values.Count > 0)
                {
                    values.Sort();
                    // Nearest-rank percentile on the sorted list: with 101 values the indices are
                    // Math.Round(100 × 0.01) = 1 and Math.Round(100 × 0.99) = 99.
                    double p1 = values[(int)Math.Round((values.Count - 1) * 0.01)];
                    double p99 = values[(int)Math.Round((values.Count - 1) * 0.99)];
                    // Stored as strings; Get1Percentile and Get99Percentile read them back with
                    // double.TryParse, so later calls can skip this scan.
                    referenceCurve.Attribute["Percent_1"] = p1.ToString();
                    referenceCurve.Attribute["Percent_99"] = p99.ToString();
                    percent1 = p1;
                    percent99 = p99;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the minimum value that represents the 1% percentile for all pad curves. Uses stored attributes if present, otherwise calculates the attributes, otherwise
        /// just returns MinimumSampleValue.
        /// </summary>
        public override double Get1Percentile
        {
            get
            {
                // The absolute minimum is read up front as the last fallback, even when a stored
                // or computed percentile ends up being used.
                double absoluteMin = MinimumSampleValue;
                double min = 0;
                bool foundValue = false;

                // Gathers curves from every pad in arm order; a curve shared by several pads
                // appears more than once, which does not change a minimum.
                List<ICurve> curves = new List<ICurve>();
                foreach (Arm arm in Arms)
                {
                    foreach (Pad pad in arm.Pads)
                    {
                        var allPadCurves = pad.GetAllCurves();
                        if (allPadCurves != null)
                        {
                            foreach (ICurve curve in allPadCurves)
                            {
                                curves.Add(curve);
                            }
                        }
                    }
                }

                string property;
                double value;
                foreach (ICurve curve in curves)
                {
                    property = curve.Attribute["Percent_1"];
                    // double.TryParse returns false for a missing or non-numeric value, so such
                    // curves are skipped; the smallest stored Percent_1 across all pad curves
                    // wins.
                    if (double.TryParse(property, out value))
                    {
                        if (min > value || !foundValue)
                        {
                            min = value;
                            foundValue = true;
                        }
                    }
                }

                // Only when no pad curve carries a stored value is it computed from the reference
                // curve, which also stores the attributes so later reads take the first path.
                if (!foundValue)
                {
                    double percent1 = 0;
                    double percent99 = 0;
                    if (GetPercentiles(ref percent1, ref percent99))
                    {
                        foundValue = true;
                        min = percent1;
                    }
                }

                if (!foundValue)
                {
                    min = absoluteMin;
                }

                return min;
            }
        }
        /// <summary>
        /// Returns the maximum value that represents the 99% percentile for all pad curves. Uses stored attributes if present, otherwise calculates the attributes, otherwise
        /// just returns MaximumSampleValue.
        /// </summary>
        public override double Get99Percentile
        {
            get
            {
                // Same three-step cascade as Get1Percentile: the largest stored Percent_99, then
                // the computed 99% value, then MaximumSampleValue.
                double absoluteMax = MaximumSampleValue;
                double max = 0;
                bool foundValue = false;

                List<ICurve> curves = new List<ICurve>();
                foreach (Arm arm in Arms)
                {
                    foreach (Pad pad in arm.Pads)
                    {
                        var allPadCurves = pad.GetAllCurves();
                        if (allPadCurves != null)
                        {
                            foreach (ICurve curve in allPadCurves)
                            {
                                curves.Add(curve);
                            }
                        }
                    }
                }

                string property;
                double value;
                foreach (ICurve curve in curves)
                {
                    property = curve.Attribute["Percent_99"];
                    if (double.TryParse(property, out value))
                    {
                        if (max < value || !foundValue)
                        {
                            max = value;
                            foundValue = true;
                        }
                    }
                }

                if (!foundValue)
                {
                    double percent1 = 0;
                    double percent99 = 0;
                    if (GetPercentiles(ref percent1, ref percent99))
                    {
                        foundValue = true;
                        max = percent99;
                    }
                }

                if (!foundValue)
                {
                    max = absoluteMax;
                }

                return max;
            }
        }
        /// <summary>
        /// Returns a string which identifies the type of tool implemented by this class.
        /// </summary>
        public override string ToolType
        {
            get { return "Pad-based Tool"; }
        }
        [XmlIgnore]
        public float ButtonWidth
        {
            // Reads the first button of the first button collection on the reference stage's Pad1,
            // so that stage, pad, collection and button must all exist.
            get { return GetReferenceStage().Pad1.ButtonCollections[0].Buttons[0].Width; }
        }
        public bool ButtonsAligned
        {
            // A lock forces true; the setter only changes the stored flag, so setting false has no
            // visible effect while the lock holds.
            get { return ButtonsAlignedLocked || _buttonsAligned; }
            set
            {
                _buttonsAligned = value;
            }
        }
        [XmlIgnore]
        public bool ButtonsAlignedLocked
        {
            // Depth, test card or depth-align corrections mean the button offsets are treated as
            // already present in the data.
            get { return AppliedCorrectionIDs.Contains(DepthID) || AppliedCorrectionIDs.Contains(TestCardID) || AppliedCorrectionIDs.Contains(DepthAlignID); }
        }

        public bool SwingArmCorrected
        {
            get { return SwingArmCorrectedLocked || _swingArmCorrected; }
            set
            {
                _swingArmCorrected = value;
            }
        }
        [XmlIgnore]
        public bool SwingArmCorrectedLocked
        {
            // Slip, test card or depth-align corrections mean swing-arm correction is treated as
            // already present in the data.
            get { return AppliedCorrectionIDs.Contains(SlipID) || AppliedCorrectionIDs.Contains(TestCardID) || AppliedCorrectionIDs.Contains(DepthAlignID); }
        }

        public bool PadsAligned
        {
            get { return PadsAlignedLocked || _padsAligned; }
            set
            {
                _padsAligned = value;
            }
        }
        [XmlIgnore]
        public bool PadsAlignedLocked
        {
            // Pad alignment locks under the same corrections as button alignment, and stage
            // alignment, through PadsAlignedLocked, under the same ones again.
            get { return ButtonsAlignedLocked; }
        }
        public bool StagesAligned
        {
            // Unlike the button, pad and swing-arm flags, this getter returns only the stored
            // value and does not consult StagesAlignedLocked.
            get { return _stagesAligned; }
            set { _stagesAligned = value; }
        }
        [XmlIgnore]
        public bool StagesAlignedLocked
        {
            get { return PadsAlignedLocked; }
        }
        [XmlIgnore]
        public bool IsOnDepth
        {
            // True only for a single-stage tool whose pads count as aligned, stored or locked, and
            // whose stored button flag is set; the button lock on its own does not satisfy the
            // second part.
            get { return PadsAligned && _buttonsAligned && Stages.Count == 1; }
        }
        [XmlIgnore]
        public override int SampleCount
        {
            get
            {
                // Counts buttons not marked hidden on the first read and returns that cached
                // number afterwards. The foreach casts each pad to DefinedPad, so any other pad
                // type throws InvalidCastException here.
                if (buttonCount == -1)
                {
                    buttonCount = 0;
                    foreach (Arm arm in Arms)
                    {
                        foreach (DefinedPad pad in arm.Pads)
                        {
                            foreach (Button button in pad.Buttons)
                            {
                                if (!button.Hidden)
                                {
                                    buttonCount++;
                                }
                            }
                        }
                    }
                }

                return buttonCount;
            }
        }
        [XmlIgnore]
        public string StageVerticalOffsetName
        {
            get
            {
                {
                    // Passing false turns off the fallback to the first stage, so an unmatched
                    // name yields the default label.
                    Stage referenceStage = GetReferenceStage(false);
                    if (referenceStage != null)
                    {
                        return referenceStage.Name;
                    }
                }

                return defaultStageVerticalOffsetName;
            }
        }
        public string ReferenceStage
        {
            get { return _referenceStage; }
            set { _referenceStage = value; }
        }
        public bool NavigationAligned
        {
            get { return _navigationAligned; }
            set { _navigationAligned = value; }
        }
        public ScalarDefinition AdditionalNavigationOffset
        {
            get { return _additionalNavigationOffset; }
            set { _additionalNavigationOffset = value; }
        }
        public bool ApplyAdditionalNavigation
        {
            get { return _applyAdditionalNavigation; }
            set { _applyAdditionalNavigation = value; }
        }
        public string CaliperPreference
        {
            get { return _caliperPreference; }
            set { _caliperPreference = value; }
        }
        [XmlIgnore]
        public override bool HasCenterOffsets
        {
            get
            {
                {
                    // True as soon as any stage reports center offsets; InitialiseDepth uses this
                    // to decide whether to set up per-thread offset storage.
                    foreach (Stage stage in Stages)
                    {
                        if (stage.HasCenterOffsets)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Falls back to the first stage when no name matches, which throws
        /// ArgumentOutOfRangeException if there are no stages.
        /// </summary>
        public Stage GetReferenceStage()
        {
            return GetReferenceStage(true);
        }

        /// <summary>
        /// Linear search by exact name; if several stages share the name, the first in list order
        /// wins.
        /// </summary>
        private Stage GetReferenceStage(bool stageZeroIfNotFound)
        {
            foreach (Stage stage in Stages)
            {
                if (stage.Name == ReferenceStage)
                {
                    return stage;
                }
            }

            return stageZeroIfNotFound ? Stages[0] : null;
        }

        /// <summary>
        /// The stage order set here is the order that Stages, GetAllCurves and the other stage
        /// loops see; the Arms cache sorts arms on its own by total horizontal offset.
        /// </summary>
        internal override void SortContents()
        {
            // A single stage needs no ordering, but every stage's own contents are always sorted.
            if (Stages.Count > 1)
            {
                Stages.Sort(Stage.SortByHorizontalOffset);
            }
            foreach (Stage stage in Stages)
            {
                stage.SortContents();
            }
        }
        public override List<ICurve> GetAllCurves()
        {
            // Starts from the base list and appends this tool's own curves. Stage azimuth and
            // bearing curves are added only if not already present, so one shared between stages
            // appears once; center offsets, calipers, radii and pad curves are added without that
            // check.
            List<ICurve> curves = base.GetAllCurves();

            if (_emexCurrent.Curve != null)
            {
                curves.Add(_emexCurrent.Curve);
            }

            if (_gainFactor.Curve != null)
            {
                curves.Add(_gainFactor.Curve);
            }

            foreach (Stage stage in Stages)
            {
                if (stage.StagePad1Azimuth.Curve != null)
                {
                    if (!curves.Contains(stage.StagePad1Azimuth.Curve))
                    {
                        curves.Add(stage.StagePad1Azimuth.Curve);
                    }
                }

                if (stage.StageRelativeBearing.Curve != null)
                {
                    if (!curves.Contains(stage.StageRelativeBearing.Curve))
                    {
                        curves.Add(stage.StageRelativeBearing.Curve);
                    }
                }

                if (stage.CenterOffsetX.Curve != null)
                {
                    curves.Add(stage.CenterOffsetX.Curve);
                }

                if (stage.CenterOffsetY.Curve != null)
                {
                    curves.Add(stage.CenterOffsetY.Curve);
                }

                foreach (Arm arm in stage.Arms)
                {
                    if (arm.Caliper.Curve != null)
                    {
                        curves.Add(arm.Caliper.Curve);
                    }

                    if (arm.Radius.Curve != null)
                    {
                        curves.Add(arm.Radius.Curve);
                    }

                    foreach (Pad pad in arm.Pads)
                    {
                        var allPadCurves = pad.GetAllCurves();
                        if (allPadCurves != null)
                        {
                            foreach (ICurve curve in allPadCurves)
                            {
                                curves.Add(curve);
                            }
                        }
                    }
                }
            }

            return curves;
        }
        public override List<ICurve> GetCaliperCurves()
        {
            // Follows the order of Arms, so the list runs around the hole; arms without a caliper
            // curve are skipped, so list positions need not match arm positions.
            List<ICurve> curves = new List<ICurve>();

            foreach (Arm arm in Arms)
            {
                if (arm.Caliper.Curve != null)
                {
                    curves.Add(arm.Caliper.Curve);
                }
            }

            return curves;
        }
        public override List<ICurve> GetRadiusCurves()
        {
            // Same as GetCaliperCurves for radius curves; an arm with both curves contributes to
            // both lists.
            List<ICurve> curves = new List<ICurve>();

            foreach (Arm arm in Arms)
            {
                if (arm.Radius.Curve != null)
                {
                    curves.Add(arm.Radius.Curve);
                }
            }

            return curves;
        }
        public override bool IsToolProfileValid()
        {
            if (ProfileDisplayCurve.Curve == null)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns the first reference curve any pad reports, walking Arms in horizontal order, or
        /// null when none does; the percentile and hole-diameter code builds its iterator from this
        /// curve.
        /// </summary>
        public override ICurve GetReferenceCurve()
        {
            foreach (Arm arm in Arms)
            {
                foreach (Pad pad in arm.Pads)
                {
                    ICurve referenceCurve = pad.GetReferenceCurve();
                    if (referenceCurve != null)
                    {
                        return referenceCurve;
                    }
                }
            }

            return null;
        }
        public override void CalculatePercentiles()
        {
            // Unlike Get1Percentile, duplicates are removed here so each distinct pad curve is
            // scanned once.
            List<ICurve> curves = new List<ICurve>();

            foreach (Arm arm in Arms)
            {
                foreach (Pad pad in arm.Pads)
                {
                    var allPadCurves = pad.GetAllCurves();
                    if (allPadCurves != null)
                    {
                        foreach (ICurve curve in allPadCurves)
                        {
                            if (!curves.Contains(curve))
                            {
                                curves.Add(curve);
                            }
                        }
                    }
                }
            }

            if (curves.Count > 0)
            {
                ICurve referenceCurve = GetReferenceCurve();
                if (referenceCurve != null)
                {
                    // One iterator carries every pad curve and is driven by the reference curve;
                    // each curve is then walked on its own by resetting the iterator and
                    // rescanning the reference curve's depth range.
                    ICurveDataIterator iter = referenceCurve.CurveSet.Well.GetCurveDataIterator();

                    if (referenceCurve.YDimension > 1)
                    {
                        iter.SetArrayReferenceCurve(referenceCurve);
                    }
                    else
                    {
                        iter.SetReferenceCurveSet(referenceCurve);
                    }

                    foreach (ICurve curve in curves)
                    {
                        iter.Add(curve);
                    }

                    List<double> values = new List<double>();

                    foreach (ICurve curve in curves)
                    {
                        values.Clear();
                        iter.Reset();
                        iter.MoveToDepth(referenceCurve.TopDepth, false);
                        while (iter.MoveNext() && iter.Depth <= referenceCurve.BottomDepth)
                        {
                            // Each curve is indexed through its own curve set's depth curve, so
                            // curves from different curve sets are sampled at the iterator's
                            // common depth.
                            int index = curve.CurveSet.DepthCurve.GetIndex(iter.Depth);
                            foreach (double sample in curve.GetXValues(index, iter.ArrayIndex, curve.CurveSet))
                            {
                                if (sample != ToolBase.NA)
                                {
                                    values.Add(sample);
                                }
                            }
                        }

                        // A curve with no non-NA samples in range keeps whatever Percent_1 and
                        // Percent_99 attributes it already had.
                        if (values.Count > 0)
                        {
                            values.Sort();
                            double p1 = values[(int)Math.Round((values.Count - 1) * 0.01)];
                            double p99 = values[(int)Math.Round((values.Count - 1) * 0.99)];
                            curve.Attribute["Percent_1"] = p1.ToString();
                            curve.Attribute["Percent_99"] = p99.ToString();
                        }
                    }
                }
            }
        }
        internal override void Fixup()
        {
            // Base fixup runs first, then each stage is fixed up with this tool passed in.
            base.Fixup();

            foreach (Stage stage in this.Stages)
            {
                stage.Fixup(this);
            }
        }

        public override void Fixup(IWell well, bool initialFixup)
        {
            this.Fixup(well, initialFixup, null, null);
        }

        public override void Fixup(IWell well, bool initialFixup, ICurveSet curveSet, CurveFinderHelperFn toolCurveFixupHelper)
        {
            // Order is base, stages, then this tool's own EmexCurrent and GainFactor definitions,
            // all with the same well, curve set and helper; the two-argument overload passes null
            // for the last two.
            base.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);

            foreach (Stage stage in this.Stages)
            {
                stage.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            }

            this._emexCurrent.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            this._gainFactor.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
        }

        protected override ToolValidity ToolTypeSpecificChecks(IWell well, ref string error, bool checkWellboreNavigationCurvesForGaps)
        {
            ToolValidity validity = ToolValidity.Passed;

            // Each check result is folded into the running result through MinValidity, starting
            // from Passed, first for the azimuth curves and then for every stage.
            validity = MinValidity(CheckToolAzimuthCurves(well, ref error), validity);

            // A null error is replaced by an empty string before the stage checks receive it by
            // reference.
            if (error == null)
            {
                error = "";
            }

            foreach (Stage stage in Stages)
            {
                validity = MinValidity(stage.Check(well, ref error), validity);
            }

            return validity;
        }
        protected override string GetXmlComments()
        {
            // Builds the explanatory text describing units and flags of this tool's XML format,
            // with the pad notes from Pad.GetXmlComments appended last.
            string comments = base.GetXmlComments();

            comments += "\r\n    Stage/Angle is in degrees.";
            comments += "\r\n    Stage/VerticalOffset is in inches.";
            comments += "\r\n    Arm/Angle is in degrees.";
            comments += "\r\n    Arm/VerticalOffset is in inches.";
            comments += "\r\n    Arm must have either a CaliperCurve or a RadiusCurve.";
            comments += "\r\n    SourceDataType can be either Resistivity or Conductivity. Default is Resistivity. Controls how gain corrections are applied.";
            comments += "\r\n    ButtonsAligned - when true implies that data for this tool already includes button offsets.";
            comments += "\r\n    PadsAligned - when true implies that data for this tool already includes pad offsets.";
            comments += "\r\n    SpeedCorrected - when true implies that data for this tool has already been speed corrected.";
            comments += "\r\n    SwingArmCorrected - when true implies that data for this tool has already been swing-arm corrected.";
            comments += "\r\n    " + Pad.GetXmlComments();

            return comments;
        }

        public override void ResetButtonSources()
        {
            foreach (Arm arm in Arms)
            {
                arm.ResetButtonSources();
            }
        }

        public Stage GetStageByIdentifier(string identifier)
        {
            // With one stage the identifier is ignored and that stage is returned; with several,
            // identifiers are compared case-insensitively through ToLower, null is compared as
            // empty, and no match returns null. With no stages, Stages[0] throws.
            if (Stages.Count > 1)
            {
                if (identifier == null)
                {
                    identifier = "";
                }

                foreach (Stage stage in Stages)
                {
                    if (stage.GetIdentifier().ToLower() == identifier.ToLower())
                    {
                        return stage;
                    }
                }

                return null;
            }

            return Stages[0];
        }

        public override Unit GetCaliperUnit(Unit defaultUnit)
        {
            if (ArmCount > 0)
            {
                // Only the first arm of the first stage decides the unit, preferring its radius
                // curve over its caliper curve; otherwise defaultUnit is returned.
                if (Stages[0].Arms[0].Radius.Curve != null)
                {
                    return GetLengthUnitFromCurve(Stages[0].Arms[0].Radius.Curve, defaultUnit);
                }
                else if (Stages[0].Arms[0].Caliper.Curve != null)
                {
                    return GetLengthUnitFromCurve(Stages[0].Arms[0].Caliper.Curve, defaultUnit);
                }
                else
                {
                    return defaultUnit;
                }
            }
            else
            {
                return defaultUnit;
            }
        }

        public override void InitialiseDrawing(RenderSettings settings)
        {
            // Image orientation needs at least one of these curves, so rendering is refused up
            // front with a ToolException.
            if (Pad1Azimuth.Curve == null && RelativeBearing.Curve == null)
            {
                throw new ToolException("Tool cannot be used for image rendering without either a Pad 1 Azimuth curve or a Relative Bearing curve.");
            }

            // The optimal radius and pixels per inch must be in the settings before the stages
            // initialise and before any InitialiseDepth call.
            CalculateOptimalRadiusAndPPI(settings);

            foreach (Stage stage in Stages)
            {
                stage.InitialiseDrawing();
            }
        }

        /// <summary>
        /// The summed pad widths of the caliper stage are treated as the circumference at which
        /// pads meet edge to edge. Example: four arms of 2.5 inches give 10 inches, an optimal
        /// radius of 10 / π / 2 ≈ 1.59 inches and, for a 360-pixel bitmap, 36 pixels per inch.
        /// </summary>
        private void CalculateOptimalRadiusAndPPI(RenderSettings renderSettings)
        {
            double circumference = 0;
            Stage caliperStage = GetStageByIdentifier(renderSettings.CaliperStageIdentifier);

            foreach (Arm arm in caliperStage.Arms)
            {
                circumference += arm.GetTotalDirectlyConnectedPadWidthInInches();
            }

            renderSettings.OptimalRadius = circumference / Math.PI / 2;
            renderSettings.OptimalPixelsPerInch = renderSettings.BitmapWidth / circumference;
        }

        /// <summary>
        /// Pixels per inch scale inversely with radius: with 36 pixels per inch at an optimal
        /// radius of 1.59 inches, a radius of 3.18 inches gives 18.
        /// </summary>
        internal double CalculatePPIBasedOnRadius(RenderSettings renderSettings, double radiusInInches)
        {
            return renderSettings.OptimalPixelsPerInch * (renderSettings.OptimalRadius / (radiusInInches));
        }

        internal virtual double CalculateVisibleWidthBasedOnRadius(RenderSettings renderSettings, double widthInInches, double radiusInInches)
        {
            // Converts a width in inches to pixels at the given radius, e.g. 2.5 inches at 18
            // pixels per inch gives 45 pixels; virtual so derived tools can change the rule.
            return widthInInches * CalculatePPIBasedOnRadius(renderSettings, radiusInInches);
        }

        public override DepthInformation InitialiseDepth(ICurveDataIterator iterator, double depth, RenderSettings settings, RenderInformation processingInformation, AccelerometerHelper accelerometerHelper)
        {
            // Center offsets are kept per thread for the duration of one depth; the entry is
            // created here and removed in the finally block, and the shared dictionary is touched
            // only under the lock because several threads may initialise depths at once.
            if (HasCenterOffsets)
            {
                lock (centerOffsetsThreadLock)
                {
                    centerOffsetsPerThread[GetThreadId()] = new Dictionary<double, CenterOffset>();
                }
            }

            try
            {
                #region Prepare Depth Information

                // One sample set per pad, filled in Arms order and then each arm's pad order; the
                // three passes below walk the same order so index always refers to the same pad's
                // sample set.
                DepthInformation depthInformation = new DepthInformation(PadCount, depth, settings.DepthUnit);
                // Starting at double.MinValue lets the first depth shift compared against it
                // become the maximum.
                processingInformation.MaxDepthShift = double.MinValue;
                processingInformation.ReferenceAzimuthDegrees = CalcReferenceAzimuthDegrees(iterator, settings);

                // In depth-shift-only mode the reference azimuth is forced to 0 before it is
                // copied into the depth information.
                if (settings.DepthShifting == DepthShiftTypes.DepthShiftOnly)
                {
                    processingInformation.ReferenceAzimuthDegrees = 0;
                }

                depthInformation.ReferenceAzimuthDegrees = processingInformation.ReferenceAzimuthDegrees;

                Unit degreesUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Degrees);

                depthInformation.HoleDeviation = new Deviation();
                depthInformation.HoleDeviation.Angle.Value = GetAngleFromCurve(iterator, HoleDeviationAngle.Curve, degreesUnit, false);
                depthInformation.HoleDeviation.Azimuth.Value = GetAngleFromCurve(iterator, HoleDeviationAzimuth.Curve, degreesUnit, false);
                depthInformation.MagneticDeclination = new Angle();
                depthInformation.MagneticDeclination.Value = GetMagneticDeclination().GetValue(degreesUnit);

                depthInformation.DepthOfInvestigation = GetDepthOfInvestigation(iterator);

                int index = 0;
                foreach (Arm arm in Arms)
                {
                    foreach (DefinedPad pad in arm.Pads)
                    {
                        // For each pad the arm initialises before the pad, and every pad is
                        // initialised before the circumference is computed, which reads the arm
                        // lengths held in these sample sets.
                        depthInformation.SampleSets[index] = new SampleSetInformation(pad);
                        arm.InitialiseDepth(iterator, settings, depthInformation, depthInformation.SampleSets[index]);
                        pad.InitialiseDepth(iterator, settings, depthInformation, depthInformation.SampleSets[index], processingInformation, accelerometerHelper);
                        index++;
                    }
                }
                #endregion

                #region Calculate Drawing Positions

                // The circumference must be known before CalculateDrawingPositions, which divides
                // by it, and the pads' drawing positions then use the pixels per inch it sets.
                depthInformation.HoleCircumferenceInches = CalculateApproximateHoleCircumference(depthInformation, settings);

                CalculateDrawingPositions(iterator, settings, depthInformation, processingInformation);

                index = 0;
                foreach (Arm arm in Arms)
                {
                    foreach (DefinedPad pad in arm.Pads)
                    {
                        pad.CalculateDrawingPosition(iterator, settings, depthInformation, depthInformation.SampleSets[index], processingInformation);
                        index++;
                    }
                }
                #endregion

                #region Calculate Sample Information

                index = 0;
                foreach (Arm arm in Arms)
                {
                    foreach (DefinedPad pad in arm.Pads)
                    {
                        // Buttons map to sample slots by their position in pad.Buttons, and the
                        // pad's own set-level information is stored only after all its buttons.
                        int buttonIndex = 0;
                        foreach (Button button in pad.Buttons)
                        {
                            button.StoreSampleInformation(settings, depthInformation, depthInformation.SampleSets[index], depthInformation.SampleSets[index].Samples[buttonIndex]);
                            buttonIndex++;
                        }
                        pad.StoreSampleSetInformation(settings, depthInformation, depthInformation.SampleSets[index]);
                        index++;
                    }
                }
                #endregion

                return depthInformation;
            }
            finally
            {
                // Runs even if a step throws, so a failed depth leaves no per-thread entry behind.
                if (HasCenterOffsets)
                {
                    lock (centerOffsetsThreadLock)
                    {
                        centerOffsetsPerThread.Remove(GetThreadId());
                    }
                }
            }
        }

        private void CalculateDrawingPositions(ICurveDataIterator iterator, RenderSettings settings, DepthInformation depthInformation, RenderInformation processingInformation)
        {
            // Full width stretches the current circumference across the whole bitmap. Otherwise a
            // fixed image width sets pixels per inch and the image is centered: a 360-pixel bitmap
            // with a 10-inch image width gives 36 pixels per inch, and an 8-inch circumference
            // gives 288 pixels with 36 pixels of padding on each side.
            if (settings.DrawFullWidth)
            {
                processingInformation.PixelsPerInch = settings.BitmapWidth / depthInformation.HoleCircumferenceInches;
                processingInformation.ImageWidthAtThisDepth = settings.BitmapWidth;
                processingInformation.ImagePadding = 0;
            }
            else
            {
                processingInformation.PixelsPerInch = settings.BitmapWidth / settings.ImageWidth.GetValue(Inches);
                processingInformation.ImageWidthAtThisDepth = (int)Math.Ceiling(depthInformation.HoleCircumferenceInches * processingInformation.PixelsPerInch);
                processingInformation.ImagePadding = (settings.BitmapWidth - processingInformation.ImageWidthAtThisDepth) / 2;
            }

            // Spreads 360 degrees across the drawn width, e.g. 288 pixels / 360 = 0.8 pixels per
            // degree.
            processingInformation.PixelsPerDegree = (double)processingInformation.ImageWidthAtThisDepth / 360;
        }

        private double CalculateApproximateHoleCircumference(DepthInformation depthInformation, RenderSettings settings)
        {
            Stage caliperStage = GetStageByIdentifier(settings.CaliperStageIdentifier);
            IList<SampleSetInformation> sampleSets = GetDirectlyAttachedSampleSetsForStage(depthInformation, caliperStage);

            // With exactly four arm readings, opposite pairs 0 and 2, and 1 and 3, are averaged
            // into two axes and Ramanujan's ellipse perimeter approximation is applied. Example:
            // arm lengths 4, 3, 4, 3 give a = 4, b = 3, h = (1/7)² ≈ 0.0204 and a circumference of
            // about π × 7 × 1.0051 ≈ 22.10 inches.
            if (sampleSets.Count == 4)
            {
                double a = (sampleSets[0].ArmLengthInches + sampleSets[2].ArmLengthInches) / 2.0;
                double b = (sampleSets[1].ArmLengthInches + sampleSets[3].ArmLengthInches) / 2.0;

                // Swapping keeps a as the larger axis.
                if (b > a)
                {
                    double t = b;
                    b = a;
                    a = t;
                }

                double h = Math.Pow((a - b) / (a + b), 2);
                double denominator = 10 + Math.Sqrt(4 - (3.0 * h));
                double ej = 1 + ((3.0 * h) / denominator);
                double ellipseCircumference = Math.PI * (a + b) * ej;
                return ellipseCircumference;
            }
            else
            {
                // For any other count, π times the root of the summed squared arm lengths is used:
                // six arms of 3 inches give √54 × π ≈ 23.09 inches, and no sample sets give 0.
                double calibrationSum = 0;

                foreach (SampleSetInformation set in sampleSets)
                {
                    calibrationSum += Math.Pow(set.ArmLengthInches, 2);
                }

                double rootedCalibrationSum = Math.Sqrt(calibrationSum);
                double totalCircumferenceInInches = rootedCalibrationSum * Math.PI;
                return totalCircumferenceInInches;
            }
        }

        private IList<SampleSetInformation> GetDirectlyAttachedSampleSetsForStage(DepthInformation depthInformation, Stage stage)
        {
            // When there are exactly as many sample sets as the stage has arms, every set is
            // returned without checking its stage or attachment; otherwise only sets matching this
            // stage's identifier and attached directly are kept.
            if (depthInformation.SampleSets.Length == stage.Arms.Count)
            {
                return depthInformation.SampleSets;
            }

            IList<SampleSetInformation> returnedSampleSets = new List<SampleSetInformation>();

            foreach (SampleSetInformation sampleSet in depthInformation.SampleSets)
            {
                if (stage.IdentifierMatches(sampleSet.StageIdentifier))
                {
                    if (sampleSet.ToolAttachment == ToolAttachment.Direct)
                    {
                        returnedSampleSets.Add(sampleSet);
                    }
                }
            }

            return returnedSampleSets;
        }

        public bool AnyReferencedPads()
        {
            foreach (Arm arm in Arms)
            {
                // True as soon as any arm still holds a referenced pad; GetButtonList refuses to
                // run while this is true.
                if (arm.AnyReferencedPads())
                {
                    return true;
                }
            }

            return false;
        }

        public void DereferencePads(PadManager padManager)
        {
            try
            {
                // Resolves referenced pads arm by arm, then re-sorts each stage's arms by
                // horizontal offset; a ToolException from either step is rethrown as a general
                // Exception naming the tool, with the original as its inner exception.
                foreach (Arm arm in this.Arms)
                {
                    arm.DereferencePads(padManager);
                }

                foreach (Stage stage in Stages)
                {
                    if (stage.Arms.Count > 1)
                    {
                        stage.Arms.Sort(Arm.SortByHorizontalOffset);
                    }
                }
            }
            catch (ToolException tex)
            {
                throw new Exception("Could not load pads for tool template \"" + this.Name + "\":", tex);
            }
        }

        public ReadOnlyCollection<Button> GetButtons(bool sortButtons)
        {
            return GetButtonList(sortButtons).AsReadOnly();
        }

        internal List<Button> GetButtonList(bool sortButtons)
        {
            // Buttons are reached only through defined pads, so referenced pads must first be
            // resolved by DereferencePads.
            if (AnyReferencedPads())
            {
                throw new ToolException("Cannot process this tool as it contains referenced pads. Pads must be dereferenced before the tool can be processed.");
            }

            List<Button> buttons = new List<Button>();
            foreach (Arm arm in Arms)
            {
                foreach (Pad pad in arm.Pads)
                {
                    DefinedPad definedPad = pad as DefinedPad;
                    foreach (ButtonCollection buttonRow in definedPad.ButtonCollections)
                    {
                        foreach (Button button in buttonRow.Buttons)
                        {
                            buttons.Add(button);
                        }
                    }
                }
            }

            // Unsorted, buttons come in arm order, then pad, collection and button order; sorted,
            // they are ordered by total horizontal offset.
            if (sortButtons)
            {
                buttons.Sort(CompareButtons);
            }

            return buttons;
        }

        private static int CompareButtons(Button button1, Button button2)
        {
            return Button.SortByTotalHorizontalOffset(button1, button2);
        }

        public void ClearButtons()
        {
            foreach (Arm arm in Arms)
            {
                foreach (Pad pad in arm.Pads)
                {
                    // Pads that are not a DefinedPad are skipped.
                    DefinedPad definedPad = pad as DefinedPad;
                    if (definedPad != null)
                    {
                        definedPad.ClearButtons();
                    }
                }
            }
        }

        public override ToolBase Clone()
        {
            // Curves are detached from every definition into a Guid-keyed dictionary before the
            // base clone and reattached afterwards from that same dictionary, first to this tool
            // and then to the copy.
            Dictionary<Guid, ICurve> curves = new Dictionary<Guid, ICurve>();

            DetachCommonCurves(curves);
            DetachCurve(this.EmexCurrent, curves);
            DetachCurve(this.GainFactor, curves);

            foreach (Stage stage in Stages)
            {
                DetachCurve(stage.CenterOffsetX, curves);
                DetachCurve(stage.CenterOffsetY, curves);
                DetachCurve(stage.StagePad1Azimuth, curves);
                DetachCurve(stage.StageRelativeBearing, curves);

                foreach (Arm arm in stage.Arms)
                {
                    DetachCurve(arm.Caliper, curves);
                    DetachCurve(arm.Radius, curves);

                    foreach (DefinedPad pad in arm.Pads)
                    {
                        foreach (Button button in pad.Buttons)
                        {
                            DetachCurve(button.Source, curves);
                        }
                    }
                }
            }

            ToolBase clone = base.Clone();

            ReatachCurvesAfterClone(curves);

            PadBasedTool cloned = clone as PadBasedTool;

            cloned.ReatachCurvesAfterClone(curves);

            // Clears this instance's cached arm list so the next Arms read rebuilds it.
            _allArms = null;

            // In the copy, each button row recreates its buttons and each new button is fixed up
            // against its row.
            foreach (Stage stage in cloned.Stages)
            {
                foreach (Arm arm in stage.Arms)
                {
                    foreach (DefinedPad pad in arm.Pads)
                    {
                        foreach (ButtonRow buttonRow in pad.ButtonCollections)
                        {
                            buttonRow.CreateButtons(true);

                            foreach (Button button in buttonRow.Buttons)
                            {
                                button.Fixup(buttonRow);
                            }
                        }
                    }
                }
            }

            return clone;
        }

        /// <summary>
        /// Walks the same definitions, in the same order, that Clone detaches, so every detached
        /// curve has a place to go back to.
        /// </summary>
        private void ReatachCurvesAfterClone(Dictionary<Guid, ICurve> curves)
        {
            ReatachCommonCurves(curves);
            ReatachCurve(this.EmexCurrent, curves);
            ReatachCurve(this.GainFactor, curves);

            foreach (Stage stage in Stages)
            {
                ReatachCurve(stage.CenterOffsetX, curves);
                ReatachCurve(stage.CenterOffsetY, curves);
                ReatachCurve(stage.StagePad1Azimuth, curves);
                ReatachCurve(stage.StageRelativeBearing, curves);

                foreach (Arm arm in stage.Arms)
                {
                    ReatachCurve(arm.Caliper, curves);
                    ReatachCurve(arm.Radius, curves);

                    foreach (DefinedPad pad in arm.Pads)
                    {
                        foreach (Button button in pad.Buttons)
                        {
                            ReatachCurve(button.Source, curves);
                        }
                    }
                }
            }
        }

        public override void ReplaceCurves(Dictionary<ICurve, ICurve> curves)
        {
            // Applies an old-to-new curve map to the base tool, this tool's own definitions, every
            // arm in Arms and every stage.
            base.ReplaceCurves(curves);

            ReplaceCurve(this.EmexCurrent, curves);
            ReplaceCurve(this.GainFactor, curves);

            foreach (Arm arm in this.Arms)
            {
                arm.ReplaceCurves(curves);
            }

            foreach (Stage stage in this.Stages)
            {
                stage.ReplaceCurves(curves);
            }
        }

        public virtual Scalar GetButtonWidth()
        {
            // Takes the first button on the reference stage's Pad1 and reports its width in
            // inches.
            float buttonWidth = this.GetReferenceStage().Pad1.Buttons[0].Width;
            return new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches), buttonWidth);
        }

        public override double CalcHoleDiameterInInches(double wellDepth)
        {
            double holeDiameter = 0;
            double holeDiameterSum = 0;
            int holeDiameterCount = 0;
            Stage referenceStage = GetReferenceStage();
            // Proceeds only when the reference stage's first arm has a caliper or radius curve,
            // whose well supplies the iterator; otherwise the diameter is 0.
            if (this.ArmCount > 0 && (referenceStage.Arms[0].Caliper.Curve != null || referenceStage.Arms[0].Radius.Curve != null))
            {
                IWell well = null;
                if (referenceStage.Arms[0].Caliper.Curve != null)
                {
                    well = referenceStage.Arms[0].Caliper.Curve.CurveSet.Well;
                }
                else
                {
                    well = referenceStage.Arms[0].Radius.Curve.CurveSet.Well;
                }
                ICurveDataIterator iterator = well.GetCurveDataIterator();
                if (iterator != null)
                {
                    foreach (Arm arm in this.Arms)
                    {
                        iterator.Add(arm.Caliper.Curve);
                        iterator.Add(arm.Radius.Curve);
                    }

                    iterator.Reset();
                    ICurve referenceCurve = this.GetReferenceCurve();

                    if (referenceCurve.YDimension > 1)
                    {
                        iterator.SetArrayReferenceCurve(referenceCurve);
                    }
                    else
                    {
                        iterator.SetReferenceCurveSet(referenceCurve);
                    }

                    // Every arm is read at this single requested depth.
                    iterator.MoveToDepth(wellDepth, false);


                    foreach (Arm arm in this.Arms)
                    {
                        // A radius reading is doubled into a diameter; the caliper is used only
                        // when no radius reading comes back, and arms with neither are left out of
                        // the average. Example: radii 4 and 4 and a caliper of 8.5 average to (8 +
                        // 8 + 8.5) / 3 ≈ 8.17 inches.
                        Scalar caliper = GetLengthFromCurve(iterator, arm.Radius.Curve, true, float.NaN, Inches);
                        if (caliper != null)
                        {
                            caliper.Value *= 2;
                        }
                        else
                        {
                            caliper = GetLengthFromCurve(iterator, arm.Caliper.Curve, true, float.NaN, Inches);
                        }
                        if (caliper != null)
                        {
                            holeDiameterSum += caliper.GetValue(Inches);
                            holeDiameterCount++;
                        }
                    }

                    holeDiameter = holeDiameterSum / holeDiameterCount;
                }
                else
                {
                    holeDiameter = 0;
                }
            }
            else
            {
                holeDiameter = 0;
            }
            return holeDiameter;
        }

        public virtual Scalar CalculateMeanHoleDiameter(IWell well)
        {
            // Same reading rule as CalcHoleDiameterInInches, radius doubled or else caliper, but
            // across all depths of the given well, so the divisor counts readings rather than
            // arms.
            Unit unit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches);
            double holeDiameterSum = 0;
            int holeDiameterCount = 0;
            var iterator = well.GetCurveDataIterator();

            foreach (Arm arm in this.Arms)
            {
                iterator.Add(arm.Caliper.Curve);
                iterator.Add(arm.Radius.Curve);
            }

            iterator.Reset();
            ICurve referenceCurve = this.GetReferenceCurve();

            if (referenceCurve.YDimension > 1)
            {
                iterator.SetArrayReferenceCurve(referenceCurve);
            }
            else
            {
                iterator.SetReferenceCurveSet(referenceCurve);
            }

            // This averages every arm reading over all depths the iterator visits. Both caliper
            // and radius curves are registered with the iterator.
            while (iterator.MoveNext())
            {
                foreach (Arm arm in this.Arms)
                {
                    Scalar caliper = GetLengthFromCurve(iterator, arm.Radius.Curve, true, float.NaN, unit);
                    if (caliper != null)
                    {
                        caliper.Value *= 2;
                    }
                    else
                    {
                        caliper = GetLengthFromCurve(iterator, arm.Caliper.Curve, true, float.NaN, unit);
                    }
                    if (caliper != null)
                    {
                        holeDiameterSum += caliper.GetValue(unit);
                        holeDiameterCount++;
                    }
                }
            }

            return new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches), (holeDiameterSum / holeDiameterCount));
        }

        /// <summary>
        /// Copies the stages so sorting leaves Stages untouched; the reference stage goes last and
        /// the rest by ascending vertical offset. Example: offsets 0 for the reference, 10 and 5
        /// give 5, 10, then the reference.
        /// </summary>
        public IEnumerable<Stage> GetStagesInDefaultOrder()
        {
            var stages = new List<Stage>();
            foreach (var stage in Stages)
                stages.Add(stage);

            stages.Sort(this.CompareStagesByDefaultOrder);
            return stages;
        }

        public IEnumerable<Stage> GetStagesInVerticalOrder()
        {
            return GetStagesInVerticalOrder(false);
        }

        /// <summary>
        /// A copy sorted by ascending vertical offset, or descending when reverse is true; Stages
        /// itself keeps its order.
        /// </summary>
        public IEnumerable<Stage> GetStagesInVerticalOrder(bool reverse)
        {
            var stages = new List<Stage>();
            foreach (var stage in Stages)
                stages.Add(stage);

            if (!reverse)
                stages.Sort(this.CompareStagesByVerticalOrder);
            else
                stages.Sort(this.CompareStagesByReverseVerticalOrder);

            return stages;
        }

        /// <summary>
        /// Any comparison involving the reference stage places it after the other stage; only when
        /// neither is the reference does vertical offset decide.
        /// </summary>
        private int CompareStagesByDefaultOrder(Stage one, Stage two)
        {
            if (one.IsReferenceStage)
                return 1;

            if (two.IsReferenceStage)
                return -1;

            return CompareStagesByVerticalOrder(one, two);
        }

        private int CompareStagesByVerticalOrder(Stage one, Stage two)
        {
            return CompareDoubles(one.VerticalOffset, two.VerticalOffset);
        }

        private int CompareStagesByReverseVerticalOrder(Stage one, Stage two)
        {
            return -CompareDoubles(one.VerticalOffset, two.VerticalOffset);
        }
    }
}
