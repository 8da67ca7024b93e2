/*
 * Numbers each mini plot kind explicitly, from 0 for None to 24. The kinds cover cross sections,
 * dip polar and walkout plots, stereonets, histograms, scatter, rose, color grid and pie charts.
 * Because the values are explicit, each number stays the same even if members are reordered.
 */
namespace FENVITEC.IP.Charting.MiniPlots
{
    public enum PlotType
    {
        None = 0,
        WellboreCrossSection = 1,
        RoseDipPolar = 2,
        DipAzimuthDipPolar = 3,
        ModifiedDipAzimuthDipPolar = 4,
        DipAzimuthWalkout = 5,
        DipAngleWalkout = 6,
        DirectionalDipAngle = 7,
        ThreeDimensionalWalkout = 8,
        CumulativeDipAngle = 9,
        CumulativeDipAngleDifference = 10,
        Scatter = 11,
        Histogram = 12,
        ScatterWithHistogram = 13,
        StereonetPolesNoRose = 14,
        StereonetPolesAzimuthRose = 15,
        StereonetPolesStrikeRose = 16,
        StereonetGreatCirclesNoRose = 17,        
        ImageHistogram = 18,
        WellDiagramCrossSection = 19,
        CurveRosePlot = 20,
        ColorGrid = 21,
        SegmentedCrossSection = 22,
        HistogramCrossSection = 23,
        PieChart = 24
    }
}
