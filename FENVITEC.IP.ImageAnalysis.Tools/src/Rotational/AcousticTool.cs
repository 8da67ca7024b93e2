/*
 * Derives borehole radii for a rotational imaging tool from acoustic travel times, alongside the
 * hole-size methods the base class provides. When HoleSizeMethod is TravelTime, each sample's
 * travel time is read from the travel-time array curve and scaled to microseconds. It may then be
 * clamped or rejected by limits stored as curve attributes. It is turned into a radius from head
 * radius, excluder thickness, fluid velocity, delay and excluder transit time, and the per-sample
 * radii are averaged into a hole circumference. Derived scalars are cached with double.MinValue
 * meaning "not yet computed", and most setters call Reset to clear them.
 */
namespace FENVITEC.IP.ImageAnalysis.Tools.Rotational
{
    using System;
    using System.Collections.Generic;
    using FENVITEC.IP.API;
    using FENVITEC.IP.Units;
    using FENVITEC.IP.Measurements;
    using FENVITEC.IP.ImageAnalysis.Data;
    using System.Xml.Serialization;
    using FENVITEC.IP.ImageAnalysis.Interfaces;
    using FENVITEC.IP.Services.Interfaces.ImageAnalysis;

    [Serializable]
    public class AcousticTool : RotationalTool
    {
        /// <summary>
        /// Fluid slowness scalar is used only when FluidSlownessCurve has no curve bound (see
        /// GetFluidVelocity); both setters below clear the cached derived values through Reset.
        /// </summary>
        private ScalarDefinition _delayTimeValue;
        private ScalarDefinition _fluidSlownessValue;

        [XmlElement("TravelTimeCurve")]
        public CurveDefinition TravelTime
        {
            get  { return _travelTime; } 
            set  { _travelTime = value; }
        }

        /// <summary>
        /// Read in microseconds by GetDelayTime and subtracted from each scaled travel time before
        /// it is turned into distance.
        /// </summary>
        public ScalarDefinition DelayValue
        {
            get  {return _delayTimeValue;} 
            set  {_delayTimeValue = value; Reset(); }
        }

        /// <summary>
        /// Converted to microseconds per foot and inverted into a velocity only when no fluid
        /// slowness curve is bound.
        /// </summary>
        public ScalarDefinition FluidSlownessValue
        {
            get  {return _fluidSlownessValue;} 
            set  {_fluidSlownessValue = value; Reset(); }
        }

        /// <summary>
        /// When a curve is bound here, its value at each depth replaces FluidSlownessValue in the
        /// radius formula.
        /// </summary>
        [XmlElement("FluidSlownessCurve")]
        public CurveDefinition FluidSlownessCurve
        {
            get 
            {
                return _fluidSlownessCurve;
            }

            set
            {
                _fluidSlownessCurve = value;
                Reset();
            }
        }

        /// <summary>
        /// Read in feet and added to every travel-time radius; Reset also copies it, doubled and in
        /// inches, into Diameter.
        /// </summary>
        [XmlElement("EffectiveHeadRadius")]
        public OptionsDefinition EffectiveHeadRadius
        {
            get  {return _effectiveHeadRadiusValue;} 
            set  {_effectiveHeadRadiusValue = value; Reset(); }
        }

        /// <summary>
        /// Read in feet; added to the radius and also multiplied by the excluder slowness to give
        /// the excluder transit time.
        /// </summary>
        [XmlElement("ExcluderThickness")]
        public OptionsDefinition ExcluderThickness
        {
            get { return _excluderThicknessValue; }
            set { _excluderThicknessValue = value; Reset(); }
        }

        /// <summary>
        /// Multiplied by ExcluderThickness to give a one-way time through the excluder, which is
        /// subtracted twice from each travel time.
        /// </summary>
        [XmlElement("ExcluderSlowness")]
        public OptionsDefinition ExcluderSlowness
        {
            get { return _excluderSlownessValue; }
            set { _excluderSlownessValue = value; Reset(); }
        }

        /// <summary>
        /// Applied only when Used and Value are both true and Divisor is positive; the travel time
        /// is then divided by Divisor after unit scaling.
        /// </summary>
        [XmlElement("DivideTravelTimeByConstant")]
        public DivisorDefinition DivideTravelTimeByConstant
        {
            get { return divideTravelTimeByConstant; }
            set { divideTravelTimeByConstant = value; Reset(); }
        }
  
        public override string ToolType
        {
            get
            {
                return "Acoustic Tool";
            }
        }

        /// <summary>
        /// Rendering needs an orientation source, so this throws unless a pad azimuth or relative
        /// bearing curve is bound, and only then runs the base initialisation.
        /// </summary>
        public override void InitialiseDrawing(RenderSettings settings)
        {
            if (Pad1Azimuth.Curve == null && RelativeBearing.Curve == null)
            {
                throw new ToolException("Tool cannot be used for image rendering without either a Pad Azimuth curve or a Relative Bearing curve.");
            }

            // Get the base class init
            base.InitialiseDrawing(settings);
        }

        /// <summary>
        /// Extends the base list with the two acoustic curves, skipping either one that is unbound.
        /// </summary>
        public override List<ICurve> GetAllCurves()
        {
            var result = base.GetAllCurves();
            if (_travelTime.Curve != null)
                result.Add(_travelTime.Curve);
            if (_fluidSlownessCurve.Curve != null)
                result.Add(_fluidSlownessCurve.Curve);
            return result;
        }

        /// <summary>
        /// The travel-time curve counts as a radius curve only in TravelTime mode; in other modes
        /// radii come from the base class curves.
        /// </summary>
        public override List<ICurve> GetRadiusCurves()
        {
            var result = base.GetRadiusCurves();
            if (HoleSizeMethod == HoleSizeMethods.TravelTime && _travelTime.Curve != null)
                result.Add(_travelTime.Curve);
            return result;
        }

        /// <summary>
        /// Prefers the Source curve, falls back to the travel-time curve, and returns null when
        /// neither is bound.
        /// </summary>
        public override ICurve GetReferenceCurve()
        {
            if (Source.Curve != null)
                return Source.Curve;
            if (_travelTime.Curve != null)
                return _travelTime.Curve;
            return null;
        }

        /// <summary>
        /// Base curves are resolved first, then the two acoustic curve definitions against the same
        /// well and curve set.
        /// </summary>
        public override void Fixup(IWell well, bool initialFixup, ICurveSet curveSet, CurveFinderHelperFn toolCurveFixupHelper)
        {
            base.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            _travelTime.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            _fluidSlownessCurve.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
        }

        /// <summary>
        /// Acoustic checks run only in TravelTime mode; each item's validity is folded into the
        /// running result with MinValidity and its message appended to error, which is first turned
        /// from null into an empty string so the appends work.
        /// </summary>
        protected override ToolValidity ToolTypeSpecificChecks(IWell well, ref string error, bool checkWellboreNavigationCurvesForGaps)
        {
            ToolValidity validity = base.ToolTypeSpecificChecks(well, ref error, checkWellboreNavigationCurvesForGaps);
            if (error == null)
            {
                error = "";
            }

            if (HoleSizeMethod == HoleSizeMethods.TravelTime)
            {
                ToolValidity itemValidity = CheckCurve(well, "", _travelTime, "Transit Time", ref error, false);
                validity = MinValidity(itemValidity, validity);

                // Accepts either a fluid slowness value or a curve, with values allowed from zero
                // upward.
                itemValidity = CheckValueCurvePair(well, "", _fluidSlownessValue, 0, double.MaxValue, _fluidSlownessCurve, "Fluid Slowness", ref error, false);
                validity = MinValidity(itemValidity, validity);

                if (_effectiveHeadRadiusValue.Used)
                {
                    itemValidity = CheckOptionalValue(well, "", _effectiveHeadRadiusValue, 0, double.MaxValue, "Effective Head Radius", ref error, false);
                    validity = MinValidity(itemValidity, validity);
                }

                if (_excluderThicknessValue.Used)
                {
                    itemValidity = CheckExcluderThicknessValue(well, "", _excluderThicknessValue, "Excluder Thickness", ref error, false);
                    validity = MinValidity(itemValidity, validity);
                }

                // Excluder slowness is checked only when a positive excluder thickness is in use,
                // since with zero thickness the excluder time term is zero.
                if (_excluderSlownessValue.Used && _excluderThicknessValue.Used &&
                    _excluderThicknessValue.SelectedValue != null && _excluderThicknessValue.SelectedValue.Value > 0)
                {
                    itemValidity = CheckOptionalValue(well, "", _excluderSlownessValue, 0, double.MaxValue, "Excluder Slowness", ref error, false);
                    validity = MinValidity(itemValidity, validity);
                }

                // Diameter is refreshed only when the result is at least Warning; a head radius of
                // 2.5 in gives 5.0 in.
                if (validity >= ToolValidity.Warning && _effectiveHeadRadiusValue.SelectedValue != null)
                {
                    // Copy for use by old style code
                    Diameter = _effectiveHeadRadiusValue.SelectedValue.Scalar.GetValue(Inches) * 2;
                }
            }

            return validity;
        }

        /// <summary>
        /// Only a negative thickness is rejected, and only as a Warning; zero passes. With an empty
        /// itemName, Trim removes the leading space, so the message reads "Excluder Thickness not
        /// valid, must be zero or greater".
        /// </summary>
        private ToolValidity CheckExcluderThicknessValue(IWell well, string itemName, OptionsDefinition value, string description, ref string error, bool requiredToDisplay)
        {
            if (value.SelectedValue != null && value.SelectedValue.Value < 0)
            {
                error = error + ReturnIfRequired(error) + (itemName + " " + description + " not valid, must be zero or greater").Trim();
                return ToolValidity.Warning;
            }
            return ToolValidity.Valid;
        }

        /// <summary>
        /// Travel-time radii are produced in inches, so the caliper unit is fixed to inches in that
        /// mode.
        /// </summary>
        public override Unit GetCaliperUnit(Unit defaultUnit)
        {
            if (HoleSizeMethod == HoleSizeMethods.TravelTime)
            {
                return Inches;
            }
            return base.GetCaliperUnit(defaultUnit);
        }

        /// <summary>
        /// Picks the travel-time or the base calculation by HoleSizeMethod, after defaulting a
        /// missing unit to inches.
        /// </summary>
        internal override double CalcPadHoleCircumferenceInches(ICurveDataIterator iterator, DepthInformation depthInformation,
                                                                    Unit defaultUnits, bool useCenterOffsets = true)
        {
            double padHoleCircumference = 0;

            if (defaultUnits == null) defaultUnits = Inches;
            if (HoleSizeMethod == HoleSizeMethods.TravelTime)
            {
                padHoleCircumference = CalcPadHoleCircumferenceInchesFromTravelTime(iterator, depthInformation, defaultUnits, useCenterOffsets);
            }
            else
            {
                padHoleCircumference = base.CalcPadHoleCircumferenceInches(iterator, depthInformation, defaultUnits, useCenterOffsets);
            }
            return padHoleCircumference;
        }

        /// <summary>
        /// In TravelTime mode the iterator must carry the travel-time and fluid-slowness curves
        /// instead of the base caliper curves, because those are the values read at each depth.
        /// </summary>
        protected override List<ICurve> GetCaliperIteratorCurves()
        {
            List<ICurve> result = null;
            if (HoleSizeMethod == HoleSizeMethods.TravelTime)
            {
                result = new List<ICurve>();
                if (_travelTime.Curve != null)
                    result.Add(_travelTime.Curve);
                if (_fluidSlownessCurve.Curve != null)
                    result.Add(_fluidSlownessCurve.Curve);
            }
            else
            {
                result = base.GetCaliperIteratorCurves();
            }
            return result;
        }

        /// <summary>
        /// Returns zero when the iterator lacks the travel-time curve. Otherwise it fixes the unit
        /// factor, reloads the limits and computes one radius per sample. When depthInformation is
        /// given, it stores the raw and centre-adjusted radii in its first sample set. The
        /// circumference is π times twice the mean radius: radii averaging 4 in give 2π·4 ≈ 25.13
        /// in.
        /// </summary>
        private double CalcPadHoleCircumferenceInchesFromTravelTime(ICurveDataIterator iterator, DepthInformation depthInformation,
                                                                Unit defaultBitSizeUnits, bool useCenterOffsets)
        {
            double result = 0;
            // Cannot continue if we don't have all our required data values, so return zero result

            if (iterator.Contains(_travelTime.Curve))
            {

                double girthSum = 0;
                // Must run before the loop, because CalculateSampleRadiusInchesFromTravelTime uses
                // travelTimeMultiplier without setting it.
                CheckTTMultiplier(iterator);
                GetTTLimits();
                int addedSampleCount = 0;
                for (int buttonIndex = 0; buttonIndex < SampleCount; buttonIndex++)
                {
                    double buttonRadiusInches = CalculateSampleRadiusInchesFromTravelTime(iterator, defaultBitSizeUnits, buttonIndex);
                    girthSum += buttonRadiusInches;

                    if (depthInformation != null)
                    {
                        double radiusAfterCenterOffset = buttonRadiusInches;
                        if (HasCenterOffsets)
                        {
                            if (useCenterOffsets)
                            {
                                // Re-projection is applied only when the tool has centre offsets
                                // and the caller asked for them; otherwise the stored Radius
                                // equals OriginalRadius.
                                radiusAfterCenterOffset = GetRadiusAfterCenterReProjection(depthInformation.SampleSets[0],
                                                                                            GetOriginalButtonAngle(buttonIndex),
                                                                                            buttonRadiusInches);
                            }
                        }
                        depthInformation.SampleSets[0].Samples[buttonIndex].OriginalRadius = (float)buttonRadiusInches;
                        depthInformation.SampleSets[0].Samples[buttonIndex].Radius = (float)radiusAfterCenterOffset;
                    }
                        // Counted for every sample, including those that fell back to half the bit
                        // size, so the mean covers all SampleCount samples.
                        addedSampleCount++;
                }
                if (addedSampleCount > 0)
                {
                    double averageRadius = girthSum / addedSampleCount;
                    result = Math.PI * (2 * averageRadius);
                }
            }
            return result;
        }

        /// <summary>
        /// In TravelTime mode returns the travel-time radius as an inch Scalar, adjusted for centre
        /// offsets only when requested and present. This path does not reload the limits, so it
        /// uses those left by the last GetTTLimits call.
        /// </summary>
        protected override Scalar GetSampleRadius(ICurveDataIterator iterator, Unit defaultUnits, int buttonIndex, bool adjustForCenterReProjection)
        {
            // Ensure some defaults
            if (defaultUnits == null) defaultUnits = Inches;
            if (HoleSizeMethod == HoleSizeMethods.TravelTime)
            {
                CheckTTMultiplier(iterator);

                // As we're using travel time caliper, just perform the travel time caliper calculation
                Scalar newButtonRadius = new Scalar(Inches, CalculateSampleRadiusInchesFromTravelTime(iterator, defaultUnits, buttonIndex));

                // If we have to, fix up for center offsets
                if (adjustForCenterReProjection && HasCenterOffsets)
                {
                    ApplyRadiusCenterOffset(newButtonRadius, iterator, defaultUnits, buttonIndex);
                }
                return newButtonRadius;
            }
            return base.GetSampleRadius(iterator, defaultUnits, buttonIndex, adjustForCenterReProjection);
        }

        /// <summary>
        /// Factor from the travel-time curve's own time unit to microseconds; double.MinValue means
        /// not yet determined, and Reset does not clear it.
        /// </summary>
        private double travelTimeMultiplier = double.MinValue;
        /// <summary>
        /// Converts a Scalar of 1 in the from unit into the to unit, so the value is the factor
        /// between them (1 ms becomes 1000 µs, giving 1000); the factor is also stored in
        /// travelTimeMultiplier.
        /// </summary>
        private double GetTTMultiplier(Unit from, Unit to)
        {
            double result = 1;
            Scalar resultScalar = new Scalar(from, result);

            resultScalar.Unit = to;
            result = resultScalar.Value;

            travelTimeMultiplier = result;
            return result;
        }
        /// <summary>
        /// Sets the factor on first use. The well is reached through the first curve in the
        /// iterator, and the travel-time curve is looked up there by display name. Its unit string
        /// is parsed in lower case within the time category. An empty iterator, a missing curve or
        /// an unrecognised unit each leave the factor at 1.
        /// </summary>
        private void CheckTTMultiplier(ICurveDataIterator iterator)
        {
            if (travelTimeMultiplier == double.MinValue)
            {
                ICurve curve = null;

                if (iterator.Count > 0)
                {
                    var sample = new List<ICurve>(iterator.Curves)[0];
                    IWell well = sample.CurveSet.Well;

                    curve = well.FindCurve(_travelTime.Curve.DisplayName, true);
                }
                if (curve is object)
                {
                    Unit cat = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Time).GetUnitFromString(curve.Units.ToLower(),UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.EngineeringUs));
                    if (cat is object)
                    {
                        travelTimeMultiplier = GetTTMultiplier(cat, Microseconds);
                    }else { travelTimeMultiplier = 1; }//undefined assume us
                }else { travelTimeMultiplier = 1;}//us
            }
        }

        /// <summary>
        /// Travel-time limits taken from curve attributes: ttLimitsSet needs both min and max to
        /// parse, and usettLimitValue enables replacing out-of-range values with ttLimitValue.
        /// </summary>
        private bool ttLimitsSet = false;
        private bool usettLimitValue = false;
        private double ttLimitMin = double.MinValue;
        private double ttLimitMax = double.MaxValue;
        private double ttLimitValue = double.MinValue;

        /// <summary>
        /// Rereads the three attributes on every call; only in TravelTime mode with a bound
        /// travel-time curve can any limit be enabled.
        /// </summary>
        private void GetTTLimits() 
        {
            this.ttLimitsSet = false; 
            if (this.HoleSizeMethod == RotationalTool.HoleSizeMethods.TravelTime)
            {
                var curve = TravelTime.Curve;
                if (curve != null)
                {
                    string s_min = curve.Attribute["TravelTimeMin"];
                    string s_max = curve.Attribute["TravelTimeMax"];
                    string s_value = curve.Attribute["TravelTimeLimitValue"];

                    if (double.TryParse(s_min, out ttLimitMin) && double.TryParse(s_max, out ttLimitMax))
                    { //only when both are set
                        ttLimitsSet = true;
                    }
                    if (double.TryParse(s_value, out ttLimitValue))
                    { 
                        usettLimitValue = true;
                    }
                }
            }
        }
        /// <summary>
        /// With no limits every value passes. Outside [min, max] the value is replaced by the limit
        /// value when one exists, otherwise it is rejected: with min 50, max 500 and tt 600, tt
        /// becomes the limit value, or false is returned without one.
        /// </summary>
        private bool TravelTimeWithinLimits(ref double tt)
        {
            if (ttLimitsSet)
            {
                if (tt < ttLimitMin || tt > ttLimitMax)
                {
                    if (usettLimitValue)
                    {
                        tt = ttLimitValue;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Single-value form of the travel-time radius for callers outside the sample loop: NA in
        /// gives NA out, and unlike the per-sample version it applies no limits and does not reject
        /// non-positive times.
        /// </summary>
        public double CalculateRadiusInchesFromTravelTimeValue(ICurveDataIterator iterator, double tt)
        {
            double result = ToolBase.NA;
            if (tt != ToolBase.NA)
            {
                CheckTTMultiplier(iterator);
                tt = tt * travelTimeMultiplier;
                if (divideTravelTimeByConstant.Used && divideTravelTimeByConstant.Value && divideTravelTimeByConstant.Divisor > 0.0)
                {
                    tt = tt * (1.0 / divideTravelTimeByConstant.Divisor);
                }
                // Radius in feet is head radius plus excluder thickness plus half the fluid path,
                // which is velocity (ft/µs) times the time left after the delay and two excluder
                // crossings. With head 0.1 ft, no excluder, 200 µs/ft slowness (velocity 0.005),
                // tt 100 µs and delay 20 µs: 0.1 + 0.005·80/2 = 0.3 ft, and ×12 gives 3.6 in.
                result = GetEffectiveHeadRadius() + GetExcluderThickness() +
                                   GetFluidVelocity(iterator) * 
                                   (tt - GetDelayTime() - 2 * GetExcluderTime()) / 2.0;
                result = result * 12;
            }

            return result;
        }

        private double CalculateSampleRadiusInchesFromTravelTime(ICurveDataIterator iterator, Unit defaultBitSizeUnits, int buttonIndex)
        {
            // We use the same logic as above for determining button radius, apart from
            // the travel time has to be extracted from the appropriate curve arrays.
            double result = 0;
            // Reads element buttonIndex + 1 of the travel-time array, so array positions are
            // one-based relative to buttonIndex.
            double tt = iterator.ArrayValueByCurve[_travelTime.Curve, buttonIndex + 1, 1];
            // Missing, non-positive or rejected travel times fall through to half the bit size.
            if ((tt != ToolBase.NA) && (tt > 0.0) && TravelTimeWithinLimits(ref tt))
            {
                // Scaling follows the limit check, so the limit attributes are compared in the
                // curve's own units.
                tt = tt * travelTimeMultiplier;
                if (divideTravelTimeByConstant.Used && divideTravelTimeByConstant.Value && divideTravelTimeByConstant.Divisor > 0.0)
                {
                    tt = tt * (1.0 / divideTravelTimeByConstant.Divisor);
                }
                result = GetEffectiveHeadRadius() +
                                   GetExcluderThickness() +
                                   GetFluidVelocity(iterator) *
                                   (tt - GetDelayTime() - 2 * GetExcluderTime()) / 2.0;
                result = result * 12;
            }
            else
            {
                // No travel time value, so default to the bit size / 2 value
                result = GetBitSizeInches(iterator, defaultBitSizeUnits) / 2;
            }

            return result;
        }

        /// <summary>
        /// Caches only the velocity derived from the slowness scalar; a curve-based velocity is
        /// recomputed at every depth.
        /// </summary>
        private double fluidVelocity = double.MinValue;
        /// <summary>
        /// Velocity is the reciprocal of slowness. A curve value is inverted as read, and NA or
        /// zero gives 0. The scalar is read in microseconds per foot, so 200 µs/ft gives 0.005
        /// ft/µs, and zero slowness gives 0.
        /// </summary>
        private double GetFluidVelocity(ICurveDataIterator iterator)
        {
            double result = 0;
            if (_fluidSlownessCurve.Curve != null)
            {
                double value = iterator.ValueByCurve[_fluidSlownessCurve.Curve];
                if (value != ToolBase.NA && value != 0)
                {
                    result = 1.0 / value;
                }
            }
            else
            {
                result = fluidVelocity;
                if (result == double.MinValue)
                {
                    double scalarValue = _fluidSlownessValue.Scalar.GetValue(this.MicrosecondsPerFoot);
                    if (scalarValue != 0.0)
                    {
                        result = 1.0 / scalarValue;
                    }
                    else
                    {
                        result = 0;
                    }
                    fluidVelocity = result;
                }
            }
            return result;
        }

        /// <summary>
        /// One-way excluder time in microseconds: slowness in µs/ft times thickness in ft, so 100
        /// µs/ft × 0.05 ft gives 5 µs.
        /// </summary>
        private double excluderTime = double.MinValue;
        private double GetExcluderTime()
        {
            if (excluderTime == double.MinValue)
            {
                excluderTime = _excluderSlownessValue.SelectedValue.Scalar.GetValue(this.MicrosecondsPerFoot) * GetExcluderThickness();
            }
            return excluderTime;
        }

        private double delayTime = double.MinValue;
        private double GetDelayTime()
        {
            if (delayTime == double.MinValue)
            {
                delayTime = _delayTimeValue.Scalar.GetValue(Microseconds);
            }
            return delayTime;
        }

        private double effectiveHeadRadius = double.MinValue;
        private double GetEffectiveHeadRadius()
        {
            if (effectiveHeadRadius == double.MinValue)
            {
                effectiveHeadRadius = _effectiveHeadRadiusValue.SelectedValue.Scalar.GetValue(Feet);
            }
            return effectiveHeadRadius;
        }

        /// <summary>
        /// Cached excluder thickness in feet, shared by the radius term and by GetExcluderTime.
        /// </summary>
        private double excluderThickness = double.MinValue;
        private DivisorDefinition divideTravelTimeByConstant = new DivisorDefinition();

        private double GetExcluderThickness()
        {
            if (excluderThickness == double.MinValue)
            {
                excluderThickness = _excluderThicknessValue.SelectedValue.Scalar.GetValue(Feet);
            }
            return excluderThickness;
        }

        private CurveDefinition _travelTime = new CurveDefinition();
        private CurveDefinition _fluidSlownessCurve = new CurveDefinition();
        private OptionsDefinition _effectiveHeadRadiusValue = new OptionsDefinition();
        private OptionsDefinition _excluderThicknessValue = new OptionsDefinition();
        private OptionsDefinition _excluderSlownessValue = new OptionsDefinition();
        private BooleanDefinition _divideTravelTimeByTen = new BooleanDefinition();

        /// <summary>
        /// Clears each cached scalar so the next calculation rereads the current definitions;
        /// travelTimeMultiplier and the limit fields are left as they are. It also refreshes
        /// Diameter from the head radius when one is selected.
        /// </summary>
        public void Reset()
        {
            excluderTime = double.MinValue;
            excluderThickness = double.MinValue;
            fluidVelocity = double.MinValue;
            delayTime = double.MinValue;
            effectiveHeadRadius = double.MinValue;

            if (_effectiveHeadRadiusValue.SelectedValue != null)
            {
                // Copy for use by old style code
                Diameter = _effectiveHeadRadiusValue.SelectedValue.Scalar.GetValue(Inches) * 2;
            }
        }

        /// <summary>
        /// Called from ToolBase.AddAllToolToXml to add comments about the XML to the XML output.
        /// </summary>
        /// <returns>Comments, to explain the XML schema for tools of this type.</returns>
        protected override string GetXmlComments()
        {
            // Start with the standard comments...
            string comments = base.GetXmlComments();

            // And add the tool specific variations
            comments += "\r\n    Tool/HoleSizeMethod can be BitSize, CaliperOrRadius or TravelTime.";

            return comments;
        }

        /// <summary>
        /// Moves the two acoustic curves into the dictionary keyed by Guid; ReatachAcousticCurves
        /// restores them from it, so both calls need the same dictionary.
        /// </summary>
        protected void DetachAcousticCurves(Dictionary<Guid, ICurve> curves)
        {
            DetachCurve(TravelTime, curves);
            DetachCurve(FluidSlownessCurve, curves);
        }

        protected void ReatachAcousticCurves(Dictionary<Guid, ICurve> curves)
        {
            ReatachCurve(TravelTime, curves);
            ReatachCurve(FluidSlownessCurve, curves);
        }

        /// <summary>
        /// Standard clone method
        /// </summary>
        /// <returns></returns>
        public override ToolBase Clone()
        {
            // Curves from every layer are taken off before base.Clone and afterwards reattached,
            // first to this tool and then to the clone, both from the same dictionary.
            Dictionary<Guid, ICurve> curves = new Dictionary<Guid, ICurve>();
            DetachCommonCurves(curves);
            DetachRotationalCurves(curves);
            DetachAcousticCurves(curves);
            ToolBase result = base.Clone();
            ReatachCommonCurves(curves);
            ReatachRotationalCurves(curves);
            ReatachAcousticCurves(curves);

            AcousticTool clone = result as AcousticTool;
            clone.ReatachCommonCurves(curves);
            clone.ReatachRotationalCurves(curves);
            clone.ReatachAcousticCurves(curves);

            return result;
        }

        /// <summary>
        /// Applies the old-to-new curve map to the two acoustic curve definitions after the base
        /// class has applied it to its own.
        /// </summary>
        public override void ReplaceCurves(Dictionary<ICurve, ICurve> curves)
        {
            base.ReplaceCurves(curves);
            ReplaceCurve(TravelTime, curves);
            ReplaceCurve(FluidSlownessCurve, curves);
        }
    }
}
