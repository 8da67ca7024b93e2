/*
 * Wraps a stored formation test header and keeps its links to a borehole, a formation name, a test
 * type and a producing field in step with the matching id properties. Assigning a link writes the
 * stored reference and runs its Fixup method, which copies the Id into the key and records the old
 * value; the setter then calls OnNavigationPropertyChanged. Each Reset method clears its link when
 * given an id different from the linked entity's. The borehole and formation name fixups also move
 * this header between the old and new parent's FormationTestHeaders lists.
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
    /// The formation test header entity over the stored FormationTestHeader, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class FormationTestHeader : CallemexEntity
    {
        /// <summary>
        /// Both constructors assign this before BaseInitialize, which receives the same object.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.FormationTestHeader PocoInstance;

        public FormationTestHeader()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps an object that already exists, so the entity starts Unchanged with
        /// CRUDOption.None. The public constructor instead starts Added with Create.
        /// </summary>
        internal FormationTestHeader(GARRALIN.Kingdom.POCO.FormationTestHeader poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.FormationTestHeader();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // The as casts give null when the inputs are not typed over FormationTestHeader, and
            // that null is passed on unchanged.
            return new SelectedKingdomQueryable<FormationTestHeader, GARRALIN.Kingdom.POCO.FormationTestHeader, TResult>(kingdomQueryable as IKingdomQueryable<FormationTestHeader>, originalExpression as Expression<Func<FormationTestHeader, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<FormationTestHeader, GARRALIN.Kingdom.POCO.FormationTestHeader, TEntity>(kingdomQueryable as IKingdomQueryable<FormationTestHeader>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "FormationTestHeaderSet"; }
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
                // Wraps the stored borehole on first read and caches it. A null stored reference
                // is not cached, so a later read tries again.
                if (_borehole == null && PocoInstance.Borehole != null)
                {
                    _borehole = PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }

                return _borehole;
            }
            set
            {
                // Reading the getter first loads _borehole, so previousValue is the old parent.
                // The same instance is skipped, but null always runs the body, so clearing an
                // unset borehole still runs the fixup.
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
            // While deserializing, no list, key or tracker change is made here.
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                // The header is removed from the old parent first. When it moves from borehole A
                // to borehole B, it ends up only in B's list.
                previousValue.FormationTestHeaders.Remove(this);
            }

            if (Borehole != null)
            {
                // The Contains check keeps the header listed once if it is already in the new
                // borehole's list.
                if (!Borehole.FormationTestHeaders.Contains(this))
                {
                    Borehole.FormationTestHeaders.Add(this);
                }

                // This goes through the BoreholeId setter with ResetBorehole. Since the ids match,
                // for example 7 and 7, the link just set is kept.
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
            // With Borehole.Id 7 and a new value of 9, Borehole is set to null. Through the setter
            // and FixupBorehole, that also removes this header from borehole 7's
            // FormationTestHeaders.
            if (!IsDeserializing && Borehole != null && Borehole.Id != newValue)
            {
                Borehole = null;
            }
        }

        private FormationName _formationName;

        [DataMember]
        public FormationName FormationName
        {
            get
            {
                if (_formationName == null && PocoInstance.FormationName != null)
                {
                    _formationName = PocoInstance.FormationName.GetOrCreateEntity<FormationName>();
                }

                return _formationName;
            }
            set
            {
                if (!ReferenceEquals(FormationName, value) || value == null)
                {
                    var previousValue = _formationName;
                    _formationName = value;
                    // The stored reference takes value.PocoInstance, cast to the stored
                    // FormationName type.
                    PocoInstance.FormationName = value == null ? null : (GARRALIN.Kingdom.POCO.FormationName)value.PocoInstance;
                    FixupFormationName(previousValue);
                    OnNavigationPropertyChanged("FormationName");
                }
            }
        }

        private void FixupFormationName(FormationName previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                // Same move as for Borehole: leave the old formation name's list before joining
                // the new one.
                previousValue.FormationTestHeaders.Remove(this);
            }

            if (FormationName != null)
            {
                if (!FormationName.FormationTestHeaders.Contains(this))
                {
                    FormationName.FormationTestHeaders.Add(this);
                }

                // FormationNameId is nullable, but here it always receives the non-null Id of the
                // name just linked.
                FormationNameId = FormationName.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("FormationName", previousValue);
            }
        }

        [DataMember]
        public int? FormationNameId
        {
            // Unlike the int keys, this nullable key is read through GetNullableIdValue.
            get { return GetNullableIdValue("FormationNameId", PocoInstance.FormationNameId); }
            set { ValidateNullableIntReferenceIdProperty("FormationNameId", FormationNameId, value, PocoInstance.FormationNameId, p => PocoInstance.FormationNameId = p, resetReference: ResetFormationName); }
        }

        private void ResetFormationName(int? newValue)
        {
            // The int-to-int? comparison is lifted. With FormationName.Id 4, a null new value
            // differs from 4 and clears the link, while 4 keeps it.
            if (!IsDeserializing && FormationName != null && FormationName.Id != newValue)
            {
                FormationName = null;
            }
        }

        private BoreholeEventTestType _testType;

        [DataMember]
        public BoreholeEventTestType TestType
        {
            get
            {
                if (_testType == null && PocoInstance.TestType != null)
                {
                    _testType = PocoInstance.TestType.GetOrCreateEntity<BoreholeEventTestType>();
                }

                return _testType;
            }
            set
            {
                if (!ReferenceEquals(TestType, value) || value == null)
                {
                    var previousValue = _testType;
                    _testType = value;
                    PocoInstance.TestType = value == null ? null : (GARRALIN.Kingdom.POCO.BoreholeEventTestType)value.PocoInstance;
                    FixupTestType(previousValue);
                    OnNavigationPropertyChanged("TestType");
                }
            }
        }

        private void FixupTestType(BoreholeEventTestType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Unlike Borehole and FormationName, no inverse list is updated here; only the key is
            // copied and the old value recorded.
            if (TestType != null)
            {

                TestTypeId = TestType.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("TestType", previousValue);
            }
        }

        [DataMember]
        public int TestTypeId
        {
            get { return GetPropertyValue("TestTypeId", PocoInstance.TestTypeId); }
            set { ValidateIntReferenceIdProperty("TestTypeId", TestTypeId, value, PocoInstance.TestTypeId, p => PocoInstance.TestTypeId = p, resetReference: ResetTestType); }
        }

        private void ResetTestType(int newValue)
        {
            // With TestType.Id 2, a new value of 3 clears TestType and a new value of 2 keeps it.
            if (!IsDeserializing && TestType != null && TestType.Id != newValue)
            {
                TestType = null;
            }
        }

        private ProducingField _producingField;

        [DataMember]
        public ProducingField ProducingField
        {
            get
            {
                if (_producingField == null && PocoInstance.ProducingField != null)
                {
                    _producingField = PocoInstance.ProducingField.GetOrCreateEntity<ProducingField>();
                }

                return _producingField;
            }
            set
            {
                if (!ReferenceEquals(ProducingField, value) || value == null)
                {
                    var previousValue = _producingField;
                    _producingField = value;
                    PocoInstance.ProducingField = value == null ? null : value.PocoInstance;
                    FixupProducingField(previousValue);
                    OnNavigationPropertyChanged("ProducingField");
                }
            }
        }

        private void FixupProducingField(ProducingField previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Only the key and the tracker are updated; no list on the producing field is touched.
            if (ProducingField != null)
            {

                ProducingFieldId = ProducingField.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("ProducingField", previousValue);
            }
        }

        [DataMember]
        public int? ProducingFieldId
        {
            get { return GetNullableIdValue("ProducingFieldId", PocoInstance.ProducingFieldId); }
            set { ValidateNullableIntReferenceIdProperty("ProducingFieldId", ProducingFieldId, value, PocoInstance.ProducingFieldId, p => PocoInstance.ProducingFieldId = p, resetReference: ResetProducingField); }
        }

        private void ResetProducingField(int? newValue)
        {
            // A null new value differs from any linked field's Id, so setting ProducingFieldId to
            // null clears ProducingField.
            if (!IsDeserializing && ProducingField != null && ProducingField.Id != newValue)
            {
                ProducingField = null;
            }
        }

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            // A null list gives an empty collection, and each id, duplicates included, gives its
            // own entity marked deleted.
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

        internal static FormationTestHeader CreateEntityAsDeleted(int id)
        {
            // The public constructor runs before the initializer, so the entity first starts Added
            // with a new stored object; MarkAsDeleted then changes that state.
            var entity = new FormationTestHeader { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}
