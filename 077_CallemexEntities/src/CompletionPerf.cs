namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The completion perf entity over the stored CompletionPerf, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CompletionPerf : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.CompletionPerf PocoInstance;

        public CompletionPerf()
        {
            InitializeNewEntity();
        }

        internal CompletionPerf(GARRALIN.Kingdom.POCO.CompletionPerf poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.CompletionPerf();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<CompletionPerf, GARRALIN.Kingdom.POCO.CompletionPerf, TResult>(kingdomQueryable as IKingdomQueryable<CompletionPerf>, originalExpression as Expression<Func<CompletionPerf, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<CompletionPerf, GARRALIN.Kingdom.POCO.CompletionPerf, TEntity>(kingdomQueryable as IKingdomQueryable<CompletionPerf>, (Expression<Func<CompletionPerf, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "CompletionPerfSet"; }
        }

        protected override void ClearNavigationProperties()
        {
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
    }
}
