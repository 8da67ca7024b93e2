/*
 * Tests the image filter catalogue and the chain runner on small flat bitmaps. FilterManager
 * applies a list of settings in order, returns a 24 bpp result, and looks filters up by type.
 * Individual filters are checked for the pixels their kernels produce, and settings and filters
 * are round-tripped through XmlSerializer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using FENVITEC.IP.ImageAnalysis.Enhancements.Filtering;
using Xunit;

public class FilteringTests
{
    /// <summary>
    /// A 6 by 6 image of one colour, 24 bpp unless another format is passed, so any change in a
    /// pixel comes from the filter alone.
    /// </summary>
    static Bitmap Flat(Color colour, PixelFormat format = PixelFormat.Format24bppRgb)
    {
        var image = new Bitmap(6, 6, format);
        for (int y = 0; y < 6; y++)
            for (int x = 0; x < 6; x++)
                image.SetPixel(x, y, colour);
        return image;
    }

    /// <summary>
    /// One default settings object per type, kept in the order given.
    /// </summary>
    static List<FilterSettings> Chain(params FilterType[] types)
    {
        return types.Select(t => new FilterSettings { FilterType = t }).ToList();
    }

    [Fact]
    public void ApplyFiltersRunsTheChainInOrderAndSkipsUnregisteredTypes()
    {
        // The source is 32 bpp ARGB, yet the result is 24 bpp, so the chain hands back a converted
        // image.
        var source = Flat(Color.FromArgb(255, 200, 100, 0), PixelFormat.Format32bppArgb);
        var result = FilterManager.Instance.ApplyFilters(
            Chain(FilterType.Invert, FilterType.None, FilterType.HorizontalSobel, FilterType.Greyscale), source);
        Assert.Equal(PixelFormat.Format24bppRgb, result.PixelFormat);
        // Inverted (55, 155, 255), then BT.709 luma: 0.2126*55 + 0.7152*155 + 0.0722*255 = 141.
        Assert.Equal(Color.FromArgb(255, 141, 141, 141), result.GetPixel(3, 3));
        // An empty chain returns the very bitmap passed in.
        Assert.Same(source, FilterManager.Instance.ApplyFilters(new List<FilterSettings>(), source));
    }

    [Fact]
    public void EveryCatalogueFilterKeepsSizeAndFormat()
    {
        var filters = FilterManager.Instance.AvailableFilters;
        // The catalogue holds 20 filters, and VerticalSobel is not among them even though the
        // class is used directly below.
        Assert.Equal(20, filters.Count);
        Assert.Null(FilterManager.Instance.GetFilterForType(FilterType.VerticalSobel));
        foreach (var filter in filters)
        {
            // A lookup by type returns the catalogue's own instance, not a new one.
            Assert.Same(filter, FilterManager.Instance.GetFilterForType(filter.Type));
            // Every catalogue filter is given a 32 bpp input and must still return 6 by 6 at 24
            // bpp.
            var result = filter.Apply(Flat(Color.Gray, PixelFormat.Format32bppArgb));
            Assert.Equal(new Size(6, 6), result.Size);
            Assert.Equal(PixelFormat.Format24bppRgb, result.PixelFormat);
        }
    }

    [Fact]
    public void FiltersChangePixelsAsTheirKernelsAndSettingsSay()
    {
        // Convolutions work in place on a 24 bpp image; this kernel adds up to 2.
        var image = Flat(Color.FromArgb(100, 100, 100));
        Assert.Same(image, new ColorHorizontalSobelFilter().Apply(image));
        // Every neighbour is 100 and the kernel sums to 2, so each pixel becomes 200.
        Assert.Equal(Color.FromArgb(200, 200, 200), image.GetPixel(2, 2));
        Assert.Equal(Color.FromArgb(138, 138, 138), new IncreaseBrightnessFilter().Apply(Flat(Color.FromArgb(100, 100, 100))).GetPixel(0, 0));

        // A lone bright pixel is removed by the median; a vertical edge shows up under the Sobel filter.
        var spike = Flat(Color.Black);
        spike.SetPixel(3, 3, Color.White);
        // The lone white pixel is outvoted by its black neighbours, so the median at its place is
        // black.
        Assert.Equal(Color.FromArgb(0, 0, 0), new MedianFilter().Apply(spike).GetPixel(3, 3));
        var edge = Flat(Color.Black);
        for (int y = 0; y < 6; y++) edge.SetPixel(0, y, Color.White);
        var sobel = new VerticalSobelFilter().Apply(edge);
        // Column 4 is beyond the kernel's reach from the white column at 0, so nothing shows
        // there.
        Assert.Equal(Color.FromArgb(0, 0, 0), sobel.GetPixel(4, 3));
        Assert.NotEqual(Color.FromArgb(0, 0, 0), sobel.GetPixel(0, 3));

        // Invert refuses 32 bpp input directly, yet the chain above inverted a 32 bpp source, so
        // ApplyFilters converts before filtering.
        Assert.False(new InvertFilter().CanPerformFilter(Flat(Color.Black, PixelFormat.Format32bppArgb)));
    }

    [Fact]
    public void FilterSettingsAndFiltersRoundTrip()
    {
        var chain = Chain(FilterType.Sharpen, FilterType.Median);
        var serializer = new XmlSerializer(typeof(List<FilterSettings>));
        var text = new StringWriter();
        serializer.Serialize(text, chain);
        var back = (List<FilterSettings>)serializer.Deserialize(new StringReader(text.ToString()));
        Assert.Equal(new[] { FilterType.Sharpen, FilterType.Median }, back.Select(s => s.FilterType).ToArray());

        // The clone is a separate object, so changing its type leaves the original Sharpen.
        var copy = chain[0].Clone();
        copy.FilterType = FilterType.Blur;
        Assert.Equal(FilterType.Sharpen, chain[0].FilterType);

        // Filters stored through their base type need the XmlInclude list.
        var filterSerializer = new XmlSerializer(typeof(FilterBase[]));
        text = new StringWriter();
        filterSerializer.Serialize(text, new FilterBase[] { new HorizontalSobelFilter(), new GreyscaleFilter(), new MedianFilter(), new SimplePosterizationFilter() });
        var filters = (FilterBase[])filterSerializer.Deserialize(new StringReader(text.ToString()));
        Assert.Equal(FilterType.HorizontalSobel, filters[0].Type);
        // The concrete type comes back, not just the base type.
        Assert.IsType<SimplePosterizationFilter>(filters[3]);

        var clone = new GaussianBlurFilter().Clone();
        Assert.IsType<GaussianBlurFilter>(clone);
        // Clone keeps the filter's display name.
        Assert.Equal("Gaussian Blur", clone.Name);
    }
}
