/*
 * Maps depth curve type values to display text and short labels, and picks a true vertical depth
 * curve type from a TVD reference. The two text methods fall back to the enum's own name for
 * values they do not list, while the TVD mapping falls back to None. A serializable holder pairs a
 * curve type with its description and abbreviation.
 */
using FENVITEC.IP.SyntheticSeismic.Data.Enums;
using FENVITEC.IP.Services.DepthConversion;
using System;

namespace FENVITEC.IP.SyntheticSeismic.Enums.Extensions
{
    public static class DepthCurveTypeExtensions
    {
        /// <summary>
        /// None yields an empty string rather than its name; a value with no case yields ToString,
        /// which for an undefined value is its number.
        /// </summary>
        public static string GetDescription(this DepthCurveType depthCurveType)
        {
            switch (depthCurveType)
            {
                case DepthCurveType.None:
                    return string.Empty;
                case DepthCurveType.MeasuredDepth:
                    return "Measured depth";
                case DepthCurveType.TrueVerticalDepthKB:
                    return "True vertical depth (kelly bushing)";
                case DepthCurveType.TrueVerticalDepthSS:
                    return "True vertical depth (sub sea)";
                default:
                    return depthCurveType.ToString();
            }
        }

        public static string GetAbbreviation(this DepthCurveType depthCurveType)
        {
            switch (depthCurveType)
            {
                case DepthCurveType.None:
                    return string.Empty;
                case DepthCurveType.MeasuredDepth:
                    return "Measured";
                case DepthCurveType.TrueVerticalDepthKB:
                    return "TVDKB";
                case DepthCurveType.TrueVerticalDepthSS:
                    return "TVDSS";
                default:
                    return depthCurveType.ToString();
            }
        }

        /// <summary>
        /// The result depends only on tvdReference; any reference other than kelly bushing or sub
        /// sea gives None, and MeasuredDepth is never returned.
        /// </summary>
        public static DepthCurveType FromTvdReference(this DepthCurveType depthCurveType, TvdReference tvdReference)
        {
            switch (tvdReference)
            {
                case TvdReference.KellyBushing:
                    return DepthCurveType.TrueVerticalDepthKB;
                case TvdReference.SubSea:
                    return DepthCurveType.TrueVerticalDepthSS;
                default:
                    return DepthCurveType.None;
            }
        }
    }

    /// <summary>
    /// The caller fills the properties; nothing here keeps Description or Abbreviation in step with
    /// DepthCurveType, and the parameterless constructor leaves both strings null.
    /// </summary>
    [Serializable]
    public class DepthCurveTypeWithDescription
    {
        public DepthCurveTypeWithDescription()
        {
        }

        public DepthCurveType DepthCurveType { get; set; }
        public string Description { get; set; }
        public string Abbreviation { get; set; }
    }
}
