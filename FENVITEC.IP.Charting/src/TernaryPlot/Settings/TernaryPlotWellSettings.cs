using System;
using System.Linq;
using System.Drawing;
using System.Xml.Serialization;
using System.Xml;
using FENVITEC.IP.API;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.Discriminator;
using PRIRORA.Common.Charting.General;
using FENVITEC.IP.Charting.TernaryPlot.Settings;

namespace FENVITEC.IP.Charting.TernaryPlot.Settings
{
    /// <summary>
    /// Settings for one well on the ternary plot. The Well link is not serialized, so after loading
    /// from XML only the stored name and curve names remain and Fixup must be called to rebind
    /// them.
    /// </summary>
    [Serializable]
    public class TernaryPlotWellSettings : ITernaryPlotGriddableWellSettingsRow
    {
        private IWell well;
        private string wellName;

        #region MCv1 code

        [XmlIgnore]
        public IWell Well
        {
            get { return well; }
            set
            { 
                this.well = value;   
                // A null well, or a well with no identity, leaves the stored name unchanged, so a
                // name read from XML survives until a real well is set.
                if ( null != well && null != well.Identity ) // Sometimes a nulled out well is loaded into the object (e.g. when this class created in the ctor)
                    this.wellName = well.Identity.WellName;  // Let the well be the real link to the info + grab here (groundwork for future improvements) 
            }
        }
        [XmlIgnore]
        public Color PointColor { get; set; }
        [XmlIgnore]
        public bool SkipValidation { get; set; }

        // The current interval value and the depth units together
        [XmlIgnore]
        public string IntervalWithUnitsLabel
        {
            get
            {
                // Check for null just in case.
                if ((null == Zones) || (null == Well))
                    return "";

                return string.Format("{0} {1}", this.Zones.IntervalLabel, Well.DefaultCurveSet.DepthCurve.Units);
            }
        }

        public Boolean ShowData { get; set; }
        public TernaryPlotCurveSettings ACurve { get; set; }
        public TernaryPlotCurveSettings BCurve { get; set; }
        public TernaryPlotCurveSettings CCurve { get; set; }
        public TernaryPlotCurveSettings ZCurve { get; set; }
        public TernaryPlotZoneSettings Zones { get; set; }

        [XmlIgnore]
        public IDiscriminatorSet Discriminators { get; set; }

        [XmlAnyElement("Discriminators")]
        public XmlNode DiscriminatorsSerialized
        {
            // Discriminator sets are written through the factory as raw XML, so their format is
            // set by the factory rather than by XmlSerializer.
            get { return ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IDiscriminatorFactory>().SerializeDiscriminatorSetToXmlNode(this.Discriminators); }
            set { this.Discriminators = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IDiscriminatorFactory>().DeserializeDiscriminatorSetFromXmlNode(value); }
        }

        public TernaryPlotOutputCurveSettings OutputCurves { get; set; }

        public Int32 PointSize { get; set; }
        public PointShapeEnum PointSymbol { get; set; }
        public ZCurvePointFormatEnum ZCurvePointFormat { get; set; }
        public Int32[] Palette { get; set; }


        //
        // Scripting (i.e. C# code) accessor properties
        //

        // Created for Script Builder, may be useful elsewhere

        public string WellName
        {
            get
            {
                // The live well wins over the stored name; the stored name only answers while no
                // well with an identity is attached.
                if ( null != Well && null != Well.Identity )
                    return Well.Identity.WellName;
                return wellName;
            }
            set
            {
                wellName = value; 
            }
        }

        public Int32 WellDatabaseNumber  // Created for Script Builder, may be useful elsewhere
        {
            get { return null != Well ? Well.DatabaseNumber : 0;}
            set 
            {
                // Scans every well in the connected database; with no connection the assignment
                // does nothing and the current well is kept.
                IDatabase db = new FenleVexAPI().GetService<IDatabaseFactory>().GetConnectedDatabase();
                if (null != db)
                {
                    foreach (IWell w in db.Wells)
                    {
                        // There is no break, so if several wells share the number the last match
                        // wins.
                        if (w.DatabaseNumber == value)
                            this.Well = w;
                    }
                }            
            }
        }

        public Int32 PointColorArgb
        {
            get { return PointColor.ToArgb(); }
            set { PointColor = Color.FromArgb(value); }
        }

        [XmlIgnore]
        public string WellIdentity  // Created for Script Builder, may be useful elsewhere
        {
            get
            {
                // Assumes Identity is set whenever Well is set.
                if (null != Well)
                    return Well.Identity.IndexedExtendedPwi;
                return "";
            }
            set
            {
                IDatabase db = new FenleVexAPI().GetService<IDatabaseFactory>().GetConnectedDatabase();
                if (null != db)
                {
                    foreach (IWell w in db.Wells)
                    {
                        // Zones are reset only when the well really changes, so setting the same
                        // identity again keeps the chosen zone set and interval.
                        if (w.Identity.IndexedExtendedPwi == value)
                        {
                            // Did the well actually change? IntelliSCAN sets this to the same value, 
                            // and we don't want the zone set to wipe out the first time it loads... 
                            bool didntChange = (this.Well == w);
                            this.Well = w;
                            if (!didntChange)
                                ResetIntervalAndZones();
                            break;
                        }
                    }
                }            
            }
        }

        [XmlIgnore]
        public string ACurveName  // Created for Script Builder, may be useful elsewhere
        {
            get { return (ACurve == null) ? "" : ACurve.Name; }
            // Clearing Curve forces the next FindCurve to look the curve up again by the new name.
            // The setter assumes the curve settings object exists, unlike the getter.
            set { this.ACurve.Curve = null;  this.ACurve.Name = value; }
        }

        [XmlIgnore]
        public string ACurveMin  // Created for Script Builder, may be useful elsewhere
        {
            // Three decimals, e.g. 0.12345 gives "0.123". A text that does not parse leaves the
            // range unchanged.
            get { return (ACurve == null) ? "" : ACurve.Minimum.ToString("F3"); }
            set { double dv;  if (double.TryParse(value, out dv)) this.ACurve.Minimum = dv; }
        }

        [XmlIgnore]
        public string ACurveMax  // Created for Script Builder, may be useful elsewhere
        {
            get { return (ACurve == null) ? "" : ACurve.Maximum.ToString("F3"); }
            set { double dv;  if (double.TryParse(value, out dv)) this.ACurve.Maximum = dv; }
        }

        [XmlIgnore]
        public string BCurveName  // Created for Script Builder, may be useful elsewhere
        {
            get { return (BCurve == null) ? "" : BCurve.Name; }
            set { this.BCurve.Curve = null;  this.BCurve.Name = value; }
        }

        [XmlIgnore]
        public string BCurveMin  // Created for Script Builder, may be useful elsewhere
        {
            get { return (BCurve == null) ? "" : BCurve.Minimum.ToString("F3"); }
            set { double dv;  if (double.TryParse(value, out dv)) this.BCurve.Minimum = dv; }
        }

        [XmlIgnore]
        public string BCurveMax  // Created for Script Builder, may be useful elsewhere
        {
            get { return (BCurve == null) ? "" : BCurve.Maximum.ToString("F3"); }
            set { double dv;  if (double.TryParse(value, out dv)) this.BCurve.Maximum = dv; }
        }

        [XmlIgnore]
        public string CCurveName  // Created for Script Builder, may be useful elsewhere
        {
            get { return (CCurve == null) ? "" : CCurve.Name; }
            set { this.CCurve.Curve = null;  this.CCurve.Name = value; }
        }

        [XmlIgnore]
        public string CCurveMin  // Created for Script Builder, may be useful elsewhere
        {
            get { return (CCurve == null) ? "" : CCurve.Minimum.ToString("F3"); }
            set { double dv;  if (double.TryParse(value, out dv)) this.CCurve.Minimum = dv; }
        }

        [XmlIgnore]
        public string CCurveMax  // Created for Script Builder, may be useful elsewhere
        {
            get { return (CCurve == null) ? "" : CCurve.Maximum.ToString("F3"); }
            set { double dv;  if (double.TryParse(value, out dv)) this.CCurve.Maximum = dv; }
        }

        [XmlIgnore]
        public string ZCurveName  // Created for Script Builder, may be useful elsewhere
        {
            get { return (ZCurve == null) ? "" : ZCurve.Name; }
            set { this.ZCurve.Curve = null;  this.ZCurve.Name = value; }
        }

        [XmlIgnore]
        public string ZCurveMin  // Created for Script Builder, may be useful elsewhere
        {
            get { return (ZCurve == null) ? "" : ZCurve.Minimum.ToString("F3"); }
            set { double dv;  if (double.TryParse(value, out dv)) this.ZCurve.Minimum = dv; }
        }

        [XmlIgnore]
        public string ZCurveMax  // Created for Script Builder, may be useful elsewhere
        {
            get { return (ZCurve == null) ? "" : ZCurve.Maximum.ToString("F3"); }
            set { double dv;  if (double.TryParse(value, out dv)) this.ZCurve.Maximum = dv; }
        }

        [XmlIgnore]
        public string ZoneSetName  // Created for Script Builder, may be useful elsewhere
        {
            get { return this.Zones.ZoneSetName == null ? "" : this.Zones.ZoneSetName; }
            set { 
                // Clearing the zone set object makes the new name the only link until Zones.Fixup
                // resolves it.
                this.Zones.ZoneSet = null;
                this.Zones.ZoneSetName = value;             
            }
        }        

        #endregion


        #region Constructors

        /// <summary>
        /// Parameterless constructor for XmlSerializer; it builds defaults with no well, which
        /// loading then overwrites.
        /// </summary>
        private TernaryPlotWellSettings()
            : this(null) { }

        /// <summary>
        /// Requires well to be non-null, will see exception for certain well slot processing if not
        /// </summary>
        /// <param name="well">Well for this slot. V v non-null intended, or certain processing will see NRE exception.</param>
        public TernaryPlotWellSettings(IWell well)
        {
            // Without a usable depth curve the zone interval starts at 0 to 0.
            bool bGetDefaults = ( null == well || 
                                  null == well.DefaultCurveSet ||
                                  null == well.DefaultCurveSet.DepthCurve );

            SkipValidation = false; 

            this.Well = well;
            this.ACurve = new TernaryPlotCurveSettings();
            this.BCurve = new TernaryPlotCurveSettings();
            this.CCurve = new TernaryPlotCurveSettings();
            this.ZCurve = new TernaryPlotCurveSettings();
            this.Zones = new TernaryPlotZoneSettings( bGetDefaults ? 0.0d : well.DefaultCurveSet.DepthCurve.TopDepth, 
                                                      bGetDefaults ? 0.0d : well.DefaultCurveSet.DepthCurve.BottomDepth );
            this.ShowData = true;
            this.Discriminators = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IDiscriminatorFactory>().CreateDiscriminatorSet();
            this.OutputCurves = new TernaryPlotOutputCurveSettings();

            this.PointSymbol = PointShapeEnum.Point;
            this.PointSize = 2;
            // Every new well gets a random colour, so unsaved settings will not show the same
            // colour twice.
            this.PointColor = PaletteHelper.GenerateRandomColour();
            this.ZCurvePointFormat = ZCurvePointFormatEnum.Size;
            // Allows a per well palette
            this.Palette = new int[0];
        }

        #endregion

        /// <summary>
        /// checkZ adds the Z curve to the checks only when the caller needs it. SkipValidation
        /// bypasses every check, including the need for a well.
        /// </summary>
        public bool IsValid(bool checkZ)
        {
            if (this.SkipValidation)
                return true;

            return (this.Well != null &&
                       CurveIsValid(ACurve) &&
                       CurveIsValid(BCurve) &&
                       CurveIsValid(CCurve) &&
                       (!checkZ || CurveIsValid(ZCurve))
                   );
        }

        private bool CurveIsValid(TernaryPlotCurveSettings curveSettings)
        {
            return curveSettings != null && curveSettings.IsValid();
        }

        /// <summary>
        /// Rebinds curves, output curves and zones by name to the current Well. Call it after
        /// loading or cloning. resetInterval also widens the zone interval to the whole well.
        /// </summary>
        public void Fixup(bool resetInterval)
        {
            // Fix up curves from wells
            ACurve.FindCurve(Well);
            BCurve.FindCurve(Well);
            CCurve.FindCurve(Well);
            ZCurve.FindCurve(Well);
            OutputCurves.Fixup(Well);
            Zones.Fixup(Well);
            if (resetInterval)
                Zones.SetIntervalToWholeWell(Well);
        }

        #region ResetIntervalAndZones

        public void ResetIntervalAndZones()
        {
            if (this.Zones == null)
                return;

            // The interval is reset before the zone set is dropped; the zone set name is kept.
            Zones.SetIntervalToWholeWell(Well);
            Zones.ZoneSet = null;
        }

        #endregion

        #region ToString

        public override string ToString()
        {
            // Assumes Identity is set whenever Well is set.
            if (Well != null)
                return Well.Identity.IndexedExtendedPwi;
            return "Please Select Well";
        }

        #endregion

        // A serlialise/deserialise that doesn't lose the Well property. Future proofs in case we decide to 
        // remove the XmlIgnore from it.
        public TernaryPlotWellSettings DeepClone()
        {
            // Cloning goes through XML, so XmlIgnore members are not copied: the Well is set
            // again by hand, a new random PointColor is replaced by the stored ARGB, and
            // SkipValidation returns to false. Fixup(false) then resolves names against that well.
            using (var ms = new System.IO.MemoryStream())
            {
                var xs = new XmlSerializer(typeof(TernaryPlotWellSettings));
                xs.Serialize(ms, this);
                ms.Position = 0;

                var tpws = (TernaryPlotWellSettings)xs.Deserialize(ms);
                tpws.Well = this.Well;
                tpws.Fixup(false);

                return tpws;
            }
        }
    }
}
