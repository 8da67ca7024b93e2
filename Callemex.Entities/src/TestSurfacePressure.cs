/*
 * Wraps a stored test-surface-pressure POCO in a tracked entity whose only relation is a single
 * formation test header. The header reference and FormationTestHeaderId are kept in step both
 * ways. Assigning a header copies its Id into the id. Setting an id that differs from the loaded
 * header's Id clears the header. Construction, query creation and creation of deleted entities
 * follow the same pattern as TestProduction.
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
    /// The test surface pressure entity over the stored TestSurfacePressure, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class TestSurfacePressure : CallemexEntity
    {
        /// <summary>
        /// The stored record this entity wraps. Both constructors assign it before any property can
        /// read it.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.TestSurfacePressure PocoInstance;

        public TestSurfacePressure()
        {
            InitializeNewEntity();
        }

        internal TestSurfacePressure(GARRALIN.Kingdom.POCO.TestSurfacePressure poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.TestSurfacePressure();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// The `as` casts give null if the arguments are not typed for TestSurfacePressure, and
        /// that null goes straight into the query.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TestSurfacePressure, GARRALIN.Kingdom.POCO.TestSurfacePressure, TResult>(kingdomQueryable as IKingdomQueryable<TestSurfacePressure>, originalExpression as Expression<Func<TestSurfacePressure, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TestSurfacePressure, GARRALIN.Kingdom.POCO.TestSurfacePressure, TEntity>(kingdomQueryable as IKingdomQueryable<TestSurfacePressure>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "TestSurfacePressureSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Header wrapper cache. It is loaded from the POCO's header the first time it is read
        /// while null.
        /// </summary>
        private FormationTestHeader _formationTestHeader;

        [DataMember]
        public FormationTestHeader FormationTestHeader
        {
            get
            {
                if (_formationTestHeader == null && PocoInstance.FormationTestHeader != null)
                {
                    _formationTestHeader = PocoInstance.FormationTestHeader.GetOrCreateEntity<FormationTestHeader>();
                }

                return _formationTestHeader;
            }
            set
            {
                // Runs on a changed reference or on any null assignment, so clearing an
                // already-empty header still records the change and raises the notification.
                if (!ReferenceEquals(FormationTestHeader, value) || value == null)
                {
                    var previousValue = _formationTestHeader;
                    _formationTestHeader = value;
                    // Updated before the fixup reads the property; otherwise, after a null
                    // assignment, the lazy getter would reload the old header from the POCO.
                    PocoInstance.FormationTestHeader = value == null ? null : value.PocoInstance;
                    FixupFormationTestHeader(previousValue);
                    OnNavigationPropertyChanged("FormationTestHeader");
                }
            }
        }

        /// <summary>
        /// Copies the header's Id into FormationTestHeaderId and records the replaced header. The
        /// id's reset callback then sees matching ids and keeps the header. A null header leaves
        /// the id unchanged.
        /// </summary>
        private void FixupFormationTestHeader(FormationTestHeader previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (FormationTestHeader != null)
            {

                FormationTestHeaderId = FormationTestHeader.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("FormationTestHeader", previousValue);
            }
        }

        [DataMember]
        public int FormationTestHeaderId
        {
            get { return GetPropertyValue("FormationTestHeaderId", PocoInstance.FormationTestHeaderId); }
            set { ValidateIntReferenceIdProperty("FormationTestHeaderId", FormationTestHeaderId, value, PocoInstance.FormationTestHeaderId, p => PocoInstance.FormationTestHeaderId = p, resetReference: ResetFormationTestHeader); }
        }

        /// <summary>
        /// Reset callback for the id validator. With header Id 12 loaded, setting
        /// FormationTestHeaderId to 15 nulls the header through its setter, and the fixup records
        /// header 12.
        /// </summary>
        private void ResetFormationTestHeader(int newValue)
        {
            if (!IsDeserializing && FormationTestHeader != null && FormationTestHeader.Id != newValue)
            {
                FormationTestHeader = null;
            }
        }

        /// <summary>
        /// One deleted entity per id, in order. A null list yields an empty collection, and
        /// duplicate ids give duplicate entities.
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

        internal static TestSurfacePressure CreateEntityAsDeleted(int id)
        {
            // Created through the public constructor, so only Id differs from a fresh POCO when it
            // is marked deleted.
            var entity = new TestSurfacePressure { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}
