namespace Callemex.Entities
{
    using System;
    using System.Collections.Specialized;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The raster log section entity over the stored RasterLogSection, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class RasterLogSection : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.RasterLogSection PocoInstance;

        public RasterLogSection()
        {
            InitializeNewEntity();
        }

        internal RasterLogSection(GARRALIN.Kingdom.POCO.RasterLogSection poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.RasterLogSection();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<RasterLogSection, GARRALIN.Kingdom.POCO.RasterLogSection, TResult>(kingdomQueryable as IKingdomQueryable<RasterLogSection>, originalExpression as Expression<Func<RasterLogSection, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<RasterLogSection, GARRALIN.Kingdom.POCO.RasterLogSection, TEntity>(kingdomQueryable as IKingdomQueryable<RasterLogSection>, (Expression<Func<RasterLogSection, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "RasterLogSectionSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        private TrackableCollection<RasterLogDepthCalibration> _rasterLogDepthCalibrations;

        [DataMember]
        internal TrackableCollection<RasterLogDepthCalibration> RasterLogDepthCalibrations
        {
            get
            {
                if (_rasterLogDepthCalibrations == null)
                {
                    _rasterLogDepthCalibrations = new TrackableCollection<RasterLogDepthCalibration>();
                    foreach (var item in PocoInstance.RasterLogDepthCalibrations)
                    {
                        _rasterLogDepthCalibrations.Add(item.GetOrCreateEntity<RasterLogDepthCalibration>());
                    }

                    _rasterLogDepthCalibrations.CollectionChanged += FixupRasterLogDepthCalibrations;
                }

                return _rasterLogDepthCalibrations;
            }
        }

        private void FixupRasterLogDepthCalibrations(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (RasterLogDepthCalibration item in e.NewItems)
                {
                    PocoInstance.RasterLogDepthCalibrations.Add(item.PocoInstance);
                    item.RasterLogSection = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "RasterLogDepthCalibrations");
                }
            }

            if (e.OldItems != null)
            {
                foreach (RasterLogDepthCalibration item in e.OldItems)
                {
                    PocoInstance.RasterLogDepthCalibrations.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.RasterLogSection, this))
                    {
                        item.RasterLogSection = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "RasterLogDepthCalibrations");
                }
            }
        }

        private TrackableCollection<RasterLogTrack> _rasterLogTracks;

        [DataMember]
        internal TrackableCollection<RasterLogTrack> RasterLogTracks
        {
            get
            {
                if (_rasterLogTracks == null)
                {
                    _rasterLogTracks = new TrackableCollection<RasterLogTrack>();
                    foreach (var item in PocoInstance.RasterLogTracks)
                    {
                        _rasterLogTracks.Add(item.GetOrCreateEntity<RasterLogTrack>());
                    }

                    _rasterLogTracks.CollectionChanged += FixupRasterLogTracks;
                }

                return _rasterLogTracks;
            }
        }

        private void FixupRasterLogTracks(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (RasterLogTrack item in e.NewItems)
                {
                    PocoInstance.RasterLogTracks.Add(item.PocoInstance);
                    item.RasterLogSection = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "RasterLogTracks");
                }
            }

            if (e.OldItems != null)
            {
                foreach (RasterLogTrack item in e.OldItems)
                {
                    PocoInstance.RasterLogTracks.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.RasterLogSection, this))
                    {
                        item.RasterLogSection = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "RasterLogTracks");
                }
            }
        }

        private TrackableCollection<TRasterLogTrack> _tRasterLogTracks;

        [DataMember]
        internal TrackableCollection<TRasterLogTrack> TRasterLogTracks
        {
            get
            {
                if (_tRasterLogTracks == null)
                {
                    _tRasterLogTracks = new TrackableCollection<TRasterLogTrack>();
                    foreach (var item in PocoInstance.TRasterLogTracks)
                    {
                        _tRasterLogTracks.Add(item.GetOrCreateEntity<TRasterLogTrack>());
                    }

                    _tRasterLogTracks.CollectionChanged += FixupTRasterLogTracks;
                }

                return _tRasterLogTracks;
            }
        }

        private void FixupTRasterLogTracks(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TRasterLogTrack item in e.NewItems)
                {
                    PocoInstance.TRasterLogTracks.Add(item.PocoInstance);
                    item.RasterLogSection = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "TRasterLogTracks");
                }
            }

            if (e.OldItems != null)
            {
                foreach (TRasterLogTrack item in e.OldItems)
                {
                    PocoInstance.TRasterLogTracks.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.RasterLogSection, this))
                    {
                        item.RasterLogSection = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "TRasterLogTracks");
                }
            }
        }
    }
}
