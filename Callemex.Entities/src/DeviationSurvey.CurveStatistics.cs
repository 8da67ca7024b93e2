/*
 * Exposes per-curve summary statistics of a DeviationSurvey entity as properties over fields of
 * the shared PocoInstance: minimum, maximum, mean, standard deviation, count and an internal
 * storage-format code for the DY, MD, TVD, TVD Seismic, Subsea and Inclination curves, plus
 * minimum and maximum for Azimuth. Every getter goes through the base GetPropertyValue with the
 * property's name and the matching POCO field. Every setter goes through one of two base
 * validators, handing over the name, the current value read back through the getter, the proposed
 * value, the POCO field and a private SetPoco method as the write callback. Within this file the
 * POCO is the only store these properties share, and it is written only from those callbacks.
 * Setters are internal, so code outside the assembly can read the statistics but not assign them.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Callemex.Entities.Files;
using GARRALIN.Kingdom.POCO;

namespace Callemex.Entities
{
  /// <summary>
  /// DeviationSurvey entity
  /// </summary>
  public partial class DeviationSurvey : CallemexEntity, Callemex.Data.Objects.IEntityWithAuditInfo, Callemex.Data.Objects.IEntityWithAuditUserInfo, ICallemexEntitiesWithPackedData
  {
    #region Base

      #region DY
      /// <summary>
      /// Lowest DY value recorded for the survey; null is a valid state because the property is
      /// Nullable&lt;Double&gt;. DataMember includes it in data-contract serialization, and
      /// DisplayName supplies the label shown wherever component-model metadata is read.
      /// </summary>
      [DataMember]
      [DisplayName("DY Min")]
      public Nullable<Double> DYMin
      {
          // The getter never reads PocoInstance.DYMin directly; it passes the string key and the
          // POCO field to GetPropertyValue, which decides what is returned. The literal must stay
          // identical to the property name when renaming, because nameof is not used here.
          get { return GetPropertyValue<Nullable<Double>>("DYMin", PocoInstance.DYMin); }
          internal set
          {
              // The current value is read back through the DYMin getter before validation, so the
              // validator sees the same value callers see. Example: assigning 12.5 while DYMin is
              // null passes "DYMin", null, 12.5, the POCO field and SetPocoDYMin;
              // PocoInstance.DYMin changes only if the validator invokes that callback.
              ValidateNullableDoubleProperty(false, "DYMin", DYMin, value, PocoInstance.DYMin, SetPocoDYMin);
          }
      }
      /// <summary>
      /// Write callback for DYMin and the only place in this file that assigns PocoInstance.DYMin;
      /// it does no checking of its own and relies on the validator calling it.
      /// </summary>
      private void SetPocoDYMin(Nullable<Double> newValue)
      {
          PocoInstance.DYMin = newValue;
      }

      /// <summary>
      /// Highest DY value; uses the same getter, validator and callback pattern as DYMin, with the
      /// leading false argument to the double validator.
      /// </summary>
      [DataMember]
      [DisplayName("DY Max")]
      public Nullable<Double> DYMax
      {
          get { return GetPropertyValue<Nullable<Double>>("DYMax", PocoInstance.DYMax); }
          internal set
          {
              ValidateNullableDoubleProperty(false, "DYMax", DYMax, value, PocoInstance.DYMax, SetPocoDYMax);
          }
      }
      private void SetPocoDYMax(Nullable<Double> newValue)
      {
          PocoInstance.DYMax = newValue;
      }

      /// <summary>
      /// Arithmetic mean of the DY values, stored as given; nothing in this class derives it from
      /// DYMin, DYMax or DYCount.
      /// </summary>
      [DataMember]
      [DisplayName("DY Mean")]
      public Nullable<Double> DYMean
      {
          get { return GetPropertyValue<Nullable<Double>>("DYMean", PocoInstance.DYMean); }
          internal set
          {
              ValidateNullableDoubleProperty(false, "DYMean", DYMean, value, PocoInstance.DYMean, SetPocoDYMean);
          }
      }
      private void SetPocoDYMean(Nullable<Double> newValue)
      {
          PocoInstance.DYMean = newValue;
      }

      /// <summary>
      /// Standard deviation of the DY values; like the other statistics it is only stored and
      /// validated here, never computed.
      /// </summary>
      [DataMember]
      [DisplayName("DY standard deviation")]
      public Nullable<Double> DYStdDev
      {
          get { return GetPropertyValue<Nullable<Double>>("DYStdDev", PocoInstance.DYStdDev); }
          internal set
          {
              ValidateNullableDoubleProperty(false, "DYStdDev", DYStdDev, value, PocoInstance.DYStdDev, SetPocoDYStdDev);
          }
      }
      private void SetPocoDYStdDev(Nullable<Double> newValue)
      {
          PocoInstance.DYStdDev = newValue;
      }

      /// <summary>
      /// Internal in both directions, so only code in this assembly can read or set it, and it has
      /// no DisplayName, so it carries no display label. DataMember still puts it in data-contract
      /// serialization even though it is not public.
      /// </summary>
      [DataMember]
      internal Nullable<Int32> DYStorageFormat
      {
          get { return GetPropertyValue<Nullable<Int32>>("DYStorageFormat", PocoInstance.DYStorageFormat); }
          set
          {
              // Integer properties use ValidateIntNonReferenceIdProperty instead of the double
              // validator and take no leading boolean argument; the argument order is otherwise
              // the same: name, current value, new value, POCO field, callback.
              ValidateIntNonReferenceIdProperty("DYStorageFormat", DYStorageFormat, value, PocoInstance.DYStorageFormat, SetPocoDYStorageFormat);
          }
      }
      /// <summary>
      /// Write callback for DYStorageFormat, handed to the integer validator.
      /// </summary>
      private void SetPocoDYStorageFormat(Nullable<Int32> newValue)
      {
          PocoInstance.DYStorageFormat = newValue;
      }

      /// <summary>
      /// Number of DY values behind the statistics, as a nullable integer; its public getter pairs
      /// with an internal setter, unlike the storage format above it.
      /// </summary>
      [DataMember]
      [DisplayName("DY Count")]
      public Nullable<Int32> DYCount
      {
          get { return GetPropertyValue<Nullable<Int32>>("DYCount", PocoInstance.DYCount); }
          internal set
          {
              // Same integer validator as DYStorageFormat, so a count and a format code are
              // checked the same way by this class.
              ValidateIntNonReferenceIdProperty("DYCount", DYCount, value, PocoInstance.DYCount, SetPocoDYCount);
          }
      }
      private void SetPocoDYCount(Nullable<Int32> newValue)
      {
          PocoInstance.DYCount = newValue;
      }
      #endregion DY

      #region MD
      /// <summary>
      /// MD statistics repeat the DY layout: four nullable doubles, an internal storage format and
      /// a count, each pairing a validated property with a private SetPoco callback.
      /// </summary>
      [DataMember]
      [DisplayName("MD Min")]
      public Nullable<Double> MDMin
      {
          get { return GetPropertyValue<Nullable<Double>>("MDMin", PocoInstance.MDMin); }
          internal set
          {
              // The double validator receives the same leading false argument here as in every
              // other double setter in this file.
              ValidateNullableDoubleProperty(false, "MDMin", MDMin, value, PocoInstance.MDMin, SetPocoMDMin);
          }
      }
      private void SetPocoMDMin(Nullable<Double> newValue)
      {
          PocoInstance.MDMin = newValue;
      }

      /// <summary>
      /// Highest MD value; stored independently of MDMin, and no ordering between the two is
      /// enforced in this class.
      /// </summary>
      [DataMember]
      [DisplayName("MD Max")]
      public Nullable<Double> MDMax
      {
          get { return GetPropertyValue<Nullable<Double>>("MDMax", PocoInstance.MDMax); }
          internal set
          {
              ValidateNullableDoubleProperty(false, "MDMax", MDMax, value, PocoInstance.MDMax, SetPocoMDMax);
          }
      }
      private void SetPocoMDMax(Nullable<Double> newValue)
      {
          PocoInstance.MDMax = newValue;
      }

      /// <summary>
      /// Mean MD value, passed through GetPropertyValue like the rest of this group.
      /// </summary>
      [DataMember]
      [DisplayName("MD Mean")]
      public Nullable<Double> MDMean
      {
          get { return GetPropertyValue<Nullable<Double>>("MDMean", PocoInstance.MDMean); }
          internal set
          {
              ValidateNullableDoubleProperty(false, "MDMean", MDMean, value, PocoInstance.MDMean, SetPocoMDMean);
          }
      }
      private void SetPocoMDMean(Nullable<Double> newValue)
      {
          PocoInstance.MDMean = newValue;
      }

      /// <summary>
      /// Standard deviation of MD values, stored without derivation here.
      /// </summary>
      [DataMember]
      [DisplayName("MD standard deviation")]
      public Nullable<Double> MDStdDev
      {
          get { return GetPropertyValue<Nullable<Double>>("MDStdDev", PocoInstance.MDStdDev); }
          internal set
          {
              ValidateNullableDoubleProperty(false, "MDStdDev", MDStdDev, value, PocoInstance.MDStdDev, SetPocoMDStdDev);
          }
      }
      private void SetPocoMDStdDev(Nullable<Double> newValue)
      {
          PocoInstance.MDStdDev = newValue;
      }

      /// <summary>
      /// Unlike the DY, TVD Seismic and Inclination storage formats, this internal property carries
      /// a DisplayName.
      /// </summary>
      [DataMember]
      [DisplayName("MD Storage Format")]
      internal Nullable<Int32> MDStorageFormat
      {
          get { return GetPropertyValue<Nullable<Int32>>("MDStorageFormat", PocoInstance.MDStorageFormat); }
          set
          {
              // Validated with the integer validator and written through SetPocoMDStorageFormat.
              ValidateIntNonReferenceIdProperty("MDStorageFormat", MDStorageFormat, value, PocoInstance.MDStorageFormat, SetPocoMDStorageFormat);
          }
      }
      private void SetPocoMDStorageFormat(Nullable<Int32> newValue)
      {
          PocoInstance.MDStorageFormat = newValue;
      }

      /// <summary>
      /// Count of MD values; a public getter with an internal setter.
      /// </summary>
      [DataMember]
      [DisplayName("MD Count")]
      public Nullable<Int32> MDCount
      {
          get { return GetPropertyValue<Nullable<Int32>>("MDCount", PocoInstance.MDCount); }
          internal set
          {
              ValidateIntNonReferenceIdProperty("MDCount", MDCount, value, PocoInstance.MDCount, SetPocoMDCount);
          }
      }
      private void SetPocoMDCount(Nullable<Int32> newValue)
      {
          PocoInstance.MDCount = newValue;
      }
      #endregion MD

      #region TVD
      /// <summary>
      /// TVD statistics follow the same six-member layout and the same getter and validator calls
      /// as DY and MD.
      /// </summary>
      [DataMember]
      [DisplayName("TVD Min")]
      public Nullable<Double> TVDMin
      {
          get { return GetPropertyValue<Nullable<Double>>("TVDMin", PocoInstance.TVDMin); }
          internal set
          {
              ValidateNullableDoubleProperty(false, "TVDMin", TVDMin, value, PocoInstance.TVDMin, SetPocoTVDMin);
          }
      }
      private void SetPocoTVDMin(Nullable<Double> newValue)
      {
          PocoInstance.TVDMin = newValue;
      }

      /// <summary>
      /// Highest TVD value; no ordering against TVDMin is enforced in this class.
      /// </summary>
      [DataMember]
      [DisplayName("TVD Max")]
      public Nullable<Double> TVDMax
      {
          get { return GetPropertyValue<Nullable<Double>>("TVDMax", PocoInstance.TVDMax); }
          internal set
          {
              ValidateNullableDoubleProperty(false, "TVDMax", TVDMax, value, PocoInstance.TVDMax, SetPocoTVDMax);
          }
      }
      private void SetPocoTVDMax(Nullable<Double> newValue)
      {
          PocoInstance.TVDMax = newValue;
      }

      [DataMember]
      [DisplayName("TVD Mean")]
      public Nullable<Double> TVDMean
      {
          get { return GetPropertyValue<Nullable<Double>>("TVDMean", PocoInstance.TVDMean); }
          internal set
          {
              ValidateNullableDoubleProperty(false, "TVDMean", TVDMean, value, PocoInstance.TVDMean, SetPocoTVDMean);
          }
      }
      private void SetPocoTVDMean(Nullable<Double> newValue)
      {
          PocoInstance.TVDMean = newValue;
      }

      /// <summary>
      /// Standard deviation of TVD values, stored as given.
      /// </summary>
      [DataMember]
      [DisplayName("TVD standard deviation")]
      public Nullable<Double> TVDStdDev
      {
          get { return GetPropertyValue<Nullable<Double>>("TVDStdDev", PocoInstance.TVDStdDev); }
          internal set
          {
              ValidateNullableDoubleProperty(false, "TVDStdDev", TVDStdDev, value, PocoInstance.TVDStdDev, SetPocoTVDStdDev);
          }
      }
      private void SetPocoTVDStdDev(Nullable<Double> newValue)
      {
          PocoInstance.TVDStdDev = newValue;
      }

      /// <summary>
      /// Internal storage-format code for TVD; like MDStorageFormat it has a DisplayName even
      /// though it is not public.
      /// </summary>
      [DataMember]
      [DisplayName("TVD Storage Format")]
      internal Nullable<Int32> TVDStorageFormat
      {
          get { return GetPropertyValue<Nullable<Int32>>("TVDStorageFormat", PocoInstance.TVDStorageFormat); }
          set
          {
              ValidateIntNonReferenceIdProperty("TVDStorageFormat", TVDStorageFormat, value, PocoInstance.TVDStorageFormat, SetPocoTVDStorageFormat);
          }
      }
      private void SetPocoTVDStorageFormat(Nullable<Int32> newValue)
      {
          PocoInstance.TVDStorageFormat = newValue;
      }

      /// <summary>
      /// Count of TVD values, validated as a nullable integer.
      /// </summary>
      [DataMember]
      [DisplayName("TVD Count")]
      public Nullable<Int32> TVDCount
      {
          get { return GetPropertyValue<Nullable<Int32>>("TVDCount", PocoInstance.TVDCount); }
          internal set
          {
              ValidateIntNonReferenceIdProperty("TVDCount", TVDCount, value, PocoInstance.TVDCount, SetPocoTVDCount);
          }
      }
      private void SetPocoTVDCount(Nullable<Int32> newValue)
      {
          PocoInstance.TVDCount = newValue;
      }
      #endregion TVD

      #region TVD Seismic
      /// <summary>
      /// TVD Seismic statistics are kept in their own POCO fields, separate from the TVD group,
      /// with the same layout.
      /// </summary>
      [DataMember]
      [DisplayName("TVD Seismic Min")]
      public Nullable<Double> TVDSeismicMin
      {
          get { return GetPropertyValue<Nullable<Double>>("TVDSeismicMin", PocoInstance.TVDSeismicMin); }
          internal set
          {
              ValidateNullableDoubleProperty(false, "TVDSeismicMin", TVDSeismicMin, value, PocoInstance.TVDSeismicMin, SetPocoTVDSeismicMin);
          }
      }
      private void SetPocoTVDSeismicMin(Nullable<Double> newValue)
      {
          PocoInstance.TVDSeismicMin = newValue;
      }

      [DataMember]
      [DisplayName("TVD Seismic Max")]
      public Nullable<Double> TVDSeismicMax
      {
          get { return GetPropertyValue<Nullable<Double>>("TVDSeismicMax", PocoInstance.TVDSeismicMax); }
          internal set
          {
              ValidateNullableDoubleProperty(false, "TVDSeismicMax", TVDSeismicMax, value, PocoInstance.TVDSeismicMax, SetPocoTVDSeismicMax);
          }
      }
      private void SetPocoTVDSeismicMax(Nullable<Double> newValue)
      {
          PocoInstance.TVDSeismicMax = newValue;
      }

      [DataMember]
      [DisplayName("TVD Seismic Mean")]
      public Nullable<Double> TVDSeismicMean
      {
          get { return GetPropertyValue<Nullable<Double>>("TVDSeismicMean", PocoInstance.TVDSeismicMean); }
          internal set
          {
              ValidateNullableDoubleProperty(false, "TVDSeismicMean", TVDSeismicMean, value, PocoInstance.TVDSeismicMean, SetPocoTVDSeismicMean);
          }
      }
      private void SetPocoTVDSeismicMean(Nullable<Double> newValue)
      {
          PocoInstance.TVDSeismicMean = newValue;
      }

      /// <summary>
      /// This DisplayName capitalises Standard Deviation, while the DY, MD, TVD and Subsea labels
      /// use lowercase.
      /// </summary>
      [DataMember]
      [DisplayName("TVD Seismic Standard Deviation")]
      public Nullable<Double> TVDSeismicStdDev
      {
          get { return GetPropertyValue<Nullable<Double>>("TVDSeismicStdDev", PocoInstance.TVDSeismicStdDev); }
          internal set
          {
              ValidateNullableDoubleProperty(false, "TVDSeismicStdDev", TVDSeismicStdDev, value, PocoInstance.TVDSeismicStdDev, SetPocoTVDSeismicStdDev);
          }
      }
      private void SetPocoTVDSeismicStdDev(Nullable<Double> newValue)
      {
          PocoInstance.TVDSeismicStdDev = newValue;
      }

      /// <summary>
      /// Internal storage format for TVD Seismic with no DisplayName, matching the DY and
      /// Inclination variants.
      /// </summary>
      [DataMember]
      internal Nullable<Int32> TVDSeismicStorageFormat
      {
          get { return GetPropertyValue<Nullable<Int32>>("TVDSeismicStorageFormat", PocoInstance.TVDSeismicStorageFormat); }
          set
          {
              ValidateIntNonReferenceIdProperty("TVDSeismicStorageFormat", TVDSeismicStorageFormat, value, PocoInstance.TVDSeismicStorageFormat, SetPocoTVDSeismicStorageFormat);
          }
      }
      private void SetPocoTVDSeismicStorageFormat(Nullable<Int32> newValue)
      {
          PocoInstance.TVDSeismicStorageFormat = newValue;
      }

      /// <summary>
      /// Count of TVD Seismic values; a public getter with an internal, validated setter.
      /// </summary>
      [DataMember]
      [DisplayName("TVD Seismic Count")]
      public Nullable<Int32> TVDSeismicCount
      {
          get { return GetPropertyValue<Nullable<Int32>>("TVDSeismicCount", PocoInstance.TVDSeismicCount); }
          internal set
          {
              ValidateIntNonReferenceIdProperty("TVDSeismicCount", TVDSeismicCount, value, PocoInstance.TVDSeismicCount, SetPocoTVDSeismicCount);
          }
      }
      private void SetPocoTVDSeismicCount(Nullable<Int32> newValue)
      {
          PocoInstance.TVDSeismicCount = newValue;
      }
      #endregion TVD Seismic

      #region Subsea
      /// <summary>
      /// Subsea statistics repeat the same pattern, each member keyed by its own name string and
      /// POCO field.
      /// </summary>
      [DataMember]
      [DisplayName("Subsea Min")]
      public Nullable<Double> SubseaMin
      {
          get { return GetPropertyValue<Nullable<Double>>("SubseaMin", PocoInstance.SubseaMin); }
          internal set
          {
              ValidateNullableDoubleProperty(false, "SubseaMin", SubseaMin, value, PocoInstance.SubseaMin, SetPocoSubseaMin);
          }
      }
      private void SetPocoSubseaMin(Nullable<Double> newValue)
      {
          PocoInstance.SubseaMin = newValue;
      }

      [DataMember]
      [DisplayName("Subsea Max")]
      public Nullable<Double> SubseaMax
      {
          get { return GetPropertyValue<Nullable<Double>>("SubseaMax", PocoInstance.SubseaMax); }
          internal set
          {
              ValidateNullableDoubleProperty(false, "SubseaMax", SubseaMax, value, PocoInstance.SubseaMax, SetPocoSubseaMax);
          }
      }
      private void SetPocoSubseaMax(Nullable<Double> newValue)
      {
          PocoInstance.SubseaMax = newValue;
      }

      [DataMember]
      [DisplayName("Subsea Mean")]
      public Nullable<Double> SubseaMean
      {
          get { return GetPropertyValue<Nullable<Double>>("SubseaMean", PocoInstance.SubseaMean); }
          internal set
          {
              ValidateNullableDoubleProperty(false, "SubseaMean", SubseaMean, value, PocoInstance.SubseaMean, SetPocoSubseaMean);
          }
      }
      private void SetPocoSubseaMean(Nullable<Double> newValue)
      {
          PocoInstance.SubseaMean = newValue;
      }

      /// <summary>
      /// Standard deviation of Subsea values; the label uses lowercase standard deviation.
      /// </summary>
      [DataMember]
      [DisplayName("Subsea standard deviation")]
      public Nullable<Double> SubseaStdDev
      {
          get { return GetPropertyValue<Nullable<Double>>("SubseaStdDev", PocoInstance.SubseaStdDev); }
          internal set
          {
              ValidateNullableDoubleProperty(false, "SubseaStdDev", SubseaStdDev, value, PocoInstance.SubseaStdDev, SetPocoSubseaStdDev);
          }
      }
      private void SetPocoSubseaStdDev(Nullable<Double> newValue)
      {
          PocoInstance.SubseaStdDev = newValue;
      }

      /// <summary>
      /// Internal Subsea storage format; it carries a DisplayName like the MD and TVD variants.
      /// </summary>
      [DataMember]
      [DisplayName("Subsea Storage Format")]
      internal Nullable<Int32> SubseaStorageFormat
      {
          get { return GetPropertyValue<Nullable<Int32>>("SubseaStorageFormat", PocoInstance.SubseaStorageFormat); }
          set
          {
              ValidateIntNonReferenceIdProperty("SubseaStorageFormat", SubseaStorageFormat, value, PocoInstance.SubseaStorageFormat, SetPocoSubseaStorageFormat);
          }
      }
      private void SetPocoSubseaStorageFormat(Nullable<Int32> newValue)
      {
          PocoInstance.SubseaStorageFormat = newValue;
      }

      /// <summary>
      /// Count of Subsea values, checked by the integer validator before SetPocoSubseaCount can
      /// run.
      /// </summary>
      [DataMember]
      [DisplayName("Subsea Count")]
      public Nullable<Int32> SubseaCount
      {
          get { return GetPropertyValue<Nullable<Int32>>("SubseaCount", PocoInstance.SubseaCount); }
          internal set
          {
              ValidateIntNonReferenceIdProperty("SubseaCount", SubseaCount, value, PocoInstance.SubseaCount, SetPocoSubseaCount);
          }
      }
      private void SetPocoSubseaCount(Nullable<Int32> newValue)
      {
          PocoInstance.SubseaCount = newValue;
      }
      #endregion Subsea

      #region Inclination
      /// <summary>
      /// Inclination statistics use the same six-member layout; values are stored as given, with no
      /// unit conversion in this class.
      /// </summary>
      [DataMember]
      [DisplayName("Inclination Min")]
      public Nullable<Double> InclinationMin
      {
          get { return GetPropertyValue<Nullable<Double>>("InclinationMin", PocoInstance.InclinationMin); }
          internal set
          {
              ValidateNullableDoubleProperty(false, "InclinationMin", InclinationMin, value, PocoInstance.InclinationMin, SetPocoInclinationMin);
          }
      }
      private void SetPocoInclinationMin(Nullable<Double> newValue)
      {
          PocoInstance.InclinationMin = newValue;
      }

      [DataMember]
      [DisplayName("Inclination Max")]
      public Nullable<Double> InclinationMax
      {
          get { return GetPropertyValue<Nullable<Double>>("InclinationMax", PocoInstance.InclinationMax); }
          internal set
          {
              ValidateNullableDoubleProperty(false, "InclinationMax", InclinationMax, value, PocoInstance.InclinationMax, SetPocoInclinationMax);
          }
      }
      private void SetPocoInclinationMax(Nullable<Double> newValue)
      {
          PocoInstance.InclinationMax = newValue;
      }

      [DataMember]
      [DisplayName("Inclination Mean")]
      public Nullable<Double> InclinationMean
      {
          get { return GetPropertyValue<Nullable<Double>>("InclinationMean", PocoInstance.InclinationMean); }
          internal set
          {
              ValidateNullableDoubleProperty(false, "InclinationMean", InclinationMean, value, PocoInstance.InclinationMean, SetPocoInclinationMean);
          }
      }
      private void SetPocoInclinationMean(Nullable<Double> newValue)
      {
          PocoInstance.InclinationMean = newValue;
      }

      /// <summary>
      /// Standard deviation of inclination values, capitalised in its label like the TVD Seismic
      /// one.
      /// </summary>
      [DataMember]
      [DisplayName("Inclination Standard Deviation")]
      public Nullable<Double> InclinationStdDev
      {
          get { return GetPropertyValue<Nullable<Double>>("InclinationStdDev", PocoInstance.InclinationStdDev); }
          internal set
          {
              ValidateNullableDoubleProperty(false, "InclinationStdDev", InclinationStdDev, value, PocoInstance.InclinationStdDev, SetPocoInclinationStdDev);
          }
      }
      private void SetPocoInclinationStdDev(Nullable<Double> newValue)
      {
          PocoInstance.InclinationStdDev = newValue;
      }

      /// <summary>
      /// Internal Inclination storage format with no DisplayName.
      /// </summary>
      [DataMember]
      internal Nullable<Int32> InclinationStorageFormat
      {
          get { return GetPropertyValue<Nullable<Int32>>("InclinationStorageFormat", PocoInstance.InclinationStorageFormat); }
          set
          {
              ValidateIntNonReferenceIdProperty("InclinationStorageFormat", InclinationStorageFormat, value, PocoInstance.InclinationStorageFormat, SetPocoInclinationStorageFormat);
          }
      }
      private void SetPocoInclinationStorageFormat(Nullable<Int32> newValue)
      {
          PocoInstance.InclinationStorageFormat = newValue;
      }

      /// <summary>
      /// Count of inclination values; the last integer property in this file.
      /// </summary>
      [DataMember]
      [DisplayName("Inclination Count")]
      public Nullable<Int32> InclinationCount
      {
          get { return GetPropertyValue<Nullable<Int32>>("InclinationCount", PocoInstance.InclinationCount); }
          internal set
          {
              ValidateIntNonReferenceIdProperty("InclinationCount", InclinationCount, value, PocoInstance.InclinationCount, SetPocoInclinationCount);
          }
      }
      private void SetPocoInclinationCount(Nullable<Int32> newValue)
      {
          PocoInstance.InclinationCount = newValue;
      }
      #endregion Inclination

      #region Azimuth
      /// <summary>
      /// The Azimuth region declares only a minimum and a maximum; no mean, standard deviation,
      /// storage format or count properties appear for it here.
      /// </summary>
      [DataMember]
      [DisplayName("Azimuth Min")]
      public Nullable<Double> AzimuthMin
      {
          get { return GetPropertyValue<Nullable<Double>>("AzimuthMin", PocoInstance.AzimuthMin); }
          internal set
          {
              ValidateNullableDoubleProperty(false, "AzimuthMin", AzimuthMin, value, PocoInstance.AzimuthMin, SetPocoAzimuthMin);
          }
      }
      private void SetPocoAzimuthMin(Nullable<Double> newValue)
      {
          PocoInstance.AzimuthMin = newValue;
      }

      /// <summary>
      /// Highest azimuth value; stored independently of AzimuthMin and not compared with it in this
      /// class.
      /// </summary>
      [DataMember]
      [DisplayName("Azimuth Max")]
      public Nullable<Double> AzimuthMax
      {
          get { return GetPropertyValue<Nullable<Double>>("AzimuthMax", PocoInstance.AzimuthMax); }
          internal set
          {
              // Same double validator call and leading false argument as every other double
              // setter.
              ValidateNullableDoubleProperty(false, "AzimuthMax", AzimuthMax, value, PocoInstance.AzimuthMax, SetPocoAzimuthMax);
          }
      }
      /// <summary>
      /// Write callback for AzimuthMax and the last POCO assignment in this file.
      /// </summary>
      private void SetPocoAzimuthMax(Nullable<Double> newValue)
      {
          PocoInstance.AzimuthMax = newValue;
      }
      #endregion Azimuth

    #endregion Base
  }
}
