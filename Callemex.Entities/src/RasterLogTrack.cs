/*
 * Wraps a POCO track row as a change-tracked entity whose scalar properties read and write through
 * that POCO, with each set passing through a validator and the eight track image, header and
 * footer coordinates refusing negative values. Three parents (section, log name and unit) are kept
 * as lazily created wrapper entities. Assigning a parent runs a fixup that moves this track
 * between the parents' RasterLogTracks collections, copies the parent id into the foreign key and
 * records the old parent in the change tracker. Changing a foreign key id drops a loaded parent
 * that no longer matches. Rows are read through a join that adds the borehole id, and a bulk
 * refresh copies database values into existing entities while tracking is paused.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Serialization;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Data;
using System.Data.Objects;
using System.IO;
using Callemex;
using Callemex.Data.Objects;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using Callemex.Entities.Properties;
using System.Text;


namespace Callemex.Entities
{
    /// <summary>
    /// Wraps an GARRALIN.Kingdom.POCO.RasterLogTrack. Every scalar getter and setter reads or writes
    /// through PocoInstance, so that field has to be set before any property is used. The natural
    /// key is the pair of section id and log name id.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference=true)]
    [KnownType(typeof(RasterLogSection))]
    [KnownType(typeof(Unit))]
    [KnownType(typeof(RasterLogName))]
    [TableGuidAttribute("{202D6ABC-8DD8-4184-8B9C-E5CB27E7F81D}")]
    [ObjectGuidAttribute("{202D6ABC-8DD8-4184-8B9C-E5CB27E7F81D}")]
    public class RasterLogTrack : CallemexEntity, IEntityWithAuditInfo, IEntityWithAuditUserInfo
    {
        /// <summary>
        /// Assigned by every constructor, either to a fresh POCO or to the one passed in. The
        /// navigation setters read another entity's PocoInstance to link the POCO graphs as well.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.RasterLogTrack PocoInstance;

        /// <summary>
        /// Builds a selected query over this entity type with a projection. Both arguments are
        /// converted with `as`, so a queryable or expression whose type parameters are not
        /// RasterLogTrack reaches the SelectedKingdomQueryable constructor as null instead of
        /// throwing here.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable
                                                                             , System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression
                                                                             , int currentAuthorId)
        {
            return new SelectedKingdomQueryable<RasterLogTrack, GARRALIN.Kingdom.POCO.RasterLogTrack, TResult>(kingdomQueryable as IKingdomQueryable<RasterLogTrack>
                                                                                                                  , originalExpression as Expression<Func<RasterLogTrack, TResult>>
                                                                                                                  , currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            // This overload passes a null projection; the typed local only supplies that null with
            // the expression type the constructor expects.
            Expression<Func<RasterLogTrack, TEntity>> originalExpression = null;

            return new SelectedKingdomQueryable<RasterLogTrack, GARRALIN.Kingdom.POCO.RasterLogTrack, TEntity>(kingdomQueryable as IKingdomQueryable<RasterLogTrack>
                                                                                                      , originalExpression
                                                                                                      , currentAuthorId);
        }

        /// <summary>
        /// Lists the natural key properties and whether each is required; both entries are true.
        /// IsNaturalKeyRequired throws for any name not listed here, so a new natural key property
        /// has to be added here, to PropertyName.NaturalKeyPropertyNames and to CompositeKeys
        /// together.
        /// </summary>
        static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>
                                                  {
                                                  {PropertyName.RasterLogSectionId, true}
		,
                                                  {PropertyName.RasterLogNameId, true}
		}

                                                  ;

        /// <summary>
        /// Maps property names to database column names and is returned through
        /// DBAttributeColumnPairs. Most names match apart from case, but UnitId maps to CurveUnitID
        /// and RasterLogNameId to LogNameID, and the navigation properties have no entry.
        /// BoreholeID comes from the joined file row in the entity query, not from the track table.
        /// </summary>
        static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
                                                            {

                                                              {PropertyName.BoreholeId,"BoreholeID"}
                                                              ,
                                                              {PropertyName.UnitId, "CurveUnitID"}
                                                              ,
                                                              {PropertyName.RasterLogNameId, "LogNameID"}
                                                              ,
                                                              {PropertyName.RasterLogSectionId, "RasterLogSectionID"}
                                                              ,
                                                              {PropertyName.Id, "ID"}
                                                              ,
                                                              {PropertyName.LastModifyBy, "LastModifyBy"}
                                                              ,
                                                              {PropertyName.LastModifyDate, "LastModifyDate"}
                                                              ,
                                                              {PropertyName.CreateBy, "CreateBy"}
                                                              ,
                                                              {PropertyName.CreateDate, "CreateDate"}
                                                              ,
                                                              {PropertyName.Remarks, "Remarks"}
                                                              ,
                                                              {PropertyName.TrackFooterBottom, "TrackFooterBottom"}
                                                              ,
                                                              {PropertyName.TrackFooterTop, "TrackFooterTop"}
                                                              ,
                                                              {PropertyName.TrackHeaderBottom, "TrackHeaderBottom"}
                                                              ,
                                                              {PropertyName.TrackHeaderTop, "TrackHeaderTop"}
                                                              ,
                                                              {PropertyName.TrackImageRight, "TrackImageRight"}
                                                              ,
                                                              {PropertyName.TrackImageLeft, "TrackImageLeft"}
                                                              ,
                                                              {PropertyName.TrackImageBottom, "TrackImageBottom"}
                                                              ,
                                                              {PropertyName.TrackImageTop, "TrackImageTop"}
                                                              ,
                                                              {PropertyName.CreateById, "CreateByID"}
                                                              ,
                                                              {PropertyName.LastModifyById, "LastModifyByID"}
                                                              };

        /// <summary>
        /// Gives a new entity its own empty POCO and hands it to BaseInitialize as an added object
        /// with the Create option. The public constructors start here, so no new entity shares a
        /// POCO with another.
        /// </summary>
        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.RasterLogTrack();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public RasterLogTrack()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps an existing POCO as an unchanged entity with the Update option. The POCO is kept
        /// by reference, so writes through the properties change that same object.
        /// </summary>
        internal RasterLogTrack(GARRALIN.Kingdom.POCO.RasterLogTrack poco)
        {
            PocoInstance = poco;

            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.Update);
        }

        public RasterLogTrack(CRUDOption option)
        {
            InitializeNewEntity();

            // Set after InitializeNewEntity, which passes CRUDOption.Create to BaseInitialize, so
            // the caller's option is the one written last.
            EntityCRUDOption = option;
        }

        /// <summary>
        /// Exposes the wrapped POCO to the base class under its interface type.
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }


        #region scalar properties

        [DataMember]
        public int RasterLogSectionId
        {
            // Reads through GetPropertyValue, passing the property name along with the POCO's
            // current value.
            get { return GetPropertyValue<int>(PropertyName.RasterLogSectionId, PocoInstance.RasterLogSectionId); }
            set
            {
                //foreign key always can be null or empty value for editing purpose, meaning that we reset the
                //lookup value to empty.
                //ResetRasterLogSection because u changed the id any reference navigation property should not trust anymore. 

                _dbCompositeKeysString = null;
                // _dbCompositeKeysString is nulled before validating because the composite key
                // text is built from this id. The validator gets the property name, the current
                // and incoming values, the POCO value and a writer lambda; of the three trailing
                // callbacks only the last does any work, passing the new id to
                // ResetRasterLogSection.
                ValidateIntReferenceIdProperty(PropertyName.RasterLogSectionId
                                               , RasterLogSectionId
                                               , value
                                               , PocoInstance.RasterLogSectionId
                                               , newValue => PocoInstance.RasterLogSectionId = newValue
                                               , newValue => { }
                                               , () => { }
                                               , newValue => { ResetRasterLogSection(newValue); });
            }
        }

        /// <summary>
        /// Drops a loaded section that no longer matches the new id, and does nothing while
        /// deserializing. Example: with section Id 5 loaded, setting the id to 7 sets
        /// RasterLogSection to null, while setting it to 5, as FixupRasterLogSection does, keeps
        /// it. The section is also kept when its Id is not positive and IsNull holds for the new
        /// value.
        /// </summary>
        private void ResetRasterLogSection(int newValue)
        {
            if (IsDeserializing) return;

            if (RasterLogSection != null && RasterLogSection.Id != newValue)
            {
                if (RasterLogSection.Id > 0 || !newValue.IsNull())
                {
                    // Going through the setter runs FixupRasterLogSection, which removes this
                    // track from the old section's RasterLogTracks. With the section now null,
                    // that fixup leaves RasterLogSectionId unchanged, so the nested call does not
                    // loop back here.
                    RasterLogSection = null;
                }
            }
        }

        [DataMember]
        public int RasterLogNameId
        {
            get { return GetPropertyValue<int>(PropertyName.RasterLogNameId, PocoInstance.RasterLogNameId); }
            set
            {
                //foreign key always can be null or empty value for editing purpose, meaning that we reset the
                //lookup value to empty.
                //ResetRasterLogName because u changed the id any reference navigation property should not trust anymore. 

                _dbCompositeKeysString = null;
                // Same steps as the RasterLogSectionId setter, for the log name key, with
                // ResetRasterLogName as the callback that acts.
                ValidateIntReferenceIdProperty(PropertyName.RasterLogNameId
                                               , RasterLogNameId
                                               , value
                                               , PocoInstance.RasterLogNameId
                                               , newValue => PocoInstance.RasterLogNameId = newValue
                                               , newValue => { }
                                               , () => { }
                                               , newValue => { ResetRasterLogName(newValue); });
            }
        }

        /// <summary>
        /// Same rule as ResetRasterLogSection, applied to the loaded log name and its Id.
        /// </summary>
        private void ResetRasterLogName(int newValue)
        {
            if (IsDeserializing) return;

            if (RasterLogName != null && RasterLogName.Id != newValue)
            {
                if (RasterLogName.Id > 0 || !newValue.IsNull())
                {
                    RasterLogName = null;
                }
            }
        }

        [DataMember]
        public int? UnitId
        {
            // Uses GetNullableIdValue, as the two audit ids do, rather than GetPropertyValue.
            get { return GetNullableIdValue(PropertyName.UnitId, PocoInstance.UnitId); }
            // Unlike the two key ids, this setter leaves the composite key string alone, since
            // UnitId is not part of it. It uses the nullable validator, and ResetUnit is the only
            // callback that acts.
            set
            {
                //foreign key can be null or empty value for editing purpose, meaning that we reset the
                //lookup value to empty.
                //ResetUnit because u changed the id any reference navigation property should not trust anymore. 

                ValidateNullableIntReferenceIdProperty(PropertyName.UnitId
                                               , UnitId
                                               , value
                                               , PocoInstance.UnitId
                                               , newValue => PocoInstance.UnitId = newValue
                                               , newValue =>  {  }
                                               , () => { }
                                               , newValue => { ResetUnit(newValue); });
            }
        }

        /// <summary>
        /// Drops a loaded unit whose Id differs from the new value. Example: with Unit Id 3 loaded,
        /// setting UnitId to null clears the unit because 3 is positive. Clearing Unit runs
        /// FixupUnit, which writes UnitId again; that nested set reaches ResetUnit with Unit
        /// already null, so it stops there.
        /// </summary>
        private void ResetUnit(int? newValue)
        {
            if (IsDeserializing) return;

            if (Unit != null && Unit.Id != newValue)
            {
                if (Unit.Id > 0 || !newValue.IsNull())
                {
                    Unit = null;
                }
            }
        }

        [DataMember]
        public int? TrackImageTop
        {
            get { return GetPropertyValue<int?>(PropertyName.TrackImageTop, PocoInstance.TrackImageTop); }
            set
            {
                // OnTrackImageTopChanging is handed to the validator as the second callback; that
                // is where negative values are checked for this property.
                ValidateIntNonReferenceIdProperty(PropertyName.TrackImageTop
                                   , TrackImageTop
                                   , value
                                   , PocoInstance.TrackImageTop
                                   , newValue => PocoInstance.TrackImageTop = newValue
                                   , newValue => OnTrackImageTopChanging(newValue)
                                   , () => { }
                                   );
            }
        }


        /// <summary>
        /// Accepts null and any value of zero or more. Example: 0 passes, while -1 throws
        /// InvalidDataException with the CannotBeNegative resource text filled in with the label.
        /// ValidateEntity calls this again on the stored value.
        /// </summary>
        private void OnTrackImageTopChanging(int? value)
        {
            if (value != null)
            {
                if (value < 0)
                {
                    throw new InvalidDataException(string.Format(Callemex.Properties.Resources.CannotBeNegative
                                                    , "Track image top"));
                }
            }

        }

        [DataMember]
        public int? TrackImageBottom
        {
            get { return GetPropertyValue<int?>(PropertyName.TrackImageBottom, PocoInstance.TrackImageBottom); }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.TrackImageBottom
                                   , TrackImageBottom
                                   , value
                                   , PocoInstance.TrackImageBottom
                                   , newValue => PocoInstance.TrackImageBottom = newValue
                                   , newValue => OnTrackImageBottomChanging(newValue)
                                   , () => { }
                                   );
            }
        }


        /// <summary>
        /// Same non-negative rule as OnTrackImageTopChanging, with the bottom edge label.
        /// </summary>
        private void OnTrackImageBottomChanging(int? value)
        {
            if (value != null)
            {
                if (value < 0)
                {
                    throw new InvalidDataException(string.Format(Callemex.Properties.Resources.CannotBeNegative
                                                    , "Track image bottom"));
                }
            }

        }

        [DataMember]
        public int? TrackImageLeft
        {
            get { return GetPropertyValue<int?>(PropertyName.TrackImageLeft, PocoInstance.TrackImageLeft); }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.TrackImageLeft
                                   , TrackImageLeft
                                   , value
                                   , PocoInstance.TrackImageLeft
                                   , newValue => PocoInstance.TrackImageLeft = newValue
                                   , newValue => OnTrackImageLeftChanging(newValue)
                                   , () => { }
                                   );
            }
        }


        /// <summary>
        /// Same non-negative rule, for the left edge of the track image.
        /// </summary>
        private void OnTrackImageLeftChanging(int? value)
        {
            if (value != null)
            {
                if (value < 0)
                {
                    throw new InvalidDataException(string.Format(Callemex.Properties.Resources.CannotBeNegative
                                                    , "Track image left"));
                }
            }

        }

        [DataMember]
        public int? TrackImageRight
        {
            get { return GetPropertyValue<int?>(PropertyName.TrackImageRight, PocoInstance.TrackImageRight); }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.TrackImageRight
                                   , TrackImageRight
                                   , value
                                   , PocoInstance.TrackImageRight
                                   , newValue => PocoInstance.TrackImageRight = newValue
                                   , newValue => OnTrackImageRightChanging(newValue)
                                   , () => { }
                                   );
            }
        }


        /// <summary>
        /// Same non-negative rule, for the right edge of the track image.
        /// </summary>
        private void OnTrackImageRightChanging(int? value)
        {
            if (value != null)
            {
                if (value < 0)
                {
                    throw new InvalidDataException(string.Format(Callemex.Properties.Resources.CannotBeNegative
                                                    , "Track image right"));
                }
            }

        }

        [DataMember]
        public int? TrackHeaderTop
        {
            get { return GetPropertyValue<int?>(PropertyName.TrackHeaderTop, PocoInstance.TrackHeaderTop); }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.TrackHeaderTop
                                   , TrackHeaderTop
                                   , value
                                   , PocoInstance.TrackHeaderTop
                                   , newValue => PocoInstance.TrackHeaderTop = newValue
                                   , newValue => OnTrackHeaderTopChanging(newValue)
                                   , () => { }
                                   );
            }
        }


        /// <summary>
        /// Same non-negative rule, applied to the header's top value.
        /// </summary>
        private void OnTrackHeaderTopChanging(int? value)
        {
            if (value != null)
            {
                if (value < 0)
                {
                    throw new InvalidDataException(string.Format(Callemex.Properties.Resources.CannotBeNegative
                                                    , "Track header top"));
                }
            }

        }

        [DataMember]
        public int? TrackHeaderBottom
        {
            get { return GetPropertyValue<int?>(PropertyName.TrackHeaderBottom, PocoInstance.TrackHeaderBottom); }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.TrackHeaderBottom
                                   , TrackHeaderBottom
                                   , value
                                   , PocoInstance.TrackHeaderBottom
                                   , newValue => PocoInstance.TrackHeaderBottom = newValue
                                   , newValue => OnTrackHeaderBottomChanging(newValue)
                                   , () => { }
                                   );
            }
        }


        /// <summary>
        /// Same non-negative rule, applied to the header's bottom value.
        /// </summary>
        private void OnTrackHeaderBottomChanging(int? value)
        {
            if (value != null)
            {
                if (value < 0)
                {
                    throw new InvalidDataException(string.Format(Callemex.Properties.Resources.CannotBeNegative
                                                    , "Track header bottom"));
                }
            }

        }

        [DataMember]
        public int? TrackFooterTop
        {
            get { return GetPropertyValue<int?>(PropertyName.TrackFooterTop, PocoInstance.TrackFooterTop); }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.TrackFooterTop
                                   , TrackFooterTop
                                   , value
                                   , PocoInstance.TrackFooterTop
                                   , newValue => PocoInstance.TrackFooterTop = newValue
                                   , newValue => OnTrackFooterTopChanging(newValue)
                                   , () => { }
                                   );
            }
        }


        /// <summary>
        /// Same non-negative rule, applied to the footer's top value.
        /// </summary>
        private void OnTrackFooterTopChanging(int? value)
        {
            if (value != null)
            {
                if (value < 0)
                {
                    throw new InvalidDataException(string.Format(Callemex.Properties.Resources.CannotBeNegative
                                                    , "Track footer top"));
                }
            }

        }

        [DataMember]
        public int? TrackFooterBottom
        {
            get { return GetPropertyValue<int?>(PropertyName.TrackFooterBottom, PocoInstance.TrackFooterBottom); }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.TrackFooterBottom
                                   , TrackFooterBottom
                                   , value
                                   , PocoInstance.TrackFooterBottom
                                   , newValue => PocoInstance.TrackFooterBottom = newValue
                                   , newValue => OnTrackFooterBottomChanging(newValue)
                                   , () => { }
                                   );
            }
        }


        /// <summary>
        /// Same non-negative rule, applied to the footer's bottom value.
        /// </summary>
        private void OnTrackFooterBottomChanging(int? value)
        {
            if (value != null)
            {
                if (value < 0)
                {
                    throw new InvalidDataException(string.Format(Callemex.Properties.Resources.CannotBeNegative
                                                    , "Track footer bottom"));
                }
            }

        }

        [DataMember]
        public string Remarks
        {
            get { return GetPropertyValue<string>(PropertyName.Remarks, PocoInstance.Remarks); }
            set
            {
                // Remarks is the only string here with a public setter. It passes 4000 to
                // ValidateStringProperty where the audit name setters pass 255, with the same two
                // flags.
                ValidateStringProperty(PropertyName.Remarks, Remarks, value, PocoInstance.Remarks, true, 4000, false, newValue => PocoInstance.Remarks = newValue, newValue => { }, () => { });
            }
        }

        [DataMember]
        public string CreateBy
        {
            get { return GetPropertyValue<string>(PropertyName.CreateBy, PocoInstance.CreateBy); }
            // The audit properties have internal setters, so only code in this assembly can write
            // them, while the getters stay public.
            internal set { ValidateStringProperty(PropertyName.CreateBy, CreateBy, value, PocoInstance.CreateBy, true, 255, false, newValue => PocoInstance.CreateBy = newValue, newValue => { }, () => { }); }
        }

        [DataMember]
        public DateTime? CreateDate
        {
            get { return GetPropertyValue(PropertyName.CreateDate, PocoInstance.CreateDate); }
            // The getter's type argument is inferred from the POCO's DateTime? value, and dates go
            // through their own validator.
            internal set { ValidateDateTimeProperty(PropertyName.CreateDate, CreateDate, value, PocoInstance.CreateDate, newValue => PocoInstance.CreateDate = newValue, newValue => { }, () => { }); }
        }

        [DataMember]
        public string LastModifyBy
        {
            get { return GetPropertyValue<string>(PropertyName.LastModifyBy, PocoInstance.LastModifyBy); }
            internal set { ValidateStringProperty(PropertyName.LastModifyBy, LastModifyBy, value, PocoInstance.LastModifyBy, true, 255, false, newValue => PocoInstance.LastModifyBy = newValue, newValue => { }, () => { }); }
        }

        [DataMember]
        public DateTime? LastModifyDate
        {
            get { return GetPropertyValue(PropertyName.LastModifyDate, PocoInstance.LastModifyDate); }
            internal set { ValidateDateTimeProperty(PropertyName.LastModifyDate, LastModifyDate, value, PocoInstance.LastModifyDate, newValue => PocoInstance.LastModifyDate = newValue, newValue => { }, () => { }); }
        }

        [DataMember]
        public int BoreholeId
        {
            get { return GetPropertyValue<int>(PropertyName.BoreholeId, PocoInstance.BoreholeId); }
            // BoreholeId is filled from the file row joined in EntityQueryTableName. It has no
            // navigation property, so changing it resets nothing.
            internal set { ValidateIntNonReferenceIdProperty(PropertyName.BoreholeId, BoreholeId, value, PocoInstance.BoreholeId, newValue => PocoInstance.BoreholeId = newValue, newValue => { }, () => { }); }
        }

        [DataMember]
        public int? CreateById
        {
            get { return GetNullableIdValue(PropertyName.CreateById, PocoInstance.CreateById); }
            // Reads with GetNullableIdValue like UnitId but validates as a plain value, so no
            // navigation property is reset when it changes.
            internal set { ValidateIntNonReferenceIdProperty(PropertyName.CreateById, CreateById, value, PocoInstance.CreateById, newValue => PocoInstance.CreateById = newValue, newValue => { }, () => { }); }
        }

        [DataMember]
        public int? LastModifyById
        {
            get { return GetNullableIdValue(PropertyName.LastModifyById, PocoInstance.LastModifyById); }
            // Also written through IEntityWithAuditUserInfo.SetLastModifyById at the end of the
            // class.
            internal set { ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, LastModifyById, value, PocoInstance.LastModifyById, newValue => PocoInstance.LastModifyById = newValue, newValue => { }, () => { }); }
        }

        #endregion

        #region navigation properties

        [DataMember]
        public RasterLogSection RasterLogSection
        {
            get
            {
                // The wrapper is created on first read from the POCO's section through
                // GetOrCreateEntity and cached. If the POCO has no section, the getter returns
                // null and tries again on the next read.
                if (_rasterLogSection == null && PocoInstance.RasterLogSection != null)
                {
                    _rasterLogSection = PocoInstance.RasterLogSection.GetOrCreateEntity<RasterLogSection>();
                }
                return _rasterLogSection;

            }
            set
            {
                // Reading RasterLogSection here may create the cached wrapper first, so
                // previousValue below holds the real old parent. Assigning null always runs the
                // body, even when no section is set, so the fixup and change notice still happen.
                if (RasterLogSection != value || value == null)
                {
                    var previousValue = _rasterLogSection;
                    _rasterLogSection = value;
                    // The POCO link is changed along with the wrapper, so the POCO graph follows
                    // the same parent.
                    PocoInstance.RasterLogSection = value == null ? null : value.PocoInstance;

                    // The fixup has to run after both fields change, because it reads
                    // RasterLogSection to add this track to the new parent and copy its Id.
                    FixupRasterLogSection(previousValue);

                    OnNavigationPropertyChanged(PropertyName.RasterLogSection);
                }
            }
        }
        /// <summary>
        /// Cached wrapper for PocoInstance.RasterLogSection; it stays null until the property is
        /// read with a POCO section present, or set.
        /// </summary>
        private RasterLogSection _rasterLogSection;

        [DataMember]
        public Unit Unit
        {
            get
            {
                if (_unit == null && PocoInstance.Unit != null)
                {
                    _unit = PocoInstance.Unit.GetOrCreateEntity<Unit>();
                }
                return _unit;

            }
            set
            {
                // Same pattern as RasterLogSection. The notice below uses the literal "Unit"
                // because PropertyName has no constant for it.
                if (Unit != value || value == null)
                {
                    var previousValue = _unit;
                    _unit = value;
                    PocoInstance.Unit = value == null ? null : value.PocoInstance;

                    FixupUnit(previousValue);

                    OnNavigationPropertyChanged("Unit");
                }
            }
        }
        private Unit _unit;

        [DataMember]
        public RasterLogName RasterLogName
        {
            get
            {
                if (_rasterLogName == null && PocoInstance.RasterLogName != null)
                {
                    _rasterLogName = PocoInstance.RasterLogName.GetOrCreateEntity<RasterLogName>();
                }
                return _rasterLogName;

            }
            set
            {
                // Same pattern as RasterLogSection, including the forced run on null and reading
                // the getter before previousValue is taken.
                if (RasterLogName != value || value == null)
                {
                    var previousValue = _rasterLogName;
                    _rasterLogName = value;
                    PocoInstance.RasterLogName = value == null ? null : value.PocoInstance;

                    FixupRasterLogName(previousValue);

                    OnNavigationPropertyChanged(PropertyName.RasterLogName);
                }
            }
        }
        private RasterLogName _rasterLogName;


        /// <summary>
        /// Builds delete stubs for a list of ids. A null list gives an empty collection, and
        /// duplicate ids give separate stubs with the same Id.
        /// </summary>
        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null)
                return new Collection<CallemexEntity>();

            var entitiesAsDeleted = new Collection<CallemexEntity>();
            foreach (var id in ids)
            {
                entitiesAsDeleted.Add(CreateEntityAsDeleted(id));
            }
            return entitiesAsDeleted;
        }

        /// <summary>
        /// Each stub goes through the public constructor, so it starts as a new added entity with
        /// its own empty POCO. Id is then set and MarkAsDeleted changes its state; no other
        /// property is loaded.
        /// </summary>
        internal static RasterLogTrack CreateEntityAsDeleted(int id)
        {
            var entityAsDeleted = new RasterLogTrack { Id = id };
            entityAsDeleted.MarkAsDeleted();

            return entityAsDeleted;
        }

        /// <summary>
        /// Name constants used in validator calls, change notices and the maps above; each value
        /// equals its property's name.
        /// </summary>
        public static class PropertyName
        {

            public const string Id = "Id";
            public const string RasterLogSectionId = "RasterLogSectionId";
            public const string RasterLogNameId = "RasterLogNameId";
            public const string RasterLogSection = "RasterLogSection";
            public const string RasterLogName = "RasterLogName";
            public const string UnitId = "UnitId";
            public const string TrackImageTop = "TrackImageTop";
            public const string TrackImageBottom = "TrackImageBottom";
            public const string TrackImageLeft = "TrackImageLeft";
            public const string TrackImageRight = "TrackImageRight";
            public const string TrackHeaderTop = "TrackHeaderTop";
            public const string TrackHeaderBottom = "TrackHeaderBottom";
            public const string TrackFooterTop = "TrackFooterTop";
            public const string TrackFooterBottom = "TrackFooterBottom";
            public const string Remarks = "Remarks";
            public const string CreateBy = "CreateBy";
            public const string CreateDate = "CreateDate";
            public const string LastModifyBy = "LastModifyBy";
            public const string LastModifyDate = "LastModifyDate";

            public const string BoreholeId = "BoreholeId";
            public const string CreateById = "CreateById";
            public const string LastModifyById = "LastModifyById";

            /// <summary>
            /// Read by IsNaturalKeyModified. It lists the same two ids as
            /// _IsNaturalKeyAndRequiredPropertyDirectory and CompositeKeys.
            /// </summary>
            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>() { RasterLogSectionId, RasterLogNameId, });
        }

        /// <summary>
        /// Matches the RasterLogTrackSet set that UpdateEntitysFromDb queries on the POCO context.
        /// </summary>
        public override string EntitySetName { get { return "RasterLogTrackSet"; } }

        #endregion

        #region nav properties related

        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                // Returns the non-null parents in the order section, unit, log name, as a new list
                // on each read. Reading each property may create its wrapper from the POCO, so
                // this can build entities as a side effect.
                var entities = new List<ICallemexEntity>();

                if (RasterLogSection.IsNotNull())
                    entities.Add(RasterLogSection);

                if (Unit.IsNotNull())
                    entities.Add(Unit);

                if (RasterLogName.IsNotNull())
                    entities.Add(RasterLogName);


                return entities;
            }
        }

        /// <summary>
        /// No child collections are walked here. When the entity is valid, the handler receives a
        /// ConstraintException whose message names the parent type and this type; when it is
        /// already invalid, nothing happens. patentEntity must not be null, because its type name
        /// is read.
        /// </summary>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            //can only invalid self if self is valid
            if (IsEntityValid)
            {
                string invalidMessage = string.Format(CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                errorHandler(this, new ConstraintException(invalidMessage));
                return;
            }

        }

        protected override void ClearNavigationProperties()
        {
            // Each assignment goes through a setter that always runs for null, so the track is
            // removed from each old parent's RasterLogTracks, and the old parent is recorded if
            // tracking is on. Only the unit fixup also clears its id; RasterLogSectionId and
            // RasterLogNameId keep their values.
            RasterLogSection=null;
            Unit = null;
            RasterLogName = null;
        }

        #endregion

        #region Fixup

        private void FixupRasterLogSection(RasterLogSection previousValue)
        {
            // Returns early during deserialization, so rebuilding the graph does not edit parent
            // collections or the change tracker.
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                // Keeps the parents' RasterLogTracks in step: the track is removed from the old
                // section before being added to the new one.
                previousValue.RasterLogTracks.Remove(this);
            }

            if (RasterLogSection != null)
            {
                RasterLogSection.RasterLogTracks.Add(this);

                // Copies the parent's Id into the key through its setter; ResetRasterLogSection
                // then sees a matching Id and keeps the section. When the new section is null, the
                // key is left as it was.
                RasterLogSectionId = RasterLogSection.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Example: with original section A, moving to B records A as the original value.
                // Moving back to A finds the stored A equal to the current parent and removes the
                // entry, so the link no longer counts as changed.
                if (ChangeTracker.OriginalValues.ContainsKey("RasterLogSection") && ChangeTracker.OriginalValues["RasterLogSection"] == RasterLogSection)
                {
                    // Restored original parent so update the snapshot

                    ChangeTracker.OriginalValues.Remove("RasterLogSection");
                }
                else
                {
                    // This is the first time the parent was set (when one is being added) or
                    // the original parent was changed
                    ChangeTracker.RecordOriginalValue("RasterLogSection", previousValue);
                }

                // We should start tracking primitive property changes on the new parent
                if (RasterLogSection != null && !RasterLogSection.ChangeTracker.ChangeTrackingEnabled)
                {
                    // The new parent starts tracking as well, so its own changes are recorded from
                    // here on.
                    RasterLogSection.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupRasterLogSection, with one difference: when the unit is removed,
        /// UnitId is set to null unless skipKeys is true.
        /// </summary>
        private void FixupUnit(Unit previousValue, bool skipKeys= false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.RasterLogTracks.Remove(this);
            }

            if (Unit != null)
            {
                Unit.RasterLogTracks.Add(this);

                // Setting UnitId runs ResetUnit, which finds Unit.Id equal to the new value and
                // keeps the unit.
                UnitId = Unit.Id;
            }
            else if (!skipKeys)
            {
                UnitId = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Unit") && ChangeTracker.OriginalValues["Unit"] == Unit)
                {
                    // Restored original parent so update the snapshot

                    ChangeTracker.OriginalValues.Remove("Unit");
                }
                else
                {
                    // This is the first time the parent was set (when one is being added) or
                    // the original parent was changed
                    ChangeTracker.RecordOriginalValue("Unit", previousValue);
                }

                // We should start tracking primitive property changes on the new parent
                if (Unit != null && !Unit.ChangeTracker.ChangeTrackingEnabled)
                {
                    Unit.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupRasterLogSection for the log name. RasterLogNameId is copied from a
        /// new parent and left unchanged when the new parent is null.
        /// </summary>
        private void FixupRasterLogName(RasterLogName previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.RasterLogTracks.Remove(this);
            }

            if (RasterLogName != null)
            {
                RasterLogName.RasterLogTracks.Add(this);

                RasterLogNameId = RasterLogName.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("RasterLogName") && ChangeTracker.OriginalValues["RasterLogName"] == RasterLogName)
                {
                    // Restored original parent so update the snapshot

                    ChangeTracker.OriginalValues.Remove("RasterLogName");
                }
                else
                {
                    // This is the first time the parent was set (when one is being added) or
                    // the original parent was changed
                    ChangeTracker.RecordOriginalValue("RasterLogName", previousValue);
                }

                // We should start tracking primitive property changes on the new parent
                if (RasterLogName != null && !RasterLogName.ChangeTracker.ChangeTrackingEnabled)
                {
                    RasterLogName.StartTracking();
                }
            }
        }

        #endregion

        #region natural keys and dbcompositekeys stuff

        internal override bool IsNaturalKeyModified()
        {
            // True when any original-value entry is keyed by a natural key property name. Entries
            // for the navigation links, keyed "RasterLogSection" and "RasterLogName", do not count
            // on their own.
            return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()
        {
            // naturalKeyError is reset first. The section id is checked before the log name id,
            // and the first failure returns false without checking the other.
            naturalKeyError = "";

            if (!ValidateNaturalKey("RasterLogTrack.RasterLogSectionId", RasterLogSectionId))
                return false;

            if (!ValidateNaturalKey("RasterLogTrack.RasterLogNameId", RasterLogNameId))
                return false;


            return true;

        }

        /// <summary>
        /// Example: "RasterLogNameId" returns true, while "UnitId" or "RasterLogSection" throws
        /// InvalidOperationException, because the dictionary holds only the two key ids.
        /// </summary>
        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
                throw new InvalidOperationException("It is not valid property Name");

            //since the dictionary was constructed with all keys being true, we can jsut return it from the dictionary
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }


        /// <summary>
        /// Builds the key text as the section id, a colon, then the log name id, using the
        /// invariant culture so the digits do not depend on the locale. Example: section 12 and
        /// name 34 give "12:34". An id is appended only when IsNotNull holds for it, but the colon
        /// is always there, so the text always has exactly one separator.
        /// </summary>
        internal override string GetCompositekeysString()
        {
            var sb = new StringBuilder();

            var defaultValue = "";
            sb.Append(defaultValue);
            if (RasterLogSectionId.IsNotNull()) sb.Append(RasterLogSectionId.ToString(CultureInfo.InvariantCulture));

            defaultValue = ":";
            sb.Append(defaultValue);
            if (RasterLogNameId.IsNotNull()) sb.Append(RasterLogNameId.ToString(CultureInfo.InvariantCulture));

            defaultValue = ":";

            return sb.ToString();
        }

        internal override ReadOnlyCollection<string> CompositeKeys//for bulkload propertynamed dbcompositekeys
        {
            // Builds a new list on each read, with the same two names in the same order as
            // GetCompositekeysString.
            get { return new ReadOnlyCollection<string>(new List<string>() {PropertyName.RasterLogSectionId, PropertyName.RasterLogNameId }); }
        }

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }

        #endregion

        #region others custom core methods

        internal override string EntityQueryTableName
        {
            get
            {
                // Each track row is joined to its section and then to that section's file to add
                // BoreholeID, which fills the BoreholeId property. Both joins are inner, so a
                // track whose section or file row is missing is left out.
                return @"
              SELECT rlt.*, rlf.BoreholeID
              FROM T_RasterLogTrack as rlt
              INNER JOIN T_RasterLogSection as rls on rls.ID = rlt.RasterLogSectionID
              INNER JOIN T_RasterLogFile as rlf on rlf.ID	= rls.RasterLogFileID
            ";
            }
        }

        internal override string EntityQueryOracleTableName
        {
            get
            {
                // The same query as EntityQueryTableName, written with upper-case identifiers and
                // without AS before the table aliases.
                return @"
              SELECT RLT.*, RLF.BOREHOLEID
              FROM T_RASTERLOGTRACK RLT
              INNER JOIN T_RASTERLOGSECTION RLS ON RLS.ID = RLT.RASTERLOGSECTIONID
              INNER JOIN T_RASTERLOGFILE RLF ON RLF.ID	= RLS.RASTERLOGFILEID
            ";
            }
        }

        /// <summary>
        /// Hands out the shared static map itself, not a copy, so a caller that changes it changes
        /// it for every RasterLogTrack.
        /// </summary>
        internal override Dictionary<string, string> DBAttributeColumnPairs { get { return _dBAttributeColumnPairs; } }

        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            // Each entity is converted with `as`, so an entry of another type becomes a null
            // element in the list passed to AsDataReader rather than failing here.
            return (from e in entities select e as RasterLogTrack).ToList().AsDataReader<RasterLogTrack>();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            // Removes the entries written by the three fixup methods, so the navigation links no
            // longer appear as changed. Keys that are absent are skipped.
            if (ChangeTracker.OriginalValues.ContainsKey("RasterLogSection"))
            {
                ChangeTracker.OriginalValues.Remove("RasterLogSection");
            }
            if (ChangeTracker.OriginalValues.ContainsKey("Unit"))
            {
                ChangeTracker.OriginalValues.Remove("Unit");
            }
            if (ChangeTracker.OriginalValues.ContainsKey("RasterLogName"))
            {
                ChangeTracker.OriginalValues.Remove("RasterLogName");
            }
        }


        public override bool IsView
        {
            get
            {
                // Always true for this type; its rows come through EntityQueryTableName, a join
                // that adds BoreholeID from another table.
                return true;
            }
        }


        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            // A null entities list, an empty one or a null POCO context returns at once with
            // nothing changed.
            if (entities == null || entities.Count() == 0 || pocoContext == null)
                return;

            var ids = entities.Select(e => e.Id).ToList();
            // Loads the matching POCO rows with AsNoTracking, so they are not attached to
            // pocoContext, and indexes them by Id for the loop.
            var pocoRasterLogTracks = pocoContext.RasterLogTrackSet.AsNoTracking().WhereIn(e => e.Id, ids);
            var pocoRasterLogTracksDir = pocoRasterLogTracks.ToDictionary(e => e.Id);
            var idsInDb = pocoRasterLogTracks.Select(e => e.Id).ToList();

            // The loop casts each entity to RasterLogTrack, so any other entity type in the list
            // throws InvalidCastException. Ids with no row in the database are skipped, and those
            // entities keep their values.
            foreach (RasterLogTrack item in entities)
            {
                if (IdDoesNotExistsInDatabase(idsInDb, item))
                {
                    continue;
                }

                var pocoRasterLogTrack = pocoRasterLogTracksDir[item.Id];

                // Tracking is stopped so the database values are copied with change tracking off.
                // BulkLoad is added with |=, so flags already set are kept, and the navigation
                // entries are dropped before tracking starts again.
                item.StopTracking();
                item.BulkActions |= BulkActionFlags.BulkLoad;

                item.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoRasterLogTrack);
                item.RemoveModifiedNavigationPropertyFromModifiedList();
                item.StartTracking();
            }
        }


        internal void ValidateEntity()
        {
            // Reruns the eight non-negative checks on the stored values, in the order listed,
            // including any values that reached the POCO without going through the setters. The
            // first negative value throws, and the rest are not checked.
            OnTrackImageTopChanging(TrackImageTop);
            OnTrackImageBottomChanging(TrackImageBottom);
            OnTrackImageLeftChanging(TrackImageLeft);
            OnTrackImageRightChanging(TrackImageRight);
            OnTrackHeaderTopChanging(TrackHeaderTop);
            OnTrackHeaderBottomChanging(TrackHeaderBottom);
            OnTrackFooterTopChanging(TrackFooterTop);
            OnTrackFooterBottomChanging(TrackFooterBottom);
        }

        #endregion

        #region IEntityWithAuditUserInfo

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            // This is an explicit interface member, so callers holding an IEntityWithAuditUserInfo
            // reference can set LastModifyById even though its setter is internal. The value still
            // goes through that setter's validation.
            LastModifyById = id;
        }

        #endregion
    }
}
