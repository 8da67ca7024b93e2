/*
 * Wraps a stored RasterLogFile object so that every read goes through GetPropertyValue or
 * GetNullableIdValue and every write passes a Validate helper before it reaches the stored field.
 * Five references (Borehole, Source, Unit and two Folders) are wrapped lazily on first read, and
 * their setters keep the stored reference, the matching Id property where one exists, any list on
 * the other side and the change tracker in step. Each reference Id setter gets a reset callback
 * that drops a loaded reference whose Id no longer matches the new value. Static helpers build
 * entities by Id that are marked for deletion.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The raster log file entity over the stored RasterLogFile, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class RasterLogFile : CallemexEntity
    {
        /// <summary>
        /// The stored object that all properties read and write; both constructors set it before
        /// BaseInitialize, and the base reaches it through ICallemexPocoEntity.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.RasterLogFile PocoInstance;

        /// <summary>
        /// Creates a fresh stored object and starts the entity Added with a Create option;
        /// CreateEntityAsDeleted also goes through this path.
        /// </summary>
        public RasterLogFile()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Keeps a reference to the loaded stored object rather than a copy, so writes through this
        /// entity land on that same object.
        /// </summary>
        internal RasterLogFile(GARRALIN.Kingdom.POCO.RasterLogFile poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.RasterLogFile();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<RasterLogFile, GARRALIN.Kingdom.POCO.RasterLogFile, TResult>(kingdomQueryable as IKingdomQueryable<RasterLogFile>, originalExpression as Expression<Func<RasterLogFile, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<RasterLogFile, GARRALIN.Kingdom.POCO.RasterLogFile, TEntity>(kingdomQueryable as IKingdomQueryable<RasterLogFile>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "RasterLogFileSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Cached wrapper for PocoInstance.Borehole, filled on first read; it stays null while the
        /// stored reference is null.
        /// </summary>
        private Borehole _borehole;

        [DataMember]
        public Borehole Borehole
        {
            get
            {
                if (_borehole == null && PocoInstance.Borehole != null)
                {
                    _borehole = PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }

                return _borehole;
            }
            set
            {
                // The comparison reads the Borehole getter and so may load the wrapper first;
                // assigning the instance already held does nothing, while assigning null always
                // runs the fixup, even when the reference is already null. The stored reference is
                // changed before the fixup, so the fixup and listeners see the new state.
                if (!ReferenceEquals(Borehole, value) || value == null)
                {
                    var previousValue = _borehole;
                    _borehole = value;
                    PocoInstance.Borehole = value == null ? null : value.PocoInstance;
                    FixupBorehole(previousValue);
                    OnNavigationPropertyChanged("Borehole");
                }
            }
        }

        /// <summary>
        /// Moves this file from the previous borehole's RasterLogFiles list to the new one's, with
        /// the Contains check keeping it from appearing twice. For example, setting a borehole with
        /// Id 7 writes 7 into BoreholeId, and ResetBorehole, given 7, finds matching Ids and keeps
        /// the reference. Setting null leaves BoreholeId at its last value, because the Id is only
        /// written when a borehole is present.
        /// </summary>
        private void FixupBorehole(Borehole previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.RasterLogFiles.Remove(this);
            }

            if (Borehole != null)
            {
                if (!Borehole.RasterLogFiles.Contains(this))
                {
                    Borehole.RasterLogFiles.Add(this);
                }

                BoreholeId = Borehole.Id;
            }

            // The previous reference, which may be null, is recorded as the original value only
            // while tracking is on.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Borehole", previousValue);
            }
        }

        [DataMember]
        public int BoreholeId
        {
            get { return GetPropertyValue("BoreholeId", PocoInstance.BoreholeId); }
            set { ValidateIntReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, p => PocoInstance.BoreholeId = p, resetReference: ResetBorehole); }
        }

        /// <summary>
        /// Called with the value written to BoreholeId: with a loaded borehole of Id 7 and a new
        /// value of 12 the reference is set to null, and that setter call also removes this file
        /// from borehole 7's list. Equal Ids, or no loaded borehole, leave the reference alone.
        /// </summary>
        private void ResetBorehole(int newValue)
        {
            if (!IsDeserializing && Borehole != null && Borehole.Id != newValue)
            {
                Borehole = null;
            }
        }

        /// <summary>
        /// A plain value passed without a reset callback, so changing it touches no navigation
        /// property.
        /// </summary>
        [DataMember]
        public int? OriginalDepthUnitId
        {
            get { return GetPropertyValue("OriginalDepthUnitId", PocoInstance.OriginalDepthUnitId); }
            set { ValidateIntNonReferenceIdProperty("OriginalDepthUnitId", OriginalDepthUnitId, value, PocoInstance.OriginalDepthUnitId, p => PocoInstance.OriginalDepthUnitId = p); }
        }

        private Source _source;

        [DataMember]
        public Source Source
        {
            get
            {
                if (_source == null && PocoInstance.Source != null)
                {
                    _source = PocoInstance.Source.GetOrCreateEntity<Source>();
                }

                return _source;
            }
            set
            {
                if (!ReferenceEquals(Source, value) || value == null)
                {
                    var previousValue = _source;
                    _source = value;
                    PocoInstance.Source = value == null ? null : value.PocoInstance;
                    FixupSource(previousValue);
                    OnNavigationPropertyChanged("Source");
                }
            }
        }

        /// <summary>
        /// Unlike Borehole, Source has no list to update here; the fixup only copies Source.Id into
        /// SourceId, and clearing Source leaves SourceId as it was.
        /// </summary>
        private void FixupSource(Source previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (Source != null)
            {

                SourceId = Source.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Source", previousValue);
            }
        }

        [DataMember]
        public int? SourceId
        {
            get { return GetNullableIdValue("SourceId", PocoInstance.SourceId); }
            set { ValidateNullableIntReferenceIdProperty("SourceId", SourceId, value, PocoInstance.SourceId, p => PocoInstance.SourceId = p, resetReference: ResetSource); }
        }

        /// <summary>
        /// Compares an int with an int?: writing null while a Source is loaded makes Source.Id !=
        /// null true, so the reference is dropped, while writing the same Id keeps it.
        /// </summary>
        private void ResetSource(int? newValue)
        {
            if (!IsDeserializing && Source != null && Source.Id != newValue)
            {
                Source = null;
            }
        }

        private Unit _unit;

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
                if (!ReferenceEquals(Unit, value) || value == null)
                {
                    var previousValue = _unit;
                    _unit = value;
                    PocoInstance.Unit = value == null ? null : value.PocoInstance;
                    FixupUnit(previousValue);
                    OnNavigationPropertyChanged("Unit");
                }
            }
        }

        /// <summary>
        /// Keeps Unit's RasterLogFiles list in step the way FixupBorehole does but copies no Id, as
        /// this entity has no Unit Id property; OriginalDepthUnitId is a separate value and is not
        /// changed here.
        /// </summary>
        private void FixupUnit(Unit previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.RasterLogFiles.Remove(this);
            }

            if (Unit != null)
            {
                if (!Unit.RasterLogFiles.Contains(this))
                {
                    Unit.RasterLogFiles.Add(this);
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Unit", previousValue);
            }
        }

        /// <summary>
        /// The eight header and footer values are nullable ints with no linked reference, each read
        /// and written the same way.
        /// </summary>
        [DataMember]
        public int? FileFooterBottom
        {
            get { return GetPropertyValue("FileFooterBottom", PocoInstance.FileFooterBottom); }
            set { ValidateIntNonReferenceIdProperty("FileFooterBottom", FileFooterBottom, value, PocoInstance.FileFooterBottom, p => PocoInstance.FileFooterBottom = p); }
        }

        [DataMember]
        public int? FileFooterLeft
        {
            get { return GetPropertyValue("FileFooterLeft", PocoInstance.FileFooterLeft); }
            set { ValidateIntNonReferenceIdProperty("FileFooterLeft", FileFooterLeft, value, PocoInstance.FileFooterLeft, p => PocoInstance.FileFooterLeft = p); }
        }

        [DataMember]
        public int? FileFooterRight
        {
            get { return GetPropertyValue("FileFooterRight", PocoInstance.FileFooterRight); }
            set { ValidateIntNonReferenceIdProperty("FileFooterRight", FileFooterRight, value, PocoInstance.FileFooterRight, p => PocoInstance.FileFooterRight = p); }
        }

        [DataMember]
        public int? FileFooterTop
        {
            get { return GetPropertyValue("FileFooterTop", PocoInstance.FileFooterTop); }
            set { ValidateIntNonReferenceIdProperty("FileFooterTop", FileFooterTop, value, PocoInstance.FileFooterTop, p => PocoInstance.FileFooterTop = p); }
        }

        [DataMember]
        public int? FileHeaderBottom
        {
            get { return GetPropertyValue("FileHeaderBottom", PocoInstance.FileHeaderBottom); }
            set { ValidateIntNonReferenceIdProperty("FileHeaderBottom", FileHeaderBottom, value, PocoInstance.FileHeaderBottom, p => PocoInstance.FileHeaderBottom = p); }
        }

        [DataMember]
        public int? FileHeaderLeft
        {
            get { return GetPropertyValue("FileHeaderLeft", PocoInstance.FileHeaderLeft); }
            set { ValidateIntNonReferenceIdProperty("FileHeaderLeft", FileHeaderLeft, value, PocoInstance.FileHeaderLeft, p => PocoInstance.FileHeaderLeft = p); }
        }

        [DataMember]
        public int? FileHeaderRight
        {
            get { return GetPropertyValue("FileHeaderRight", PocoInstance.FileHeaderRight); }
            set { ValidateIntNonReferenceIdProperty("FileHeaderRight", FileHeaderRight, value, PocoInstance.FileHeaderRight, p => PocoInstance.FileHeaderRight = p); }
        }

        [DataMember]
        public int? FileHeaderTop
        {
            get { return GetPropertyValue("FileHeaderTop", PocoInstance.FileHeaderTop); }
            set { ValidateIntNonReferenceIdProperty("FileHeaderTop", FileHeaderTop, value, PocoInstance.FileHeaderTop, p => PocoInstance.FileHeaderTop = p); }
        }

        [DataMember]
        public string FileName
        {
            get { return GetPropertyValue("FileName", PocoInstance.FileName); }
            // FileName and OriginalFileName pass the same three arguments to
            // ValidateStringProperty, so both strings are checked alike.
            set { ValidateStringProperty("FileName", FileName, value, PocoInstance.FileName, true, 0, false, p => PocoInstance.FileName = p); }
        }

        [DataMember]
        public string OriginalFileName
        {
            get { return GetPropertyValue("OriginalFileName", PocoInstance.OriginalFileName); }
            set { ValidateStringProperty("OriginalFileName", OriginalFileName, value, PocoInstance.OriginalFileName, true, 0, false, p => PocoInstance.OriginalFileName = p); }
        }

        /// <summary>
        /// Neither Folder reference updates a list on the Folder side; each only copies the
        /// folder's Id into its own Id property.
        /// </summary>
        private Folder _originalRasterLogFolder;

        [DataMember]
        public Folder OriginalRasterLogFolder
        {
            get
            {
                if (_originalRasterLogFolder == null && PocoInstance.OriginalRasterLogFolder != null)
                {
                    _originalRasterLogFolder = PocoInstance.OriginalRasterLogFolder.GetOrCreateEntity<Folder>();
                }

                return _originalRasterLogFolder;
            }
            set
            {
                if (!ReferenceEquals(OriginalRasterLogFolder, value) || value == null)
                {
                    var previousValue = _originalRasterLogFolder;
                    _originalRasterLogFolder = value;
                    PocoInstance.OriginalRasterLogFolder = value == null ? null : value.PocoInstance;
                    FixupOriginalRasterLogFolder(previousValue);
                    OnNavigationPropertyChanged("OriginalRasterLogFolder");
                }
            }
        }

        private void FixupOriginalRasterLogFolder(Folder previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // As with Source, only the Id is copied, and clearing the folder leaves
            // OriginalRasterLogFolderId unchanged.
            if (OriginalRasterLogFolder != null)
            {

                OriginalRasterLogFolderId = OriginalRasterLogFolder.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("OriginalRasterLogFolder", previousValue);
            }
        }

        [DataMember]
        public int? OriginalRasterLogFolderId
        {
            get { return GetNullableIdValue("OriginalRasterLogFolderId", PocoInstance.OriginalRasterLogFolderId); }
            set { ValidateNullableIntReferenceIdProperty("OriginalRasterLogFolderId", OriginalRasterLogFolderId, value, PocoInstance.OriginalRasterLogFolderId, p => PocoInstance.OriginalRasterLogFolderId = p, resetReference: ResetOriginalRasterLogFolder); }
        }

        /// <summary>
        /// Works like ResetSource: writing null while a folder is loaded drops the reference, and
        /// writing its own Id keeps it.
        /// </summary>
        private void ResetOriginalRasterLogFolder(int? newValue)
        {
            if (!IsDeserializing && OriginalRasterLogFolder != null && OriginalRasterLogFolder.Id != newValue)
            {
                OriginalRasterLogFolder = null;
            }
        }

        private Folder _rasterLogFolder;

        [DataMember]
        public Folder RasterLogFolder
        {
            get
            {
                if (_rasterLogFolder == null && PocoInstance.RasterLogFolder != null)
                {
                    _rasterLogFolder = PocoInstance.RasterLogFolder.GetOrCreateEntity<Folder>();
                }

                return _rasterLogFolder;
            }
            set
            {
                if (!ReferenceEquals(RasterLogFolder, value) || value == null)
                {
                    var previousValue = _rasterLogFolder;
                    _rasterLogFolder = value;
                    PocoInstance.RasterLogFolder = value == null ? null : value.PocoInstance;
                    FixupRasterLogFolder(previousValue);
                    OnNavigationPropertyChanged("RasterLogFolder");
                }
            }
        }

        private void FixupRasterLogFolder(Folder previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // RasterLogFolderId is a non-nullable int, so here too clearing the folder leaves the
            // Id at its last value.
            if (RasterLogFolder != null)
            {

                RasterLogFolderId = RasterLogFolder.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("RasterLogFolder", previousValue);
            }
        }

        [DataMember]
        public int RasterLogFolderId
        {
            get { return GetPropertyValue("RasterLogFolderId", PocoInstance.RasterLogFolderId); }
            set { ValidateIntReferenceIdProperty("RasterLogFolderId", RasterLogFolderId, value, PocoInstance.RasterLogFolderId, p => PocoInstance.RasterLogFolderId = p, resetReference: ResetRasterLogFolder); }
        }

        private void ResetRasterLogFolder(int newValue)
        {
            if (!IsDeserializing && RasterLogFolder != null && RasterLogFolder.Id != newValue)
            {
                RasterLogFolder = null;
            }
        }

        /// <summary>
        /// Returns an empty collection for a null list instead of throwing; each Id, duplicates
        /// included, becomes its own entity in list order.
        /// </summary>
        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            var entities = new Collection<CallemexEntity>();
            if (ids == null)
            {
                return entities;
            }

            foreach (var id in ids)
            {
                entities.Add(CreateEntityAsDeleted(id));
            }

            return entities;
        }

        internal static RasterLogFile CreateEntityAsDeleted(int id)
        {
            // The default constructor first makes a new Added entity with its own stored object;
            // the Id is then set on it and MarkAsDeleted is called, while every other value keeps
            // the defaults of a new stored object.
            var entity = new RasterLogFile { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}
