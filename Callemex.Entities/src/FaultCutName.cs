/*
 * Wraps a stored fault cut name: its text fields, an optional link to a symbol, and the fault cut
 * picks that belong to it. The stored object itself serves as display info, while
 * DisplayInfoAuthorIdInternal and AuthoredNameIdInternal live only on the entity. The picks
 * collection is built from the stored object on first read. From then on, each add or remove is
 * copied to the stored collection and sets or clears the pick's FaultCutName. Symbol and SymbolId
 * are kept in step: setting Symbol copies its id, and a different SymbolId drops the loaded
 * Symbol.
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
    /// The fault cut name entity over the stored FaultCutName, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class FaultCutName : CallemexEntityWithDisplayInfo
    {
        /// <summary>
        /// Properties, display info and the picks collection all read and write this stored object,
        /// assigned once by a constructor.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.FaultCutName PocoInstance;

        public FaultCutName()
        {
            InitializeNewEntity();
        }

        internal FaultCutName(GARRALIN.Kingdom.POCO.FaultCutName poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.FaultCutName();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<FaultCutName, GARRALIN.Kingdom.POCO.FaultCutName, TResult>(kingdomQueryable as IKingdomQueryable<FaultCutName>, originalExpression as Expression<Func<FaultCutName, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<FaultCutName, GARRALIN.Kingdom.POCO.FaultCutName, TEntity>(kingdomQueryable as IKingdomQueryable<FaultCutName>, null, currentAuthorId);
        }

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
            get { return "FaultCutNameSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Null until FaultCutPicks is first read.
        /// </summary>
        private TrackableCollection<FaultCutPick> _faultCutPicks;

        [DataMember]
        internal TrackableCollection<FaultCutPick> FaultCutPicks
        {
            get
            {
                if (_faultCutPicks == null)
                {
                    // Each stored pick is wrapped through GetOrCreateEntity, so the collection
                    // starts with the picks already linked in the stored object.
                    _faultCutPicks = new TrackableCollection<FaultCutPick>();
                    foreach (var item in PocoInstance.FaultCutPicks)
                    {
                        _faultCutPicks.Add(item.GetOrCreateEntity<FaultCutPick>());
                    }

                    // The handler is attached only after the existing picks are copied in.
                    // Otherwise loading them would add their stored objects to
                    // PocoInstance.FaultCutPicks a second time.
                    _faultCutPicks.CollectionChanged += FixupFaultCutPicks;
                }

                return _faultCutPicks;
            }
        }

        private void FixupFaultCutPicks(object sender, NotifyCollectionChangedEventArgs e)
        {
            // While deserializing, collection changes touch neither the stored collection nor the
            // picks' back-references.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                // Each added pick's stored object joins the stored collection and the pick points
                // back at this name, so both sides are linked before the change tracker records
                // the addition.
                foreach (FaultCutPick item in e.NewItems)
                {
                    PocoInstance.FaultCutPicks.Add(item.PocoInstance);
                    item.FaultCutName = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "FaultCutPicks");
                }
            }

            if (e.OldItems != null)
            {
                foreach (FaultCutPick item in e.OldItems)
                {
                    PocoInstance.FaultCutPicks.Remove(item.PocoInstance);
                    // A removed pick loses its back-reference only if it still points here, so a
                    // pick already moved to another name keeps that name.
                    if (ReferenceEquals(item.FaultCutName, this))
                    {
                        item.FaultCutName = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "FaultCutPicks");
                }
            }
        }

        private Symbol _symbol;

        [DataMember]
        public Symbol Symbol
        {
            get
            {
                // Builds the symbol entity from the stored link on first read and caches it in
                // _symbol.
                if (_symbol == null && PocoInstance.Symbol != null)
                {
                    _symbol = PocoInstance.Symbol.GetOrCreateEntity<Symbol>();
                }

                return _symbol;
            }
            set
            {
                // The getter may load the current symbol first. The same instance is skipped,
                // while null always proceeds, so clearing runs the change record and notification.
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

            // The copied id lets ResetSymbol see matching ids and keep Symbol. Clearing Symbol
            // leaves SymbolId unchanged.
            if (Symbol != null)
            {

                SymbolId = Symbol.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Records the replaced symbol, possibly null, as the original value of Symbol.
                ChangeTracker.RecordOriginalValue("Symbol", previousValue);
            }
        }

        [DataMember]
        public int? SymbolId
        {
            // The id is nullable, so it is read through GetNullableIdValue and written through the
            // nullable reference check, with ResetSymbol as its reset callback.
            get { return GetNullableIdValue("SymbolId", PocoInstance.SymbolId); }
            set { ValidateNullableIntReferenceIdProperty("SymbolId", SymbolId, value, PocoInstance.SymbolId, p => PocoInstance.SymbolId = p, resetReference: ResetSymbol); }
        }

        private void ResetSymbol(int? newValue)
        {
            // Example: with a symbol of id 3 loaded, setting SymbolId to null compares 3 with
            // null, which is unequal, so Symbol is cleared. Setting it to 3 keeps the symbol.
            if (!IsDeserializing && Symbol != null && Symbol.Id != newValue)
            {
                Symbol = null;
            }
        }

        [DataMember]
        public string Abbreviation
        {
            get { return GetPropertyValue("Abbreviation", PocoInstance.Abbreviation); }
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
