/*
 * Adds audit user fields, the Borehole link, the ActiveDeviations collection and packed-data
 * members to the DeviationSurvey entity. The Borehole setter and FixupBorehole keep the stored
 * link, BoreholeId and the borehole's DeviationSurveys collection in step. The ActiveDeviations
 * handler mirrors adds and removes into the stored collection and sets or clears each item's back
 * link. Packed data is read from the stored record, and SyncData is given the current change
 * tracking state.
 */
namespace Callemex.Entities
{
    using System.Collections.Specialized;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;

    public partial class DeviationSurvey
    {
        /// <summary>
        /// Settable only inside the assembly; the two trailing callbacks passed to
        /// ValidateIntNonReferenceIdProperty are empty, and no reset callback is involved.
        /// </summary>
        public int? CreateById
        {
            get { return GetNullableIdValue("CreateById", PocoInstance.CreateById); }
            internal set
            {
                ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById, p => PocoInstance.CreateById = p, p => { }, () => { });
            }
        }

        public int? LastModifyById
        {
            get { return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById); }
            internal set
            {
                ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById, p => PocoInstance.LastModifyById = p, p => { }, () => { });
            }
        }

        public string LastModifyBy
        {
            get { return GetPropertyValue("LastModifyBy", PocoInstance.LastModifyBy); }
            internal set
            {
                // The length value passed for this user name is 255.
                ValidateStringProperty("LastModifyBy", LastModifyBy, value, PocoInstance.LastModifyBy, true, 255, false, p => PocoInstance.LastModifyBy = p, p => { }, () => { });
            }
        }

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
                // Assigning the borehole already linked does nothing, while assigning null always
                // runs FixupBorehole; the getter used in the comparison may first wrap the stored
                // link.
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

        [DataMember]
        internal TrackableCollection<ActiveDeviation> ActiveDeviations
        {
            get
            {
                // The change handler is attached after the stored items are copied in, so that
                // copy is not written back to the stored collection.
                if (_activeDeviations == null)
                {
                    _activeDeviations = new TrackableCollection<ActiveDeviation>();
                    foreach (var item in PocoInstance.ActiveDeviations)
                    {
                        _activeDeviations.Add(item.GetOrCreateEntity<ActiveDeviation>());
                    }

                    _activeDeviations.CollectionChanged += FixupActiveDeviations;
                }

                return _activeDeviations;
            }
        }

        /// <summary>
        /// The survey leaves the previous borehole's DeviationSurveys and joins the new one's, and
        /// the Contains check keeps it from being listed twice. BoreholeId then takes the
        /// borehole's Id, while clearing the link leaves BoreholeId unchanged.
        /// </summary>
        private void FixupBorehole(Borehole previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.DeviationSurveys.Remove(this);
            }

            if (Borehole != null)
            {
                if (!Borehole.DeviationSurveys.Contains(this))
                {
                    Borehole.DeviationSurveys.Add(this);
                }

                BoreholeId = Borehole.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Borehole", previousValue);
            }
        }

        private void FixupActiveDeviations(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ActiveDeviation item in e.NewItems)
                {
                    PocoInstance.ActiveDeviations.Add(item.PocoInstance);
                    item.DeviationSurvey = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "ActiveDeviations");
                }
            }

            if (e.OldItems != null)
            {
                // A removed deviation loses its survey link only when it still points here, so one
                // already moved to another survey keeps that link.
                foreach (ActiveDeviation item in e.OldItems)
                {
                    PocoInstance.ActiveDeviations.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.DeviationSurvey, this))
                    {
                        item.DeviationSurvey = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "ActiveDeviations");
                }
            }
        }

        public override string EntitySetName
        {
            get { return "DeviationSurveySet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Lets audit code set the last modifier through the internal setter.
        /// </summary>
        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }

        #region ICallemexEntitiesWithPackedData Members

        bool ICallemexEntitiesWithPackedData.NeedToLoad { get; set; }

        bool ICallemexEntitiesWithPackedData.NeedToPack { get; set; }

        byte[] ICallemexEntitiesWithPackedData.GetPackedData()
        {
            // Returns the stored record's PackedData value.
            return PocoInstance.PackedData;
        }

        void ICallemexEntitiesWithPackedData.SyncData()
        {
            // Passes the current change tracking state to SyncData.
            this.SyncData(ChangeTracker.State);
        }

        void ICallemexEntitiesWithPackedData.LoadFromPackedData()
        {
        }

        void ICallemexEntitiesWithPackedData.SaveToPackedData()
        {
        }

        #endregion
    }
}
