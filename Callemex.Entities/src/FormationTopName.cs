/*
 * Wraps a stored formation top name that also supplies display info, with an optional symbol link
 * and two alias lists. Symbol and SymbolId are kept in step: assigning Symbol copies its Id and
 * records the old value, and ResetSymbol clears Symbol when given a different id.
 * FormationTopAliases and FormationTopAliasesReverse are built lazily from the stored collections.
 * Later edits to them are mirrored into those collections, set the matching back reference on each
 * alias, and are reported to the change tracker.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.Specialized;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The formation top name entity over the stored FormationTopName, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class FormationTopName : CallemexEntityWithDisplayInfo
    {
        /// <summary>
        /// Both constructors assign this before BaseInitialize, and DisplayInfo hands out the same
        /// object.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.FormationTopName PocoInstance;

        public FormationTopName()
        {
            InitializeNewEntity();
        }

        internal FormationTopName(GARRALIN.Kingdom.POCO.FormationTopName poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.FormationTopName();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<FormationTopName, GARRALIN.Kingdom.POCO.FormationTopName, TResult>(kingdomQueryable as IKingdomQueryable<FormationTopName>, originalExpression as Expression<Func<FormationTopName, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<FormationTopName, GARRALIN.Kingdom.POCO.FormationTopName, TEntity>(kingdomQueryable as IKingdomQueryable<FormationTopName>, null, currentAuthorId);
        }

        /// <summary>
        /// The stored object itself serves as the display info source.
        /// </summary>
        internal override IKingdomPocoDisplayInfo DisplayInfo
        {
            get { return PocoInstance; }
        }

        /// <summary>
        /// The stored object has no column for it, so it is kept with the entity.
        /// </summary>
        internal override int? DisplayInfoAuthorIdInternal { get; set; }

        /// <summary>
        /// The stored object has no column for it, so it is kept with the entity.
        /// </summary>
        internal override int AuthoredNameIdInternal { get; set; }

        public override string EntitySetName
        {
            get { return "FormationTopNameSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        private Symbol _symbol;

        [DataMember]
        public Symbol Symbol
        {
            get
            {
                // Wraps the stored symbol on first read and caches it. A null stored symbol is not
                // cached, so a later read tries again.
                if (_symbol == null && PocoInstance.Symbol != null)
                {
                    _symbol = PocoInstance.Symbol.GetOrCreateEntity<Symbol>();
                }

                return _symbol;
            }
            set
            {
                // Reading the getter first loads _symbol, so previousValue is the old symbol.
                // Reassigning the same instance is skipped, while null always runs the body.
                if (!ReferenceEquals(Symbol, value) || value == null)
                {
                    var previousValue = _symbol;
                    _symbol = value;
                    PocoInstance.Symbol = value == null ? null : value.PocoInstance;
                    FixupSymbol(previousValue);
                    OnNavigationPropertyChanged("Symbol");
                }
            }
        }

        private void FixupSymbol(Symbol previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (Symbol != null)
            {

                // This goes through the SymbolId setter with ResetSymbol. Matching ids, for
                // example 5 and 5, keep the symbol just set.
                SymbolId = Symbol.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Symbol", previousValue);
            }
        }

        [DataMember]
        public int? SymbolId
        {
            get { return GetNullableIdValue("SymbolId", PocoInstance.SymbolId); }
            set { ValidateNullableIntReferenceIdProperty("SymbolId", SymbolId, value, PocoInstance.SymbolId, p => PocoInstance.SymbolId = p, resetReference: ResetSymbol); }
        }

        private void ResetSymbol(int? newValue)
        {
            // With Symbol.Id 5, a new value of null or 6 clears Symbol, and 5 keeps it.
            if (!IsDeserializing && Symbol != null && Symbol.Id != newValue)
            {
                Symbol = null;
            }
        }


        private TrackableCollection<FormationTopAlias> _formationTopAliases;

        [DataMember]
        internal TrackableCollection<FormationTopAlias> FormationTopAliases
        {
            get
            {
                // Built once on first read. The stored aliases are wrapped and added before the
                // handler is attached, so this initial fill is not written back into the stored
                // collection or the tracker.
                if (_formationTopAliases == null)
                {
                    _formationTopAliases = new TrackableCollection<FormationTopAlias>();
                    foreach (var item in PocoInstance.FormationTopAliases)
                    {
                        _formationTopAliases.Add(item.GetOrCreateEntity<FormationTopAlias>());
                    }

                    _formationTopAliases.CollectionChanged += FixupFormationTopAliases;
                }

                return _formationTopAliases;
            }
        }

        private void FixupFormationTopAliases(object sender, NotifyCollectionChangedEventArgs e)
        {
            // While deserializing, list edits leave the stored collection, back references and
            // tracker as they are.
            if (IsDeserializing)
            {
                return;
            }

            // New items are handled before old ones. A Replace event carries both lists, so it
            // attaches the new alias and detaches the old one in a single call.
            if (e.NewItems != null)
            {
                foreach (FormationTopAlias item in e.NewItems)
                {
                    PocoInstance.FormationTopAliases.Add(item.PocoInstance);
                    // Sets the alias's back reference so it points at this name on the
                    // CurrentAuthorFormationTopName side.
                    item.CurrentAuthorFormationTopName = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "FormationTopAliases");
                }
            }

            if (e.OldItems != null)
            {
                foreach (FormationTopAlias item in e.OldItems)
                {
                    PocoInstance.FormationTopAliases.Remove(item.PocoInstance);
                    // The back reference is cleared only if it still points here, so an alias
                    // already assigned to another name keeps that name.
                    if (ReferenceEquals(item.CurrentAuthorFormationTopName, this))
                    {
                        item.CurrentAuthorFormationTopName = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "FormationTopAliases");
                }
            }
        }

        private TrackableCollection<FormationTopAlias> _formationTopAliasesReverse;

        [DataMember]
        internal TrackableCollection<FormationTopAlias> FormationTopAliasesReverse
        {
            get
            {
                if (_formationTopAliasesReverse == null)
                {
                    // Same lazy build as FormationTopAliases: the handler is attached only after
                    // the initial fill.
                    _formationTopAliasesReverse = new TrackableCollection<FormationTopAlias>();
                    foreach (var item in PocoInstance.FormationTopAliasesReverse)
                    {
                        _formationTopAliasesReverse.Add(item.GetOrCreateEntity<FormationTopAlias>());
                    }

                    _formationTopAliasesReverse.CollectionChanged += FixupFormationTopAliasesReverse;
                }

                return _formationTopAliasesReverse;
            }
        }

        private void FixupFormationTopAliasesReverse(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (FormationTopAlias item in e.NewItems)
                {
                    PocoInstance.FormationTopAliasesReverse.Add(item.PocoInstance);
                    // Entries in this list get AliasedAuthorFormationTopName set, unlike the
                    // forward list, which sets CurrentAuthorFormationTopName.
                    item.AliasedAuthorFormationTopName = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "FormationTopAliasesReverse");
                }
            }

            if (e.OldItems != null)
            {
                foreach (FormationTopAlias item in e.OldItems)
                {
                    PocoInstance.FormationTopAliasesReverse.Remove(item.PocoInstance);
                    // The back reference is only cleared if it still names this entity.
                    if (ReferenceEquals(item.AliasedAuthorFormationTopName, this))
                    {
                        item.AliasedAuthorFormationTopName = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "FormationTopAliasesReverse");
                }
            }
        }

        [DataMember]
        public string Abbreviation
        {
            get { return GetPropertyValue("Abbreviation", PocoInstance.Abbreviation); }
            // A plain value with no navigation property, so the setter passes no reset callback.
            set { ValidateStringProperty("Abbreviation", Abbreviation, value, PocoInstance.Abbreviation, true, 0, false, p => PocoInstance.Abbreviation = p); }
        }

        [DataMember]
        public string Description
        {
            get { return GetPropertyValue("Description", PocoInstance.Description); }
            set { ValidateStringProperty("Description", Description, value, PocoInstance.Description, true, 0, false, p => PocoInstance.Description = p); }
        }

        [DataMember]
        public string Name
        {
            get { return GetPropertyValue("Name", PocoInstance.Name); }
            set { ValidateStringProperty("Name", Name, value, PocoInstance.Name, true, 0, false, p => PocoInstance.Name = p); }
        }

        internal void ValidateEntity()
        {
        }
    }
}
