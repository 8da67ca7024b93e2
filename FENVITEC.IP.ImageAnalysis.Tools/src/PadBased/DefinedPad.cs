/*
 * Models a pad made of rows of buttons. It owns a list of button collections, builds a sorted flat
 * button list from them on demand, and passes fixup, checking, drawing setup and curve queries on
 * to each collection. During rendering, InitialiseDepth sets the sample set's attachment type and
 * angles and fills one sample per button with that button's depth offset. CalculateDrawingPosition
 * then turns the sample set angle into a horizontal pixel centre for the chosen draw-from
 * orientation. Pad angles combine the reference azimuth, the arm and stage angles and the pad's
 * sideways offset, and may be read at a depth shifted by the stacked vertical offsets. The pad can
 * also be cloned, matched to the equivalent pad in another tool, and saved as an XML definition
 * file.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;


namespace FENVITEC.IP.ImageAnalysis.Tools.PadBased
{
    /// <summary>
    /// The XML serialiser used by Save writes the public properties. Buttons is excluded because it
    /// is rebuilt from ButtonCollections.
    /// </summary>
    [Serializable]
	public class DefinedPad : Pad    {
        private string _description = "";
        private string _referenceName = "";
				

		/// <summary>
		/// These are the button rows that define the pad. Every button-level query below walks them
		/// in list order.
		/// </summary>
		private List<ButtonCollection> _buttonCollections = new List<ButtonCollection> ();

        /// <summary>
        /// A flat cache of every button across all collections, sorted, filled lazily by Buttons
        /// and emptied by ClearButtons.
        /// </summary>
        private List<Button> _buttons = new List<Button>();

        /// <summary>
        /// NaN marks the cached maximum vertical offset as not yet computed. ClearButtons sets it
        /// back to NaN.
        /// </summary>
        private double maximumTotalButtonVerticalOffset = double.NaN;

        /// <summary>
        /// These record the include flags the cached maximum was computed with. A call with
        /// different flags recomputes it.
        /// </summary>
        private bool maximumOffsetIncludeStageOffset;
        private bool maximumOffsetIncludeDynamicOffsets;

		public string Description {
            get
            {
                return this._description;
            }
            set
            {
                this._description = value;
            }
		}
		
		public string ReferenceName {
            get
            {
               return this._referenceName;
            }
            set
            {
                this._referenceName  = value;
            }
		}

		public List<ButtonCollection> ButtonCollections {
			get { return _buttonCollections; }
		}

        /// <summary>
        /// Serialises the lazy fill of _buttons, so concurrent readers cannot both append the same
        /// buttons.
        /// </summary>
        private object buttonLock = new object();

        [System.Xml.Serialization.XmlIgnore]
        public List<Button> Buttons {
			get {
                lock (buttonLock)
                {
                    // The list is built only while the cache is empty. A pad whose collections
                    // hold no buttons therefore rebuilds an empty list on every access.
                    if (_buttons.Count == 0)
                    {
                        foreach (ButtonCollection buttonCollection in ButtonCollections)
                        {
                            // A collection that has not generated its buttons yet is asked to
                            // create them first, with false passed to CreateButtons.
                            if (buttonCollection.Buttons.Count == 0)
                            {
                                buttonCollection.CreateButtons(false);
                            }

                            foreach (Button button in buttonCollection.Buttons)
                            {
                                // A button with no collection reference is attached, through
                                // Fixup, to the collection it was found in.
                                if (button.Collection == null)
                                {
                                    button.Fixup(buttonCollection);
                                }

                                _buttons.Add(button);
                            }
                        }

                        // Sorting by total horizontal offset makes this order differ from the
                        // row-by-row order used by ButtonCount and by the non-3D path of
                        // InitialiseDepth.
                        _buttons.Sort(new Comparison<Button>(Button.SortByTotalHorizontalOffset));
                    }

                    return this._buttons;
                }
			}
		}
		
		/// <summary>
		/// Counts straight from the collections rather than through Buttons, so it does not fill
		/// the sorted cache.
		/// </summary>
		public override int ButtonCount {
			get {
				int count = 0;
				foreach (ButtonCollection buttonCollection in ButtonCollections)
				{
					count += buttonCollection.Buttons.Count;
				}
				return count;
			}
		}
		
		public override double MinimumSampleValue {
			get {
				// validDataFound makes the first collection's value win over the 0 seed. For
				// example, minima 5 then 3 give 5, then 3. With no collections the result is 0.
				bool validDataFound = false;
				double min_value = 0;
				foreach (ButtonCollection buttonCollection in ButtonCollections) {
					if (buttonCollection.MinimumSampleValue < min_value || !validDataFound) 
					{							
						min_value = buttonCollection.MinimumSampleValue;
						validDataFound = true;
					}
				}
				return min_value;
                    
			}
		}
		
		public override double MaximumSampleValue {
			get {
				// Uses the same first-value rule as MinimumSampleValue. For example, maxima -2
				// then -7 give -2 rather than the 0 seed. With no collections the result is 0.
				bool validDataFound = false;
				double max_value = 0;
				foreach (ButtonCollection buttonCollection in ButtonCollections) {
					if (buttonCollection.MaximumSampleValue > max_value || !validDataFound) 
					{							
						max_value = buttonCollection.MaximumSampleValue;
						validDataFound = true;
					}
				}
				return max_value;
			}
		}
		
		public override string ToString() {
			// An empty reference name falls back to the pad's Name.
			if (_referenceName.Length > 0) {
				return _referenceName;
			}else {
				return Name;
			}
		}
	

        /// <summary>
        /// Drops both caches, so the next Buttons or GetMaximumTotalButtonVerticalOffset call
        /// rebuilds them from the current collections.
        /// </summary>
        internal void ClearButtons()
        {
            _buttons.Clear();
            maximumTotalButtonVerticalOffset = double.NaN;                
        }
		
		internal override void Fixup(FENVITEC.IP.ImageAnalysis.Tools.PadBased.Arm arm) {
			// The base pad is attached to its arm first, then each collection is pointed back at
			// this pad.
			base.Fixup(arm);
			
			foreach (ButtonCollection buttonCollection in ButtonCollections) {
				buttonCollection.Fixup(this);
			}
		}
		
		internal override void Fixup(FENVITEC.IP.API.IWell well, bool initialFixup)
		{
		    // Delegates to the full overload with no curve set and no helper.
		    Fixup(well, initialFixup, null, null);
		} //Fixup

        internal override void Fixup(FENVITEC.IP.API.IWell well, bool initialFixup, FENVITEC.IP.API.ICurveSet curveSet, CurveFinderHelperFn toolCurveFixupHelper)
		{
			// Each collection fixes itself against the well. The pad adds no fixup of its own
			// here.
			foreach (ButtonCollection buttonCollection in this.ButtonCollections)
			{
				buttonCollection.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
			} 
		} //Fixup
		
		public override ToolValidity Check(FENVITEC.IP.API.IWell well, ref string error)
		{
			ToolValidity validity = ToolValidity.Valid;
			// An ignored pad reports Valid without checking the base pad or any collection.
			if (!Ignore) {
				validity = base.Check(well, ref error);
				
				foreach (ButtonCollection buttonCollection in this.ButtonCollections)
				{
					// The result is the lowest validity across the base check and every
					// collection, folded through MinValidity. The same error string is passed by
					// reference to each check.
					validity = MinValidity(buttonCollection.Check(well, ref error), validity);					
				} 
			}
			return validity;
		} //Check

        public override List<ICurve> GetAllCurves()
        {
            List<ICurve> curves = new List<ICurve>();
            foreach (ButtonCollection buttonCollection in ButtonCollections)
            {
                foreach (Button button in buttonCollection.Buttons)
                {
                    // Null curves are skipped. A curve shared by several buttons is listed once,
                    // in first-seen order.
                    if (button.Source.Curve != null && !curves.Contains(button.Source.Curve))
                    {
                        curves.Add(button.Source.Curve); 
                    }
                }
            }

            return curves;
        }

        public override ICurve GetReferenceCurve()
        {
            ICurve curve;
            // Returns the source curve of the first button, in collection then button order, that
            // has one. Returns null when no button does.
            foreach (ButtonCollection btnCollection in ButtonCollections)
            {
                foreach (Button button in btnCollection.Buttons)
                {
                    if (button.Source.Curve != null)
                    {
                        curve = button.Source.Curve;
                        return curve;
                    }
                }
            }
            return null;
        }

        public override System.Collections.ObjectModel.ReadOnlyCollection<string> GetSourceCurveNames()
        {
            List<string> sourceCurves = new List <string>();
            foreach (ButtonCollection btnCollection in ButtonCollections)
            {
               // Names are concatenated in collection order without removing duplicates. A
               // collection returning null adds nothing.
               System.Collections.ObjectModel.ReadOnlyCollection <string> curveNames=  btnCollection.GetSourceCurveNames();
               if (curveNames != null)
               {
                   sourceCurves.AddRange(curveNames);
               }
            }

            return sourceCurves.AsReadOnly();
        }

        /// <summary>
        /// The result is cached and recomputed when the include flags differ from those used for
        /// the cached value.
        /// </summary>
        public double GetMaximumTotalButtonVerticalOffset(bool includeStageOffset, bool includeDynamicOffsets)
        {
            // Recomputes when nothing is cached yet, or when the caller's include flags differ
            // from those the cache was built with.
            if (double.IsNaN(maximumTotalButtonVerticalOffset) || includeStageOffset != maximumOffsetIncludeStageOffset || includeDynamicOffsets != maximumOffsetIncludeDynamicOffsets)
            {
                maximumOffsetIncludeStageOffset = includeStageOffset;
                maximumOffsetIncludeDynamicOffsets = includeDynamicOffsets;
                // Seeded with double.MinValue so any real offset replaces it. For example, offsets
                // of 2, 5 and 3 inches leave 5.
                maximumTotalButtonVerticalOffset = double.MinValue;
                foreach (Button button in Buttons)
                {
                    double offset = button.GetTotalVerticalOffsetInches(includeStageOffset, includeDynamicOffsets);
               
                    if (offset > maximumTotalButtonVerticalOffset)
                    {
                        maximumTotalButtonVerticalOffset = offset;
                    }
                }

                 
                // A value still at MinValue means the loop saw no buttons, so 0 is cached and
                // returned instead.
                if (maximumTotalButtonVerticalOffset == double.MinValue)
                {                    
                    maximumTotalButtonVerticalOffset = 0;
                    return 0; // no buttons in the tool 
                }
            }

            return maximumTotalButtonVerticalOffset;
        }

        /// <summary>
        /// The clone's collections come from Clone(), which copies this pad's rows; the new IDs are
        /// given to the clone's sources, not this pad's.
        /// </summary>
        public DefinedPad Clone(bool newSourceIDs)
        {           
            // Clone() already gives the copy its own cloned rows, so renewing IDs below changes
            // only the copy's sources.
            DefinedPad buttons = (this.Clone() as DefinedPad);
           
            if (newSourceIDs)
            {
                // Each collection is cast to ButtonRow, so every collection here must be a
                // ButtonRow.
                foreach (ButtonRow buttonRow in buttons.ButtonCollections)
                {
                    buttonRow.Source.NewID();
                }
            }
            
            return buttons;
        }
		
		public override ToolBase Clone()
		{
		    // Description and ReferenceName are set explicitly on the object returned by
		    // Clone<DefinedPad>().
		    DefinedPad d = this.Clone<DefinedPad>();
            d.Description = Description;
            d.ReferenceName = ReferenceName;
            
            ButtonRow r;
            foreach(ButtonRow b in this._buttonCollections)
            {
                // Each row is cloned and fixed up to the new pad and added to it, so the copy does
                // not share rows with this pad.
                r = b.Clone() as ButtonRow;
                r.Fixup(d);
                d.ButtonCollections.Add(r);
            }

			return d;
		} //Clone

        public override void ResetButtonSources()
        {
            foreach (ButtonCollection collection in this.ButtonCollections)
            {
                collection.ResetButtonSources();
            }
        }

        internal override void InitialiseDrawing()
		{
            foreach (ButtonCollection buttonCollection in ButtonCollections)
            {
                buttonCollection.InitialiseDrawing();
            }
		}

        internal virtual void InitialiseDepth(ICurveDataIterator iterator, RenderSettings settings, DepthInformation depthInformation, SampleSetInformation sampleSetInformation, RenderInformation processingInformation, AccelerometerHelper accelerometerHelper)
		{
            // Arm pads are recorded as directly attached. Every other pad type is recorded as
            // indirectly attached.
            if (PadType == Pad.PadTypes.Arm)
            {
                sampleSetInformation.ToolAttachment = ToolAttachment.Direct;
            }
            else
            {
                sampleSetInformation.ToolAttachment = ToolAttachment.Indirect;
            }

            // Angles are set before the per-button loop fills the samples of the same sample set.
            SetSampleSetAngles(sampleSetInformation, iterator, processingInformation, settings);
			int i = 0;
            // The 3D path fills samples in Buttons order (sorted by total horizontal offset),
            // while the path below fills them row by row. In either case Samples must have room
            // for one entry per button.
            if (settings.for3DDisplay)
            {
                foreach (Button b in Buttons)
                {
                    sampleSetInformation.Samples[i] = new SampleInformation();
                    b.CalcDepthOffset(iterator,  depthInformation,  sampleSetInformation, sampleSetInformation.Samples[i], settings.IncludeSwingArmOffsets, accelerometerHelper, settings.DepthShifting);
                    // MaxDepthShift keeps the largest absolute depth offset seen. For example, a
                    // sample offset of -4 raises a current maximum of 3 to 4.
                    if (Math.Abs(sampleSetInformation.Samples[i].DepthOffset) > processingInformation.MaxDepthShift)
                    {
                        processingInformation.MaxDepthShift = Math.Abs(sampleSetInformation.Samples[i].DepthOffset);
                    }
                    i++;
                }
                return;
            }

			foreach (ButtonCollection buttonCollection in this.ButtonCollections)
			{
				foreach (Button button in buttonCollection.Buttons)
				{
                    sampleSetInformation.Samples[i] = new SampleInformation();
                    button.CalcDepthOffset(iterator, depthInformation,  sampleSetInformation, sampleSetInformation.Samples[i], settings.IncludeSwingArmOffsets, accelerometerHelper,settings.DepthShifting);
                    if (Math.Abs(sampleSetInformation.Samples[i].DepthOffset) > processingInformation.MaxDepthShift)
                        {
                            processingInformation.MaxDepthShift = Math.Abs(sampleSetInformation.Samples[i].DepthOffset);
                        }
                    i++;
                }
			}//foreach
		}


        private void SetSampleSetAngles(SampleSetInformation sampleSetInformation, ICurveDataIterator iterator, RenderInformation processingInformation, RenderSettings settings)
		{
            // OriginalAngleDegrees always uses the arm's own angle. AngleDegrees starts equal to
            // it and is replaced only when the stage has centre offsets and the settings enable
            // them.
            double armAngle = this.Arm.Angle;

            sampleSetInformation.OriginalAngleDegrees = CalcPadAngle(iterator, armAngle, sampleSetInformation.OriginalArmLengthInches, processingInformation, settings);
            sampleSetInformation.AngleDegrees = sampleSetInformation.OriginalAngleDegrees;
            if (this.Arm.Stage.HasCenterOffsets && settings.UseCenterOffsets)
            {
              //use the angle after re-centering
                double reProjectedArmAngle = this.Arm.GetAngleAfterCenterReProjection(sampleSetInformation, sampleSetInformation.OriginalArmLengthInches);           
                // The recentred arm angle goes through the same reference azimuth and pad offset
                // steps as the original angle.
                sampleSetInformation.AngleDegrees = CalcPadAngle(iterator, reProjectedArmAngle, sampleSetInformation.OriginalArmLengthInches, processingInformation, settings);
               
            }
	    }

        private double CalcPadAngle(ICurveDataIterator iterator, double armAngle, double armLengthInches, RenderInformation processingInformation, RenderSettings settings)
        {
            //get the reference azimuth - use user set value, otherwise get from tool (P1AZ or HAZI depending on Tool Configuration)
            double referenceAzimuth = processingInformation.ReferenceAzimuthDegrees;
            // When the tool is oriented by HAZI and the stage defines a pad 1 azimuth, the stage
            // value replaces the processing reference azimuth. That processing value is passed as
            // the default.
            if (this.Arm.Stage.StagePad1Azimuth != null && this.Arm.Stage.Tool.Orientation == Tool.ToolOrientation.HAZI)
            {
                referenceAzimuth = this.Arm.Stage.GetStagePad1Azimuth(iterator, settings.DefaultAngleUnit, referenceAzimuth);
            }
            
            // Unless only depth shifting is requested, the reference azimuth is reread at the
            // vertically offset depth, if the offsets are non-zero.
            if (settings.DepthShifting != DepthShiftTypes.DepthShiftOnly)
            {
                //apply offsets at the stage, tool and pad level if there are any and Tool.NavigationAligned is false
                referenceAzimuth = GetAngleFromOffsetDepth(iterator, settings,
                    AngleToGet.ReferenceAzimuth, referenceAzimuth);          
            } 

            // For example, a reference azimuth of 350, an arm angle of 20 and a stage angle of 0
            // sum to 370 before normalisation.
            double newAngle = Angle.NormaliseAngleInDegrees(referenceAzimuth + armAngle + this.Arm.Stage.Angle);
            // A sideways pad offset adds the angle it subtends at the arm length. With the offset
            // equal to armLengthInches, Atan2 gives 45 degrees.
            if (this.HorizontalOffset != 0)
            {
                Angle padAngle = new Angle();
                padAngle.Unit = Radians;
                padAngle.Value = System.Math.Atan2(this.HorizontalOffset, armLengthInches);

                newAngle = Angle.NormaliseAngleInDegrees(newAngle + padAngle.GetValue(Degrees));
            }

            return newAngle;
        }
	
		
        //returns the higher or deeper positive (pos for down) of the offset depth
        //this offset depth also applies, stage, arm, pad and tool offsets - if there are any
        //if this value is the same as the original depth i.e. there are no offsets, then the default angle is used
        private double GetAngleFromOffsetDepth(ICurveDataIterator iterator, RenderSettings settings, 
            AngleToGet angleToGet, double defaultAngle)
        {
            //apply offsets at the stage, tool and pad level if there are any and Tool.NavigationAligned is false

            double offsetDepth = this.VerticalOffset + this.Arm.VerticalOffset + this.Arm.Stage.VerticalOffset;

            double angle = 0;
            // The tool's additional navigation offset is added to the pad, arm and stage vertical
            // offsets only when the tool is not navigation aligned and the additional offset is
            // enabled.
            if (!this.Arm.Stage.Tool.NavigationAligned)
            {
                //add in the optional offset
                if (this.Arm.Stage.Tool.ApplyAdditionalNavigation)
                {
                    offsetDepth += this.Arm.Stage.Tool.AdditionalNavigationOffset.Scalar.GetValue(Inches);
                }
            }

            // With a total offset of zero, the default angle is returned unchanged and no iterator
            // is moved.
            if (offsetDepth != 0)
            {                            
                // A clone is moved, so the caller's iterator stays at its current depth.
                ICurveDataIterator iter = iterator.Clone();

				// The offset, held in inches, is converted to the unit of the reference curve
				// set's depth curve and subtracted from the current depth. A positive offset
				// therefore reads the angle at a shallower depth.
				var curveUnits = this.Arm.Stage.Tool.GetReferenceCurve().CurveSet.DepthCurve.MeasurementUnit;
                
                //move the same sample fixedOffsetDepth up the depth curve	
                iter.MoveToDepth(iterator.Depth - Inches.ToUnit(curveUnits, offsetDepth), false);

                // HAZI returns the tool value directly, while RB and ReferenceAzimuth apply stage
                // overrides. P1AZ has no case and falls through to the code after the switch.
                switch (angleToGet)
                {
                    case AngleToGet.HAZI:
                        return this.Arm.Stage.Tool.GetHAZI(iter, settings.DefaultAngleUnit, defaultAngle);                        

                    case AngleToGet.RB:
                        angle = this.Arm.Stage.Tool.GetRB(iter, settings.DefaultAngleUnit, defaultAngle);                        
                        if (this.Arm.Stage.StageRelativeBearing != null)
                        {
                            angle = this.Arm.Stage.GetStageRelativeBearing(iter, settings.DefaultAngleUnit, angle);
                        }
                        return angle;
                    case AngleToGet.ReferenceAzimuth:
                        {
                            angle = this.Arm.Stage.Tool.CalcReferenceAzimuthDegrees(iter, settings);
                            if (this.Arm.Stage.StagePad1Azimuth != null && this.Arm.Stage.Tool.Orientation == Tool.ToolOrientation.HAZI)
                            {
                                angle = this.Arm.Stage.GetStagePad1Azimuth(iter, settings.DefaultAngleUnit, angle);
                            }
                            return angle;
                        }                       
                }

                
				// angle = P1AZ
				angle = this.Arm.Stage.Tool.GetP1AZ(iter,settings.DefaultAngleUnit,defaultAngle);                        
                // On this path a stage pad 1 azimuth overrides the tool's P1AZ whatever the tool's
                // orientation, unlike the ReferenceAzimuth case, which requires HAZI.
                if (this.Arm.Stage.StagePad1Azimuth != null)
                {
                    angle = this.Arm.Stage.GetStagePad1Azimuth(iter, settings.DefaultAngleUnit, angle);
                }
                return angle;
                                  	
            }
            //don't apply depth offset
            return defaultAngle;
        }

        /// <summary>
        /// Selects which angle GetAngleFromOffsetDepth reads at the shifted depth.
        /// </summary>
        private enum AngleToGet {P1AZ, HAZI, RB, ReferenceAzimuth}

        private double CalcFlapPadAngle(RenderSettings settings, RenderInformation processingInformation, double armLengthInches, double parentPadPreShiftCentreInPixels)
        {
                // The visible width for the flap's offset and arm length is added to the parent's
                // centre, and the sum is divided by PixelsPerDegree to give the returned angle.
                double visibleInchesFromPreShiftCenter = Arm.Stage.Tool.CalculateVisibleWidthBasedOnRadius(settings, HorizontalOffset, armLengthInches);
                double newPositionInPixelsFromZeroAngle = parentPadPreShiftCentreInPixels + visibleInchesFromPreShiftCenter;

                return newPositionInPixelsFromZeroAngle/processingInformation.PixelsPerDegree;
        }

        /// <summary>
        /// Reads AngleDegrees, so the pad's angles must already be set. A flapper also uses the
        /// Centre of its previously processed, directly attached parent, which this method itself
        /// sets.
        /// </summary>
        internal void CalculateDrawingPosition(ICurveDataIterator iterator, RenderSettings settings, DepthInformation depthInformation, SampleSetInformation sampleSetInformation, RenderInformation processingInformation)
		{

            //don't use for direct pads as angle doesn't change with depth shifting
            if (PadType == Pad.PadTypes.Flapper)
            {
                //we need to use the sample angle in case there has been a projection applied
                //centre the flap on the distance it would be from its preshift azimuth
                SampleSetInformation parentSampleSet = depthInformation.GetPreviousProcessedDirectlyAttachedSampleSet(sampleSetInformation);
                // With no processed parent, the flap keeps the angle already in its sample set.
                if (parentSampleSet != null)
                {
                    sampleSetInformation.OriginalAngleDegrees = CalcFlapPadAngle(settings, processingInformation, sampleSetInformation.ArmLengthInches, parentSampleSet.Centre);
                    sampleSetInformation.AngleDegrees = sampleSetInformation.OriginalAngleDegrees;
                }
            }
            
            Angle drawingAngle = new Angle(sampleSetInformation.AngleDegrees);
            
            
            {
                //flappers are spaced relative to their parent with the same basis as arms 
                //if you want to look at orientation for other pads use Orientation tools to display 
                if (this.PadType != PadTypes.Flapper)
                {
                    double p1Az;                    
                    // Each draw-from mode subtracts an orientation angle so the image is drawn
                    // relative to that reference. Flappers skip this and keep their
                    // parent-relative spacing.
                    switch (settings.DrawFrom)
                    {
                        case DrawFrom.TopSide:
                            p1Az = Arm.Stage.Tool.GetP1AZ(iterator, settings.DefaultAngleUnit, 0);
                            if (Arm.Stage.StagePad1Azimuth != null)
                            {
                                p1Az = Arm.Stage.GetStagePad1Azimuth(iterator, settings.DefaultAngleUnit, p1Az);
                            }

                            double rb = Arm.Stage.Tool.GetRB(iterator, settings.DefaultAngleUnit, 0);
                            if (Arm.Stage.StageRelativeBearing != null)
                            {
                                rb = Arm.Stage.GetStageRelativeBearing(iterator, settings.DefaultAngleUnit, rb);
                            }

                            if (!Arm.Stage.Tool.NavigationAligned)
                            {
                                //apply offsets at the stage, tool and pad level if there are any and Tool.NavigationAligned is false
                                p1Az = GetAngleFromOffsetDepth(iterator, settings, AngleToGet.P1AZ, p1Az);
                                rb = GetAngleFromOffsetDepth(iterator, settings, AngleToGet.RB, rb);
                            }

                            // For example, an angle of 90 with P1AZ 30 and RB 10 becomes 70.
                            drawingAngle -= (p1Az - rb);
                            break;
                        case DrawFrom.RecallTopSide:
                            {
                                double angle = this.Arm.Stage.Tool.GetHAZI(iterator, settings.DefaultAngleUnit, 0);

                                rb = this.Arm.Stage.Tool.GetRB(iterator, settings.DefaultAngleUnit, 0);
                                if (Arm.Stage.StageRelativeBearing != null)
                                {
                                    rb = Arm.Stage.GetStageRelativeBearing(iterator, settings.DefaultAngleUnit, rb);
                                }

                                if (!Arm.Stage.Tool.NavigationAligned)
                                {
                                    angle = GetAngleFromOffsetDepth(iterator, settings, AngleToGet.HAZI, angle);
                                    rb = GetAngleFromOffsetDepth(iterator, settings, AngleToGet.RB, rb);
                                }

                                // Here HAZI and RB are summed rather than differenced: HAZI 30 and
                                // RB 10 take 40 off the angle.
                                drawingAngle -= (angle + rb);
                            }
                            break;
                        case DrawFrom.LowSide:
                            p1Az = this.Arm.Stage.Tool.GetP1AZ(iterator, settings.DefaultAngleUnit, 0);
                            
                            if (this.Arm.Stage.StagePad1Azimuth != null) {
                                p1Az = this.Arm.Stage.GetStagePad1Azimuth(iterator, settings.DefaultAngleUnit, p1Az);
                            }

                            double rba = this.Arm.Stage.Tool.GetRB(iterator, settings.DefaultAngleUnit, 0);
                            if (Arm.Stage.StageRelativeBearing != null)
                            {
                                rba = Arm.Stage.GetStageRelativeBearing(iterator, settings.DefaultAngleUnit, rba);
                            }

                            if (!Arm.Stage.Tool.NavigationAligned)
                            {
                                //apply offsets at the stage, tool and pad level if there are any and Tool.NavigationAligned is false
                                p1Az = GetAngleFromOffsetDepth(iterator, settings, AngleToGet.P1AZ, p1Az);
                                rba = GetAngleFromOffsetDepth(iterator, settings, AngleToGet.RB, rba); 
                            }

                            // This is the top-side shift plus 180 degrees. With P1AZ 30 and RB 10,
                            // the angle drops by 200.
                            drawingAngle -= (p1Az - rba + 180);
                            break;
                        case DrawFrom.Custom:
                            drawingAngle -= settings.DrawFromCustomAngle;
                            break;

                    }
                }
         
            

                // Only the first pad on its arm records the orientation offset, as the normalised
                // difference between the drawing angle and the sample angle, and resets the tool
                // azimuth offset to 0. This also runs for flappers.
                if (this.Arm.Pads.IndexOf(this) == 0)
                {
                    depthInformation.OrientationOffsetDegrees = Angle.NormaliseAngleInDegrees(drawingAngle.Value - sampleSetInformation.AngleDegrees);
                   depthInformation.ToolAzimuthOffsetDegrees  = 0;
                }
            }

            // For example, padding 10, an angle of 45 and 4 pixels per degree give a centre of
            // 190.
            sampleSetInformation.Centre = processingInformation.ImagePadding + drawingAngle.Value * processingInformation.PixelsPerDegree;
            //we need to keep as closely lined up with the measure depth as we can so don't add depth offset here   
		}
		
		
		
		internal override void GetMinAndMaxOffsetsInches(ref double padMinOffset, ref double padMaxOffset)
		{
            // The seeds let the first button set both bounds. With no buttons, the caller gets
            // MaxValue and MinValue back.
            padMinOffset = double.MaxValue;
            padMaxOffset = double.MinValue;
            foreach (Button button in Buttons)
			{    
				if (button.HorizontalOffset < padMinOffset)
				{
					 padMinOffset = button.HorizontalOffset;
				}
				
				if (button.HorizontalOffset > padMaxOffset)
				{
					padMaxOffset = button.HorizontalOffset;
				}
			}
		}

        internal virtual void StoreSampleSetInformation(RenderSettings settings, DepthInformation depthInformation, SampleSetInformation sampleSetInformation)
        {
            // Uses the first button in sorted order and the first sample's radius. The pad
            // therefore needs at least one button, and Samples[0] must already be filled by
            // InitialiseDepth.
            sampleSetInformation.SampleWidth = Arm.Stage.Tool.CalculateVisibleWidthBasedOnRadius(settings, Buttons[0].Width, sampleSetInformation.Samples[0].Radius);
        }          

        /// <summary>
        /// Orders pads by arm angle plus pad horizontal offset, compared with CompareDoubles. Both
        /// arguments must be DefinedPad instances.
        /// </summary>
        public static int SortByRotationalShift(Pad pad1, Pad pad2)
        {
            double pad1Angle = pad1.Arm.Angle + (pad1 as DefinedPad).HorizontalOffset;
            double pad2Angle = pad2.Arm.Angle + (pad2 as DefinedPad).HorizontalOffset;
            return CompareDoubles(pad1Angle, pad2Angle);
        }

        public void Save(string filename)
        {
             // Writes the definition with the explanatory header comment included.
             System.Xml.XmlDocument doc = this.SerialiseToXml(true);
             doc.Save(filename);	
        }		

        private System.Xml.XmlDocument SerialiseToXml(bool includeComments)    
        {
            //need to define the namespace (this isn't really optional, but it's backwards compatible too)            
            System.Xml.XmlDocument newDoc = new System.Xml.XmlDocument();            
            // The serialiser is built for the base Pad type rather than for DefinedPad.
            System.Xml.Serialization.XmlSerializer serialiser = new System.Xml.Serialization.XmlSerializer(typeof(Pad));
           
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            using (System.IO.MemoryStream mem = new System.IO.MemoryStream())
            {
                // The object is serialised to memory, rewound and read back as a string, which is
                // loaded into a temporary document.
                serialiser.Serialize(mem, this);
                string s = "";
                using (System.IO.StreamReader reader = new System.IO.StreamReader(mem))
                {
                    mem.Position = 0;
                    s = reader.ReadToEnd();
                }

                doc.LoadXml(s);
            }

            
            // The root is imported into a fresh document so the header comment can be inserted
            // before it.
            System.Xml.XmlNode importedNode = newDoc.ImportNode(doc.DocumentElement, true);
            newDoc.AppendChild(importedNode);
                       
            if (includeComments)
            {
                System.Xml.XmlComment comment = newDoc.CreateComment(GetXmlComments());
                newDoc.InsertBefore(comment, newDoc.DocumentElement);
            }

            // The serialiser's namespace attributes, Type and the pad-level offsets are stripped
            // from the root. The schema-instance namespace and a default namespace are then added
            // back.
            newDoc.DocumentElement.Attributes.Remove(newDoc.DocumentElement.Attributes["xmlns:xsi"]);
            newDoc.DocumentElement.Attributes.Remove(newDoc.DocumentElement.Attributes["xmlns:xsd"]);
            newDoc.DocumentElement.Attributes.Remove(newDoc.DocumentElement.Attributes["Type"]);
            newDoc.DocumentElement.Attributes.Remove(newDoc.DocumentElement.Attributes["VerticalOffset"]);
            newDoc.DocumentElement.Attributes.Remove(newDoc.DocumentElement.Attributes["HorizontalOffset"]);
            System.Xml.XmlAttribute iProps = newDoc.CreateAttribute("xmlns:xsi");
            iProps.Value = "http://www.w3.org/2001/XMLSchema-instance";
            newDoc.DocumentElement.Attributes.Append(iProps);
            System.Xml.XmlAttribute DocumentElementAttribute = newDoc.CreateAttribute("xmlns");
            DocumentElementAttribute.Value = "http://www.InteractivePetrophysics.com/ImageTool";
            newDoc.DocumentElement.Attributes.Append(DocumentElementAttribute);
            // The schema is only registered on the document's schema set. No validation happens
            // here.
            newDoc.Schemas.Add("http://www.InteractivePetrophysics.com/ImageTool", "ImageTool.xsd");
            return newDoc;           
        }

        

        private string GetXmlComments()
        {
            // Header text that documents the units and the index format of ButtonRow fields in
            // saved files.
            string lineBreak = "ButtonRow/ButtonWidth is in inches.";
            lineBreak += "\r\n    ButtonRow/HorizontalOffset and ButtonRow/HorizontalStep are in inches.";
            lineBreak += "\r\n    ButtonRow/VerticalOffset and ButtonRow/VerticalStep are in inches.";
            lineBreak += "\r\n    ButtonRow/SourceCurve is an index (e.g. [1]) to the list of SourceCurves in the tool definition's ReferencedPad.";
            
            return lineBreak;
        }

        public void ReplaceCurves(Dictionary<ICurve, ICurve> curves)
        {
            // Each row swaps its curves using the old-to-new map. Every collection must be a
            // ButtonRow for the cast to succeed.
            foreach (ButtonRow buttonRow in this.ButtonCollections)
            {
                buttonRow.ReplaceCurves(curves);
            }
        }

        /// <summary>
        /// Finds the pad in another tool that has this pad's arm ID and pad ID. Returns null when
        /// the tool is not pad-based or nothing matches.
        /// </summary>
        public DefinedPad FindEquivalent(Tool tool)
        {

            PadBasedTool toolPads;
            toolPads = tool as PadBasedTool;
            if (toolPads != null)
            {
                foreach (Arm arm in toolPads.Arms)
                {
                    if (arm.ID == this.Arm.ID)
                    {
                        //the arms are equivalent, so return the pad that has the same ID in this arm
                        foreach (DefinedPad definedPad in arm.Pads)
                        {
                            if (definedPad.ID == this.ID)
                            {
                                return definedPad;
                            }
                        }
                    }
                }

            }
            
            return null;
            
        }
	}
}
