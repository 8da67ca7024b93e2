/*
 * Checks the ternary and crossplot charts: how three-component values map to screen pixels and
 * back, which data points a chart keeps, which colours the rendered bitmap shows, and how overlay
 * polygons are written to a file and read back. Each test builds its own chart, so the tests share
 * no state. The Zone helper supplies a three-point polygon for both the fill test and the
 * save/load test. The pixel checks read the bitmap from GetChartImage, so they rely on the margins
 * that the first test pins down.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using PRIRORA.Common.Charting.Crossplot;
using PRIRORA.Common.Charting.General;
using PRIRORA.Common.Charting.Ternary;
using Xunit;

public class ChartTests
{
    /// <summary>
    /// Height of an equilateral triangle with a 400-pixel side, about 346.4 pixels.
    /// </summary>
    static readonly double Altitude = 400 * Math.Sqrt(3) / 2;

    [Fact]
    public void TernaryChartMapsValuesToScreenAndBack()
    {
        var chart = new TernaryChart(400);
        // Margins 60 (left), 60 (bottom), 50 (top): A at the apex, B bottom left, C bottom right.
        var apex = chart.TernValueToScreen(1, 0, 0);
        Assert.Equal(260, apex.X, 2);
        Assert.Equal(50, apex.Y, 2);
        // B = 2 with the others zero still lands on the B corner, so the chart treats the
        // components as shares of their sum rather than as raw fractions.
        Assert.Equal(60, chart.TernValueToScreen(0, 2, 0).X, 2);
        Assert.Equal(460, chart.TernValueToScreen(0, 0, 1).X, 2);

        var screen = chart.TernValueToScreen(0.5, 0.3, 0.2);
        // The screen point is rounded to whole pixels before it is read back, so the round trip
        // only matches to two decimals.
        var back = chart.MouseLocationToTernPoint(screen.XasInt, screen.YasInt);
        Assert.Equal(0.5, back.ValueA, 2);
        Assert.Equal(0.3, back.ValueB, 2);
        Assert.Equal(0.2, back.ValueC, 2);

        chart.UpdateTernaryChart(300, 600, 50, 60, 50);
        Assert.Equal(200, chart.BaseLength);
        // The expected height is the two margins 50 and 60 plus the rounded height of a triangle
        // with a 200-pixel base (173.2 rounds to 173), giving 283.
        Assert.Equal(new Size(300, 50 + 60 + (int)Math.Round(200 * Math.Sqrt(3) / 2)), chart.ChartImageSize);
    }

    [Fact]
    public void CrossplotPlacesCOnTheBottomScaleAndAOnTheSideScale()
    {
        var chart = new CrossplotChart(200);
        var point = chart.TernValueToScreen(0.25, 0, 0.75);
        // C runs along the bottom scale over 199 pixels: 60 + 0.75 × 199 = 209.25. A rises from
        // the bottom at 250: 250 − 0.25 × 200 = 200.
        Assert.Equal(60 + (0.75 * 199), point.X, 1);
        Assert.Equal(50 + 200 - (0.25 * 200), point.Y, 1);
        // A 200-pixel plot area gives a 320 × 310 image, so the margins add 120 pixels across and
        // 110 pixels down.
        Assert.Equal(new Size(320, 310), chart.GetChartImage().Size);
    }

    [Fact]
    public void CrossplotReadsTheMouseFromItsLeftEdgeAndClearsAfterDrawing()
    {
        var chart = new CrossplotChart(200);
        // A is read as the distance in pixels from the left edge at 60: 100 − 60 = 40.
        Assert.Equal(40, chart.MouseLocationToTernPoint(100, 150).ValueA);

        chart.GetChartImage();
        // This call makes no assertion. The test passes as long as clearing right after a draw
        // does not throw.
        chart.ClearChartArea();
    }

    [Fact]
    public void DataPointsAreValidatedAndDrawnOnTheImage()
    {
        var chart = new TernaryChart(400) { BackgroundColor = Color.Yellow, ShowAxisValues = false };
        chart.AddPointData(new PlotPointTriplet(0, 0, 0));
        chart.AddPointData(new PlotPointTriplet(double.NaN, 1, 0));
        chart.AddPointData(new PlotPointTriplet(0.4, 0.3, 0.3) { PointColor = Color.Blue, Size = 4 });
        // The all-zero triplet and the one with NaN are rejected, so only the valid point is kept.
        Assert.Single(chart.DataPoints);

        var at = chart.TernValueToScreen(0.4, 0.3, 0.3).AsPoint;
        // The pixel at the point's own screen position must carry the point's colour.
        var image = (Bitmap)chart.GetChartImage();
        Assert.Equal(Color.Blue.ToArgb(), image.GetPixel(at.X, at.Y).ToArgb());
        // Outside the triangle keeps the background colour.
        Assert.Equal(Color.Yellow.ToArgb(), image.GetPixel(20, 300).ToArgb());

        chart.ClearDataPoints();
        image = (Bitmap)chart.GetChartImage();
        // Once the points are cleared, a fresh image no longer shows blue at that spot.
        Assert.NotEqual(Color.Blue.ToArgb(), image.GetPixel(at.X, at.Y).ToArgb());
    }

    static ChartPolygon Zone()
    {
        // The half-transparent blue text colour lets the save/load test check that alpha survives
        // the file.
        var zone = new ChartPolygon { Text = "Sand zone", Color = Color.Red, FontBold = true, TextColour = Color.FromArgb(128, 0, 0, 255) };
        zone.AddPoint(new ChartValueTriplet(0.8, 0.1, 0.1));
        zone.AddPoint(new ChartValueTriplet(0.1, 0.8, 0.1));
        zone.AddPoint(new ChartValueTriplet(0.1, 0.1, 0.8));
        return zone;
    }

    [Fact]
    public void OverlayPolygonsAreFilledUnlessHidden()
    {
        // Full opacity makes the fill exactly Red, and turning off the axis values keeps text away
        // from the sampled pixel.
        var chart = new TernaryChart(400) { ShowAxisValues = false, OverlayAlphaTransparency = 255 };
        chart.AddPolygon(Zone());
        // A point inside the zone, away from its centred label.
        var inside = chart.TernValueToScreen(0.6, 0.2, 0.2).AsPoint;
        Assert.Equal(Color.Red.ToArgb(), ((Bitmap)chart.GetChartImage()).GetPixel(inside.X, inside.Y).ToArgb());

        chart.OverlayDisplayMode = OverlayDisplayModeEnum.None;
        // With the display mode set to None, the same pixel is no longer filled.
        Assert.NotEqual(Color.Red.ToArgb(), ((Bitmap)chart.GetChartImage()).GetPixel(inside.X, inside.Y).ToArgb());
    }

    [Fact]
    public void PolygonsSaveAndLoadThroughTheOverlayFile()
    {
        // A unique temporary name keeps runs apart, and the finally block removes the file.
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tovl");
        try
        {
            var empty = new ChartPolygon { Text = "no points" };
            BaseChart.SavePolygons(file, new List<ChartPolygon> { Zone(), empty });
            var chart = new TernaryChart(300);
            chart.LoadPolygons(file);

            // Only one polygon comes back, so a polygon without points does not survive the round
            // trip.
            var loaded = Assert.Single(chart.Polygons);
            Assert.Equal("Sand zone", loaded.Text);
            Assert.Equal(Color.Red.ToArgb(), loaded.Color.ToArgb());
            Assert.Equal(Color.FromArgb(128, 0, 0, 255).ToArgb(), loaded.TextColour.ToArgb());
            Assert.True(loaded.FontBold);
            Assert.False(loaded.FontItalic);
            Assert.Equal(3, loaded.Count);
            Assert.Equal(0.8, loaded.Points[2].ValueC);

            chart.LoadPolygons(file + ".missing");
            // Loading a file that does not exist leaves the chart with no polygons: the one loaded
            // earlier is not kept.
            Assert.Equal(0, chart.PolygonCount);
        }
        finally
        {
            File.Delete(file);
        }
    }
}
