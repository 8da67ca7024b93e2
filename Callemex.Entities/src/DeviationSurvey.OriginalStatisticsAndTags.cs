/*
 * Exposes the stored statistics of a DeviationSurvey entity, along with its packed byte data,
 * per-channel tag counts, borehole reference, survey type fields and audit date and user fields.
 * The statistics cover azimuth and the original DX, DY and azimuth values. Every property reads
 * through GetPropertyValue, passing its own name and the matching field of PocoInstance, which
 * holds the stored values. Every property writes through a typed Validate...Property helper. That
 * helper receives the value as currently read, the incoming value, the raw stored value and a
 * SetPoco... method, which is the only code in this file that assigns that field. BoreholeId alone
 * adds behaviour: assigning it clears _dbCompositeKeysString and hands ResetBorehole to its
 * validator, so a loaded Borehole whose Id no longer matches can be dropped. Most setters are
 * internal, so outside the assembly these values are read-only.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Callemex.Data;
using System.Data.Entity;
using Callemex.Data.Objects;
using System.Data.Entity.Infrastructure;
using System.Runtime.Serialization;
using Callemex;
using Callemex.Entities;
using Callemex.Entities.Files;

namespace Callemex.Entities
{
    public partial class DeviationSurvey : CallemexEntity, IEntityWithAuditInfo, IEntityWithAuditUserInfo, ICallemexEntitiesWithPackedData
    {
        #region ComplexType Properties

        /// <summary>
        /// Mean of the azimuth statistics group. Its internal setter lets only code in this
        /// assembly assign it, while [DataMember] includes it in data-contract serialization.
        /// </summary>
        [DisplayName("Azimuth Mean")]
        [DataMemberAttribute()]
		public Nullable<double> AzimuthMean
        {
            get
            {
                // The getter passes the property name together with the raw PocoInstance field, so
                // what callers see is whatever GetPropertyValue returns for that pair rather than
                // the field read directly.
                return GetPropertyValue("AzimuthMean", PocoInstance.AzimuthMean);
            }
            internal set
            {
                // The helper receives the name, the value read back through this property's own
                // getter, the incoming value, the raw PocoInstance field and SetPocoAzimuthMean.
                // The leading false and both trailing empty lambdas are the same in every nullable
                // double property of this file, so changing them here alone makes this property
                // behave unlike its siblings.
                ValidateNullableDoubleProperty(false, "AzimuthMean", AzimuthMean, value, PocoInstance.AzimuthMean, SetPocoAzimuthMean, newValue => { }, () => { }
            );
            }
        }
        /// <summary>
        /// Passed as a delegate rather than called, so PocoInstance.AzimuthMean is written only
        /// when the validation helper invokes it. No other code in this file assigns that field.
        /// </summary>
        void SetPocoAzimuthMean(Nullable<double> newValue)
        {
            PocoInstance.AzimuthMean = newValue;
        }

        /// <summary>
        /// Standard deviation of the same azimuth group. It follows the AzimuthMean pattern
        /// exactly; this group has no Min or Max, unlike the Orig groups below.
        /// </summary>
        [DisplayName("Azimuth Standard Deviation")]
        [DataMemberAttribute()]
		public Nullable<double> AzimuthStdDev
        {
            get
            {
                return GetPropertyValue("AzimuthStdDev", PocoInstance.AzimuthStdDev);
            }
            internal set
            {
                ValidateNullableDoubleProperty(false, "AzimuthStdDev", AzimuthStdDev, value, PocoInstance.AzimuthStdDev, SetPocoAzimuthStdDev, newValue => { }, () => { }
            );
            }
        }
        void SetPocoAzimuthStdDev(Nullable<double> newValue)
        {
            PocoInstance.AzimuthStdDev = newValue;
        }

        /// <summary>
        /// The whole property is internal and has no DisplayName, yet it still carries
        /// [DataMember], so it takes part in serialization while staying hidden from outside the
        /// assembly.
        /// </summary>
        [DataMemberAttribute()]
        internal Nullable<Int32> AzimuthStorageFormat
        {
            get
            {
                return GetPropertyValue("AzimuthStorageFormat", PocoInstance.AzimuthStorageFormat);
            }
            set
            {
                // Integer values go through ValidateIntNonReferenceIdProperty, which takes no
                // leading flag and no reset callback, unlike the reference validator used for
                // BoreholeId.
                ValidateIntNonReferenceIdProperty( "AzimuthStorageFormat", AzimuthStorageFormat, value, PocoInstance.AzimuthStorageFormat, SetPocoAzimuthStorageFormat, newValue => { }, () => { }
            );
            }
        }
        void SetPocoAzimuthStorageFormat(Nullable<Int32> newValue)
        {
            PocoInstance.AzimuthStorageFormat = newValue;
        }

        /// <summary>
        /// Nullable, so null and 0 are different stored states. Nothing here derives this count
        /// from the mean or standard deviation, or checks it against them.
        /// </summary>
        [DisplayName("Azimuth Count")]
        [DataMemberAttribute()]
		public Nullable<Int32> AzimuthCount
        {
            get
            {
                return GetPropertyValue("AzimuthCount", PocoInstance.AzimuthCount);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty( "AzimuthCount", AzimuthCount, value, PocoInstance.AzimuthCount, SetPocoAzimuthCount, newValue => { }, () => { }
            );
            }
        }
        void SetPocoAzimuthCount(Nullable<Int32> newValue)
        {
            PocoInstance.AzimuthCount = newValue;
        }

        /// <summary>
        /// Start of the original DX group: Min, Max, Mean, StdDev, a storage format and a count.
        /// Each member is assigned on its own, and no shown code enforces Min &lt;= Mean &lt;= Max,
        /// so such consistency rests entirely with whoever sets them.
        /// </summary>
        [DisplayName("Original DX Min")]
        [DataMemberAttribute()]
		public Nullable<double> OrigDXMin
        {
            get
            {
                // Same getter shape as the azimuth properties: name plus PocoInstance field.
                return GetPropertyValue("OrigDXMin", PocoInstance.OrigDXMin);
            }
            internal set
            {
               // Same helper and arguments as AzimuthMean, apart from the name, the field and
               // SetPocoOrigDXMin.
               ValidateNullableDoubleProperty(false, "OrigDXMin", OrigDXMin, value, PocoInstance.OrigDXMin, SetPocoOrigDXMin, newValue => { }, () => { }
            );
            }
        }
        void SetPocoOrigDXMin(Nullable<double> newValue)
        {
            PocoInstance.OrigDXMin = newValue;
        }

        /// <summary>
        /// Unlike OrigDXMin this property has no DisplayName attribute, so anything that labels
        /// properties through that attribute gets no label here.
        /// </summary>
        [DataMemberAttribute()]
		public Nullable<double> OrigDXMax
        {
            get
            {
                return GetPropertyValue("OrigDXMax", PocoInstance.OrigDXMax);
            }
            internal set
            {
               ValidateNullableDoubleProperty(false, "OrigDXMax", OrigDXMax, value, PocoInstance.OrigDXMax, SetPocoOrigDXMax, newValue => { }, () => { }
            );
            }
        }
        void SetPocoOrigDXMax(Nullable<double> newValue)
        {
            PocoInstance.OrigDXMax = newValue;
        }

        /// <summary>
        /// Mean of the original DX values. It is stored, not computed from Min and Max.
        /// </summary>
        [DataMemberAttribute()]
		public Nullable<double> OrigDXMean
        {
            get
            {
                return GetPropertyValue("OrigDXMean", PocoInstance.OrigDXMean);
            }
            internal set
            {
               ValidateNullableDoubleProperty(false, "OrigDXMean", OrigDXMean, value, PocoInstance.OrigDXMean, SetPocoOrigDXMean, newValue => { }, () => { }
            );
            }
        }
        void SetPocoOrigDXMean(Nullable<double> newValue)
        {
            PocoInstance.OrigDXMean = newValue;
        }

        /// <summary>
        /// Standard deviation for the original DX values, set independently like the rest of the
        /// group.
        /// </summary>
        [DataMemberAttribute()]
		public Nullable<double> OrigDXStdDev
        {
            get
            {
                return GetPropertyValue("OrigDXStdDev", PocoInstance.OrigDXStdDev);
            }
            internal set
            {
               ValidateNullableDoubleProperty(false, "OrigDXStdDev", OrigDXStdDev, value, PocoInstance.OrigDXStdDev, SetPocoOrigDXStdDev, newValue => { }, () => { }
            );
            }
        }
        void SetPocoOrigDXStdDev(Nullable<double> newValue)
        {
            PocoInstance.OrigDXStdDev = newValue;
        }

        /// <summary>
        /// Internal storage format for the original DX group, validated as a plain integer.
        /// </summary>
        [DataMemberAttribute()]
        internal Nullable<Int32> OrigDXStorageFormat
        {
            get
            {
                return GetPropertyValue("OrigDXStorageFormat", PocoInstance.OrigDXStorageFormat);
            }
            set
            {
                ValidateIntNonReferenceIdProperty( "OrigDXStorageFormat", OrigDXStorageFormat, value, PocoInstance.OrigDXStorageFormat, SetPocoOrigDXStorageFormat, newValue => { }, () => { }
            );
            }
        }
        void SetPocoOrigDXStorageFormat(Nullable<Int32> newValue)
        {
            PocoInstance.OrigDXStorageFormat = newValue;
        }

        /// <summary>
        /// Count for the original DX group. It is named OrigCount, not OrigDXCount as the DY and
        /// azimuth groups would suggest, so searches by pattern will miss it.
        /// </summary>
        [DataMemberAttribute()]
		public Nullable<Int32> OrigCount
        {
            get
            {
                return GetPropertyValue("OrigCount", PocoInstance.OrigCount);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty( "OrigCount", OrigCount, value, PocoInstance.OrigCount, SetPocoOrigCount, newValue => { }, () => { }
            );
            }
        }
        void SetPocoOrigCount(Nullable<Int32> newValue)
        {
            PocoInstance.OrigCount = newValue;
        }

        /// <summary>
        /// Start of the original DY group, which mirrors the DX group member for member: Min, Max,
        /// Mean, StdDev, storage format and count.
        /// </summary>
        [DataMemberAttribute()]
		public Nullable<double> OrigDYMin
        {
            get
            {
                return GetPropertyValue("OrigDYMin", PocoInstance.OrigDYMin);
            }
            internal set
            {
               ValidateNullableDoubleProperty(false, "OrigDYMin", OrigDYMin, value, PocoInstance.OrigDYMin, SetPocoOrigDYMin, newValue => { }, () => { }
            );
            }
        }
        void SetPocoOrigDYMin(Nullable<double> newValue)
        {
            PocoInstance.OrigDYMin = newValue;
        }

        /// <summary>
        /// Maximum of the original DY values, with no shown check against OrigDYMin.
        /// </summary>
        [DataMemberAttribute()]
		public Nullable<double> OrigDYMax
        {
            get
            {
                return GetPropertyValue("OrigDYMax", PocoInstance.OrigDYMax);
            }
            internal set
            {
               ValidateNullableDoubleProperty(false, "OrigDYMax", OrigDYMax, value, PocoInstance.OrigDYMax, SetPocoOrigDYMax, newValue => { }, () => { }
            );
            }
        }
        void SetPocoOrigDYMax(Nullable<double> newValue)
        {
            PocoInstance.OrigDYMax = newValue;
        }

        /// <summary>
        /// Mean of the original DY values, stored as given.
        /// </summary>
        [DataMemberAttribute()]
		public Nullable<double> OrigDYMean
        {
            get
            {
                return GetPropertyValue("OrigDYMean", PocoInstance.OrigDYMean);
            }
            internal set
            {
               ValidateNullableDoubleProperty(false, "OrigDYMean", OrigDYMean, value, PocoInstance.OrigDYMean, SetPocoOrigDYMean, newValue => { }, () => { }
            );
            }
        }
        void SetPocoOrigDYMean(Nullable<double> newValue)
        {
            PocoInstance.OrigDYMean = newValue;
        }

        /// <summary>
        /// Standard deviation of the original DY values.
        /// </summary>
        [DataMemberAttribute()]
		public Nullable<double> OrigDYStdDev
        {
            get
            {
                return GetPropertyValue("OrigDYStdDev", PocoInstance.OrigDYStdDev);
            }
            internal set
            {
               ValidateNullableDoubleProperty(false, "OrigDYStdDev", OrigDYStdDev, value, PocoInstance.OrigDYStdDev, SetPocoOrigDYStdDev, newValue => { }, () => { }
            );
            }
        }
        void SetPocoOrigDYStdDev(Nullable<double> newValue)
        {
            PocoInstance.OrigDYStdDev = newValue;
        }

        /// <summary>
        /// Internal storage format for the DY group. Like the other storage formats it has no
        /// public setter or getter.
        /// </summary>
        [DataMemberAttribute()]
        internal Nullable<Int32> OrigDYStorageFormat
        {
            get
            {
                return GetPropertyValue("OrigDYStorageFormat", PocoInstance.OrigDYStorageFormat);
            }
            set
            {
                ValidateIntNonReferenceIdProperty( "OrigDYStorageFormat", OrigDYStorageFormat, value, PocoInstance.OrigDYStorageFormat, SetPocoOrigDYStorageFormat, newValue => { }, () => { }
            );
            }
        }
        void SetPocoOrigDYStorageFormat(Nullable<Int32> newValue)
        {
            PocoInstance.OrigDYStorageFormat = newValue;
        }

        /// <summary>
        /// Count for the DY group. Null and 0 stay distinct, as with the other nullable counts.
        /// </summary>
        [DataMemberAttribute()]
		public Nullable<Int32> OrigDYCount
        {
            get
            {
                return GetPropertyValue("OrigDYCount", PocoInstance.OrigDYCount);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty( "OrigDYCount", OrigDYCount, value, PocoInstance.OrigDYCount, SetPocoOrigDYCount, newValue => { }, () => { }
            );
            }
        }
        void SetPocoOrigDYCount(Nullable<Int32> newValue)
        {
            PocoInstance.OrigDYCount = newValue;
        }

        /// <summary>
        /// Start of the original azimuth group. It is kept separately from AzimuthMean,
        /// AzimuthStdDev and AzimuthCount above, and no shown code copies values between the two
        /// groups.
        /// </summary>
        [DataMemberAttribute()]
		public Nullable<double> OrigAzimuthMin
        {
            get
            {
                return GetPropertyValue("OrigAzimuthMin", PocoInstance.OrigAzimuthMin);
            }
            internal set
            {
               ValidateNullableDoubleProperty(false, "OrigAzimuthMin", OrigAzimuthMin, value, PocoInstance.OrigAzimuthMin, SetPocoOrigAzimuthMin, newValue => { }, () => { }
            );
            }
        }
        void SetPocoOrigAzimuthMin(Nullable<double> newValue)
        {
            PocoInstance.OrigAzimuthMin = newValue;
        }

        /// <summary>
        /// Maximum of the original azimuth values. Nothing here wraps or normalizes the angle
        /// range.
        /// </summary>
        [DataMemberAttribute()]
		public Nullable<double> OrigAzimuthMax
        {
            get
            {
                return GetPropertyValue("OrigAzimuthMax", PocoInstance.OrigAzimuthMax);
            }
            internal set
            {
               ValidateNullableDoubleProperty(false, "OrigAzimuthMax", OrigAzimuthMax, value, PocoInstance.OrigAzimuthMax, SetPocoOrigAzimuthMax, newValue => { }, () => { }
            );
            }
        }
        void SetPocoOrigAzimuthMax(Nullable<double> newValue)
        {
            PocoInstance.OrigAzimuthMax = newValue;
        }

        /// <summary>
        /// Mean of the original azimuth values, stored independently of AzimuthMean.
        /// </summary>
        [DataMemberAttribute()]
		public Nullable<double> OrigAzimuthMean
        {
            get
            {
                return GetPropertyValue("OrigAzimuthMean", PocoInstance.OrigAzimuthMean);
            }
            internal set
            {
               ValidateNullableDoubleProperty(false, "OrigAzimuthMean", OrigAzimuthMean, value, PocoInstance.OrigAzimuthMean, SetPocoOrigAzimuthMean, newValue => { }, () => { }
            );
            }
        }
        void SetPocoOrigAzimuthMean(Nullable<double> newValue)
        {
            PocoInstance.OrigAzimuthMean = newValue;
        }

        /// <summary>
        /// Standard deviation of the original azimuth values.
        /// </summary>
        [DataMemberAttribute()]
		public Nullable<double> OrigAzimuthStdDev
        {
            get
            {
                return GetPropertyValue("OrigAzimuthStdDev", PocoInstance.OrigAzimuthStdDev);
            }
            internal set
            {
               ValidateNullableDoubleProperty(false, "OrigAzimuthStdDev", OrigAzimuthStdDev, value, PocoInstance.OrigAzimuthStdDev, SetPocoOrigAzimuthStdDev, newValue => { }, () => { }
            );
            }
        }
        void SetPocoOrigAzimuthStdDev(Nullable<double> newValue)
        {
            PocoInstance.OrigAzimuthStdDev = newValue;
        }

        /// <summary>
        /// Internal storage format for the original azimuth group.
        /// </summary>
        [DataMemberAttribute()]
        internal Nullable<Int32> OrigAzimuthStorageFormat
        {
            get
            {
                return GetPropertyValue("OrigAzimuthStorageFormat", PocoInstance.OrigAzimuthStorageFormat);
            }
            set
            {
                ValidateIntNonReferenceIdProperty( "OrigAzimuthStorageFormat", OrigAzimuthStorageFormat, value, PocoInstance.OrigAzimuthStorageFormat, SetPocoOrigAzimuthStorageFormat, newValue => { }, () => { }
            );
            }
        }
        void SetPocoOrigAzimuthStorageFormat(Nullable<Int32> newValue)
        {
            PocoInstance.OrigAzimuthStorageFormat = newValue;
        }

        /// <summary>
        /// Count for the original azimuth group, separate from AzimuthCount and AzimuthTagsCount.
        /// </summary>
        [DataMemberAttribute()]
		public Nullable<Int32> OrigAzimuthCount
        {
            get
            {
                return GetPropertyValue("OrigAzimuthCount", PocoInstance.OrigAzimuthCount);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty( "OrigAzimuthCount", OrigAzimuthCount, value, PocoInstance.OrigAzimuthCount, SetPocoOrigAzimuthCount, newValue => { }, () => { }
            );
            }
        }
        void SetPocoOrigAzimuthCount(Nullable<Int32> newValue)
        {
            PocoInstance.OrigAzimuthCount = newValue;
        }

        /// <summary>
        /// The byte array behind ICallemexEntitiesWithPackedData. It is validated by
        /// ValidateBinaryProperty, which takes no leading flag, and nothing in this file interprets
        /// its contents.
        /// </summary>
        [DataMemberAttribute()]
		public Byte[] PackedData
        {
            get
            {
                return GetPropertyValue("PackedData", PocoInstance.PackedData);
            }
            internal set
            {
                // The current and incoming arrays are handed over as references. Any comparison of
                // their contents happens inside the helper, not here.
                ValidateBinaryProperty("PackedData", PackedData, value, PocoInstance.PackedData, SetPocoPackedData, newValue => { }, () => { }
            );
            }
        }
        /// <summary>
        /// Assigns the array it receives to PocoInstance without copying it, so a caller's later
        /// changes to that same array object would show through PocoInstance.
        /// </summary>
        void SetPocoPackedData(Byte[] newValue)
        {
            PocoInstance.PackedData = newValue;
        }
        #endregion
        #region Primitive Properties

        /// <summary>
        /// First of ten nullable tag counts, one each for X, Y, DX, DY, MD, TVD, TVDSeismic,
        /// Subsea, Inclination and Azimuth. All of them use the same integer helper and internal
        /// setter. None has a DisplayName, and nothing in this file ties them to the statistics
        /// counts.
        /// </summary>
        [DataMemberAttribute()]
        public Nullable<Int32> XTagsCount
        {
            get
            {
                return GetPropertyValue("XTagsCount", PocoInstance.XTagsCount);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("XTagsCount", XTagsCount, value, PocoInstance.XTagsCount, SetPocoXTagsCount, newValue => { }, () => { }
            );
            }
        }
        void SetPocoXTagsCount(Nullable<Int32> newValue)
        {
            PocoInstance.XTagsCount = newValue;
        }

        /// <summary>
        /// Tag count for Y, following the XTagsCount pattern.
        /// </summary>
        [DataMemberAttribute()]
        public Nullable<Int32> YTagsCount
        {
            get
            {
                return GetPropertyValue("YTagsCount", PocoInstance.YTagsCount);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("YTagsCount", YTagsCount, value, PocoInstance.YTagsCount, SetPocoYTagsCount, newValue => { }, () => { }
            );
            }
        }
        void SetPocoYTagsCount(Nullable<Int32> newValue)
        {
            PocoInstance.YTagsCount = newValue;
        }

        /// <summary>
        /// Tag count for DX. It is separate from OrigCount in the DX statistics group.
        /// </summary>
        [DataMemberAttribute()]
        public Nullable<Int32> DXTagsCount
        {
            get
            {
                return GetPropertyValue("DXTagsCount", PocoInstance.DXTagsCount);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("DXTagsCount", DXTagsCount, value, PocoInstance.DXTagsCount, SetPocoDXTagsCount, newValue => { }, () => { }
            );
            }
        }
        void SetPocoDXTagsCount(Nullable<Int32> newValue)
        {
            PocoInstance.DXTagsCount = newValue;
        }

        /// <summary>
        /// Tag count for DY, separate from OrigDYCount.
        /// </summary>
        [DataMemberAttribute()]
        public Nullable<Int32> DYTagsCount
        {
            get
            {
                return GetPropertyValue("DYTagsCount", PocoInstance.DYTagsCount);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("DYTagsCount", DYTagsCount, value, PocoInstance.DYTagsCount, SetPocoDYTagsCount, newValue => { }, () => { }
            );
            }
        }
        void SetPocoDYTagsCount(Nullable<Int32> newValue)
        {
            PocoInstance.DYTagsCount = newValue;
        }

        /// <summary>
        /// Tag count for MD. No statistics group in this file has a matching count.
        /// </summary>
        [DataMemberAttribute()]
        public Nullable<Int32> MDTagsCount
        {
            get
            {
                return GetPropertyValue("MDTagsCount", PocoInstance.MDTagsCount);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("MDTagsCount", MDTagsCount, value, PocoInstance.MDTagsCount, SetPocoMDTagsCount, newValue => { }, () => { }
            );
            }
        }
        void SetPocoMDTagsCount(Nullable<Int32> newValue)
        {
            PocoInstance.MDTagsCount = newValue;
        }

        /// <summary>
        /// Tag count for TVD.
        /// </summary>
        [DataMemberAttribute()]
        public Nullable<Int32> TVDTagsCount
        {
            get
            {
                return GetPropertyValue("TVDTagsCount", PocoInstance.TVDTagsCount);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("TVDTagsCount", TVDTagsCount, value, PocoInstance.TVDTagsCount, SetPocoTVDTagsCount, newValue => { }, () => { }
            );
            }
        }
        void SetPocoTVDTagsCount(Nullable<Int32> newValue)
        {
            PocoInstance.TVDTagsCount = newValue;
        }

        /// <summary>
        /// Tag count for TVDSeismic, a separate field from TVDTagsCount.
        /// </summary>
        [DataMemberAttribute()]
        public Nullable<Int32> TVDSeismicTagsCount
        {
            get
            {
                return GetPropertyValue("TVDSeismicTagsCount", PocoInstance.TVDSeismicTagsCount);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("TVDSeismicTagsCount", TVDSeismicTagsCount, value, PocoInstance.TVDSeismicTagsCount, SetPocoTVDSeismicTagsCount, newValue => { }, () => { }
            );
            }
        }
        void SetPocoTVDSeismicTagsCount(Nullable<Int32> newValue)
        {
            PocoInstance.TVDSeismicTagsCount = newValue;
        }

        /// <summary>
        /// Tag count for Subsea.
        /// </summary>
        [DataMemberAttribute()]
        public Nullable<Int32> SubseaTagsCount
        {
            get
            {
                return GetPropertyValue("SubseaTagsCount", PocoInstance.SubseaTagsCount);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("SubseaTagsCount", SubseaTagsCount, value, PocoInstance.SubseaTagsCount, SetPocoSubseaTagsCount, newValue => { }, () => { }
            );
            }
        }
        void SetPocoSubseaTagsCount(Nullable<Int32> newValue)
        {
            PocoInstance.SubseaTagsCount = newValue;
        }

        /// <summary>
        /// Tag count for Inclination.
        /// </summary>
        [DataMemberAttribute()]
        public Nullable<Int32> InclinationTagsCount
        {
            get
            {
                return GetPropertyValue("InclinationTagsCount", PocoInstance.InclinationTagsCount);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("InclinationTagsCount", InclinationTagsCount, value, PocoInstance.InclinationTagsCount, SetPocoInclinationTagsCount, newValue => { }, () => { }
            );
            }
        }
        void SetPocoInclinationTagsCount(Nullable<Int32> newValue)
        {
            PocoInstance.InclinationTagsCount = newValue;
        }

        /// <summary>
        /// Tag count for Azimuth. It is a different field from AzimuthCount and OrigAzimuthCount,
        /// and no code here keeps them equal.
        /// </summary>
        [DataMemberAttribute()]
        public Nullable<Int32> AzimuthTagsCount
        {
            get
            {
                return GetPropertyValue("AzimuthTagsCount", PocoInstance.AzimuthTagsCount);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("AzimuthTagsCount", AzimuthTagsCount, value, PocoInstance.AzimuthTagsCount, SetPocoAzimuthTagsCount, newValue => { }, () => { }
            );
            }
        }
        void SetPocoAzimuthTagsCount(Nullable<Int32> newValue)
        {
            PocoInstance.AzimuthTagsCount = newValue;
        }

        /// <summary>
        /// Non-nullable foreign key with a public setter: the one statistics-free property that
        /// outside code can change besides DeviationSurveyType.
        /// </summary>
        [DisplayName("Borehole Id")]
        [DataMemberAttribute()]
        public Int32 BoreholeId
        {
            get
            {
                return GetPropertyValue("BoreholeId", PocoInstance.BoreholeId);
            }
            set
            {
                // Cleared on every assignment and before validation runs, so it is reset even when
                // the value is unchanged or the helper rejects it.
                _dbCompositeKeysString = null;
                // The reference-id validator takes one more callback than the other helpers: it
                // receives the new Id and forwards it to ResetBorehole.
                ValidateIntReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, SetPocoBoreholeId, newValue => { }, () => { }
            , id => { ResetBorehole(id); });
            }
        }
        void SetPocoBoreholeId(Int32 newValue)
        {
            PocoInstance.BoreholeId = newValue;
        }

        /// <summary>
        /// Decides whether the loaded Borehole must be dropped after the Id changes, so the
        /// navigation property does not keep pointing at a different row than BoreholeId.
        /// </summary>
        private void ResetBorehole(Int32 newValue)
        {
            // While IsDeserializing is set, the method returns at once and Borehole stays as it
            // is, even if its Id differs from the new value.
            if (IsDeserializing)
            {
                return;
            }
            // Acts only when a Borehole is loaded and its Id differs from the new value. If the
            // Ids already match, or no Borehole is set, nothing changes.
            if (Borehole != null && 
                Borehole.Id != newValue)
            {
                // Example: Borehole.Id 5 and newValue 7 gives 5 > 0, so Borehole becomes null.
                // With a non-positive Borehole.Id, the Borehole is kept only if newValue.IsNull()
                // returns true.
                if (Borehole.Id > 0 || !newValue.IsNull())
                {
                    Borehole = null;
                }
            }
        }

        /// <summary>
        /// String survey type with a public setter. ValidateStringProperty receives the same true,
        /// 255, false arguments as CreateBy.
        /// </summary>
        [DataMemberAttribute()]
        public String DeviationSurveyType
        {
            get
            {
                return GetPropertyValue("DeviationSurveyType", PocoInstance.DeviationSurveyType);
            }
            set
            {
                ValidateStringProperty("DeviationSurveyType", DeviationSurveyType, value, PocoInstance.DeviationSurveyType, true, 255, false, SetPocoDeviationSurveyType, newValue => { }, () => { }
            );
            }
        }
        void SetPocoDeviationSurveyType(String newValue)
        {
            PocoInstance.DeviationSurveyType = newValue;
        }

        /// <summary>
        /// Nullable integer type field with an internal setter. No shown code keeps it in step with
        /// the DeviationSurveyType string.
        /// </summary>
        [DataMemberAttribute()]
        public Nullable<Int32> DeviationSurveyPrimaryType
        {
            get
            {
                return GetPropertyValue("DeviationSurveyPrimaryType", PocoInstance.DeviationSurveyPrimaryType);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty( "DeviationSurveyPrimaryType", DeviationSurveyPrimaryType, value, PocoInstance.DeviationSurveyPrimaryType, SetPocoDeviationSurveyPrimaryType, newValue => { }, () => { }
            );
            }
        }
        void SetPocoDeviationSurveyPrimaryType(Nullable<Int32> newValue)
        {
            PocoInstance.DeviationSurveyPrimaryType = newValue;
        }
        /// <summary>
        /// Audit creation date, one of the fields behind IEntityWithAuditInfo, validated by
        /// ValidateDateTimeProperty. Its setter is internal, so it can only be assigned inside the
        /// assembly.
        /// </summary>
        [DisplayName("Create date.")]
        [DataMemberAttribute()]
		public Nullable<System.DateTime> CreateDate
        {
            get
            {
                return GetPropertyValue("CreateDate", PocoInstance.CreateDate);
            }
            internal set
            {
               // Same argument shape as the numeric helpers: name, current value, new value, raw
               // field and SetPocoCreateDate.
               ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, newValue => { }, () => { }
            );
            }
        }
        void SetPocoCreateDate(Nullable<System.DateTime> newValue)
        {
            PocoInstance.CreateDate = newValue;
        }

        /// <summary>
        /// Creating user for IEntityWithAuditUserInfo. The string helper gets the same flag and 255
        /// arguments used for DeviationSurveyType.
        /// </summary>
        [DisplayName("Entity's creating user.")]
        [DataMemberAttribute()]
		public String CreateBy
        {
            get
            {
                return GetPropertyValue("CreateBy", PocoInstance.CreateBy);
            }
            internal set
            {
                ValidateStringProperty("CreateBy", CreateBy, value, PocoInstance.CreateBy, true, 255, false, SetPocoCreateBy, newValue => { }, () => { }
            );
            }
        }
        void SetPocoCreateBy(String newValue)
        {
            PocoInstance.CreateBy = newValue;
        }

        /// <summary>
        /// Last modification date. No setter in this file updates it when another property changes,
        /// so whatever fills it lies outside this file.
        /// </summary>
        [DisplayName("Entity's last modified date.")]
        [DataMemberAttribute()]
		public Nullable<System.DateTime> LastModifyDate
        {
            get
            {
                return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate);
            }
            internal set
            {
               // Validated with the same DateTime helper and empty callbacks as CreateDate.
               ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, newValue => { }, () => { }
            );
            }
        }
        void SetPocoLastModifyDate(Nullable<System.DateTime> newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }
        #endregion
    }
}
