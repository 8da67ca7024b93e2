namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The raster log file entity over the stored RasterLogFile, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class RasterLogFile : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.RasterLogFile PocoInstance;

        public RasterLogFile()
        {
            InitializeNewEntity();
        }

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
            return new SelectedKingdomQueryable<RasterLogFile, GARRALIN.Kingdom.POCO.RasterLogFile, TEntity>(kingdomQueryable as IKingdomQueryable<RasterLogFile>, (Expression<Func<RasterLogFile, TEntity>>)null, currentAuthorId);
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

        private void ResetBorehole(int newValue)
        {
            if (!IsDeserializing && Borehole != null && Borehole.Id != newValue)
            {
                Borehole = null;
            }
        }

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
    }
}
