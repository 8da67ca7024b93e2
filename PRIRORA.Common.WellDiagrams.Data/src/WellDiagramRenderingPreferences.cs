/*
 * Holds the colours, hatch styles, perforation symbol and label settings that a well diagram
 * renderer reads, as a plain property bag serialized by the data contract serializer. Every
 * setting is an auto-property with no validation, so any value is accepted, including an enum
 * value that is not defined. Members without an Order are written first, then those with Order 4,
 * then Order 5, alphabetically within each group.
 */
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;
using PRIRORA.Common.WellDiagrams.Data.Interfaces.Enums;
using Color = System.Drawing.Color;

namespace PRIRORA.Common.WellDiagrams.Data
{
    /// <summary>
    /// The serializer does not run a constructor on read, so a member that is absent from the data
    /// keeps its type's default value.
    /// </summary>
    [DataContract]
    public class WellDiagramRenderingPreferences : IWellDiagramRenderingPreferences, IExtensibleDataObject
    {
        #region Tubulars

        [DataMember]
        public HatchStyle TubeHatchStyle { get; set; }

        [DataMember]
        public HatchStyle PipeHatchStyle { get; set; }

        [DataMember]
        public Color BorderColour { get; set; }

        [DataMember]
        public Color PipeOuterColour { get; set; }

        [DataMember]
        public Color PipeInnerColour { get; set; }

        [DataMember]
        public Color TubeOuterColour { get; set; }

        [DataMember]
        public Color TubeInnerColour { get; set; }

        [DataMember]
        public Color PipeCasingBaseColour { get; set; }

        [DataMember]
        public Color PipeCasingStripeColour { get; set; }

        [DataMember]
        public Color TubeCasingBaseColour { get; set; }

        [DataMember]
        public Color TubeCasingStripeColour { get; set; }

        [DataMember]
        public Color PipeSizeTextBackgroundColour { get; set; }

        [DataMember]
        public Color PipeSizeTextColour { get; set; }

        [DataMember]
        public Color PipeSizeTextOverlapColour { get; set; }

        [DataMember]
        public Color TubeSizeTextBackgroundColour { get; set; }

        [DataMember]
        public Color TubeSizeTextColour { get; set; }

        [DataMember]
        public Color TubeSizeTextOverlapColour { get; set; }

        [DataMember]
        public Color PerforationColour { get; set; }

        [DataMember]
        public PerforationSymbolType PerforationSymbol { get; set; }

        [DataMember]
        public HatchStyle CollarHatchStyle { get; set; }

        [DataMember]
        public Color CollarBaseColour { get; set; }

        [DataMember]
        public Color CollarStripeColour { get; set; }

        [DataMember]
        public Color FormationInnerColour { get; set; }

        [DataMember]
        public Color FormationOuterColour { get; set; }
        
        #region Events and ToolTips

        /// <summary>
        /// Order 4 places these after every unordered member; data without them reads back as false
        /// and each enum's zero value.
        /// </summary>
        [DataMember(Order=4)]
        public bool IncludeDepthInLabels { get; set; }

        [DataMember(Order=4)]
        public AbbreviationStyle LabelAbbreviationStyle { get; set; }

        [DataMember(Order=4)]
        public LabelAlignment LabelAlignment { get; set; }


        #endregion

        #region Labels

        /// <summary>
        /// If older data lacks this member, it reads back as 0 pixels.
        /// </summary>
        [DataMember(Order = 5)]
        public int LabelFontSizePixels { get; set; }

        #endregion


        #endregion


        #region IExtensibleDataObject 

        /// <summary>
        /// The serializer fills this with members the class does not define and writes them back
        /// out, so newer data survives a round trip through this type.
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }

        #endregion
    }
}
