using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using FENVITEC.IP.ImageAnalysis.Tools.Rotational;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;
using System.Xml.Serialization;

namespace FENVITEC.IP.ImageAnalysis.BoreViewer
{
	/// <summary>
	/// Provides access to curve values as part of stand-alone curve label view of cursor value information
	/// </summary>
	public class BoreViewerCurveLabelSettings
    {
	    BoreViewerSettings settings;

	    /// <summary>
	    /// The inclinometry values are shown by default and the hole-shape values are not.
	    /// </summary>
	    bool displayAZI1 = true;
	    bool displayRB = true;
	    bool displayDEVI = true;
	    bool displayHAZI = true;

	    bool displayArea;
	    bool displayOvality;
	    bool displayEccentricity;
	    bool displayAngleMax;

	    /// <summary>
	    /// Dirty is true only while Fixup is rebuilding the units and the iterator.
	    /// </summary>
	    bool dirty;

	    ICurveDataIterator curveLabelIterator;
	    FENVITEC.IP.Units.Unit aziUnits;
	    FENVITEC.IP.Units.Unit deviUnits;
	    FENVITEC.IP.Units.Unit rbUnits;
	    FENVITEC.IP.Units.Unit haziUnits;

	    /// <summary>
	    /// These definitions are renamed and resolved against the well in InitializeIterator, and
	    /// until then each Curve stays null and its value reads as -999.
	    /// </summary>
	    CurveDefinition _ovality = new CurveDefinition();
		CurveDefinition _eccent = new CurveDefinition();
		CurveDefinition _area = new CurveDefinition();
		CurveDefinition _angleMax = new CurveDefinition();
	    CurveDefinition _dist = new CurveDefinition();

		/// <summary>
		/// Constructor
		/// </summary>
		public BoreViewerCurveLabelSettings()
        {
        }

	    /// <summary>
	    /// Is PAD AZI1 displayed
	    /// </summary>
	    [XmlIgnore]
	    public bool DisplayAZI1
	    {
		    get { return this.displayAZI1; }
		    set { this.displayAZI1 = value; }
	    }

	    /// <summary>
	    /// Is RB displayed
	    /// </summary>
	    [XmlIgnore]
	    public bool DisplayRB
	    {
		    get { return this.displayRB; }
		    set { this.displayRB = value; }
	    }

	    /// <summary>
	    /// Is DEVI displayed
	    /// </summary>
	    [XmlIgnore]
	    public bool DisplayDEVI
	    {
		    get { return this.displayDEVI; }
		    set { this.displayDEVI = value; }
	    }

	    /// <summary>
	    /// Is HAZI displayed
	    /// </summary>
	    [XmlIgnore]
	    public bool DisplayHAZI
	    {
		    get { return this.displayHAZI; }
		    set { this.displayHAZI = value; }
	    }

	    /// <summary>
	    /// Is the Area displayed
	    /// </summary>
	    [XmlIgnore]
	    public bool DisplayArea
	    {
		    get { return this.displayArea; }
		    set { this.displayArea = value; }
	    }

	    /// <summary>
	    /// Is Ovality displayed
	    /// </summary>
	    [XmlIgnore]
	    public bool DisplayOvality
	    {
		    get { return this.displayOvality; }
		    set { this.displayOvality = value; }
	    }

	    /// <summary>
	    /// Is Eccentricity displayed
	    /// </summary>
	    [XmlIgnore]
	    public bool DisplayEccentricity
	    {
		    get { return this.displayEccentricity; }
		    set { this.displayEccentricity = value; }
	    }

	    /// <summary>
	    /// Is AngleMax displayed
	    /// </summary>
	    [XmlIgnore]
	    public bool DisplayAngleMax
	    {
		    get { return this.displayAngleMax; }
		    set { this.displayAngleMax = value; }
	    }

	    /// <summary>
	    /// Gets the ICurveDataIterator used internally for accessing values
	    /// </summary>
	    [XmlIgnore]
	    public ICurveDataIterator CurveLabelIterator 
	    {
		    get { return this.curveLabelIterator; }
	    }

	    /// <summary>
	    /// Are inclinometry curves used
	    /// </summary>
	    [XmlIgnore]
	    public bool WantInclinometryCurves
		{
			// If any one inclinometry display flag is set, the inclinometry curves count as
			// wanted.
			get { return this.displayAZI1 || this.displayDEVI || this.displayHAZI || this.displayRB; }
		}

	    /// <summary>
	    /// Are hole information curves used
	    /// </summary>
		[XmlIgnore]
	    public bool WantHoleInformationCurves
		{
			get { return this.displayAngleMax || this.displayArea || this.displayEccentricity || this.displayOvality; }
		}

	    /// <summary>
	    /// Is the use of curves dirty
	    /// </summary>
		[XmlIgnore]
	    public bool Dirty
	    {
		    get { return this.dirty; }
		    set { this.dirty = value; }
	    }

		/// <summary>
		/// Get analysis values for eccent, ovality, angle max and area which are attached to the reference curve.
		/// </summary>
		/// <param name="eccent"></param>
		/// <param name="ovality"></param>
		/// <param name="anglemax"></param>
		/// <param name="area"></param>
		public void GetHoleInformation(ref double eccent, ref double ovality, ref double anglemax, ref double area)
        {
	        // The -999 defaults are overwritten right away, because each getter returns its own
	        // -999 when its curve is missing.
	        eccent = -999;
	        ovality = -999;
	        anglemax = -999;
	        area = -999;

            eccent = get_ECCENT_Value();
            ovality = get_OVALITY_Value();
            anglemax = get_ANGLEMAX_Value();
            area = get_AREA_Value();
        }

		/// <summary>
		/// Gets the ECCENT value curve at the current depth. 
		/// -999 is returned in the case that the curve is not defined, or doesn't have a value at the current depth.
		/// </summary>
		/// <returns></returns>
		protected double get_ECCENT_Value()
        {
            // -999 is the absent-value marker that callers check for. Unlike the inclinometry
            // getters, these return the raw curve value, including -999.
            double e = -999;

            if (this._eccent.Curve != null)
            {
                // The iterator must have been set up by Fixup with a tool present, or it is null
                // here.
                e = this.curveLabelIterator.ValueByCurve[this._eccent.Curve];
            }

            return e;
        }

		/// <summary>
		/// Gets the OVALITY value curve at the current depth. 
		/// -999 is returned in the case that the curve is not defined, or doesn't have a value at the current depth.
		/// </summary>
		/// <returns></returns>
		protected double get_OVALITY_Value()
        {
            double e = -999;

            if (this._ovality.Curve != null)
            {
                e = this.curveLabelIterator.ValueByCurve[this._ovality.Curve];
            }

            return e;
        }

		/// <summary>
		/// Gets the ANGLEMAX value curve at the current depth. 
		/// -999 is returned in the case that the curve is not defined, or doesn't have a value at the current depth.
		/// </summary>
		/// <returns></returns>
		protected double get_ANGLEMAX_Value()
        {
            double e = -999;

            if (this._angleMax.Curve != null)
            {
                e = this.curveLabelIterator.ValueByCurve[this._angleMax.Curve];
            }

            return e;
        }

		/// <summary>
		/// Gets the AREA value curve at the current depth. 
		/// -999 is returned in the case that the curve is not defined, or doesn't have a value at the current depth.
		/// </summary>
		/// <returns></returns>
		protected double get_AREA_Value()
        {
            double e = -999;

            if (this._area.Curve != null)
            {
                e = this.curveLabelIterator.ValueByCurve[this._area.Curve];
            }

            return e;
        }

		/// <summary>
		/// Gets inclinometry values AZI1, DEVI, RB, and HAZI. Null values 
		/// are returned in the cases where the given curve is not defined, or if 
		/// the value from the curve evaluated to -999.
		/// </summary>
		/// <param name="azi1"></param>
		/// <param name="devi"></param>
		/// <param name="rb"></param>
		/// <param name="hazi"></param>
		public void GetInclinometryValues(ref Angle azi1, ref Angle devi, ref Angle rb, ref Angle hazi)
        {
	        // Nulls tell callers there is nothing to display, and they remain null when no tool is
	        // set.
	        azi1 = null;
	        devi = null;
	        rb = null;
	        hazi = null;

            if (this.settings.Tool != null)
            {
                azi1 = this.GetAZIValue();
                devi = this.GetDEVIValue();
                rb = this.GetRBValue();
                hazi = this.GetHAZIValue();
            }
        }

		/// <summary>
		/// Returns the Pad1Azimuth curve value, avoiding -999 values
		/// </summary>
		protected Angle GetAZIValue()
        {
            Angle azi = null;
            double val = 0;
   
            if (this.settings.Tool.Pad1Azimuth.Curve != null)
            {
                // The value is read at the iterator's current depth, and -999 marks a missing
                // sample, which becomes a null Angle.
                val = this.curveLabelIterator.ValueByCurve[this.settings.Tool.Pad1Azimuth.Curve];
                if (val != -999)
                {
                    // The curve's own units, resolved in InitializeUnits, are used so the Angle
                    // converts correctly.
                    azi = new Angle(val, this.aziUnits);
                }
            }
            return azi;
        }

		/// <summary>
		/// Returns the HoleDeviationAngle curve value, avoiding -999 values
		/// </summary>
		protected Angle GetDEVIValue()
        {
            Angle devi = null;
            double val = 0;

			if (this.settings.Tool.HoleDeviationAngle.Curve != null)
            {
                val = this.curveLabelIterator.ValueByCurve[this.settings.Tool.HoleDeviationAngle.Curve];
                if (val != -999)
                {
                    devi = new Angle(val, this.deviUnits);
                }
            }
            return devi;
        }

		/// <summary>
		/// Returns the RelativeBearing curve value, avoiding -999 values
		/// </summary>
		protected Angle GetRBValue()
        {
            Angle rb = null;
            double val = 0;
            if (this.settings.Tool.RelativeBearing.Curve != null)
            {
                val = this.curveLabelIterator.ValueByCurve[this.settings.Tool.RelativeBearing.Curve];
                if (val != -999)
                {
                    rb = new Angle(val, this.rbUnits);
                }
            }
            return rb;
        }

		/// <summary>
		/// Returns the HoleDeviationAzimuth curve value, avoiding -999 values
		/// </summary>
		protected Angle GetHAZIValue()
        {
            Angle hazi = null;
            double val = 0;
            if (this.settings.Tool.HoleDeviationAzimuth.Curve != null)
            {
                val = this.curveLabelIterator.ValueByCurve[this.settings.Tool.HoleDeviationAzimuth.Curve];
                if (val != -999)
                {
                    hazi = new Angle(val, this.haziUnits);
                }
            }
            return hazi;
        }

	    /// <summary>
	    /// Binds the settings object and rebuilds the units and the iterator, which must happen
	    /// before any value getter is called. When there is no tool, the iterator is left as it
	    /// was.
	    /// </summary>
	    internal void Fixup(BoreViewerSettings settings)
	    {
		    this.settings = settings;
		    this.dirty = true;
			if (this.settings.Tool != null)
            { 
				this.InitializeUnits();
				this.InitializeIterator();
            }
			this.dirty = false;
	    }


		/// <summary>
		/// Reinitialize the ICurveDataIterator based on the current selections in CurveLabelSettings
		/// </summary>
		private void InitializeIterator()
        {
			// A new iterator is taken from the well each time, and the curves added before are
			// dropped.
			this.curveLabelIterator = this.settings.Well.GetCurveDataIterator();

            // Without a reference curve, the iterator is returned with no curves added and every
            // lookup yields the missing-curve defaults.
            ICurve refCurve = this.settings.Tool.GetReferenceCurve();
            if (refCurve == null)
            {
                return;
            }

            // Set the Reference Curve to a custom array if it's not 1-dimensional
            if (refCurve.YDimension > 1)
            {
                // Curves with more than one Y value, such as arrays, need the array reference
                // mode.
                this.curveLabelIterator.SetArrayReferenceCurve(refCurve);
            }
            else
            {
                this.curveLabelIterator.SetReferenceCurveSet(refCurve);
            }

            // Only add distinct curves to the iterator - there is no value in adding the same curve twice
			this.AddCurveToIterator(this.curveLabelIterator, settings.Tool.Pad1Azimuth.Curve);
			this.AddCurveToIterator(this.curveLabelIterator, settings.Tool.RelativeBearing.Curve);
			this.AddCurveToIterator(this.curveLabelIterator, settings.Tool.HoleDeviationAngle.Curve);
			this.AddCurveToIterator(this.curveLabelIterator, settings.Tool.HoleDeviationAzimuth.Curve);
            ICurveSet curveSet = null;
            CurveDefinition holeCentreXCurve = null;

			if(this.settings.Tool.HasCenterOffsets)
            {
                // Pad-based tools hold the centre offset on their first stage, while any other
                // tool is cast to RotationalTool.
                if (this.settings.Tool is PadBasedTool)
                {
                    PadBasedTool padbasedTool = this.settings.Tool as PadBasedTool;
                    Stage stage1 = padbasedTool.Stages[0];
                    holeCentreXCurve = stage1.CenterOffsetX;
                }
                else
                {
                    // A tool that is neither pad-based nor rotational gives null here and fails on
                    // the next line.
                    RotationalTool rotationalTool = this.settings.Tool as RotationalTool;
                    holeCentreXCurve = rotationalTool.CenterOffsetX;
                }

                if(holeCentreXCurve != null && holeCentreXCurve.Curve != null)
                {
                    // The hole-shape curves are looked up in the same curve set as the
                    // centre-offset X curve.
                    curveSet = holeCentreXCurve.Curve.CurveSet;
                }

		        // The plain names are set first so that, with no curve set, the definitions keep
		        // simple names and are not fixed up.
		        this._angleMax.Name = "AngleMax";
				this._eccent.Name = "Eccentricity";
				this._ovality.Name = "Ovality";
				this._area.Name = "Area";

                if (curveSet != null)
                {
                    // The names take the form "<setShortName>:AngleMax", for example "CS:AngleMax"
                    // when the set is named CS.
                    this._angleMax.Name = curveSet.ShortName;
                    this._angleMax.Name += ":AngleMax";
                    this._angleMax.Fixup(this.settings.Well, true);

                    this._eccent.Name = curveSet.ShortName;
                    this._eccent.Name += ":Eccentricity";
                    this._eccent.Fixup(this.settings.Well, true);

                    this._ovality.Name = curveSet.ShortName;
                    this._ovality.Name += ":Ovality";
                    this._ovality.Fixup(this.settings.Well, true);

                    this._area.Name = curveSet.ShortName;
                    this._area.Name += ":Area";
                    this._area.Fixup(this.settings.Well, true);
                }

                if (this._angleMax.Curve != null)
                {
                    this.AddCurveToIterator(this.curveLabelIterator, this._angleMax.Curve);
                }

                if (this._eccent.Curve != null)
                {
                    this.AddCurveToIterator(this.curveLabelIterator, this._eccent.Curve);
                }

                if (this._ovality.Curve != null)
                {
                    this.AddCurveToIterator(this.curveLabelIterator, this._ovality.Curve);
                }

                if (this._area.Curve != null)
                {
                    this.AddCurveToIterator(this.curveLabelIterator, this._area.Curve);
                }

            }
        }
        /// <summary>
        /// Adds a curve to the iterator only if it is not null and it isn't already in the iterator
        /// </summary>
        private void AddCurveToIterator(ICurveDataIterator iterator, ICurve curve)
        {
            // Null curves and duplicates are ignored, so callers may pass unset curve roles
            // without checking.
            if ((iterator != null) && (curve != null) && (!iterator.Contains(curve)))
            {
                iterator.Add(curve);
            }
        }

		/// <summary>
		/// Re-initializes the units for the active curves
		/// </summary>
        private void InitializeUnits()         
		{
            if (this.settings.Tool.Pad1Azimuth.Curve != null)
            {
                // The unit strings are parsed as rotation units, so each curve's Units text must
                // name a rotation unit. Curves that are not defined keep their earlier unit.
                this.aziUnits = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Rotation).GetUnitFromString(this.settings.Tool.Pad1Azimuth.Curve.Units);
            }

            if (this.settings.Tool.HoleDeviationAngle.Curve != null)
            {
                this.deviUnits = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Rotation).GetUnitFromString(this.settings.Tool.HoleDeviationAngle.Curve.Units);
            }

            if (this.settings.Tool.RelativeBearing.Curve != null)
            {
                this.rbUnits = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Rotation).GetUnitFromString(this.settings.Tool.RelativeBearing.Curve.Units);
            }

            if (this.settings.Tool.HoleDeviationAzimuth.Curve != null)
            {
                this.haziUnits = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Rotation).GetUnitFromString(this.settings.Tool.HoleDeviationAzimuth.Curve.Units);
            }
        }
    }
}
