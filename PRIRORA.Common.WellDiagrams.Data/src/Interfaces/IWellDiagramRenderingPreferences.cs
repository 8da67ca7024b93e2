/*
 * Declares the drawing preferences that a well diagram renderer reads and writes: hatch patterns
 * and colours for pipes, tubes, collars and formation, the shape of the perforation marker, and
 * options for label text. The LabelAlignment enum it uses sits in the same file.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using PRIRORA.Common.WellDiagrams.Data.Interfaces.Enums;

namespace PRIRORA.Common.WellDiagrams.Data.Interfaces
{
    /// <summary>
    /// Every member is a read-write property, so any implementer holds mutable preference state
    /// that callers can change in place.
    /// </summary>
    public interface IWellDiagramRenderingPreferences
    {
        HatchStyle TubeHatchStyle { get; set; }

        HatchStyle PipeHatchStyle { get; set; }

        Color BorderColour { get; set; }

        Color PipeOuterColour { get; set; }

        Color PipeInnerColour { get; set; }

        Color TubeOuterColour { get; set; }

        Color TubeInnerColour { get; set; }

        Color PipeCasingBaseColour { get; set; }

        Color PipeCasingStripeColour { get; set; }

        Color TubeCasingBaseColour { get; set; }

        Color TubeCasingStripeColour { get; set; }

        Color PipeSizeTextBackgroundColour { get; set; }

        Color PipeSizeTextColour { get; set; }

        Color PipeSizeTextOverlapColour { get; set; }

        Color TubeSizeTextBackgroundColour { get; set; }

        Color TubeSizeTextColour { get; set; }

        Color TubeSizeTextOverlapColour { get; set; }

        Color PerforationColour { get; set; }

        /// <summary>
        /// Chooses the shape drawn at each perforation.
        /// </summary>
        PerforationSymbolType PerforationSymbol { get; set; }

        HatchStyle CollarHatchStyle { get; set; }

        Color CollarBaseColour { get; set; }

        Color CollarStripeColour { get; set; }

        Color FormationInnerColour { get; set; }

        Color FormationOuterColour { get; set; }

        /// <summary>
        /// Adds the depth to each label's text.
        /// </summary>
        bool IncludeDepthInLabels { get; set; }

        /// <summary>
        /// The AbbreviationStyle aliases Small and Files equal None and Baker, so setting either
        /// name stores the same value.
        /// </summary>
        AbbreviationStyle LabelAbbreviationStyle { get; set; }

        LabelAlignment LabelAlignment { get; set; }

        int LabelFontSizePixels { get; set; }
    }

    /// <summary>
    /// Top is zero, so a default-initialized value aligns labels at the top.
    /// </summary>
    public enum LabelAlignment
    {
        Top,
        Bottom,
        Left
    }
}
