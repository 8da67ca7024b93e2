/*
 * Holds the shared state of bed picks: the identifiers of the top and bottom boundary picks and of
 * an apparent aperture pick, plus a flag for whether the bed is an apparent aperture. GetField
 * exposes these identifiers to generic field queries and passes every other field to the base
 * class. Rotation and true-dip repair do nothing here, because a bed stores no orientation of its
 * own.
 */
using System;
using FENVITEC.IP.ImageAnalysis.Data.Primitives;
using FENVITEC.IP.ImageAnalysis.Interfaces;

namespace FENVITEC.IP.ImageAnalysis.Data.DataTypes
{
    /// <summary>
    /// Base class for bed types, which are bounded by a top and a bottom boundary pick
    /// and may refer to an apparent aperture pick.
    /// </summary>
    [Serializable]
    public abstract class BedBase : ContainingBase
    {
        bool isApparentAperture;
        /// <summary>
        /// Each reference starts as Guid.Empty and changes only through its property setter.
        /// </summary>
        Guid topBoundary = Guid.Empty;
        Guid bottomBoundary = Guid.Empty;
        Guid apparentAperturePick = Guid.Empty;

        public BedBase(DataTypes dataType, ImagePickSet pickSet)
            : base(dataType, pickSet)
        {
        }

        public override FieldBase GetField(FieldType field)
        {
            switch (field)
            {
                // Uphole maps to the top boundary and Downhole to the bottom one.
                case FieldType.BedBoundaryIDs:
                    FieldValue<BedBoundaries> boundaries = new FieldValue<BedBoundaries>();
                    boundaries.Value.Uphole = topBoundary;
                    boundaries.Value.Downhole = bottomBoundary;
                    return boundaries;
                case FieldType.BedApparentApertureIDs:
                    FieldValue<Guid> aperture = new FieldValue<Guid>();
                    aperture.Value = ApparentAperturePick;
                    return aperture;
                // Any other field type is answered by the base class.
                default:
                    return base.GetField(field);
            }
        }

        public Guid TopBoundary
        {
            get { return topBoundary; }
            set { topBoundary = value; }
        }

        public Guid BottomBoundary
        {
            get { return bottomBoundary; }
            set { bottomBoundary = value; }
        }

        public bool IsApparentAperture
        {
            get { return isApparentAperture; }
            set { isApparentAperture = value; }
        }

        public Guid ApparentAperturePick
        {
            get { return apparentAperturePick; }
            set { apparentAperturePick = value; }
        }

        public override string ReadableID
        {
            get
            {
                // Joins the type text and base identifier with a dash, then appends the top and
                // bottom depths in their default string form.
                return string.Format("{0}-{1}, Top: {2}, Bottom: {3}",
                    this.TypeAsString(), ReadableIdBase, TopDepth, BottomDepth);
            }
        }

        /// <summary>
        /// Both rotation overloads leave the bed unchanged.
        /// </summary>
        public override void Rotate(FENVITEC.IP.Measurements.Angle offset)
        {
        }

        public override void Rotate(ITool oldtool, ITool newTool, FENVITEC.IP.Measurements.Angle offset)
        {
        }

        /// <summary>
        /// Returning false reports that no significant true-dip change was made.
        /// </summary>
        protected override bool FixBadTrueDips(double wellMagneticDeclinationDegrees, double holeAzimuthDegrees, double holeAngleDegrees)
        {
            return false;
        }
    }
}
