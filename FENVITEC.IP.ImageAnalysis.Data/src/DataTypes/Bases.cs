using System;
using System.Collections.Generic;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.ImageAnalysis.Data.DataTypes
{
    /// <summary>
    /// A feature that may abut others (surfaces and fractures): it keeps the features it abuts and
    /// the features that abut it, each by ID.
    /// </summary>
    [Serializable]
    public abstract class AbuttingBase : PickBase
    {
        /// <summary>
        /// Both lists start as null and stay null until set; the properties return null in that
        /// case, while GetField substitutes an empty list.
        /// </summary>
        private List<Guid> featuresAbuttedByFeature;
        private List<Guid> featuresThatAbutTheFeature;

        protected AbuttingBase(DataTypes dataType, ImagePickSet pickSet)
            : base(dataType, pickSet)
        {
        }

        public List<Guid> FeaturesAbuttedByFeature
        {
            get { return featuresAbuttedByFeature; }
            set { featuresAbuttedByFeature = value; }
        }

        public List<Guid> FeaturesThatAbutTheFeature
        {
            get { return featuresThatAbutTheFeature; }
            set { featuresThatAbutTheFeature = value; }
        }

        public override FieldBase GetField(FieldType field)
        {
            switch (field)
            {
                case FieldType.CommonFeaturesAbuttedByFeature:
                    // A null list is replaced by a fresh empty list that is not stored, so adding
                    // to it does not change the feature. A stored list is handed out itself, so
                    // changes made through it do.
                    return new FieldValueList<Guid> { Values = featuresAbuttedByFeature ?? new List<Guid>() };
                case FieldType.CommonFeaturesThatAbutTheFeature:
                    return new FieldValueList<Guid> { Values = featuresThatAbutTheFeature ?? new List<Guid>() };
                default:
                    // Fields not handled here fall through to PickBase, so each level of the
                    // hierarchy answers only its own fields.
                    return base.GetField(field);
            }
        }

        public override void SetField(FieldType field, FieldBase value)
        {
            switch (field)
            {
                case FieldType.CommonFeaturesAbuttedByFeature:
                    // Expects a FieldValueList<Guid> and keeps its list itself rather than a copy,
                    // so later changes to that list show here.
                    featuresAbuttedByFeature = (value as FieldValueList<Guid>).Values;
                    break;
                case FieldType.CommonFeaturesThatAbutTheFeature:
                    featuresThatAbutTheFeature = (value as FieldValueList<Guid>).Values;
                    break;
                default:
                    base.SetField(field, value);
                    break;
            }
        }
    }

    /// <summary>
    /// A feature that may contain others (beds): it keeps the IDs of the features inside it.
    /// </summary>
    [Serializable]
    public abstract class ContainingBase : PickBase
    {
        private List<Guid> containedItemIDs;

        protected ContainingBase(DataTypes dataType, ImagePickSet pickSet)
            : base(dataType, pickSet)
        {
        }

        public List<Guid> ContainedItemIDs
        {
            get { return containedItemIDs; }
            set { containedItemIDs = value; }
        }

        public override FieldBase GetField(FieldType field)
        {
            // The same empty-list rule as in AbuttingBase applies: null is reported as a new empty
            // list that is not kept.
            if (field == FieldType.BedContainedItemIDs)
                return new FieldValueList<Guid> { Values = containedItemIDs ?? new List<Guid>() };
            return base.GetField(field);
        }

        public override void SetField(FieldType field, FieldBase value)
        {
            if (field == FieldType.BedContainedItemIDs)
                containedItemIDs = (value as FieldValueList<Guid>).Values;
            else
                base.SetField(field, value);
        }
    }

    /// <summary>A bed: a zone between a top and a bottom boundary pick.</summary>
    [Serializable]
    public class BedType : BedBase
    {
        public BedType(DataTypes dataType, ImagePickSet pickSet)
            : base(dataType, pickSet)
        {
        }
    }

    /// <summary>
    /// A breakout (vector or axis): its radial depth (Height), its angular width, the unbroken
    /// hole diameter it was derived against and, for a parallelogram breakout, the azimuths of its
    /// upper and lower left corners.
    /// </summary>
    [Serializable]
    public abstract class BreakoutBase : PickBase
    {
        /// <summary>
        /// A single metres unit is shared by every default Scalar in this class, so new values
        /// start in metres.
        /// </summary>
        private static readonly Unit metresUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Metres);

        private Scalar height = new Scalar(metresUnit);
        private Angle width = new Angle();
        private Scalar diameterDerivation = new Scalar(metresUnit);
        private Angle upperLeftAngle = new Angle();
        private Angle lowerLeftAngle = new Angle();
        private bool isParallelogram;

        protected BreakoutBase(DataTypes dataType, ImagePickSet pickSet)
            : base(dataType, pickSet)
        {
        }

        public Scalar Height
        {
            get { return height; }
            set { height = value; }
        }

        public Angle Width
        {
            get { return width; }
            set { width = value; }
        }

        public Scalar DiameterDerivation
        {
            get { return diameterDerivation; }
            set { diameterDerivation = value; }
        }

        public Angle UpperLeftAngle
        {
            get { return upperLeftAngle; }
            set { upperLeftAngle = value; }
        }

        public Angle LowerLeftAngle
        {
            get { return lowerLeftAngle; }
            set { lowerLeftAngle = value; }
        }

        public bool IsParallelogram
        {
            get { return isParallelogram; }
            set { isParallelogram = value; }
        }

        /// <summary>
        /// OptionalField lets streams that lack these two fields still deserialize. Field
        /// initializers do not run during deserialization, so such objects hold null here, which
        /// the getters below replace.
        /// </summary>
        [System.Runtime.Serialization.OptionalField]
        private Scalar nominalMidpointDepth = new Scalar(metresUnit);
        [System.Runtime.Serialization.OptionalField]
        private Scalar unbrokenoutWellboreDiameter = new Scalar(metresUnit);

        /// <summary>The depth of the breakout's middle, which the bore viewer draws it at.</summary>
        public Scalar NominalMidpointDepth
        {
            // A null value, for example from an older stream, is replaced by a metres Scalar that
            // is then kept, so callers never receive null.
            get { return nominalMidpointDepth ?? (nominalMidpointDepth = new Scalar(metresUnit)); }
            set { nominalMidpointDepth = value; }
        }

        /// <summary>The average hole diameter at the breakout, beside the diameter at its azimuth (DiameterDerivation).</summary>
        public Scalar UnbrokenoutWellboreDiameter
        {
            get { return unbrokenoutWellboreDiameter ?? (unbrokenoutWellboreDiameter = new Scalar(metresUnit)); }
            set { unbrokenoutWellboreDiameter = value; }
        }

        public override FieldBase GetField(FieldType field)
        {
            switch (field)
            {
                // Only height, width and diameter are reachable through fields; the corner angles,
                // the parallelogram flag and the two optional values are reachable only through
                // their properties.
                case FieldType.BreakoutRadialDepth:
                    return new FieldValue<Scalar> { Value = height };
                case FieldType.BreakoutWidth:
                    return new FieldValue<Angle> { Value = width };
                case FieldType.BreakoutUnbrokenDiameter:
                    return new FieldValue<Scalar> { Value = diameterDerivation };
                default:
                    return base.GetField(field);
            }
        }

        public override void SetField(FieldType field, FieldBase value)
        {
            switch (field)
            {
                case FieldType.BreakoutRadialDepth:
                    // Expects a FieldValue<Scalar>; BreakoutWidth expects a FieldValue<Angle>.
                    height = (value as FieldValue<Scalar>).Value;
                    break;
                case FieldType.BreakoutWidth:
                    width = (value as FieldValue<Angle>).Value;
                    break;
                case FieldType.BreakoutUnbrokenDiameter:
                    diameterDerivation = (value as FieldValue<Scalar>).Value;
                    break;
                default:
                    base.SetField(field, value);
                    break;
            }
        }
    }
}
