using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Collections.Specialized;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.Common;
using System.Globalization;
using GARRALIN.Kingdom.POCO;
using System.Runtime.Serialization;
using Callemex.Data.Objects;
using Callemex.Entities;
using Callemex.Entities.Properties;
using Callemex;

namespace Callemex.Entities
{
	using Callemex;
	using GARRALIN.Kingdom.POCO.Interfaces;

	[GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
	[DataContract(IsReference = true)]
	[TableGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
	[ObjectGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [KnownType(typeof(Zone))]
	public class ZoneName : SharedNameBase
	{
		private TrackableCollection<Zone> _zones;

		internal override void CustomInitialization()
		{
			if (PocoInstance.Id <= 0)
			{
                PocoInstance.NameSpaceName = _NameSpaceCondition;
			}
		}
		internal GARRALIN.Kingdom.POCO.ZoneName PocoInstanceZoneName
		{
			get
			{
				return PocoInstance as GARRALIN.Kingdom.POCO.ZoneName;
			}
		}

		public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, Int32 currentAuthorId)
		{
            return new SelectedKingdomQueryable<ZoneName, GARRALIN.Kingdom.POCO.SharedNameBase, TResult>(kingdomQueryable as IKingdomQueryable<ZoneName>, originalExpression as Expression<Func<ZoneName, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, Int32 currentAuthorId)
        {
            Expression<Func<ZoneName, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<ZoneName, GARRALIN.Kingdom.POCO.SharedNameBase, TEntity>(kingdomQueryable as IKingdomQueryable<ZoneName>, originalExpression, currentAuthorId);
        }

        private void InitializeNewEntity()
		{
			PocoInstance = new GARRALIN.Kingdom.POCO.ZoneName();
			BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
		}

		public ZoneName()
		{
			InitializeNewEntity();
            
        }

		internal ZoneName(GARRALIN.Kingdom.POCO.SharedNameBase poco)
		{
            PocoInstance = poco as GARRALIN.Kingdom.POCO.ZoneName;
			BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
		}

		public ZoneName(CRUDOption option)
		{
			InitializeNewEntity();
            EntityCRUDOption = option;
		}

		internal override IKingdomPocoEntity ICallemexPocoEntity
		{
			get
			{
				return PocoInstance;
			}
		}

		#region attributes

        [DataMember]
		internal TrackableCollection<Zone> Zones
		{
			get
			{
				if (_zones == null)
				{
                    _zones = new TrackableCollection<Zone>();
                    foreach (var e in PocoInstanceZoneName.Zones)
                    {
                        _zones.Add(e.GetOrCreateEntity<Zone>());
                    }
                    _zones.CollectionChanged += FixupZones;
				}
				return _zones;
			}
		}

		#endregion

		#region Extension Methods
		public override string EntitySetName
		{
			get { return "SharedNameBaseSet"; }
		}

		public override IEnumerable<ICallemexEntity> AllNavigationEntities
		{
			get
			{
				var items = new List<ICallemexEntity>();
                items.AddRange(base.AllNavigationEntities);
				if (!Zones.IsNullOrEmpty()) items.AddRange(Zones); 
				return items;
			}
		}

		internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
		{
            if (IsEntityValid)
            {
                var errMsg = String.Format(CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                errorHandler(this, new ConstraintException(errMsg));
            }
		}

        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
            
        }

		internal static string _NameSpaceCondition = @"IID_IZone";
		
		private void FixupZones(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
				return;

			if (e.NewItems != null)
			{
				foreach (Zone item in e.NewItems)
				{
					PocoInstanceZoneName.Zones.Add(item.PocoInstance);
					item.ZoneName = this;
					FixupChangeTrackerForAddedItemOneToMany(item, "Zones");
				}
			}

			if (e.OldItems != null)
			{
				foreach (Zone item in e.OldItems)
				{
					PocoInstanceZoneName.Zones.Remove(item.PocoInstance);
					if (ReferenceEquals(item.ZoneName, this))
					{
						item.ZoneName = null;
					}
					FixupChangeTrackerForRemovedItemOneToMany(item, "Zones");
				}
			}
		}

        internal override void SetIdAndUpdateItsAssociationReferenceId(Int32 id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);

            foreach (Zone self in Zones)
            {
                self.ZoneNameId = id;
            }
        }

		#endregion

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, Int32 currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
                return;

            var ids = entities.Select<CallemexEntity, int>(e => e.Id).ToList();
            var pocoDataEnumarable = pocoContext.SharedNameBaseSet.AsNoTracking().WhereIn(e => e.Id, ids);
            var pocoEntityDictionary = pocoDataEnumarable.ToDictionary<GARRALIN.Kingdom.POCO.SharedNameBase, int>((GARRALIN.Kingdom.POCO.SharedNameBase e) => e.Id);

            var idsFromDb = pocoDataEnumarable.Select(e => e.Id).ToList();

            foreach (ZoneName entity in entities)
            {
                if (IdDoesNotExistsInDatabase(idsFromDb, entity))
                    continue;

                var pocoEntity = (GARRALIN.Kingdom.POCO.ZoneName)pocoEntityDictionary[entity.Id];

                // Stop tracking
                entity.StopTracking();

                // Mark entities as Unchanged before bulk load property from db to avoid that they appear as Modified
                entity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;

                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoEntity);

                entity.RemoveModifiedNavigationPropertyFromModifiedList();

                entity.StartTracking();
            }
        }
    }
}
