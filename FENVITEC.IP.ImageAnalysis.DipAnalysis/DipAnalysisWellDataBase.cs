using System;
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.Charting.Helpers;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Discriminator;
using FENVITEC.IP.Services.Interfaces.LogPlot;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.ImageAnalysis.DipAnalysis
{
    /// <summary>
    /// The data a dip-analysis run reads: the well, the depths (those shown in a log plot, a range,
    /// or zones of a zone set), the pick set with its data-type filter, and curve discriminators.
    /// </summary>
    public class DipAnalysisWellDataBase
    {
        /// <summary>
        /// Where the depths come from. The depth editor names the modes after its buttons and the
        /// analyses after what they read; each pair is one mode.
        /// </summary>
        public enum OperationMode
        {
            DataInPlot,
            SpecifiedRange,
            SpecifiedZone,
            PlotDepthRange = DataInPlot,
            BatchDepthRange = SpecifiedRange,
            SelectedZonesOnly = SpecifiedZone
        }

        private IWell well;
        private List<int> zoneNumbers = new List<int>();
        private DataTypeFilter filter = new DataTypeFilter();
        private IDiscriminatorSet discriminators = new DiscriminatorSet();

        public DipAnalysisWellDataBase()
        {
            Mode = OperationMode.SpecifiedRange;
        }

        /// <summary>Choosing another well starts with its whole depth range and no zones.</summary>
        public IWell Well
        {
            get { return well; }
            set
            {
                if (value == well)
                    return;
                well = value;
                ZoneSet = null;
                zoneNumbers.Clear();
                if (well != null && well.DefaultCurveSet != null && well.DefaultCurveSet.DepthCurve != null)
                {
                    TopDepth = well.DefaultCurveSet.DepthCurve.TopDepth;
                    BottomDepth = well.DefaultCurveSet.DepthCurve.BottomDepth;
                }
            }
        }

        public OperationMode Mode { get; set; }

        public double TopDepth { get; set; }

        public double BottomDepth { get; set; }

        public IZoneSet ZoneSet { get; set; }

        /// <summary>The numbers (IZone.ZoneIndex) of the chosen zones of ZoneSet.</summary>
        public List<int> ZoneNumbers
        {
            get { return zoneNumbers; }
        }

        /// <summary>The chosen zones, in the zone set's order.</summary>
        public IEnumerable<IZone> Zones
        {
            get
            {
                if (ZoneSet == null)
                    yield break;
                foreach (IZone zone in ZoneSet.Zones)
                {
                    if (zoneNumbers.Contains(zone.ZoneIndex))
                        yield return zone;
                }
            }
        }

        /// <summary>The log plot whose depths DataInPlot reads.</summary>
        public Guid PlotUniqueID { get; set; }

        public bool IsLogPlotStillActive
        {
            get
            {
                ILogPlotManager manager = ServiceContainer.Instance.GetService<ILogPlotManager>();
                return manager != null && manager.IsPlotStillActive(PlotUniqueID);
            }
        }

        public Guid PickSetID { get; set; }

        public string PickSetName { get; set; }

        /// <summary>The well's pick set of PickSetID, else of PickSetName; null when it has none.</summary>
        public ImagePickSet PickSet
        {
            get
            {
                if (well == null)
                    return null;
                return new PickSetManager(well).FindPickSet(PickSetID.ToString(), PickSetName ?? "") as ImagePickSet;
            }
        }

        /// <summary>The pick data types that the analysis reads.</summary>
        public DataTypeFilter Filter
        {
            get { return filter; }
            set { filter = value; }
        }

        /// <summary>Conditions on curves that the depths of a pick must meet.</summary>
        public IDiscriminatorSet Discriminators
        {
            get { return discriminators; }
            set { discriminators = value; }
        }

        public Unit WellDepthUnit
        {
            get { return DataHelper.GetDepthUnitForWell(well); }
        }
    }
}
