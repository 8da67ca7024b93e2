/*
 * Base class for rotational imaging tools. It holds the definitions of the source, caliper,
 * radius, center-offset, sector-offset and auxiliary curves, checks them, and turns them into
 * per-depth drawing geometry. Fixup resolves the curve definitions against a well and decides
 * whether samples come from one array curve or from a dictionary of single curves keyed by sample
 * index. SampleCount, GetSampleSource, the percentile properties and GetAllCurves all branch on
 * that SourceType. For each depth, InitialiseDepth builds a DepthInformation by computing, in a
 * fixed order, the reference azimuth, hole radius and circumference, pixel scaling and per-button
 * angles. Center-offset re-projections are cached per thread in the inherited
 * centerOffsetsPerThread map, which InitialiseDepth and CalcHoleDiameterInInches create before use
 * and remove after.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;
using FENVITEC.IP.Units;
using FENVITEC.IP.Core.Utils;

namespace FENVITEC.IP.ImageAnalysis.Tools.Rotational
{
	/// <summary>
	/// Marked Serializable. Several fields hold live ICurve references, which Clone detaches before
	/// copying and reattaches afterwards.
	/// </summary>
	[Serializable]
	public abstract class RotationalTool : Tool
	{
		#region Public Enumerations and Types


		/// <summary>
		/// Different methods for calculating the hole size.
		/// </summary>
		public enum HoleSizeMethods
		{
			/// <summary>
			/// Half the bit size is used as the radius, and GetCaliperUnit takes its unit from the
			/// bit size curve.
			/// </summary>
			BitSize,
			/// <summary>
			/// The radius curve is preferred, then the caliper curve halved, then CaliperValue
			/// halved. An NA or non-positive result falls back to half the bit size.
			/// </summary>
			CaliperOrRadius,
			/// <summary>
			/// TravelTime and Standoff have no branch of their own in this class, so
			/// GetSampleRadius uses half the bit size for them and GetCaliperUnit returns the
			/// default unit.
			/// </summary>
			TravelTime,
			Standoff
		};


		/// <summary>
		/// Undefined makes ToolTypeSpecificChecks report the tool invalid. Left adds half a sector
		/// to the reference azimuth in CalcReferenceAzimuthDegrees, and Center adds nothing.
		/// </summary>
		public enum SectorAlignmentTypes
		{
			Undefined,
			Left,
			Center,
		};


		/// <summary>
		/// Says where samples come from. The aliases below share numeric values with the first
		/// three members, so equality tests and switches treat, for example, RawCurves and
		/// SingleCurves as one value.
		/// </summary>
		public enum SourceTypes
		{
			/// <summary>
			/// One curve whose X dimension holds every sample. Fixup picks this type when the
			/// Source definition resolves to a curve.
			/// </summary>
			ArrayCurve,

			/// <summary>
			/// One curve per sample, stored in sampleCurves keyed by sample index. SetSampleCurves
			/// sets this type when it is given a non-empty dictionary.
			/// </summary>
			SingleCurves,

			/// <summary>
			/// For this type Fixup leaves Source unresolved, the percentile code computes nothing,
			/// and GetAllCurves adds no sample curves.
			/// </summary>
			PictureCurves,

			/// <summary>One curve for each sample, as SingleCurves.</summary>
			RawCurves = SingleCurves,

			/// <summary>Names the renderers use for one array curve holding every sample, and for picture curves.</summary>
			Curve = ArrayCurve,
			IterationTool = ArrayCurve,
			PictureCurve = PictureCurves
		};


		/// <summary>
		/// Chooses which deviation curves ToolTypeSpecificChecks demands. Highside checks only the
		/// hole deviation azimuth; any other value goes through CheckToolAzimuthCurves.
		/// </summary>
		public enum ToolAlignmentTypes
		{
			ToolAzimuth,
			Highside,
		};

		#endregion



		#region Static Fields and Constants

        /// <summary>
        /// Key of the well log attribute that InitialiseSectorOffset reads, at entries 1 to 25.
        /// </summary>
        private const string sectorOffsetAttributeTag = "AngularOffset";

		#endregion



        #region Fields

        /// <summary>
        /// Curve definitions resolved by Fixup. Each one must also appear in DetachRotationalCurves
        /// and ReatachRotationalCurves so that Clone handles it, and in GetAllCurves if it should
        /// be listed.
        /// </summary>
        private CurveDefinition _source = new CurveDefinition ( );
        private CurveDefinition _emexCurrent = new CurveDefinition ( );
        private CurveDefinition _gainFactor = new CurveDefinition ( );
        private CurveDefinition _caliper = new CurveDefinition ( );
        private CurveDefinition _radius = new CurveDefinition ( );
        private CurveDefinition _sectorOffsetCurve = new CurveDefinition ( );

        private RotationalTool.SectorAlignmentTypes _sector1Alignment;
        /// <summary>
        /// Constant used by GetRadiusInches when neither a radius curve nor a caliper curve is in
        /// the iterator. It is halved, like a caliper reading, to give a radius.
        /// </summary>
        private ScalarDefinition _caliperValue;
        private RotationalTool.HoleSizeMethods _holeSizeMethod;
        /// <summary>
        /// Current sector offset, created in degrees. InitialiseSectorOffset seeds it from the well
        /// log, and GetSectorOffsetValue overwrites it from the offset curve.
        /// </summary>
        private ScalarDefinition _sectorOffset;

        /// <summary>
        /// Single-curve sources keyed by sample index. GetSampleSource expects keys 0 to
        /// SampleCount-1, because it throws for any missing key.
        /// </summary>
        private Dictionary<int, ICurve>  sampleCurves = new Dictionary<int, ICurve> ();
        /// <summary>
        /// Cached count of non-null entries in sampleCurves. The starting value is never returned,
        /// because recountSampleCurvesCount starts true.
        /// </summary>
        private int sampleCurvesCount = Int32.MinValue;

    	/// <summary>
    	/// Raised by the Bins setter and by Fixup after its single-curve source lookup.
    	/// GetSampleCurvesCount recounts and then clears it. SetSampleCurves and ResetButtonSources
    	/// do not raise it.
    	/// </summary>
    	private bool recountSampleCurvesCount = true;

        /// <summary>
        /// True when the well log holds another parseable sector offset entry after the first
        /// non-zero one (see InitialiseSectorOffset).
        /// </summary>
        private bool _multipleOffsetValues;

        private RotationalTool.ToolAlignmentTypes _toolAlignment;
        
        /// <summary>
        /// Number of samples around the hole. It sizes each SampleSetInformation and sets the
        /// button spacing to 360/Bins. Fixup and ToolTypeSpecificChecks write the array source's X
        /// dimension straight into this field, bypassing the setter.
        /// </summary>
        private int _bins;

        private CurveDefinition _centerOffsetX = new CurveDefinition ( );
        private CurveDefinition _centerOffsetY = new CurveDefinition ( );
        private RotationalTool.SourceTypes _sourceType;

        #endregion


        #region Constructors, Destructors, and Cloning

        /// <summary>
        /// Sets defaults of a constant caliper of 0 inches and a sector offset of 0 degrees, then
        /// uses subclass type tests to pick default orientation and hole size method.
        /// </summary>
        public RotationalTool ( )
        {
			_caliperValue = new ScalarDefinition ( Inches, 0.0 );
            _sectorOffset = new ScalarDefinition ( Degrees, 0.0 );

			if ( this is LWDTool )
			{
				//*	Note: setting the default for Orientation here has no 
				//*		effect with the standard XML file, since the value in it is
				//*		applied after this constructor is called.
				Orientation = ToolOrientation.HighSide;
			}

			if ( this is AcousticTool )
			{
				//*	Note: setting the default for HoleSizeMethod here has no 
				//*		effect with the standard XML file, since the value in it is
				//*		applied after this constructor is called.
				HoleSizeMethod = RotationalTool.HoleSizeMethods.TravelTime;
            }

            // This type test gets CaliperOrRadius, so GetSampleRadius reads measured radius or
            // caliper values for it rather than the bit size.
            if ( this is MITTool )
            {
                HoleSizeMethod = RotationalTool.HoleSizeMethods.CaliperOrRadius;
			}
		}

		#endregion



		#region Public Properties

        /// <summary>
        /// The XmlElement names differ from the property names. Renaming them would stop saved tool
        /// files from mapping onto these properties.
        /// </summary>
        [XmlElement ( "EmexCurrentCurve" )]
        public CurveDefinition EmexCurrent
        {
			get
			{
				return this._emexCurrent;
			}

			set
			{
				this._emexCurrent = value;
			}
        }


        [XmlElement ( "GainFactorCurve" )]
        public CurveDefinition GainFactor
        {
			get
			{
				return this._gainFactor;
			}

			set
			{
				this._gainFactor = value;
			}
        }


        [XmlElement ( "SourceCurve" )]
        public CurveDefinition Source
        {
            get
            {
                return this._source;
            }

            set
            {
                this._source = value;
            }
        }


        /// <summary>
        /// Serialised under its property name, unlike the curve definitions around it.
        /// </summary>
        public ScalarDefinition CaliperValue
        {
            get
            {
                return this._caliperValue;
            }

            set
            {
                this._caliperValue = value;
            }
        }

        [XmlElement ( "CaliperCurve" )]
        public CurveDefinition Caliper
        {
            get
            {
                return this._caliper;
            }

            set
            {
                this._caliper = value;
            }
        }


        [XmlElement ( "RadiusCurve" )]
        public CurveDefinition Radius
        {
            get
            {
                return this._radius;
            }

            set
            {
                this._radius = value;
            }
        }


        /// <summary>
        /// Serialised as an XML attribute. GetXmlComments documents Left and Center as the values
        /// to use.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute()]
        public RotationalTool.SectorAlignmentTypes Sector1Alignment
        {
            get
            {
                return this._sector1Alignment;
            }

            set
            {
                this._sector1Alignment = value;
            }
        }



		/// <summary>
		/// Returns the smallest Statistics.Minimum over every sample source. With an array source
		/// every index returns the same curve, so the loop repeats that one curve. Returns 0.0 when
		/// no source curve exists, for example when SampleCount is 0.
		/// </summary>
		public override Double MinimumSampleValue
		{
			get
			{
				Double minimumSampleValue = Double.MaxValue;

				for ( Int32 sampleIndex = 0 ; sampleIndex < this.SampleCount ; sampleIndex++ )
				{
					ICurve sampleCurve = this.GetSampleSource ( sampleIndex );
					if ( ( sampleCurve != null ) && ( sampleCurve.Statistics.Minimum < minimumSampleValue ) )
					{
						minimumSampleValue = sampleCurve.Statistics.Minimum;
					}
				}

				if ( minimumSampleValue == Double.MaxValue )
				{
					return 0.0;
				}

				return minimumSampleValue;
			}
		}



		/// <summary>
		/// Mirror of MinimumSampleValue using Statistics.Maximum. Double.MinValue is the not-found
		/// marker, and 0.0 is returned when no curve was seen.
		/// </summary>
		public override Double MaximumSampleValue
		{
			get
			{
				Double maximumSampleValue = Double.MinValue;

				for ( Int32 sampleIndex = 0 ; sampleIndex < this.SampleCount ; sampleIndex++ )
				{
					ICurve sampleCurve = this.GetSampleSource ( sampleIndex );
					if ( ( sampleCurve != null ) && ( sampleCurve.Statistics.Maximum > maximumSampleValue ) )
					{
						maximumSampleValue = sampleCurve.Statistics.Maximum;
					}
				}

				if ( maximumSampleValue == Double.MinValue )
				{
					return 0.0;
				}

				return maximumSampleValue;
			}
		}


        /// <summary>
        /// Lower display bound, found in three steps. First it reads the cached Percent_1 attribute
        /// from every candidate curve and keeps the largest value parsed. If none parses and the
        /// source is not picture curves, it computes both percentiles from the reference curve and
        /// caches them there. The last resort is MinimumSampleValue.
        /// </summary>
        public override Double Get1Percentile
        {
			get
			{
				// Fallback value, used only when neither a cached nor a freshly computed
				// percentile is available.
				Double minimumSampleValue = MinimumSampleValue;

				// calculate the 1% and 99% percentile values

				Double percent1 = 0;
				Boolean percent1Set = false;

				// Candidate curves are every single sample curve, or the one array curve. Picture
				// curves contribute none.
				List<ICurve> curves = new List<ICurve>();

				if (this.SourceType == SourceTypes.SingleCurves)
				{
					foreach (KeyValuePair<Int32, ICurve> pair in this.sampleCurves)
					{
						curves.Add(pair.Value);
					}
				}
				else if (this.SourceType == SourceTypes.ArrayCurve)
				{
					if (this._source.Curve != null)
					{
						curves.Add(this._source.Curve);
					}
				}

				foreach (ICurve curve in curves)
				{
					if (curve != null)
					{
						// Text that TryParse cannot read, including null, is skipped, so curves
						// without a cached value add nothing.
						String per1 = curve.Attribute["Percent_1"];
						Double dPer1;
						if (Double.TryParse(per1, out dPer1))
						{
							// Keeps the largest 1% value across curves. With curves cached at 2.0
							// and 3.5, the result is 3.5.
							if (percent1 < dPer1 || !percent1Set)
							{
								percent1 = dPer1;
								percent1Set = true;
							}
						}
					}
				}

				// Computes on demand when no curve had a cached value. The attributes written
				// below let the next call, here or in Get99Percentile, skip this scan.
				if ( !percent1Set && ( this.SourceType != SourceTypes.PictureCurves ) )
				{
					ICurve referenceCurve = this.GetReferenceCurve ( );

					if ( referenceCurve != null )
					{
						// SetArrayReferenceCurve is used when the reference curve has more than
						// one Y row, and SetReferenceCurveSet otherwise.
						ICurveDataIterator iterator = referenceCurve.CurveSet.Well.GetCurveDataIterator ( );

						iterator.Add ( referenceCurve );

						if ( referenceCurve.YDimension > 1 )
						{
							iterator.SetArrayReferenceCurve ( referenceCurve );
						}
						else
						{
							iterator.SetReferenceCurveSet ( referenceCurve );
						}

						List<Double> values = new List<Double> ( );
						values.Clear ( );

						iterator.Reset ( );
						iterator.MoveToDepth ( referenceCurve.TopDepth, false );

						// Walks from the reference curve's top depth until the iterator stops or
						// passes its bottom depth, collecting every non-NA X value at each step.
						while ( iterator.MoveNext ( ) && ( iterator.Depth <= referenceCurve.BottomDepth ) )
						{
							Double[] xValues;

							// The iterator depth is converted to a row index in the curve's own
							// curve set before its X values are read.
							Int32 curveDataIndex = referenceCurve.CurveSet.DepthCurve.GetIndex ( iterator.Depth );

							xValues = referenceCurve.GetXValues ( curveDataIndex, iterator.ArrayIndex, referenceCurve.CurveSet );

							foreach (Double value in xValues)
								if (value != ToolBase.NA)
								{
									values.Add(value);
								}
						}


						if (values.Count > 0)
						{
							values.Sort();

							// Nearest-rank percentile on the sorted values. With 201 values the
							// indices are round(200*0.01)=2 and round(200*0.99)=198; with one
							// value both are 0. Math.Round rounds halves to even, so 51 values
							// give round(0.5)=0.
							Double per1 = values[(Int32)Math.Round((values.Count - 1) * 0.01)];
							Double per99 = values[(Int32)Math.Round((values.Count - 1) * 0.99)];

							// Cached on the reference curve, which is itself one of the candidates
							// (the array curve or single curve 0), so the next call finds these
							// values in its first loop.
							referenceCurve.Attribute["Percent_1"] = per1.ToString();
							referenceCurve.Attribute["Percent_99"] = per99.ToString();

							percent1 = per1;
							percent1Set = true;
						}
					}
				}

				// No cache and nothing computed, so an empty or picture source falls back to the
				// smallest sample value, which is 0.0 when no curve exists.
				if ( !percent1Set )
				{
					percent1 = minimumSampleValue;
				}

				return percent1;
            }
        }


        /// <summary>
        /// Same steps as Get1Percentile, for the upper bound. It keeps the largest cached
        /// Percent_99 across the candidate curves, otherwise computes both percentiles from the
        /// reference curve, otherwise uses MaximumSampleValue.
        /// </summary>
        public override Double Get99Percentile
        {
			get
			{
				Double maximumSampleValue = MaximumSampleValue;

				// calculate the 1% and 99% percentile values

				Double percent99 = 0;
				Boolean percent99Set = false;

				List<ICurve> curves = new List<ICurve>();

				if (this.SourceType == SourceTypes.SingleCurves)
				{
					foreach (KeyValuePair<Int32, ICurve> pair in this.sampleCurves)
					{
						curves.Add(pair.Value);
					}
				}
				else if (this.SourceType == SourceTypes.ArrayCurve)
				{
					if (this._source.Curve != null)
					{
						curves.Add(this._source.Curve);
					}
				}

				foreach (ICurve curve in curves)
				{
					if (curve != null)
					{
						String per99 = curve.Attribute["Percent_99"];
						Double dPer99;
						if (Double.TryParse(per99, out dPer99))
						{
							// The largest 99% value wins; for example, cached values of 80 and 95
							// give 95.
							if (percent99 < dPer99 || !percent99Set)
							{
								percent99 = dPer99;
								percent99Set = true;
							}
						}
					}
				}

				if ( !percent99Set && ( this.SourceType != SourceTypes.PictureCurves ) )
				{
					ICurve referenceCurve = this.GetReferenceCurve ( );

					if ( referenceCurve != null )
					{
						ICurveDataIterator iterator = referenceCurve.CurveSet.Well.GetCurveDataIterator ( );

						iterator.Add ( referenceCurve );

						if ( referenceCurve.YDimension > 1 )
						{
							iterator.SetArrayReferenceCurve ( referenceCurve );
						}
						else
						{
							iterator.SetReferenceCurveSet ( referenceCurve );
						}

						List<Double> values = new List<Double> ( );
						values.Clear ( );

						iterator.Reset ( );
						iterator.MoveToDepth ( referenceCurve.TopDepth, false );

						while ( iterator.MoveNext ( ) && ( iterator.Depth <= referenceCurve.BottomDepth ) )
						{
							Double[] xValues;

							Int32 curveDataIndex = referenceCurve.CurveSet.DepthCurve.GetIndex ( iterator.Depth );

							xValues = referenceCurve.GetXValues ( curveDataIndex, iterator.ArrayIndex, referenceCurve.CurveSet );

							foreach (Double value in xValues)
								if (value != ToolBase.NA)
								{
									values.Add(value);
								}
						}


						if (values.Count > 0)
						{
							values.Sort();

							// Both values are cached, as in Get1Percentile. With 101 values the
							// 99% index is round(100*0.99)=99, the last element.
							Double per1 = values[(Int32)Math.Round((values.Count - 1) * 0.01)];
							Double per99 = values[(Int32)Math.Round((values.Count - 1) * 0.99)];

							referenceCurve.Attribute["Percent_1"] = per1.ToString();
							referenceCurve.Attribute["Percent_99"] = per99.ToString();

							percent99 = per99;
							percent99Set = true;
						}
					}
				}

				if ( !percent99Set )
				{
					percent99 = maximumSampleValue;
				}

				return percent99;
            }
        }


		public override String ToolType
		{
			get
			{
				return "Rotational Tool";
			}
		}


        /// <summary>
        /// For single curves this is the cached count of non-null dictionary entries. Otherwise it
        /// is the source definition's own sample count.
        /// </summary>
        public override Int32 SampleCount
        {
            get
            {
                if (this.SourceType == SourceTypes.SingleCurves)
                {
                    return GetSampleCurvesCount();
                }
                else
                {
                    return _source.SampleCount;
                }
            }
        }


        public RotationalTool.HoleSizeMethods HoleSizeMethod
        {
			get
			{
				return this._holeSizeMethod;
			}
			set
			{
				this._holeSizeMethod = value;
			}
        }


        public ScalarDefinition SectorOffset
        {
			get
			{
				return this._sectorOffset;
			}
            set
            {
				this._sectorOffset = value;
            }
        }


        [XmlElement ( "SectorOffsetCurve" )]
        public CurveDefinition SectorOffsetCurve
        {
            get
            {
                return this._sectorOffsetCurve;
            }

            set
            {
                this._sectorOffsetCurve = value;
            }
        }


        /// <summary>
        /// Set only by InitialiseSectorOffset and not serialised.
        /// </summary>
        [XmlIgnore]
        public bool MultipleOffsetValues
        {
            get
            {
                return this._multipleOffsetValues;
            }
        }


        public RotationalTool.ToolAlignmentTypes ToolAlignment
        {
			get
			{
				return this._toolAlignment;
			}
			set
			{
				this._toolAlignment = value;
			}
        }


        /// <summary> Number of bins that data is collected into across the hole</summary>
        public Int32 Bins
        {
			get
			{
				return this._bins;
			}
            set
            {
				this._bins = value;
            	// Flags the cached single-curve sample count so it is recounted on its next use.
            	this.recountSampleCurvesCount = true;
            }
        }

        [XmlElement ( "CenterOffsetXCurve" )]
        public CurveDefinition CenterOffsetX
        {
            get
            {
                return this._centerOffsetX;
            }
            set
            {
                this._centerOffsetX = value;
            }
        }


        [XmlElement ( "CenterOffsetYCurve" )]
        public CurveDefinition CenterOffsetY
        {
            get
            {
                return this._centerOffsetY;
            }
            set
            {
                this._centerOffsetY = value;
            }
        }


        /// <summary>
        /// Not serialised. Fixup and SetSampleCurves derive it from which curves were found.
        /// </summary>
        [XmlIgnore]
        public RotationalTool.SourceTypes SourceType
        {
			get
			{
				return this._sourceType;
			}
			set
			{
				this._sourceType = value;
			}
        }

		/// <summary>
		/// Both offset curves are required. With only one resolved, the re-projection paths and the
		/// per-thread cache are skipped throughout this class.
		/// </summary>
		[XmlIgnore]
		public override Boolean HasCenterOffsets
		{
			get
			{
				return ( this.CenterOffsetX.Curve != null ) && ( this.CenterOffsetY.Curve != null );
			}
		}

		#endregion



		#region Public Methods and Operators

		internal override void SortContents ( )
		{
		}


		/// <summary>
		/// Gets all curves from this tool, this includes other curves - eg - EMEX
		/// </summary>
        public override List<ICurve> GetAllCurves()
        {
            // Adds this class's curves to the base list in a fixed order: auxiliary curves, sample
            // sources, caliper, radius, sector offset and center offsets. Single-curve sources add
            // every dictionary value as stored; picture sources add no sample curves.
            List<ICurve> list = base.GetAllCurves();
            if (this._emexCurrent.Curve != null)
            {
                list.Add(this._emexCurrent.Curve);
            }
            if (this._gainFactor.Curve != null)
            {
                list.Add(this._gainFactor.Curve);
            }

            if (this.SourceType == SourceTypes.SingleCurves)
            {
                foreach (KeyValuePair<Int32, ICurve> pair in this.sampleCurves)
                {
                    list.Add(pair.Value);
                }
            }
            else if (this.SourceType == SourceTypes.ArrayCurve)
            {
                if (this._source.Curve != null)
                {
                    list.Add(this._source.Curve);
                }
            }



            if (this._caliper.Curve != null)
            {
                list.Add(this._caliper.Curve);
            }
            if (this._radius.Curve != null)
            {
                list.Add(this._radius.Curve);
            }

            if (this._sectorOffsetCurve.Curve != null)
            {
                list.Add(this._sectorOffsetCurve.Curve);
            }

            if (this._centerOffsetX.Curve != null)
            {
                list.Add(this._centerOffsetX.Curve);
            }
            if (this._centerOffsetY.Curve != null)
            {
                list.Add(this._centerOffsetY.Curve);
            }
            return list;
        }

        public override List<ICurve> GetRadiusCurves()
        {
            // Radius and caliper curves are reported only when the hole size method reads them.
            // Otherwise the list is empty, and it never holds more than one curve.
            List<ICurve> curves = new List<ICurve>();
            if (this.HoleSizeMethod == HoleSizeMethods.CaliperOrRadius && this._radius.Curve != null)
            {
                curves.Add(this._radius.Curve);
            }
            return curves;
        }

        public override List<ICurve> GetCaliperCurves()
        {
            List<ICurve> curves = new List<ICurve>();
            if (this.HoleSizeMethod == HoleSizeMethods.CaliperOrRadius && this._caliper.Curve != null)
            {
                curves.Add(this._caliper.Curve);
            }
            return curves;
        }

        public override Boolean IsToolProfileValid()
        {
            // A profile needs both a hole size and samples. Hole size counts as valid under
            // CaliperOrRadius even without curves, because CaliperValue can stand in; otherwise a
            // profile caliper curve is needed. Samples need an array Source with an X dimension
            // above 1, or a profile display curve.
            Boolean caliperValid = false;
            Boolean sampleValid = false;

            if (this.HoleSizeMethod == HoleSizeMethods.CaliperOrRadius)
            {
                caliperValid = true;
            }
            else if (this.ProfileCaliperCurve.Curve != null)
            {
                caliperValid = true;
            }

            if (this.Source.Curve != null && this.Source.Curve.XDimension > 1)
            {
                sampleValid = true;
            }
            else if (this.ProfileDisplayCurve.Curve != null)
            {
                sampleValid = true;
            }

            if (caliperValid == true && sampleValid == true)
            {
                return true;
            }

            return false;
        }


        public override ICurve GetReferenceCurve()
        {
            // Returns the first sample source: the array curve, or single curve 0. It is null when
            // no array curve is resolved or the dictionary is empty, and it throws when single
            // curves exist but key 0 does not.
            return GetSampleSource(0);
        }


		public override void CalculatePercentiles ( )
		{
			// Recomputes Percent_1 and Percent_99 on every candidate curve, overwriting earlier
			// values. One iterator carries all candidates, the reference curve sets the depth
			// range, and the iterator is reset for each curve.
			List<ICurve> curves = new List<ICurve> ( );

			if ( this.SourceType == SourceTypes.SingleCurves )
			{
				foreach ( KeyValuePair<Int32,ICurve> pair in this.sampleCurves )
				{
					curves.Add ( pair.Value );
				}
			}
			else if ( this.SourceType == SourceTypes.ArrayCurve )
			{
				if ( this._source.Curve != null )
				{
					curves.Add ( this._source.Curve );
				}
			}


			if ( curves.Count > 0 )
			{
				ICurve referenceCurve = this.GetReferenceCurve ( );

				if ( referenceCurve != null )
				{
					ICurveDataIterator iterator = referenceCurve.CurveSet.Well.GetCurveDataIterator ( );

					if ( referenceCurve.YDimension > 1 )
					{
						iterator.SetArrayReferenceCurve ( referenceCurve );
					}
					else
					{
						iterator.SetReferenceCurveSet ( referenceCurve );
					}

					foreach ( ICurve curve in curves )
					{
						iterator.Add ( curve );
					}

					List<Double> values = new List<Double> ( );

					foreach ( ICurve curve in curves )
					{
						values.Clear ( );

						iterator.Reset ( );
						iterator.MoveToDepth ( referenceCurve.TopDepth, false );

						while ( iterator.MoveNext ( ) && ( iterator.Depth <= referenceCurve.BottomDepth ) )
						{
							Double[] xValues;

							// Each curve maps the iterator depth through its own depth curve, so
							// curves held in different curve sets are read at the same depth.
							Int32 curveDataIndex = curve.CurveSet.DepthCurve.GetIndex ( iterator.Depth );

							xValues = curve.GetXValues ( curveDataIndex, iterator.ArrayIndex, curve.CurveSet );

							foreach ( Double value in xValues )
							{
								if ( value != ToolBase.NA )
								{
									values.Add ( value );
								}

							}
						}

						if ( values.Count > 0 )
						{
							values.Sort ( );

							// Same nearest-rank rule as the percentile properties; for example,
							// 1001 values give indices 10 and 990.
							Double per1 = values[( Int32 )Math.Round ( ( values.Count - 1 ) * 0.01 )];
							Double per99 = values[( Int32 )Math.Round ( ( values.Count - 1 ) * 0.99 )];

							curve.Attribute["Percent_1"] = per1.ToString ( );
							curve.Attribute["Percent_99"] = per99.ToString ( );
						}
					}

				}
			}

		}


        internal override void Fixup ()
        {
            base.Fixup ();
        }
        
        /// <summary>
        /// Resolves every curve definition against the well. For non-picture sources, a found
        /// Source makes the tool an array source with Bins taken from its X dimension. Otherwise
        /// CurveSourceHelper looks for per-sample curves by pattern, and the count cache is flagged
        /// because the sample curves may have been replaced. Sector offsets from the log attributes
        /// are read only on the initial fixup.
        /// </summary>
        public override void Fixup(IWell well, Boolean initialFixup, ICurveSet curveSet, CurveFinderHelperFn toolCurveFixupHelper)
        {
            base.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);

            if (this.SourceType != SourceTypes.PictureCurves)
            {
                this._source.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);

                if (this._source.Curve == null)
                {
                    //==================================================================================================
                    // If the source was not found selecting it using pattern
                    //==================================================================================================
                    CurveSourceHelper curveSourceHelper = new CurveSourceHelper();
                    curveSourceHelper.SetRotationalToolSourceNonArrayCurve(well, this);
                    this.recountSampleCurvesCount = true;
                }
                else
                {
                    this.SourceType = SourceTypes.ArrayCurve;
                    // Written to the field rather than through Bins, so the recount flag is left
                    // alone; the array path never reads the single-curve count.
                    this._bins = Source.Curve.XDimension;
                }
            }

            this._emexCurrent.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);

            this._gainFactor.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);

            this._caliper.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);

            this._radius.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);

            this._centerOffsetX.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
            this._centerOffsetY.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);

            this._sectorOffsetCurve.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);

            if (initialFixup == true)
            {
                InitialiseSectorOffset(well);
            }
        }


        /// <summary>
        /// Validates the alignment curves, the sample source, the hole size inputs and the sector
        /// alignment, appending messages to error and folding each result in with MinValidity. An
        /// array source with a single column returns Invalid at once, skipping the later checks.
        /// </summary>
        protected override ToolValidity ToolTypeSpecificChecks(IWell well, ref String error, Boolean checkWellboreNavigationCurvesForGaps)
        {
            ToolValidity validity = ToolValidity.Valid;
            ToolValidity curvesValidity;

            switch (this.ToolAlignment)
            {
                case ToolAlignmentTypes.Highside:	// Check Hole Deviation is on Inc and Azi can be found
                    validity = MinValidity(this.CheckHighsideCurves(well, ref error), validity);
                    break;

                default:	// Check Hole Deviation is on Inc and Azi can be found
                    validity = MinValidity(this.CheckToolAzimuthCurves(well, ref error), validity);
                    break;
            }

			if ( error == null )
			{
				error = "";
			}

			// Snapshot of the messages taken before the source check, so that check's failure text
			// can be dropped or replaced below.
			String errorAnalyserPerformance = error;

            if (this.SourceType != SourceTypes.PictureCurves)
            {
                curvesValidity = this.CheckCurve(well, "", this._source, this.DataSourceName, ref error, true);

                if (curvesValidity == ToolValidity.Invalid)
                {
                    CurveSourceHelper curveSourceHelper = new CurveSourceHelper();
                    // Source did not resolve as a curve, so this looks for per-sample curves
                    // matching its name and Bins. Two or more matches make the source valid and
                    // restore the snapshot, discarding CheckCurve's message.
                    IList<ICurve> curves = curveSourceHelper.GetCurves(well, this.Source.Name, this.Bins, true, false);
                    if (curves.Count > 1)
                    {
                        curvesValidity = ToolValidity.Valid;
                        error = errorAnalyserPerformance;
                    }
                    else
                    {
                        // With at most one match: Bins 0 replaces CheckCurve's text with a request
                        // for the bin count, and exactly one match replaces it with the non-array
                        // message. Otherwise CheckCurve's message stays.
                        if (this.Bins == 0)
                        {
                            error = this.ReturnIfRequired(errorAnalyserPerformance) +  "Specify the expected number of bins - required to display.";
                        }
                        else if (curves.Count == 1)
                        {
                            error = this.ReturnIfRequired(errorAnalyserPerformance) + "\"" + this._source.Name + "\" is a single non-array curve - required to display.";
                        }
                    }
                }
                else
                {
                    if (this._source.Curve != null)
                    {
                        // A resolved array source sets Bins from its X dimension; for example, an
                        // 8-column curve gives Bins 8.
                        this._bins = this._source.Curve.XDimension;

                        if (this._source.Curve.XDimension == 1)
                        {
                            error = this.ReturnIfRequired(errorAnalyserPerformance) + "\"" + this._source.Name + "\" is a single non-array curve - required to display.";
                            return MinValidity(ToolValidity.Invalid, validity);
                        }
                    }
                }

                validity = MinValidity(curvesValidity, validity);
            }

			if ( this.HoleSizeMethod == HoleSizeMethods.CaliperOrRadius )
			{
				// Either curve is enough. If both fail, a constant CaliperValue within 0 to
				// Double.MaxValue is tried. If that fails too, the pair message is reused with its
				// missing-caliper text reworded.
				curvesValidity = this.CheckCurvePairEither ( well, "", this._caliper, "Caliper", this._radius, "Radius", ref error, false );
				String caliperMessage = error;

				if ( curvesValidity != ToolValidity.Valid )
				{
					curvesValidity = this.CheckValue ( well, "", this._caliperValue, 0.0, Double.MaxValue, "Caliper", ref error, false );
					if ( curvesValidity != ToolValidity.Valid )
					{
						error = caliperMessage.Replace ( "Caliper curve not specified.", "Caliper must be greater than 0 - required to pick." );
					}
				}

				validity = MinValidity ( curvesValidity, validity );
			}

            // Checked last and applied unconditionally. It forces Invalid directly rather than
            // through MinValidity.
            if (this.Sector1Alignment == RotationalTool.SectorAlignmentTypes.Undefined)
            {
				error = error + this.ReturnIfRequired ( error ) + "Sector 1 Alignment is undefined - required to display.";
                validity = ToolValidity.Invalid;
            }

            return validity;
        }


        /// <summary>
        /// Counts only non-null dictionary values, so a dictionary holding {0: curve, 1: null}
        /// gives 1. The result stays cached until recountSampleCurvesCount is raised again.
        /// </summary>
        protected Int32 GetSampleCurvesCount()
        {
            if (this.recountSampleCurvesCount)
            {
                Int32 count = 0;

                foreach (KeyValuePair<Int32, ICurve> pair in this.sampleCurves)
                {
                    if (pair.Value != null)
                    {
                        count++;
                    }
                }

                this.sampleCurvesCount = count;

                this.recountSampleCurvesCount = false;
            }

            return this.sampleCurvesCount;
        }


        /// <summary>
        /// Highside alignment needs only the hole deviation azimuth curve to be findable in the
        /// well. Otherwise a heading line and an indented detail line are appended, each separated
        /// with ReturnIfRequired.
        /// </summary>
        protected ToolValidity CheckHighsideCurves(IWell well, ref String error)
        {
			if ( this.HoleDeviationAzimuth.FindCurve(well) != null )
			{
				return ToolValidity.Valid;
            }

			error = error + this.ReturnIfRequired ( error ) + "Hole Deviation Azimuth required to display:";
			error = error + this.ReturnIfRequired ( error ) + "    " + this.BuildMessage ( "", "Hole Deviation Azimuth", this.HoleDeviationAzimuth.Name );
            return ToolValidity.Invalid;
        }


		/// <summary>
		/// Appends the Sector1Alignment hint to the XML help text produced by the base class.
		/// </summary>
		protected override String GetXmlComments ()
		{
			String comments = base.GetXmlComments ( );

			comments += "\r\n    Tool/Sector1Alignment can be Left or Center.";

			return comments;
		}


		/// <summary>
		/// For single curves this returns null when none are loaded, the curve for the index when
		/// its key is present, and throws ArgumentException otherwise. Other source types ignore
		/// the index and return the array curve, which holds every sample.
		/// </summary>
		public ICurve GetSampleSource(Int32 sampleIndex)
        {
            if (this.SourceType == SourceTypes.SingleCurves)
            {
                if (this.sampleCurves.Count > 0)
                {
                    if (this.sampleCurves.ContainsKey(sampleIndex))
                    {
                        return this.sampleCurves[sampleIndex];
                    }

                    throw new ArgumentException("Sample index not found");
                }

                return null;
            }

            return this._source.Curve;
        }


        /// <summary>
        /// Position of the sample within the curve that GetSampleSource returns, counted from 1. It
        /// is always 1 for a single curve, and index plus 1 for an array, so sample 3 is position
        /// 4. A missing single-curve key throws even when the dictionary is empty, whereas
        /// GetSampleSource returns null in that case.
        /// </summary>
        public Int32 GetSampleSourceIndex(Int32 sampleIndex)
        {
            if (this.SourceType == SourceTypes.SingleCurves)
            {
                if (this.sampleCurves.ContainsKey(sampleIndex))
                {
                    return 1;
                }
                else
                {
                    throw new ArgumentException("Sample index not found");
                }
            }

            return sampleIndex + 1;
        }


		public override void ResetButtonSources ( )
		{
			// Clears the dictionary in place; SourceType and the cached count are left unchanged.
			// Since SetSampleCurves keeps the caller's dictionary rather than a copy, this also
			// empties that caller's instance.
			this.sampleCurves.Clear ( );
		}


        internal void SetSampleCurves(Dictionary<Int32, ICurve> newCurves)
        {
            // Keeps the caller's dictionary instance, and an empty dictionary switches the source
            // back to ArrayCurve. The cached count is not flagged here; Fixup raises the flag
            // after its pattern lookup.
            this.sampleCurves = newCurves;

            if (this.sampleCurves.Count > 0)
            {
                this.SourceType = SourceTypes.SingleCurves;
            }
            else
            {
                this.SourceType = SourceTypes.ArrayCurve;
            }
        }


		/// <summary>
		/// Returns the unit of the curve the hole size comes from: the bit size curve for BitSize,
		/// or the radius curve before the caliper curve for CaliperOrRadius. Other methods, or
		/// missing curves, give defaultUnit.
		/// </summary>
		public override Unit GetCaliperUnit ( Unit defaultUnit )
		{
			switch ( this.HoleSizeMethod )
			{
				case RotationalTool.HoleSizeMethods.BitSize:
					if ( this.BitSize.Curve != null )
					{
						return GetLengthUnitFromCurve ( this.BitSize.Curve, defaultUnit );
					}
					else
					{
						return defaultUnit;
					}

				case RotationalTool.HoleSizeMethods.CaliperOrRadius:
					if ( this.Radius.Curve != null )
					{
						return GetLengthUnitFromCurve ( this.Radius.Curve, defaultUnit );
					}
					else if ( this.Caliper.Curve != null )
					{
						return GetLengthUnitFromCurve ( this.Caliper.Curve, defaultUnit );
					}
					else
					{
						return defaultUnit;
					}

				default:
					return defaultUnit;
			}
		}


		public override void InitialiseDrawing ( RenderSettings settings )
		{
		}


		/// <summary>
		/// Builds one DepthInformation with a single sample set, and the order of steps matters.
		/// The reference azimuth comes first because it seeds the sample set angles and the pad
		/// centre. Center offsets and empty SampleInformation objects come before the
		/// circumference, which reads the offsets and stores each sample's radii. The circumference
		/// precedes the drawing positions, which scale pixels by it, and the pixel scale precedes
		/// the pad position and per-button angles.
		/// </summary>
		protected DepthInformation InitialiseDepthInfo(ICurveDataIterator iterator, Double depth, RenderSettings settings, RenderInformation processingInformation, AccelerometerHelper accelerometerHelper)
        {
			DepthInformation depthInformation = new DepthInformation ( 1, depth, settings.DepthUnit );

			// Reset for each depth; nothing in this class raises it.
			processingInformation.MaxDepthShift = 0.0;

			processingInformation.ReferenceAzimuthDegrees = this.CalcReferenceAzimuthDegrees ( iterator, settings );

			depthInformation.ReferenceAzimuthDegrees = processingInformation.ReferenceAzimuthDegrees;

			depthInformation.HoleDeviation = new Deviation ( );
			depthInformation.HoleDeviation.Angle.Value = GetAngleFromCurve ( iterator, this.HoleDeviationAngle.Curve, Degrees, false );
			depthInformation.HoleDeviation.Azimuth.Value = GetAngleFromCurve ( iterator, this.HoleDeviationAzimuth.Curve, Degrees, false );

			depthInformation.MagneticDeclination = new Angle ( );
			depthInformation.MagneticDeclination.Value = this.GetMagneticDeclination ( ).GetValue ( Degrees );

			depthInformation.DepthOfInvestigation = this.GetDepthOfInvestigation ( iterator );

			// Sized by Bins, matching the button loops below.
			depthInformation.SampleSets[0] = new SampleSetInformation ( this.Bins );

			// Must run before the circumference step, whose re-projection reads this sample set's
			// CenterOffset.
			depthInformation.SampleSets[0].SetCenterOffsets ( iterator, this.CenterOffsetX.Curve, this.CenterOffsetY.Curve );
			depthInformation.SampleSets[0].OriginalAngleDegrees = processingInformation.ReferenceAzimuthDegrees;
			depthInformation.SampleSets[0].AngleDegrees = processingInformation.ReferenceAzimuthDegrees;

			this.InitialisePadDepth ( iterator, settings, depthInformation, depthInformation.SampleSets[0] );

			depthInformation.HoleCircumferenceInches = this.CalcHoleCircumferenceInches ( iterator, settings, depthInformation );

			this.CalculateDrawingPositions ( iterator, settings, depthInformation, processingInformation );

			this.CalculatePadDrawingPosition ( iterator, settings, depthInformation, depthInformation.SampleSets[0], processingInformation );

			for ( Int32 buttonIndex = 0 ; buttonIndex < this.Bins ; buttonIndex++ )
			{
				// Button angle before any offset; for example, Bins 8 and button 3 give 135
				// degrees. With both offset curves and UseCenterOffsets on, it is re-projected
				// using the OriginalRadius stored by the circumference step.
				Double originalAngle = this.GetOriginalButtonAngle ( buttonIndex );

				Double offsetAngle = originalAngle;
				if ( this.HasCenterOffsets && settings.UseCenterOffsets )
				{
					offsetAngle = this.GetButtonAngle ( originalAngle, buttonIndex, depthInformation.SampleSets[0], settings.DefaultCaliperUnit );
				}

				this.StoreSampleInformation ( depthInformation, depthInformation.SampleSets[0], depthInformation.SampleSets[0].Samples[buttonIndex], originalAngle, offsetAngle, accelerometerHelper );
			}

			return depthInformation;
        }


		/// <summary>
		/// Gives this thread a fresh, empty center-offset cache for the depth, so entries from a
		/// previous depth are not reused, and removes it in finally even if building fails. The
		/// re-projection helpers index this entry directly, so they must run inside this scope or
		/// inside CalcHoleDiameterInInches.
		/// </summary>
		public override DepthInformation InitialiseDepth ( ICurveDataIterator iterator, Double depth, RenderSettings settings, RenderInformation processingInformation, AccelerometerHelper accelerometerHelper )
		{
			if ( this.HasCenterOffsets )
			{
				lock ( this.centerOffsetsThreadLock )
				{
					this.centerOffsetsPerThread[this.GetThreadId ( )] = new Dictionary<Double,CenterOffset> ( );
				}
			}

			try
			{
				return this.InitialiseDepthInfo ( iterator, depth, settings, processingInformation, accelerometerHelper );
			}
			finally
			{
				if ( this.HasCenterOffsets )
				{
					lock ( this.centerOffsetsThreadLock )
					{
						this.centerOffsetsPerThread.Remove ( this.GetThreadId ( ) );
					}
				}
			}
		}


		/// <summary>
		/// Adds half a sector to the base azimuth when sector 1 is left-aligned, then adds the
		/// sector offset. With 8 samples, left alignment adds 360/8/2 = 22.5 degrees, and a sector
		/// offset of 10 brings the addition to 32.5. With SampleCount 0 the half-sector step is
		/// skipped, so no division by zero happens.
		/// </summary>
		protected internal override Double CalcReferenceAzimuthDegrees ( ICurveDataIterator iterator, RenderSettings settings )
		{
			Double referenceAzimuthDegrees = base.CalcReferenceAzimuthDegrees ( iterator, settings );

			if ( ( this.Sector1Alignment == RotationalTool.SectorAlignmentTypes.Left ) && ( this.SampleCount > 0 ) )
			{
				Double angleBetweenButtons = 360.0 / this.SampleCount;
				referenceAzimuthDegrees += angleBetweenButtons / 2.0;
			}

			referenceAzimuthDegrees += this.GetSectorOffsetValue ( iterator );

			return referenceAzimuthDegrees;
		}


		/// <summary>
		/// Scans attribute entries 1 to 25. The first parsed non-zero value becomes the offset, and
		/// any parsed entry after it, even an equal value or zero, sets MultipleOffsetValues. Zeros
		/// before it are ignored, so 0, 12, 12 gives 12 and flags multiple values. Unparseable or
		/// absent entries are skipped.
		/// </summary>
		private void InitialiseSectorOffset ( IWell well )
		{
            Double value = 0.0;
            Double offsetValue = 0.0;
            
            this._multipleOffsetValues = false;

            // Offset value
            for (Int32 i = 0; i < 25; i++)
            {
                if (Double.TryParse(well.LogAttribute[sectorOffsetAttributeTag, i+1], out value))
                {
                    if (offsetValue == 0.0)
                    {
                        offsetValue = value;
                    }
                    else
                    {
                        this._multipleOffsetValues = true;
                    }
                }
            }

            // Schlumberger files define +ve in opposite direction to TR/TS.
            // Just to add to the confusion the Header attribute follows TR/TS convention.
			if ( this.TemplateName.Contains ( "Schlumberger" ) )
            {
                offsetValue = offsetValue * -1;
            }

			// Written into the existing scalar, keeping its unit.
			this._sectorOffset.Value = offsetValue;
        }


        /// <summary>
        /// With an iterator, the offset curve's value at the current depth replaces SectorOffset
        /// unless it is NA, so a depth with NA keeps the last good value. Without an iterator, the
        /// mode of the whole curve is used. Either way the stored scalar is returned in default
        /// units, so a missing curve yields the constant offset.
        /// </summary>
        public Double GetSectorOffsetValue(ICurveDataIterator iterator)
        {
            Double value = 0.0;
            
            if (iterator != null)
            {
                if (iterator.Contains(this.SectorOffsetCurve.Curve))
                {
                    value = iterator.ValueByCurve[this.SectorOffsetCurve.Curve];
                    if (value != ToolBase.NA)
                    {
                        this.SectorOffset.Value = value;
                    }
                }
            }
            else
            {
                if (this.SectorOffsetCurve.Curve != null)
                {
                    value = CurveUtils.GetModeFromCurve(this.SectorOffsetCurve.Curve);
                    this.SectorOffset.Value = value;
                }
            }

            return this.SectorOffset.ValueInDefaultUnits;
        }


		/// <summary>
		/// Maps the hole circumference to pixels. At full width, 1000 px over a 25 in circumference
		/// gives 40 px/in, an image width of 1000 and no padding. Otherwise ImageWidth fixes the
		/// scale: 1000 px over 50 in is 20 px/in, so a 25 in hole is 500 px wide with 250 px of
		/// padding. PixelsPerDegree and the sample width follow from the image width, for example
		/// 500/360 ≈ 1.39 and 500/8 = 62.5.
		/// </summary>
		protected void CalculateDrawingPositions ( ICurveDataIterator iterator, RenderSettings settings, DepthInformation depthInformation, RenderInformation processingInformation )
		{
			if ( settings.DrawFullWidth )
			{
				processingInformation.PixelsPerInch = settings.BitmapWidth / depthInformation.HoleCircumferenceInches;

				processingInformation.ImageWidthAtThisDepth = settings.BitmapWidth;

				processingInformation.ImagePadding = 0;
			}
			else
			{
				processingInformation.PixelsPerInch = settings.BitmapWidth / settings.ImageWidth.GetValue ( Inches );

				processingInformation.ImageWidthAtThisDepth = ( Int32 ) ( depthInformation.HoleCircumferenceInches * processingInformation.PixelsPerInch );

				processingInformation.ImagePadding = ( settings.BitmapWidth - processingInformation.ImageWidthAtThisDepth ) / 2;
			}

			processingInformation.PixelsPerDegree = ( Double ) processingInformation.ImageWidthAtThisDepth / 360.0;

			depthInformation.SampleSets[0].SampleWidth = ( Double ) processingInformation.ImageWidthAtThisDepth / ( Double ) depthInformation.SampleSets[0].Samples.Length;
		}


        /// <summary>
        /// Virtual, so subclasses can size the hole differently. Here it defers to
        /// CalcPadHoleCircumferenceInches with the settings' caliper unit and center-offset switch.
        /// </summary>
        internal virtual Double CalcHoleCircumferenceInches ( ICurveDataIterator iterator, RenderSettings settings, DepthInformation depthInformation )
        {
			return this.CalcPadHoleCircumferenceInches ( iterator, depthInformation, settings.DefaultCaliperUnit, settings.UseCenterOffsets );
        }


		/// <summary>
		/// Creates the empty SampleInformation objects that the circumference and button steps fill
		/// in, so it must run before them.
		/// </summary>
		protected void InitialisePadDepth ( ICurveDataIterator iterator, RenderSettings settings, DepthInformation depthInformation, SampleSetInformation sampleSetInformation )
		{
			for ( Int32 buttonIndex = 0 ; buttonIndex < this.Bins ; buttonIndex++ )
			{
				sampleSetInformation.Samples[buttonIndex] = new SampleInformation ( );
			}
		}


		/// <summary>
		/// Works out how far the image is turned for the chosen view. Top side shifts by -(GetP1AZ
		/// - GetRB), recall top side by -(GetP1AZ + GetRB), low side by -(GetP1AZ - GetRB + 180),
		/// and custom by minus the custom angle. Other values leave a shift of zero. GetHAZI stands
		/// in for GetP1AZ when Pad1Azimuth has no curve.
		/// </summary>
		protected void CalculatePadDrawingPosition ( ICurveDataIterator iterator, RenderSettings settings, DepthInformation depthInformation, SampleSetInformation sampleSetInformation, RenderInformation processingInformation )
		{
			Angle drawingShift = new Angle ( );

			switch ( settings.DrawFrom )
			{
				case DrawFrom.TopSide:
					{
						Double p1Azimuth;
						if ( this.Pad1Azimuth.Curve != null )
						{
							p1Azimuth = this.GetP1AZ ( iterator, settings.DefaultAngleUnit, 0.0 );
						}
						else
						{
							p1Azimuth = this.GetHAZI ( iterator, settings.DefaultAngleUnit, 0.0 );
						}

						Double recordedBitoffset = this.GetRB ( iterator, settings.DefaultAngleUnit, 0.0 );

						drawingShift -= p1Azimuth - recordedBitoffset;
					}

					break;

				case DrawFrom.RecallTopSide:
					{
						Double p1Azimuth;
						if ( this.Pad1Azimuth.Curve != null )
						{
							p1Azimuth = this.GetP1AZ ( iterator, settings.DefaultAngleUnit, 0.0 );
						}
						else
						{
							p1Azimuth = this.GetHAZI ( iterator, settings.DefaultAngleUnit, 0.0 );
						}

						Double recordedBitOffset = this.GetRB ( iterator, settings.DefaultAngleUnit, 0.0 );

						drawingShift -= p1Azimuth + recordedBitOffset;
					}

					break;

				case DrawFrom.LowSide:
					{
						Double p1Azimuth;
						if ( this.Pad1Azimuth.Curve != null )
						{
							p1Azimuth = this.GetP1AZ ( iterator, settings.DefaultAngleUnit, 0.0 );
						}
						else
						{
							p1Azimuth = this.GetHAZI ( iterator, settings.DefaultAngleUnit, 0.0 );
						}

						Double recordedBitWidth = this.GetRB ( iterator, settings.DefaultAngleUnit, 0.0 );

						drawingShift -= p1Azimuth - recordedBitWidth + 180.0;
					}

					break;

				case DrawFrom.Custom:
					drawingShift -= ( Double ) settings.DrawFromCustomAngle;
					break;
			}

			depthInformation.OrientationOffsetDegrees = drawingShift.Value;

			depthInformation.ToolAzimuthOffsetDegrees = processingInformation.ReferenceAzimuthDegrees;

			// Centre in pixels is the padding plus (shift + reference azimuth) times pixels per
			// degree. With padding 250, shift -30, reference 60 and 2 px/degree, the centre is 250
			// + 30*2 = 310.
			sampleSetInformation.Centre = processingInformation.ImagePadding + ( drawingShift + processingInformation.ReferenceAzimuthDegrees ).Value * processingInformation.PixelsPerDegree;
		}


		/// <summary>
		/// Sample angles are stored relative to the sample set angle, which is the reference
		/// azimuth: button 2 of 8, at 90 degrees, with a 22.5 degree reference gives 112.5. The
		/// depth offset comes from the accelerometer helper at this depth, or is 0 without one.
		/// </summary>
		protected void StoreSampleInformation ( DepthInformation depthInformation, SampleSetInformation sampleSetInformation, SampleInformation sampleInformation, Double originalAngle, Double offsetAngle, AccelerometerHelper accelerometerHelper )
		{
			sampleInformation.OriginalAngle = originalAngle + sampleSetInformation.AngleDegrees;
			sampleInformation.Angle = offsetAngle + sampleSetInformation.AngleDegrees;

			if ( accelerometerHelper != null )
            {
				sampleInformation.DepthOffset = accelerometerHelper.GetShiftInInches ( this, depthInformation.Depth.Value );
			}
			else
			{
				sampleInformation.DepthOffset = 0;
			}
		}


		/// <summary>
		/// Reads the OriginalRadius stored for this button during the circumference step, so it
		/// must run after that step.
		/// </summary>
		private Double GetButtonAngle ( Double originalAngle, Int32 buttonIndex, SampleSetInformation sampleSetInformation, Unit defaultUnits )
		{
			Double originalRadiusInInches = sampleSetInformation.Samples[buttonIndex].OriginalRadius;

			return this.GetAngleAfterCenterReProjection ( sampleSetInformation, originalAngle, originalRadiusInInches );
		}


		/// <summary>
		/// Evenly spaced angles starting at 0 for button 0; with 6 bins, button 4 sits at 240
		/// degrees.
		/// </summary>
		protected Double GetOriginalButtonAngle ( Int32 buttonIndex )
		{
			return 360.0 / this.Bins * buttonIndex;
		}


		/// <summary>
		/// Takes the radius from, in order of preference, the radius curve's value for this button,
		/// the caliper curve's value, or CaliperValue. The last two are halved, so an 8.5 in
		/// caliper gives 4.25 in. Array values are read at index buttonIndex + 1 and 1. An NA value
		/// is not halved, and the result is converted to inches.
		/// </summary>
		protected Double GetRadiusInches ( ICurveDataIterator iterator, Int32 buttonIndex, Unit defaultUnits )
		{
			Scalar radius = null;

			if ( defaultUnits == null )
			{
				defaultUnits = Inches;
			}

			if (iterator.Contains(this.Radius.Curve))
			{
				radius = new Scalar ( UnitHelper.GetCurveLengthUnit ( this.Radius.Curve, defaultUnits ), iterator.ArrayValueByCurve[this.Radius.Curve, buttonIndex + 1, 1] );
			}
			else
			{
				if (iterator.Contains(this.Caliper.Curve))
				{
					radius = new Scalar ( UnitHelper.GetCurveLengthUnit ( this.Caliper.Curve, defaultUnits ), iterator.ArrayValueByCurve[this.Caliper.Curve, buttonIndex + 1, 1] );
				}
				else
				{
					radius = new Scalar ( this.CaliperValue.Scalar.Unit, this.CaliperValue.Scalar.Value );
				}

				if (radius.Value != ToolBase.NA)
				{
					radius.Value = radius.Value / 2;
				}
			}

			return radius.GetValue ( Inches );
         }


        /// <summary>
        /// With array radius or caliper curves, radii are read per button. Otherwise one radius,
        /// from button 0, stands for the whole hole. The unadjusted radius is stored as each
        /// button's OriginalRadius, and the re-projected one, when center offsets are on, as
        /// Radius. The circumference 2πr uses the adjusted radius, so r = 4.25 in gives about 26.70
        /// in. A null depthInformation stores nothing.
        /// </summary>
        internal virtual Double CalcPadHoleCircumferenceInches(ICurveDataIterator iterator, DepthInformation depthInformation, Unit defaultUnits, bool useCenterOffsets = true)
        {

			if ( (this.HoleSizeMethod == HoleSizeMethods.CaliperOrRadius) && this.IsArrayCaliperOrRadius() == true)
			{
				return this.CalcPadHoleCircumferenceInchesFromCaliperOrRadiusArray(iterator, depthInformation, defaultUnits, useCenterOffsets);
            }

			// First calculate the original radius to establish pre centering, this is so we can reject radiuses that are too low
			//Sometimes LWDs have bad radiuses that are less than the bit size code, we must make sure these are picked up
			Double radiusInInches = this.GetSampleRadius(iterator, defaultUnits, 0, false).GetValue(Inches);
			Double adjustedRadiusInInches = radiusInInches;
			if (this.HasCenterOffsets)
            {
                if (useCenterOffsets == true)
                {
					adjustedRadiusInInches = GetSampleRadius(iterator, defaultUnits, 0, true).GetValue(Inches);
                }
            }

			if ( depthInformation != null )
			{
				for ( Int32 buttonIndex = 0 ; buttonIndex < this.Bins ; buttonIndex++ )
				{
					depthInformation.SampleSets[0].Samples[buttonIndex].OriginalRadius = ( Single ) radiusInInches;

					depthInformation.SampleSets[0].Samples[buttonIndex].Radius = ( Single ) adjustedRadiusInInches;
                }
            }

			return Math.PI * 2.0 * adjustedRadiusInInches;
        }


		/// <summary>
		/// True under CaliperOrRadius when a radius or caliper curve has more than one X column.
		/// Radius is checked first, but either one is enough.
		/// </summary>
		private Boolean IsArrayCaliperOrRadius ( )
		{

			if ( this.HoleSizeMethod == HoleSizeMethods.CaliperOrRadius )
			{
				if ( ( this.Radius.Curve != null ) && ( this.Radius.Curve.XDimension > 1 ) )
				{
					return true;
				}

				if ( ( this.Caliper.Curve != null ) && ( this.Caliper.Curve.XDimension > 1 ) )
				{
					return true;
				}
            }

			return false;
		}


		/// <summary>
		/// Reads each button's unadjusted radius up to SampleCount, storing original and
		/// re-projected radii per sample when depthInformation is given. The circumference comes
		/// from the mean of the unadjusted radii: 4.0, 4.5, 5.0 and 4.5 average 4.5 in, giving
		/// about 28.27 in. Returns 0 when SampleCount is 0.
		/// </summary>
		private Double CalcPadHoleCircumferenceInchesFromCaliperOrRadiusArray(ICurveDataIterator iterator, DepthInformation depthInformation, Unit defaultUnits, bool useCenterOffsets)
		{
			if ( defaultUnits == null )
			{
				defaultUnits = Inches;
            }

			// First calculate the original radiuses to establish pre centering, this is so we can reject radiuses that are too low
			//Sometimes LWDs have bad radiuses that are less than the bit size code, we must make sure these are picked up
			Double circumferenceInInches = 0.0;

			Int32 radiusCount = 0;

			Double totalRadiusInInches = 0;
			
			for ( Int32 buttonIndex = 0 ; buttonIndex < this.SampleCount ; buttonIndex++ )
			{
				Scalar radius = this.GetSampleRadius(iterator, defaultUnits, buttonIndex, false);

				Double radiusInInches = radius.GetValue(Inches);

				totalRadiusInInches += radiusInInches;

				if ( depthInformation != null )
				{
					Double adjustedRadiusInches = radiusInInches;

					if ( this.HasCenterOffsets )
					{
						if ( useCenterOffsets == true )
						{
							Double originalButtonAngle = this.GetOriginalButtonAngle ( buttonIndex );
							adjustedRadiusInches = this.GetRadiusAfterCenterReProjection ( depthInformation.SampleSets[0], originalButtonAngle, radiusInInches );
						}
					}

					depthInformation.SampleSets[0].Samples[buttonIndex].OriginalRadius = ( Single ) radiusInInches;
					depthInformation.SampleSets[0].Samples[buttonIndex].Radius = ( Single ) adjustedRadiusInches;
				}

				radiusCount++;
			}


			if ( radiusCount > 0 )
			{
				Double averageRadiusInInches = totalRadiusInInches / radiusCount;
				circumferenceInInches = Math.PI * 2.0 * averageRadiusInInches;
			}

			return circumferenceInInches;
		}


		/// <summary>
		/// Public form that never applies center re-projection.
		/// </summary>
		public Scalar GetSampleRadius ( ICurveDataIterator iterator, Unit defaultUnits, Int32 buttonIndex )
		{
			return this.GetSampleRadius ( iterator, defaultUnits, buttonIndex, false );
		}


		/// <summary>
		/// Only CaliperOrRadius reads measured values, and a result that is NA or at most zero is
		/// replaced by half the bit size; a 0 reading with a 12.25 in bit gives 6.125 in. Every
		/// other method uses half the bit size. When re-projection is requested and both offset
		/// curves exist, the returned Scalar is changed in place.
		/// </summary>
		protected virtual Scalar GetSampleRadius ( ICurveDataIterator iterator, Unit defaultUnits, Int32 buttonIndex, Boolean adjustForCenterReProjection )
		{
			if ( defaultUnits == null )
			{
				defaultUnits = Inches;
			}

			Scalar radius = null;

			Double radiusInInches;

			switch ( this.HoleSizeMethod )
			{
				case RotationalTool.HoleSizeMethods.CaliperOrRadius:			// Calc HS from caliper
					radiusInInches = this.GetRadiusInches ( iterator, buttonIndex, defaultUnits );

					if ( ( radiusInInches == ToolBase.NA ) || ( radiusInInches <= 0.0 ) )
					{
						radiusInInches = this.GetBitSizeInches ( iterator, defaultUnits ) / 2;
                    }

					radius = new Scalar ( Inches, radiusInInches );
					break;

				default:									// Use Bitsize
					radiusInInches = this.GetBitSizeInches ( iterator, defaultUnits ) / 2;
					radius = new Scalar ( Inches, radiusInInches );
					break;
			}

			if ( adjustForCenterReProjection && this.HasCenterOffsets )
			{
				this.ApplyRadiusCenterOffset ( radius, iterator, defaultUnits, buttonIndex );
            }

			return radius;
		}


		/// <summary>
		/// Overwrites the passed Scalar with the re-projected radius in inches, using the
		/// iterator-based cache entry for this button's angle.
		/// </summary>
		protected void ApplyRadiusCenterOffset ( Scalar originalRadius, ICurveDataIterator iterator, Unit defaultUnits, Int32 buttonIndex )
		{
			Double originalButtonAngle = this.GetOriginalButtonAngle ( buttonIndex );

			Double offsetRadius = this.GetRadiusAfterCenterReProjection ( iterator, originalButtonAngle, originalRadius.GetValue ( Inches ) );

			originalRadius.SetValue ( offsetRadius, Inches );
		}


		/// <summary>
		/// Returns the diameter at one depth as circumference / π, so a 26.70 in circumference
		/// gives 8.5 in. The well comes from the first hole size curve, otherwise from the Source
		/// curve. With neither, or with no reference curve, the result is 0.
		/// </summary>
		public override Double CalcHoleDiameterInInches(Double wellDepth)
		{
			Double diameter = 0.0;

			var caliperAndRadiusCurves = this.GetCaliperIteratorCurves() ;

			IWell well = null;
			if (caliperAndRadiusCurves.Count > 0)
			{
				well = caliperAndRadiusCurves[0].CurveSet.Well;
			}
			else if (this.Source.Curve != null)
			{
				well = this.Source.Curve.CurveSet.Well;
			}



			if (well != null)
			{
				ICurveDataIterator iterator = well.GetCurveDataIterator();

				if (iterator != null)
				{
					foreach (ICurve curve in caliperAndRadiusCurves)
					{
						// Only the hole size curves are added to the iterator; the reference curve
						// then sets the depth steps.
						iterator.Add(curve);
					}
					iterator.Reset();


					{
						ICurve refCurve = this.GetReferenceCurve();
						if (refCurve == null)
						{
							return diameter;
						}
						// The reference curve drives the depth steps and array indexing.
						if (refCurve.YDimension > 1)
						{
							iterator.SetArrayReferenceCurve(refCurve);
						}
						else
						{
							iterator.SetReferenceCurveSet(refCurve);
						}
					}

					iterator.MoveToDepth(wellDepth, false);
					{
						// Creates this thread's center-offset cache only if none exists, and
						// removes only a cache it created itself, so a call made inside
						// InitialiseDepth leaves that caller's cache intact.
						Boolean ownsCenterOffsets = false;
						if (this.HasCenterOffsets)
						{
							lock (this.centerOffsetsThreadLock)
							{
								if (!this.centerOffsetsPerThread.ContainsKey(this.GetThreadId()))
								{
									this.centerOffsetsPerThread[this.GetThreadId()] = new Dictionary<Double, CenterOffset>();
									ownsCenterOffsets = true;
								}
							}
						}
						try
						{
							// Null depth information means only the circumference is wanted and
							// nothing is stored per sample.
							Double circumference = this.CalcPadHoleCircumferenceInches(iterator, null, Inches, true);
							diameter = circumference/Math.PI;
						}
						finally
						{
							if (ownsCenterOffsets)
							{
								lock (this.centerOffsetsThreadLock)
								{
									this.centerOffsetsPerThread.Remove(this.GetThreadId());
								}
							}
						}
					}
				}
			}
			return diameter;
		}

		/// <summary>
		/// Returns the curves the hole size calculation reads: the bit size curve for BitSize,
		/// caliper and radius for CaliperOrRadius, and none for other methods.
		/// </summary>
		protected virtual List<ICurve> GetCaliperIteratorCurves()
		{
			List<ICurve> curveList = new List<ICurve>();

			switch (this.HoleSizeMethod)
			{
				case HoleSizeMethods.BitSize:
					if (this.BitSize.Curve != null)
					{
						curveList.Add(this.BitSize.Curve);
					}
					break;

				case HoleSizeMethods.CaliperOrRadius:
					if (this._caliper.Curve != null)
					{
						curveList.Add(this._caliper.Curve);
					}
					if (this._radius.Curve != null)
					{
						curveList.Add(this._radius.Curve);
					}
					break;
			}
			return curveList;
		}

		/// <summary>
		/// Detach all curves in dictionary for cloning and undo redo.
		/// </summary>
		protected void DetachRotationalCurves(Dictionary<Guid, ICurve> curves)
		{
			// The eight definitions detached here must match ReatachRotationalCurves one for one.
			DetachCurve(this.Source, curves);
			DetachCurve(this.EmexCurrent, curves);
			DetachCurve(this.GainFactor, curves);
			DetachCurve(this.Caliper, curves);
			DetachCurve(this.Radius, curves);
			DetachCurve(this.CenterOffsetX, curves);
			DetachCurve(this.CenterOffsetY, curves);
			DetachCurve(this.SectorOffsetCurve, curves);
		}

		/// <summary>
		/// Reattach the curves from the dictionary from cloning and undo redo.
		/// </summary>
		protected void ReatachRotationalCurves(Dictionary<Guid, ICurve> curves)
		{
			ReatachCurve(this.Source, curves);
			ReatachCurve(this.EmexCurrent, curves);
			ReatachCurve(this.GainFactor, curves);
			ReatachCurve(this.Caliper, curves);
			ReatachCurve(this.Radius, curves);
			ReatachCurve(this.CenterOffsetX, curves);
			ReatachCurve(this.CenterOffsetY, curves);
			ReatachCurve(this.SectorOffsetCurve, curves);
		}

		/// <summary>
		/// The sample curves are moved aside and the dictionary emptied, and every curve is
		/// detached into a Guid map, so base.Clone sees neither. Afterwards this tool and the clone
		/// are both reattached to the same curves from the map, and this tool gets its sample
		/// curves back.
		/// </summary>
		public override ToolBase Clone()
		{
			Dictionary<int, ICurve> sampleCurvesClone = new Dictionary<int, ICurve>(this.sampleCurves);
			this.sampleCurves.Clear();

			Dictionary<Guid, ICurve> curves = new Dictionary<Guid, ICurve>();

			DetachCommonCurves(curves);
			DetachRotationalCurves(curves);

			ToolBase baseClone = base.Clone();

			ReatachCommonCurves(curves);
			ReatachRotationalCurves(curves);

			var clone = baseClone as RotationalTool;
			clone.ReatachCommonCurves(curves);
			clone.ReatachRotationalCurves(curves);

			this.sampleCurves = sampleCurvesClone;

			return clone;
		}

		/// <summary>
		/// Only Source is swapped here, after the base class's replacements.
		/// </summary>
		public override void ReplaceCurves(Dictionary<ICurve, ICurve> curves)
		{
			base.ReplaceCurves(curves);
			ReplaceCurve(this.Source, curves);
		}

		/// <summary>
		/// An empty CenterOffset leaves the angle unchanged. Otherwise a CenterOffset is built once
		/// per angle key in this thread's cache, and later angle or radius requests for the same
		/// key reuse it, so the radius given first for a key is the one that stays in use.
		/// </summary>
		private Double GetAngleAfterCenterReProjection(SampleSetInformation sampleSetInformation, Double originalAngle, Double originalRadiusInInches)
		{
			if (sampleSetInformation.CenterOffset != PointF.Empty)
			{
				Int32 threadId = this.GetThreadId();
				Double angleKey = GetAngleKey(originalAngle);
				lock (this.centerOffsetsThreadLock)
				{
					if (!this.centerOffsetsPerThread[threadId].ContainsKey(angleKey))
					{
						this.centerOffsetsPerThread[threadId][angleKey] = new CenterOffset(sampleSetInformation, originalAngle, originalRadiusInInches);
					}
				}
				return this.centerOffsetsPerThread[threadId][angleKey].OffsetAngle;
			}
			return originalAngle;
		}

		/// <summary>
		/// Uses the same per-thread cache as the angle form, keyed by this button's angle, and
		/// returns the stored OffsetRadius.
		/// </summary>
		protected Double GetRadiusAfterCenterReProjection(SampleSetInformation sampleSetInformation, Double originalAngle, Double originalRadiusInInches)
		{
            if (sampleSetInformation.CenterOffset != PointF.Empty)
            {
				Int32 threadId = this.GetThreadId();
				Double angleKey = GetAngleKey(originalAngle);
				lock (this.centerOffsetsThreadLock)
				{
					if (!this.centerOffsetsPerThread[threadId].ContainsKey(angleKey))
					{
						this.centerOffsetsPerThread[threadId][angleKey] = new CenterOffset(sampleSetInformation, originalAngle, originalRadiusInInches);
					}
				}
				return this.centerOffsetsPerThread[threadId][angleKey].OffsetRadius;
            }
			return originalRadiusInInches;
		}

		/// <summary>
		/// Iterator form: it builds the entry from the offset curves' values at the iterator's
		/// depth rather than from a sample set, and checks HasCenterOffsets rather than a sample
		/// set offset. It shares the per-thread cache, so it also needs InitialiseDepth or
		/// CalcHoleDiameterInInches to have created this thread's entry.
		/// </summary>
		protected Double GetRadiusAfterCenterReProjection(ICurveDataIterator iterator, Double originalAngle, Double originalRadiusInInches)
		{
			if (this.HasCenterOffsets)
			{
				Int32 threadId = this.GetThreadId();
				Double angleKey = GetAngleKey(originalAngle);
				lock (this.centerOffsetsThreadLock)
				{
					if (!this.centerOffsetsPerThread[threadId].ContainsKey(angleKey))
					{
						this.centerOffsetsPerThread[threadId][angleKey] = new CenterOffset(iterator, this.CenterOffsetX.Curve, this.CenterOffsetY.Curve, originalAngle, originalRadiusInInches);
					}
				}
				return this.centerOffsetsPerThread[threadId][angleKey].OffsetRadius;
			}
			return originalRadiusInInches;
		}
		#endregion
	}
}
