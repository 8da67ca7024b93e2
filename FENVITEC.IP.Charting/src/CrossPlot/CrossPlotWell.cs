using System;
using System.Collections.Generic;
using System.Xml;
using Borland.Vcl;
using FENVITEC.IP.API;
using FENVITEC.IP.API.UI.CrossPlot;
using FENVITEC.IP.API.UI.CrossPlot.Internal;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.Database;
using FENVITEC.IP.Project;
using FENVITEC.IP.Services.Interfaces.Discriminator;
using FENVITEC.IP.Services.Interfaces.MineralSolver;
using FENVITEC.IP.Utils.DelphiCompatibility;
using FENVITEC.Utils;
using Misc.Units;

namespace FENVITEC.IP.Charting.CrossPlot
{
    /// <summary>
    /// Cross plot well information used by the Cross-Plot Display.
    /// </summary>
    public class CrossPlotWell : ICloneable, ICrossPlotWell
    {
        /// <summary>
        /// These match the values returned by the Yes and No buttons of the confirmation dialog,
        /// and they are kept in loadClosedWells across calls.
        /// </summary>
        private const int ModalResultYes = 6;
        private const int ModalResultNo = 7;

        private double _bottomDepth;
        private double _topDepth;
        private Wellbore _well;
        private IntegerList _activeZones = new IntegerList();

        /// <summary>
        /// Delegate supplying the data of the x-axis curve.
        /// </summary>
        public CurveDataDelegate XCurveDelegate;

        /// <summary>
        /// Delegate supplying the data of the y-axis curve.
        /// </summary>
        public CurveDataDelegate YCurveDelegate;


        /// <summary>
        /// Initializes a new instance of the <see cref="CrossPlotWell"/> class.
        /// </summary>
        public CrossPlotWell()
        {
            _activeZones = new IntegerList();
            PlotZone = new CrossPlotWellPlotZone();
            PointStyle = PointStyle.Dot;
            PointSize = 2;
            // -1 is the default filter here, while both well-taking constructors set it to 1 so
            // that every data point is plotted.
            DataPointFilter = -1;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CrossPlotWell"/> class.
        /// </summary>
        public CrossPlotWell(int Wellnum)
            : this()
        {
            // An empty slot in the global well table leaves this plot well with no well instead of
            // failing.
            if (FENVITEC.IP.Core.Curves.Globals.Well[Wellnum] != null)
                _well = (Wellbore)FENVITEC.IP.Core.Curves.Globals.Well[Wellnum];
            else
            {
                _well = null;
            }
            DataPointFilter = 1;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CrossPlotWell"/> class.
        /// </summary>
        public CrossPlotWell(Wellbore well)
            : this()
        {
            if (well == null)
                throw new ArgumentNullException("well", "Well cannot be null");
            _well = well;
            DataPointFilter = 1;
        }


        /// <summary>
        /// Gets or sets the well.
        /// Setting a different well maps the current X-Axis, Y-Axis, Z1Scale, Z2Scale curves to the new well or sets them to null
        /// </summary>
        public Wellbore Well
        {
            get { return _well; }
            set
            {
                int tempNum = 0;
                // Only a real change of well remaps the curves; assigning the same well keeps the
                // current curves as they are.
                if (value != _well)
                {
                    // The new well is stored first, and each curve is then looked up by name on
                    // it. A curve the new well lacks, or any curve when the well is cleared to
                    // null, becomes null.
                    _well = value;
                    //Set curves null if exists
                    if (XCurve != null && value != null && value.GetCurveNum(XCurve.Name, ref tempNum))
                        XCurve = value.Logcurve[tempNum];
                    else
                        XCurve = null;
                    if (YCurve != null && value != null && value.GetCurveNum(YCurve.Name, ref tempNum))
                        YCurve = value.Logcurve[tempNum];
                    else
                        YCurve = null;
                    if (Z1Curve != null && value != null && value.GetCurveNum(Z1Curve.Name, ref tempNum))
                        Z1Curve = value.Logcurve[tempNum];
                    else
                        Z1Curve = null;
                    if (Z2Curve != null && value != null && value.GetCurveNum(Z2Curve.Name, ref tempNum))
                        Z2Curve = value.Logcurve[tempNum];
                    else
                        Z2Curve = null;
                }
            }
        }


        /// <summary>
        /// Gets or sets the curve for the x-axis.
        /// </summary>
        public Curve XCurve { get; set; }

        /// <summary>
        /// Gets or sets the curve for the y-axis.
        /// </summary>
        public Curve YCurve { get; set; }

        /// <summary>
        /// Gets or sets the curve for the first Z Scale.
        /// </summary>
        public Curve Z1Curve { get; set; }

        /// <summary>
        /// Gets or sets the curve for the second Z Scale.
        /// </summary>
        public Curve Z2Curve { get; set; }

        /// <summary>
        /// Gets or sets the top depth of the cross-plot interval.
        /// </summary>
        public Double TopDepth
        {
            get { return _topDepth; }
            set { _topDepth = value; }
        }


        /// <summary>
        /// Gets or sets the bottom depth of the cross-plot interval.
        /// </summary>
        public double BottomDepth
        {
            get { return _bottomDepth; }
            set { _bottomDepth = value; }
        }


        /// <summary>
        /// Gets or sets the data point style used when plotting data values.
        /// </summary>
        public PointStyle PointStyle { get; set; }

        /// <summary>
        /// Gets or sets the data size used when plotting data values.
        /// </summary>
        public System.Int32 PointSize { get; set; }

        /// <summary>
        /// Gets or sets the data Color used when plotting data values.
        /// </summary>
        public TColor PointColor { get; set; }

        /// <summary>
        /// Gets or sets the string identifying the data used when plotting discriminators.
        /// </summary>
        public string DataIdentification { get; set; }

        /// <summary>
        /// Gets or sets the discriminator set.
        /// </summary>
        public IDiscriminatorSet DiscriminatorSet { get; set; }

        /// <summary>
        /// Gets or sets the regression discriminator set.
        /// </summary>
        public IRegressionDiscriminatorSet RegressionDiscriminatorSet { get; set; }

        /// <summary>
        /// Holds the zones to plot; Clone gives each copy its own zone list.
        /// </summary>
        public CrossPlotWellPlotZone PlotZone { get; set; }

        /// <summary>
        /// The zone list is created again if it is missing, so callers never get null.
        /// </summary>
        public IntegerList ActiveZones
        {
            get
            {
                if (_activeZones == null)
                    _activeZones = new IntegerList();
                return _activeZones;
            }
        }

        public IntegerList PlotZones
        {
            get { return PlotZone.PlotZonesCollection; }
        }

        public bool MinSolveActive { get; set; }

        public IMultiMineralSolverIntrp MinSObj { get; set; }

        public Int32 MinSMod { get; set; }

        /// <summary>
        /// Gets or sets the name of the cumulative set.
        /// </summary>
        public string CumulativeSetName { get; set; }

        /// <summary>
        /// Get or sets the filter used for the datapoints in the Xplot
        /// Default is -1, useFrame -1 means use the related screen frame values , 
        /// -2 means do not use the screen frame values. 0 will mean plot no data points.
        /// 1 Will mean plot all data points. 2 will mean plot the first 32000 data points,
        /// value greater than 2 will used as the multiplier to reduce the number of datapoints plotted.
        /// </summary>
        public Int32 DataPointFilter { get; set; }

        /// <summary>
        /// Gets the well by wellname.
        /// </summary>
        /// <param name="searchWellName">Wellname to search.</param>
        /// <param name="wellIndex">Index of the well in well list.</param>
        /// <returns></returns>
        private bool LoadWellByWellName(string searchWellName, ref int wellIndex)
        {
            bool foundWell = false;

            // Only the first well whose name matches is opened, and wellIndex is set by
            // OpenDBWells.
            IEnumerable<IWellSummaryInformation> infos = ProjectManager.Instance.GetWellSummaryInfos();
            foreach (IWellSummaryInformation info in infos)
            {
                //Search wells
                if (Misc.Units.Misc.IsSame(info.Name, searchWellName))
                {
                    foundWell = CurvesGlobalMethods.OpenDBWells(info.WellNumber, info.Name, "", ref wellIndex);
                    break;
                }
            }

            return foundWell;
        }

        /// <summary>
        /// Set the curve for an axis.
        /// </summary>
        /// <param name="curve"> the curve to set for the axis.</param>
        /// <param name="xpAxis"> the axis position of the curve.</param>
        public void SetCurveForAxis(Curve curve, AppConstants.Histogram.CrossPlotAxisPosition xpAxis)
        {
            switch (xpAxis)
            {
                case AppConstants.Histogram.CrossPlotAxisPosition.X:
                    XCurve = curve;
                    break;
                case AppConstants.Histogram.CrossPlotAxisPosition.Y:
                    YCurve = curve;
                    break;
                case AppConstants.Histogram.CrossPlotAxisPosition.Z1:
                    Z1Curve = curve;
                    break;
                case AppConstants.Histogram.CrossPlotAxisPosition.Z2:
                    Z2Curve = curve;
                    break;
            }
        }

        /// <summary>
        /// Serializes the specified well data.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ownerXplot">
        /// The parent logplot.
        /// </param>
        /// <param name="Generic">
        /// Generate a template for all wells?
        /// </param>
        public void Serialize(XmlTextWriter writer, CrossPlotBase ownerXplot, bool Generic)
        {
            writer.WriteStartElement("Well");
            // Well must be set here, because Name is written first and its Wellname is read
            // without a null check.
            writer.WriteElementString("Name", Well.Wellname);
            if (XCurve != null)
                writer.WriteElementString("XCurveName", GetGenericName((ICurve)XCurve, Generic));
            else
                writer.WriteElementString("XCurveName", "");
            if (YCurve != null)
                writer.WriteElementString("YCurveName", GetGenericName((ICurve)YCurve, Generic));
            else
                writer.WriteElementString("YCurveName", "");
            if (Z1Curve != null)
                writer.WriteElementString("Z1CurveName", GetGenericName((ICurve)Z1Curve, Generic));
            else
                writer.WriteElementString("Z1CurveName", "");
            if (Z2Curve != null)
                writer.WriteElementString("Z2CurveName", GetGenericName((ICurve)Z2Curve, Generic));
            else
                writer.WriteElementString("Z2CurveName", "");
            // Generic templates leave the depths empty, so each well falls back to its own full
            // depth range when the template is loaded.
            if (Generic)
                writer.WriteElementString("TopDepth", "");
            else
                writer.WriteElementString("TopDepth", Misc.Units.Misc.RealToStr(TopDepth));
            if (Generic)
                writer.WriteElementString("BottomDepth", "");
            else
                writer.WriteElementString("BottomDepth", Misc.Units.Misc.RealToStr(BottomDepth));

            writer.WriteElementString("PointStyle", Convert.ToString((int)PointStyle));
            writer.WriteElementString("PointColor", Convert.ToString((int)PointColor));
            // For a generic template, an identification that contains this well's extended
            // identity is written empty, so no per-well identity is carried into other wells.
            if (DataIdentification != null && (!Generic || DataIdentification.IndexOf(Well.Identity.IndexedExtendedPwi) <= -1))
                writer.WriteElementString("DataIdentification", DataIdentification);
            else
                writer.WriteElementString("DataIdentification", "");
            // The discriminator sets are stored by their index in the owner plot's lists, and -1
            // means none; Deserialize resolves the index against that owner's lists.
            writer.WriteElementString("DiscriminatorID", Convert.ToString(ownerXplot.DiscriminatorSets.IndexOf(DiscriminatorSet)));
            writer.WriteElementString("RegressionDiscriminatorID", Convert.ToString(ownerXplot.RegressionDiscriminatorSets.IndexOf((IDiscriminatorSet)RegressionDiscriminatorSet)));
            // Zones belong to a single well, so they are written only for well-specific templates.
            if (!Generic)
            {
                writer.WriteStartElement("Zones");
                writer.WriteAttributeString("ZoneCount", ownerXplot.MaxNzone(Well).ToString());
                writer.WriteAttributeString("ActiveZoneCount", _activeZones.Count.ToString());
                if (PlotZone.PlotZonesCollection != null)
                {
                    foreach (int zone in PlotZone.PlotZonesCollection)
                    {
                        writer.WriteElementString("PlotZone", zone.ToString());
                    }
                }
                if (_activeZones != null)
                {
                    foreach (Int32 zone in _activeZones)
                    {
                        writer.WriteElementString("ActiveZone", zone.ToString());
                    }
                }
                writer.WriteEndElement();
            }
            writer.WriteElementString("PointSize", PointSize.ToString());
            writer.WriteElementString("CumulativeSetName", CumulativeSetName);
            writer.WriteElementString("DataPointFilter", DataPointFilter.ToString());
            writer.WriteEndElement();
        }

        /// <summary>
        /// Gets the name of the generic.
        /// </summary>
        /// <param name="curve">The curve.</param>
        /// <param name="generic">if set to <c>true</c> [generic].</param>
        /// <returns></returns>
        private string GetGenericName(ICurve curve, bool generic)
        {
            if (generic)
            {
                string curveType = curve.CurveType;
                // The curve type is used for a generic name only when it is not blank. The "@"
                // prefix marks the name as a type, so for example "GR" becomes "@GR".
                if (DelphiStringRoutines.NotEqual(curveType.Trim(), ""))
                    return "@" + curveType;
            }

            return curve.FullName;
        }

        /// <summary>
        /// Deserializes the specified reader.
        /// </summary>
        /// <param name="reader">
        ///     The reader.
        /// </param>
        /// <param name="ownerXplot">
        ///     The parent logplot.
        /// </param>
        public void Deserialize(XmlTextReader reader, CrossPlotBase ownerXplot, ref int loadClosedWells, bool changeWell = true)
        {
            int Curnum = 0;
            Int32 TempNum = 0;
            bool foundWell = false;
            Wellbore originalWell = null;

            // The reader must be placed on the Well start element, and it is read until the next
            // node named Well, which is the end tag.
            if (reader.Name == "Well")
            {
                do
                {
                    if (!reader.Read())
                        return;
                    if (reader.IsStartElement())
                    {
                        if (reader.Name == "Name" && changeWell)
                        {
                            //Store the original well in case we are defaulting to it later
                            if (ownerXplot.ActiveWells.IndexOf(this) == 0)
                            {
                                originalWell = Well;
                                Well = null; //reset
                            }

                            string wellName = reader.ReadElementString();
                            foundWell = false;
                            // Open wells are kept in slots 1 to 2000 of the global tables, and
                            // WellsTrue marks the slots in use.
                            for (int i = 1; i <= 2000; i++)
                            {
                                //Search open wells
                                if (Globals.WellsTrue[i] && Misc.Units.Misc.IsSame(wellName, Globals.Well[i].Name))
                                {
                                    Well = (Wellbore)Globals.Well[i];
                                    foundWell = true;
                                    break;
                                }
                            }

                            if (!foundWell)
                            {
                                //Ask whether to load closed wells unless the user has already answered yes or no.
                                if (loadClosedWells != ModalResultNo && loadClosedWells != ModalResultYes)
                                {
                                    string msg =
                                       "This multi-well template includes wells that are not currently loaded. Would you like to load them now?";
                                    loadClosedWells = IPDialogs.Units.IPDialogs.MessageDlg(msg,
                                        IPDialogs.TMsgDlgType.mtConfirmation,
                                        IPDialogs.TMsgDlgButtons.mbYes | IPDialogs.TMsgDlgButtons.mbNo | IPDialogs.TMsgDlgButtons.mbCancel, 0);
                                }

                                if (loadClosedWells == ModalResultYes)
                                {
                                    //Search wells
                                    int Hnum = 0;
                                    if (LoadWellByWellName(wellName, ref Hnum))
                                    {
                                        Well = (Wellbore)Globals.Well[Hnum];
                                        foundWell = true;
                                    }
                                }
                            }

                            //Do not create any null xplot wells if it is the first xplot well
                            if (ownerXplot.ActiveWells.IndexOf(this) == 0 && Well == null)
                                Well = originalWell;
                        }

                        if (reader.Name == "XCurveName")
                        {
                            string curveName = reader.ReadElementString();
                            // A curve name the well lacks leaves the existing curve unchanged.
                            if (Well != null && Well.GetCurveNum(curveName, ref Curnum))
                                XCurve = Well.Logcurve[Curnum];
                        }

                        if (reader.Name == "YCurveName")
                        {
                            string curveName = reader.ReadElementString();
                            if (Well != null && Well.GetCurveNum(curveName, ref Curnum))
                                YCurve = Well.Logcurve[Curnum];
                        }

                        if (reader.Name == "Z1CurveName")
                        {
                            string curveName = reader.ReadElementString();
                            if (Well != null && Well.GetCurveNum(curveName, ref Curnum))
                                Z1Curve = Well.Logcurve[Curnum];
                        }

                        if (reader.Name == "Z2CurveName")
                        {
                            string curveName = reader.ReadElementString();
                            if (Well != null && Well.GetCurveNum(curveName, ref Curnum))
                                Z2Curve = Well.Logcurve[Curnum];
                        }

                        if (reader.Name == "TopDepth")
                        {
                            // The well's first log curve supplies a default depth. A stored value
                            // overrides it only when the well named in the template was found, and
                            // an empty generic value is expected to leave the default in place.
                            if (Well != null) TopDepth = Well.Logcurve[1].Statistics.Minimum;
                            if (foundWell) CrossPlotBase.ToDouble(reader.ReadElementString(), ref _topDepth);
                        }

                        if (reader.Name == "BottomDepth")
                        {
                            if (Well != null) BottomDepth = Well.Logcurve[1].Statistics.Maximum;
                            if (foundWell) CrossPlotBase.ToDouble(reader.ReadElementString(), ref _bottomDepth);
                        }

                        if (reader.Name == "PointStyle")
                        {
                            TempNum = 0;
                            CrossPlotBase.ToInt32(reader.ReadElementString(), ref TempNum);
                            PointStyle = (PointStyle)TempNum;
                        }

                        if (reader.Name == "PointSize")
                        {
                            // PointSize defaults to 1 when the stored text cannot be parsed, while
                            // the other integer fields default to 0.
                            TempNum = 1;
                            CrossPlotBase.ToInt32(reader.ReadElementString(), ref TempNum);
                            PointSize = TempNum;
                        }

                        if (reader.Name == "PointColor")
                        {
                            string sTemp = reader.ReadElementString();
                            if (DelphiStringRoutines.NotEqual(sTemp, ""))
                                PointColor = (TColor)Convert.ToInt32(sTemp);
                        }

                        if (reader.Name == "DataIdentification")
                        {
                            // The stored identification belongs to the named well, so it is not
                            // applied when that well could not be found.
                            if (foundWell) DataIdentification = reader.ReadElementString();
                        }
                        if (reader.Name == "CumulativeSetName")
                        {
                            CumulativeSetName = reader.ReadElementString();
                        }
                        if (reader.Name == "DataPointFilter")
                        {
                            TempNum = 0;
                            CrossPlotBase.ToInt32(reader.ReadElementString(), ref TempNum);
                            DataPointFilter = TempNum;
                        }
                        if (reader.Name == "DiscriminatorID")
                        {
                            TempNum = -1;
                            CrossPlotBase.ToInt32(reader.ReadElementString(), ref TempNum);
                            // Indexes that are out of range, including the -1 written for "none",
                            // leave the current set untouched.
                            if (TempNum > -1 && TempNum < ownerXplot.DiscriminatorSets.Count)
                                DiscriminatorSet =
                                    ownerXplot.DiscriminatorSets[TempNum];
                        }
                        if (reader.Name == "RegressionDiscriminatorID")
                        {
                            TempNum = -1;
                            CrossPlotBase.ToInt32(reader.ReadString(), ref TempNum);
                            if (TempNum > -1 && TempNum < ownerXplot.RegressionDiscriminatorSets.Count)
                                RegressionDiscriminatorSet =
                                    (IRegressionDiscriminatorSet)ownerXplot.RegressionDiscriminatorSets[TempNum];
                        }

                        // An empty Zones element has no end tag, so the inner loop, which waits
                        // for a node named Zones, must not run on it.
                        if (reader.Name == "Zones" && !reader.IsEmptyElement)
                        {
                            // Loaded zones replace the current ones. The count attributes are read
                            // but do not limit how many entries are loaded.
                            PlotZone.PlotZonesCollection.Clear();
                            _activeZones.Clear();
                            int plotZonesCount = 0;
                            CrossPlotBase.ToInt32(reader.GetAttribute("ZoneCount"), ref plotZonesCount);

                            int activeZonesCount = 0;
                            CrossPlotBase.ToInt32(reader.GetAttribute("ActiveZoneCount"), ref activeZonesCount);

                            do
                            {
                                if (!reader.Read())
                                    return;
                                if (reader.Name == "PlotZone" && reader.IsStartElement())
                                {
                                    int plotZone = 0;
                                    CrossPlotBase.ToInt32(reader.ReadString(), ref plotZone);
                                    // Zone numbers of zero or less are dropped. Plot zones pass
                                    // through the indexer, which drops duplicates, but active
                                    // zones do not.
                                    if (plotZone > 0)
                                        PlotZone[plotZone] = true;
                                }
                                if (reader.Name == "ActiveZone" && reader.IsStartElement())
                                {
                                    int activeZone = 0;
                                    CrossPlotBase.ToInt32(reader.ReadString(), ref activeZone);
                                    if (activeZone > 0)
                                        ActiveZones.Add(activeZone);
                                }
                            } while (reader.Name != "Zones");
                        }
                    }
                } while (reader.Name != "Well");
            }
        }



        /// <summary>
        /// Checks the zones to draw.
        /// </summary>
        /// <returns>
        /// the list of zones to be drawn
        /// </returns>
        public List<int> ZonesToDraw()
        {
            List<int> zoneList = new List<int>();
            foreach (int zone in PlotZone.PlotZonesCollection)
            {
                zoneList.Add(zone);
            }
            return zoneList;
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // MemberwiseClone shares the curves, well and discriminator sets, so only the two zone
            // lists are copied to keep a clone's zone changes apart from the original.
            var clone = MemberwiseClone() as CrossPlotWell;
            clone.PlotZone = (CrossPlotWellPlotZone)PlotZone.Clone();
            clone._activeZones = (IntegerList)_activeZones.Clone();
            return clone;
        }
        public IMineralSolverModel GetMineralSolverModel()
        {
            // A model is returned only when a solver is set and the model number is positive;
            // otherwise the result is null.
            if (MinSObj != null && MinSMod > 0)
            {
                return MinSObj.GetMineralSolverModel(MinSMod);
            }
            return null;
        }
    }
}
